using System;
using System.IO;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;

namespace Example
{
	/// <summary>The title scene: the overlay camera whose stage shows the clips, and Title.</summary>
	public static class TitleScene
	{
		public static GameObject Build()
		{
			Engine.Clear();
			Scene.Add("Camera", null, typeof(MovieClipOverlayCameraBehaviour));
			return Scene.Add("Title", null, typeof(Title));
		}

		/// <summary>Plays the title clip until it stops; then each line "tap" clicks it.</summary>
		public static void Play(TextReader input)
		{
			GameObject title = Build();
			Engine.Frame(Scene.FrameStep);
			MovieClip clip = (MovieClip)MovieClipOverlayCameraBehaviour.instance.stage.getChildAt(0);
			if (Scene.RunUntil(() => !clip.isPlaying, 300))
			{
				Console.WriteLine("Title clip stopped at frame " + clip.currentFrame + ", label \"" + clip.currentLabel + "\"");
			}
			string line;
			while (title != null && (line = input.ReadLine()) != null)
			{
				if (line.Trim() == "tap")
				{
					Console.WriteLine("Tap: title clip");
					clip.dispatchEvent(new MouseEvent(MouseEvent.CLICK));
					Engine.Frame(Scene.FrameStep);
				}
			}
		}
	}
}
