using System;
using System.IO;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The menu scene: PlaygameScene with its buttons and labels at the paths that its Start finds.
	/// A tap is delivered as NGUI's button message does it: SendMessage of the button's handler.
	/// </summary>
	public static class MenuScene
	{
		public static readonly string[] Buttons = { "Options", "Play", "Tutorial", "Ranking" };

		public static GameObject Build()
		{
			Engine.Clear();
			Scene.AddAudioManager();
			Scene.Add("CurrentUser", null, typeof(CurrentUser));
			Scene.Add("MobageIcon", null).transform.localPosition = new Vector3(250, 0, 0);
			GameObject scene = Scene.Add("Playgame", null, typeof(PlaygameScene));
			Transform panel = Scene.Add("Panel", Scene.Add("Anchor", Scene.Add("Camera", scene.transform).transform).transform).transform;
			Transform buttons = Scene.Add("Buttons", panel).transform;
			foreach (string button in Buttons)
			{
				Scene.Add("ibtn_" + button + "Button", buttons, typeof(UIImageButton));
			}
			Scene.Add("LvLabel", panel, typeof(UILabel));
			Scene.Add("MyBestLabel", panel, typeof(UILabel));
			return scene;
		}

		/// <summary>
		/// Shows the menu, then reads one line at a time: a button's name taps it, "wait" lets half
		/// a second pass, and "Delete playerpref" clicks the debug button (shown with --debug).
		/// </summary>
		public static void Play(TextReader input)
		{
			GameObject scene = Build();
			Engine.Frame(Scene.FrameStep);
			foreach (string button in Buttons)
			{
				UIImageButton sprites = scene.transform.Find("Camera/Anchor/Panel/Buttons/ibtn_" + button + "Button").GetComponent<UIImageButton>();
				Console.WriteLine(button + " button sprites: " + sprites.normalSprite + ", " + sprites.hoverSprite + ", " + sprites.pressedSprite + ", " + sprites.disabledSprite);
			}
			Console.WriteLine("Lv: " + scene.transform.Find("Camera/Anchor/Panel/LvLabel").GetComponent<UILabel>().text);
			Console.WriteLine("My best: " + scene.transform.Find("Camera/Anchor/Panel/MyBestLabel").GetComponent<UILabel>().text);
			scene.GetComponent<PlaygameScene>().AdjustMobageIconPosition();
			Console.WriteLine("MobageIcon at " + GameObject.Find("MobageIcon").transform.localPosition + " for a screen " + UnityEngine.Screen.height + " high");

			string line;
			while (scene != null && (line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line == "wait")
				{
					Scene.RunUntil(() => false, 16);
				}
				else if (line == "Delete playerpref")
				{
					Engine.ClickButton(line);
					Engine.Frame(Scene.FrameStep);
					Console.WriteLine("Saved level now: " + CurrentUser.Instance.GetLevel() + ", best: " + CurrentUser.Instance.HighScore);
				}
				else if (Array.IndexOf(Buttons, line) >= 0)
				{
					Console.WriteLine("Tap: " + line);
					scene.SendMessage(line + "Clicked");
					Engine.Frame(Scene.FrameStep);
				}
				else
				{
					Console.WriteLine("Unknown line: " + line);
				}
			}
			if (scene == null)
			{
				Console.WriteLine("The menu scene has been replaced.");
			}
		}
	}
}
