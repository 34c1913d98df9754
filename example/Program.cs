using System;
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Starts one scene by name: Game, Playgame or Title. Standard input is the player's part.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			switch (args.Length > 0 ? args[0] : string.Empty)
			{
			case "Game":
				GameScene.Play((label, mark) =>
				{
					Console.WriteLine("Command: " + label + " (" + mark + "), swipe?");
					return Console.ReadLine();
				});
				return 0;
			case "Playgame":
				Global.isDebug = Array.IndexOf(args, "--debug") > 0;
				MenuScene.Play(Console.In);
				return 0;
			case "Title":
				TitleScene.Play(Console.In);
				return 0;
			default:
				Console.Error.WriteLine("usage: Example Game|Playgame [--debug]|Title");
				return 2;
			}
		}
	}

	/// <summary>What the scenes share: their objects and the frame clock.</summary>
	public static class Scene
	{
		/// <summary>The frame step: 30 frames a second.</summary>
		public const float FrameStep = 1f / 30;

		public static GameObject Add(string name, Transform parent, params Type[] components)
		{
			GameObject gameObject = new GameObject(name);
			gameObject.transform.parent = parent;
			foreach (Type component in components)
			{
				gameObject.AddComponent(component);
			}
			return gameObject;
		}

		/// <summary>Blank placeholders for every public Material field, named after the field.</summary>
		public static void GiveMaterials(GameObject gameObject, Type script)
		{
			Component component = gameObject.GetComponent(script);
			foreach (FieldInfo field in script.GetFields())
			{
				if (field.FieldType == typeof(Material))
				{
					field.SetValue(component, new Material { name = field.Name });
				}
			}
		}

		/// <summary>Blank sound placeholders named "prefix 0", "prefix 1" and so on.</summary>
		public static AudioManager AddAudioManager()
		{
			AudioManager audioManager = Add("AudioManager", null, typeof(AudioManager)).GetComponent<AudioManager>();
			audioManager.voices = Clips("voice", 68);
			audioManager.soundEffects = Clips("se", 3);
			return audioManager;
		}

		private static AudioClip[] Clips(string prefix, int count)
		{
			AudioClip[] clips = new AudioClip[count];
			for (int i = 0; i < count; i++)
			{
				clips[i] = new AudioClip { name = prefix + " " + i };
			}
			return clips;
		}

		/// <summary>Runs frames until the condition holds, at most the given number; true if it held.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames)
		{
			for (int frame = 0; frame < maxFrames; frame++)
			{
				if (condition())
				{
					return true;
				}
				Engine.Frame(FrameStep);
			}
			return condition();
		}
	}
}
