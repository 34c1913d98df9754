/*
 * Plays the title scene with one tap and checks that the clip stops at frame 30, labelled "end",
 * before the stage loads.
 */
using System.IO;
using Example;
using Xunit;

namespace Tests
{
	public class TitleTests
	{
		[Fact]
		public void TitleStopsAtItsEndAndATapLoadsTheStage()
		{
			string output = Output.Of(() => TitleScene.Play(new StringReader("tap\n")));
			Assert.Contains("Title clip stopped at frame 30, label \"end\"", output);
			Assert.Contains("LoadLevel: stageSetUp_JOJO", output);
		}
	}
}
