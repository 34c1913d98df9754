/*
 * Tests the sharing controller, the count-up label and the project settings. Most tests first call
 * Engine.Clear so they start from an empty scene, and run their actions inside Output.Of. They
 * then compare the printed lines, which stand for what would reach the screen or another app, with
 * exact strings.
 */
using System.Collections.Generic;
using Boo.Lang;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The parts that other screens call: sharing, the count-up label and the settings.</summary>
	public class CalledJobsTests
	{
		/// <summary>
		/// Clears the engine and adds an object with an SNSController, then returns the static
		/// SNSController.Instance rather than reading the component off the new object.
		/// </summary>
		static SNSController Sns()
		{
			Engine.Clear();
			Scene.Add("SNSController", null, typeof(SNSController));
			return SNSController.Instance;
		}

		[Fact]
		public void TwitterPostOpensTheStatusPageWithTheMessageEscaped()
		{
			SNSController sns = Sns();
			string output = Output.Of(() => sns.SendToTwitter("My best is 1,250 points! #highbar & more"));
			// Traced escaping: spaces become '+', ',' becomes %2C, '#' becomes %23 and '&' becomes
			// %26, while '!' is left as it is.
			Assert.Equal("OpenURL: http://twitter.com/home?status=My+best+is+1%2C250+points!+%23highbar+%26+more\n", output);
		}

		[Fact]
		public void StorePageIsSkippedOnceAfterAnotherAppHasBeenOpened()
		{
			SNSController sns = Sns();
			string before = Output.Of(() =>
			{
				sns.SendToTwitterWeb();
				sns.SendToLineWeb();
			});
			// SendMessage calls OnApplicationPause(true) on the controller's object, the same call
			// the engine makes when the app goes into the background.
			sns.gameObject.SendMessage("OnApplicationPause", true);
			string after = Output.Of(() =>
			{
				sns.SendToTwitterWeb();
				sns.SendToLineWeb();
			});

			// Before the pause, both web calls open a store page. After it, the first call prints
			// nothing and only the second prints, so the skip is used up by one call.
			Assert.Equal("OpenURL: http://itunes.apple.com/app/twitter/id333903271\nOpenURL: https://itunes.apple.com/app/line/id443904275\n", before);
			Assert.Equal("OpenURL: https://itunes.apple.com/app/line/id443904275\n", after);
		}

		[Fact]
		public void CountUpSettlesDigitByDigitFromTheRight()
		{
			Engine.Clear();
			GameObject gameObject = Scene.Add("Number", null, typeof(UILabelNumberAnim));
			Engine.Frame(Scene.FrameStep);
			UILabel label = gameObject.GetComponent<UILabel>();
			List<string> shown = new List<string>();
			int completed = 0;
			string atComplete = null;
			UILabelNumberAnim anim = gameObject.GetComponent<UILabelNumberAnim>();
			anim.OnAnimComplete = () =>
			{
				completed++;
				atComplete = label.text;
			};

			anim.StartAnim("1,250");
			for (int frame = 0; frame < 30; frame++)
			{
				// Records the text only when it changes, so shown holds each distinct display
				// once, in order, however many frames each one lasts.
				if (shown.Count == 0 || shown[shown.Count - 1] != label.text)
				{
					shown.Add(label.text);
				}
				Engine.Frame(Scene.FrameStep);
			}

			// Each position counts up from 0 to its own digit, from the right: the tens go "   00"
			// to "   50", then the hundreds go 0 to 2. The comma appears as a blank first, then
			// the thousands go 0 to 1.
			Assert.Equal(new[] { "    0", "   00", "   10", "   20", "   30", "   40", "   50", "  050", "  150", "  250", " ,250", "0,250", "1,250" }, shown);
			// The callback must run exactly once within the 30 frames, and it must see the
			// finished text.
			Assert.Equal(1, completed);
			Assert.Equal("1,250", atComplete);
		}

		[Fact]
		public void MobageUrlsAreTheDomainWithEachPath()
		{
			sydazaProjectSettings settings = new sydazaProjectSettings();
			object domain = settings.keysAndValues["domain"];
			Hash urls = settings.mbgaKeysAndValues;
			// Each mbga URL is the "domain" value joined to a fixed path. The domain is held as an
			// object, so the + here uses its string form.
			Assert.Equal(domain + "/samplembgacredential", urls["mbga_rest_requestcredential_url"]);
			Assert.Equal(domain + "/samplembgaverify", urls["mbga_rest_verify_url"]);
			Assert.Equal(domain + "/samplembgatransaction", urls["mbga_bank_transaction_url"]);
			Assert.Equal(domain + "/samplembgabuycompleted", urls["mbga_bank_transaction_over_url"]);
		}
	}
}
