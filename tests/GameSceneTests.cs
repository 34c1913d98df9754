/*
 * Plays the game scene through GameScene.Play or GameScene.Build and checks scoring, combo, the
 * result marks, the skill banner, the choice of landing and the end-of-routine bonuses.
 * PlayRoutine answers the command windows from a scripted list. ShownMark and Score read scene
 * objects by name. The constructor clears PlayerPrefs, because saved values such as Level change
 * the bonuses.
 */
using System;
using System.Collections.Generic;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class GameSceneTests
	{
		/// <summary>The skills that can follow the opening idle in the first seconds, and their swipes.</summary>
		static readonly Dictionary<Waza, string> FirstSwipes = new Dictionary<Waza, string>
		{
			{ Waza.Skoumal_F, "2" },
			{ Waza.Stalder_F, "7" },
			{ Waza.Steineman_F, "3" },
		};

		/// <summary>Plays a routine as the example does; the i-th command window gets the i-th answer.</summary>
		static string PlayRoutine(params Func<WazaController, string>[] windows)
		{
			// The lambda captures this counter, so each call moves on to the next scripted answer.
			// Once the list runs out, every later window gets string.Empty.
			int window = 0;
			return Output.Of(() => GameScene.Play((label, mark) =>
			{
				WazaController wazaController = GameObject.Find("WazaController").GetComponent<WazaController>();
				return window < windows.Length ? windows[window++](wazaController) : string.Empty;
			}));
		}

		static string ShownMark()
		{
			Renderer result = GameObject.Find("ComboResult").renderer;
			// Null means no mark is shown. Otherwise the material name, such as "Success_Mark" or
			// "Miss_Mark", tells which mark is shown.
			return result.enabled ? result.material.name : null;
		}

		static Score Score()
		{
			return GameObject.Find("Score").GetComponent<Score>();
		}

		public GameSceneTests()
		{
			PlayerPrefs.DeleteAll();
		}

		[Fact]
		public void RightSwipeScoresTheSkillAskedFor()
		{
			Waza asked = Waza.None;
			int combo = 0;
			string score = null;
			string mark = null;
			// The first window swipes the correct answer for the skill asked. The second window
			// reads the combo, the score text and the mark after that swipe has been scored.
			PlayRoutine(
				wazaController => FirstSwipes[asked = wazaController.GetNextWaza()],
				wazaController =>
				{
					combo = wazaController.GetCombo();
					score = GameObject.Find("ScoreNumber").GetComponent<GUIText>().text;
					mark = ShownMark();
					return string.Empty;
				});

			Assert.Equal(1, combo);
			// Skoumal_F is worth 100 points and the other two first skills 150.
			Assert.Equal(asked == Waza.Skoumal_F ? "100" : "150", score);
			Assert.Equal("Success_Mark", mark);
		}

		[Fact]
		public void MissPlaysTheLandingAndFillsTheScore()
		{
			string first = null;
			string output = PlayRoutine(wazaController =>
			{
				Waza next = wazaController.GetNextWaza();
				first = wazaController.GetName(next);
				return FirstSwipes[next];
			});
			// The condition is never true, so RunUntil simply runs all 15 steps and lets the
			// landing play out.
			Scene.RunUntil(() => false, 15);

			Assert.Contains("Sound: voice 38", output);
			Assert.Contains("Sound: voice 16", output);
			Assert.DoesNotContain("Error", output);
			Assert.Equal("Miss_Mark", ShownMark());
			Assert.Equal(first, PlayerPrefs.GetString("LastWaza"));
			int points = first == "Skoumal" ? 100 : 150;
			// Traced: a Skoumal miss gives TotalScore 100, no bonuses, Exp 10 (points / 10) and
			// Combo 1.
			Assert.Equal(new[] { points, 0, 0, points / 10, 1 },
				new[] { Score().TotalScore, Score().ComboBonus, Score().LevelBonus, Score().Exp, Score().Combo });
			Assert.Equal(0, GameObject.Find("ToResult").transform.localPosition.x);
		}

		[Fact]
		public void ShowNamePutsTheSkillsBannerInPlace()
		{
			WazaController wazaController = GameScene.Build();
			Renderer mark = GameObject.Find("WazaCommand").renderer;
			GameObject banner = GameObject.Find("WazaName");
			// Waits up to 300 steps for the command mark before asking for the skill, so the swipe
			// falls inside the command window.
			Assert.True(Scene.RunUntil(() => mark.enabled, 300));
			Waza asked = wazaController.GetNextWaza();

			string output = Output.Of(() =>
			{
				foreach (Touch touch in GameScene.Swipe(FirstSwipes[asked]))
				{
					// Feeds the swipe one Touch per frame, in the order GameScene.Swipe yields
					// them.
					Engine.Frame(Scene.FrameStep, touch);
				}
				Assert.True(Scene.RunUntil(() => banner.renderer.material != null, 300));
				Scene.RunUntil(() => false, 15);
			});

			// For example, "Skoumal_F" becomes "Skoumal", so the test expects "Skoumal_Name" and
			// "Skoumal_BG".
			string skill = asked.ToString().Replace("_F", string.Empty);
			Assert.Equal(skill + "_Name", banner.renderer.material.name);
			Assert.Equal(new Vector3(0, 180, 5), banner.transform.localPosition);
			Assert.Equal(skill + "_BG", GameObject.Find("WazaBackground").renderer.material.name);
			Assert.Equal(new Vector3(0, 0, 5), GameObject.Find("WazaBackground").transform.localPosition);
			Assert.Equal("1", GameObject.Find("ComboNumber").GetComponent<GUIText>().text);
			Assert.Contains("Sound: voice", output);
		}

		[Fact]
		public void SwipeInTheWrongOrderATapOrNoneScoresNothing()
		{
			PlayRoutine(wazaController =>
			{
				// SetNext forces the skill and the one after it, so the answer "2 8" is judged
				// against a known skill.
				wazaController.SetNext(Waza.Hop_Turn_F, Waza.Bad_End_1_Front_F);
				return "2 8";
			});
			Assert.Equal(0, Score().Combo);
			Assert.Equal("Miss_Mark", ShownMark());

			PlayRoutine(wazaController =>
			{
				wazaController.SetNext(Waza.Endo_F, Waza.Bad_End_1_Front_F);
				return "5";
			});
			Assert.Equal(0, Score().Combo);
			Assert.Equal("Miss_Mark", ShownMark());

			WazaController waza = GameScene.Build();
			Assert.True(Scene.RunUntil(() => GameObject.Find("WazaCommand").renderer.enabled, 300));
			// A single Began touch at (320, 480) with no movement after it: a tap rather than a
			// swipe.
			Engine.Frame(Scene.FrameStep, new Touch { phase = TouchPhase.Began, position = new Vector2(320, 480) });
			Assert.True(Scene.RunUntil(() => ShownMark() != null, 300));
			Assert.Equal("Miss_Mark", ShownMark());
			Assert.Equal(0, waza.GetCombo());
		}

		[Fact]
		public void LandingIsPickedByComboScanningUpThenDown()
		{
			WazaController wazaController = GameScene.Build();
			Engine.Frame(Scene.FrameStep);

			// The combo value picks the landing for Ono_F: 0 gives Bad_End_1_Front_B, 45 gives
			// Tsukahara_B, 60 gives Andrianov_B and 350 gives Kaiten10_B.
			wazaController.SetCombo(0);
			Assert.Equal(Waza.Bad_End_1_Front_B, wazaController.GetNext(Waza.Ono_F, true));
			wazaController.SetCombo(45);
			Assert.Equal(Waza.Tsukahara_B, wazaController.GetNext(Waza.Ono_F, true));
			wazaController.SetCombo(60);
			Assert.Equal(Waza.Andrianov_B, wazaController.GetNext(Waza.Ono_F, true));
			wazaController.SetCombo(350);
			Assert.Equal(Waza.Kaiten10_B, wazaController.GetNext(Waza.Ono_F, true));
			wazaController.SetCombo(250);
			Assert.Equal(Waza.Rumbutis_F, wazaController.GetNext(Waza.Gaylord_1_F, true));
		}

		[Fact]
		public void EndOfRoutineAddsLevelAndComboBonus()
		{
			PlayerPrefs.SetInt("Level", 10);
			string output = PlayRoutine(wazaController =>
			{
				wazaController.AddScore(10000);
				wazaController.SetCombo(100);
				return string.Empty;
			});

			// Traced: 10000 points plus a LevelBonus of 5000 at Level 10 and a ComboBonus of 5000
			// at combo 100 give 20000. Exp is a tenth of that, 2000.
			Assert.Equal(new[] { 5000, 5000, 20000, 2000, 100 },
				new[] { Score().LevelBonus, Score().ComboBonus, Score().TotalScore, Score().Exp, Score().Combo });
			Assert.Contains("Sound: voice 62", output);
		}
	}
}
