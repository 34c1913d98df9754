using System;
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The game scene: the objects that WazaController, CommandController and HBMovieClip find by
	/// name, played frame by frame, with the player's swipes handed in as one-finger touches.
	/// </summary>
	public static class GameScene
	{
		public static WazaController Build()
		{
			Engine.Clear();
			Scene.Add("Score", null, typeof(Score));
			Scene.AddAudioManager();
			Scene.Add("CurrentUser", null, typeof(CurrentUser));
			Scene.Add("ComboResult", null, typeof(Renderer), typeof(ComboResult)).renderer.enabled = false;
			Scene.Add("WazaCommand", null, typeof(Renderer)).renderer.enabled = false;
			Scene.Add("WazaLabel", null, typeof(UILabel));
			Scene.Add("ScoreNumber", null, typeof(GUIText));
			Scene.Add("ComboName", null).transform.localPosition = new Vector3(-160, 300, 0);
			Scene.Add("ComboNumber", null, typeof(GUIText)).transform.localPosition = new Vector3(0.8f, 0.9f, 0);
			Scene.Add("ToResult", null).transform.localPosition = new Vector3(0, -300, 0);
			Scene.Add("WazaBackground", null, typeof(Renderer));
			Scene.Add("WazaName", null, typeof(Renderer));
			Scene.Add("WazaMovieClip", null, typeof(MovieClipBehaviour));
			Scene.Add("BGMovieClip", null, typeof(MovieClipBehaviour));
			Scene.GiveMaterials(Scene.Add("CommandController", null, typeof(CommandController)), typeof(CommandController));
			Scene.GiveMaterials(GameObject.Find("ComboResult"), typeof(ComboResult));
			GameObject wazaController = Scene.Add("WazaController", null, typeof(WazaController));
			Scene.GiveMaterials(wazaController, typeof(WazaController));
			return wazaController.GetComponent<WazaController>();
		}

		/// <summary>
		/// Plays a routine from "ready" to the result. Whenever the command mark shows, swipeFor is
		/// asked with the skill's name and the mark's name for the keypad digits of a swipe.
		/// </summary>
		public static void Play(Func<string, string, string> swipeFor)
		{
			WazaController wazaController = Build();
			Renderer mark = GameObject.Find("WazaCommand").renderer;
			Queue<Touch> touches = new Queue<Touch>();
			bool markShown = false;
			string screen = null;
			for (int frame = 0; frame < 30 * 60 * 60 && wazaController.GetCurrentWaza() != Waza.None; frame++)
			{
				Engine.Frame(Scene.FrameStep, touches.Count > 0 ? new[] { touches.Dequeue() } : new Touch[0]);
				if (mark.enabled && !markShown)
				{
					string label = GameObject.Find("WazaLabel").GetComponent<UILabel>().text;
					touches = new Queue<Touch>(Swipe(swipeFor(label, mark.material == null ? "no mark" : mark.material.name)));
				}
				markShown = mark.enabled;
				string now = Screen();
				if (now != screen)
				{
					Console.WriteLine(now);
					screen = now;
				}
			}
			Score score = GameObject.Find("Score").GetComponent<Score>();
			Console.WriteLine("Result: score " + (score.TotalScore - score.ComboBonus - score.LevelBonus) + ", combo " + score.Combo
				+ ", combo bonus " + score.ComboBonus + ", level bonus " + score.LevelBonus
				+ ", total " + score.TotalScore + ", exp " + score.Exp);
		}

		/// <summary>The result mark, score, combo and skill banner as the screen shows them.</summary>
		private static string Screen()
		{
			Renderer result = GameObject.Find("ComboResult").renderer;
			Material banner = GameObject.Find("WazaName").renderer.material;
			return "Screen: " + (result.enabled ? result.material.name : "no mark")
				+ ", score " + GameObject.Find("ScoreNumber").GetComponent<GUIText>().text
				+ ", combo " + GameObject.Find("ComboNumber").GetComponent<GUIText>().text
				+ ", banner " + (banner == null ? "none" : banner.name)
				+ ", label \"" + GameObject.Find("WazaLabel").GetComponent<UILabel>().text + "\"";
		}

		/// <summary>
		/// A one-finger swipe through the keypad digits in order (2 down, 8 up, 6 right, 4 left,
		/// 1, 3, 7 and 9 the diagonals, 5 holding still, so that 5 alone is a tap): Began, three Moved
		/// points a digit, Ended. No digits, no swipe.
		/// </summary>
		public static List<Touch> Swipe(string digits)
		{
			List<Touch> touches = new List<Touch>();
			Vector2 point = new Vector2(320, 480);
			Vector2 step = new Vector2(0, 0);
			foreach (char digit in digits ?? string.Empty)
			{
				int key = digit - '1';
				if (key < 0 || key > 8)
				{
					continue;
				}
				if (touches.Count == 0)
				{
					touches.Add(new Touch { phase = TouchPhase.Began, position = point });
				}
				step = new Vector2((key % 3 - 1) * 30, (key / 3 - 1) * 30);
				for (int i = 0; i < 3; i++)
				{
					point = new Vector2(point.x + step.x, point.y + step.y);
					touches.Add(new Touch { phase = TouchPhase.Moved, position = point });
				}
			}
			if (touches.Count > 0)
			{
				touches.Add(new Touch { phase = TouchPhase.Ended, position = new Vector2(point.x + step.x / 3, point.y + step.y / 3) });
			}
			return touches;
		}
	}
}
