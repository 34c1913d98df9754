/*
 * Drives MenuScene.Play with typed input, one command per line, where "wait" stands between taps.
 * It checks the printed output and the saved PlayerPrefs. The constructor clears the saved values
 * and turns debug mode off, so each test starts as a new player.
 */
using System.IO;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuSceneTests
	{
		public MenuSceneTests()
		{
			PlayerPrefs.DeleteAll();
			Global.isDebug = false;
		}

		static string Play(string input)
		{
			return Output.Of(() => MenuScene.Play(new StringReader(input)));
		}

		[Fact]
		public void MenuShowsSpritesLevelAndBestAndPlayGoesToTutorialForANewPlayer()
		{
			PlayerPrefs.SetInt("Level", 7);
			PlayerPrefs.SetInt("HighScore", 1234567);

			string output = Play("Play\n");

			Assert.Contains("Options button sprites: btn_options, btn_options, btn_options, btn_options", output);
			Assert.Contains("Play button sprites: btn_play, btn_play, btn_play, btn_play", output);
			Assert.Contains("Tutorial button sprites: btn_tutorial, btn_tutorial, btn_tutorial, btn_tutorial", output);
			Assert.Contains("Ranking button sprites: btn_ranking, btn_ranking, btn_ranking, btn_ranking", output);
			Assert.Contains("Lv: 7", output);
			Assert.Contains("My best: 1,234,567", output);
			// The order matters here: the tap sound, then the level load, then the menu scene
			// ending.
			Assert.Contains("Sound: se 0\nLoadLevel: Tutorial\nThe menu scene has been replaced.", output);
		}

		[Fact]
		public void PlayGoesToLoadingOnceTheTutorialWasViewed()
		{
			PlayerPrefs.SetInt("ViewTutorial", 1);
			Assert.Contains("LoadLevel: Loading", Play("Play\n"));
		}

		[Fact]
		public void SecondTapWaitsUntilTheLoadHasFinished()
		{
			string output = Play("Options\nOptions\nwait\nOptions\n");
			// While the first load is running, a second tap prints only "Tap", with no sound and
			// no load. After "wait", the next tap loads again.
			Assert.Contains("Tap: Options\nSound: se 0\nLoadLevelAdditive: Options\nTap: Options\nTap: Options\nSound: se 0\nLoadLevelAdditive: Options", output);
		}

		[Fact]
		public void DebugButtonDeletesTheSavedValues()
		{
			PlayerPrefs.SetInt("Level", 5);
			Play("Delete playerpref\n");
			// With debug off, the button leaves Level at 5. With debug on, the key is deleted, so
			// GetInt falls back to its default of 1.
			Assert.Equal(5, PlayerPrefs.GetInt("Level", 1));

			Global.isDebug = true;
			Play("Delete playerpref\n");
			Assert.Equal(1, PlayerPrefs.GetInt("Level", 1));
		}
	}
}
