/*
 * Runs the Effect Producer form end to end. FilledForm shows the form so that its Load handler
 * fills the effect and codec lists, then types a complete set of valid values. One test clicks
 * generate and pumps messages until the worker thread gives the controls back, then reads the
 * key=value file the renderer wrote. The other calls the private EvaluateParams by reflection,
 * once for each wrong value.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Producer;
using Xunit;

namespace Producer.Tests
{
	public class EffectProducerTests
	{
		internal static Control Find(Form form, string name)
		{
			// Searches nested controls as well and takes the first match; a missing name throws
			// instead of returning null.
			return form.Controls.Find(name, true)[0];
		}

		static EffectProducerForm FilledForm(string destination)
		{
			EffectProducerForm form = new EffectProducerForm();
			// Showing the form runs its Load handler, which reads
			// APPDATA\ShowDirector\EffectLibrary.txt; "Willow" must be in that file or the effect
			// check refuses the form.
			form.Show();
			Find(form, "effectName_comboBox").Text = "Willow";
			Find(form, "MM_ultraTextEditor").Text = "0";
			// A duration of 0:01:00 is one second, so at 25 frames a second the renderer makes
			// 1000 * 25 / 1000 = 25 frames.
			Find(form, "SS_ultraTextEditor").Text = "1";
			Find(form, "FF_ultraTextEditor").Text = "0";
			Find(form, "caliber_ultraTextEditor").Text = "3.5";
			Find(form, "frameWidth_ultraTextEditor").Text = "320";
			Find(form, "frameHeight_ultraTextEditor").Text = "240";
			Find(form, "frameRate_comboBox").Text = "25";
			Find(form, "destinationFilename_ultraTextEditor").Text = destination;
			((ComboBox)Find(form, "codecToUse_comboBox")).SelectedIndex = 1;
			return form;
		}

		[Fact]
		public void GenerateRendersTheEffectIntoTheDestinationFile()
		{
			string destination = Path.Combine(Path.GetTempPath(), "willow.avi");
			// Deletes any earlier output, so the file read at the end can only come from this run.
			File.Delete(destination);
			EffectProducerForm form = FilledForm(destination);
			Find(form, "color2_ultraButton").BackColor = System.Drawing.Color.FromArgb(0x12, 0x34, 0x56);
			((Button)Find(form, "generate_ultraButton")).PerformClick();
			// The click disables the controls at once; they come back on only when CreateMovie
			// ends and calls EnableControls.
			Assert.False(Find(form, "generate_ultraButton").Enabled);

			DateTime end = DateTime.Now.AddSeconds(30);
			// The worker waits in Invoke for the UI thread, so this thread must keep pumping
			// messages or both would stall; the loop gives up after 30 seconds.
			while(!Find(form, "generate_ultraButton").Enabled && DateTime.Now < end)
				Application.DoEvents();

			Assert.True(Find(form, "quit_ultraButton").Enabled);
			Assert.Equal("Done", Find(form, "progress_ultraLabel").Text);
			Assert.Equal(100, ((ProgressBar)Find(form, "progress_ultraProgressBar")).Value);
			// The colours are the twelve button colours in order: the first button's designed
			// CD5C5C, the 123456 set above, then ten black ones. The caliber is written in the
			// invariant culture, and codec index 1 is "Motion JPEG".
			Assert.Equal(new[] {"effect=Willow", "caliber=3.5", "colors=[CD5C5C][123456]" + string.Concat(new string[10].Select(s => "[000000]")),
				"frame_size=320x240", "frame_rate=25", "frames=25", "codec=Motion JPEG"}, File.ReadAllLines(destination));
			form.Dispose();
		}

		[Fact]
		public void EvaluateParamsRefusesEachWrongValue()
		{
			EffectProducerForm form = FilledForm("show.avi");
			MethodInfo evaluate = typeof(EffectProducerForm).GetMethod("EvaluateParams", BindingFlags.NonPublic | BindingFlags.Instance);
			// Each pair breaks exactly one check: "Rocket" is not in the library, 60 minutes and
			// 30 frames are out of range, SS "0" makes the whole duration 0+0+0, "2.5" is no whole
			// number, and the destination is only a space.
			string[,] wrongValues = {
				{"effectName_comboBox", "Rocket"}, {"MM_ultraTextEditor", "60"}, {"SS_ultraTextEditor", "-1"}, {"FF_ultraTextEditor", "30"},
				{"SS_ultraTextEditor", "0"}, {"caliber_ultraTextEditor", "abc"}, {"caliber_ultraTextEditor", "0"},
				{"frameWidth_ultraTextEditor", "0"}, {"frameHeight_ultraTextEditor", "2.5"}, {"frameRate_comboBox", ""},
				{"destinationFilename_ultraTextEditor", " "}};
			for(int i = 0; i < wrongValues.GetLength(0); ++i)
			{
				Control control = Find(form, wrongValues[i, 0]);
				// The good value is put back after each try, so only one field is ever wrong at a
				// time.
				string good = control.Text;
				control.Text = wrongValues[i, 1];
				// Passing false keeps a refusal from opening a message box that would block the
				// test.
				Assert.False((bool)evaluate.Invoke(form, new object[] {false}), wrongValues[i, 0] + "=" + wrongValues[i, 1]);
				control.Text = good;
			}
			((ComboBox)Find(form, "codecToUse_comboBox")).SelectedIndex = -1;
			Assert.False((bool)evaluate.Invoke(form, new object[] {false}));
			((ComboBox)Find(form, "codecToUse_comboBox")).SelectedIndex = 0;

			// FindStringExact ignores case, so "willow" is accepted and internalParams takes the
			// list's own spelling, "Willow".
			Find(form, "effectName_comboBox").Text = "willow";
			Assert.True((bool)evaluate.Invoke(form, new object[] {false}));
			ProducerEffectParams effectParams = (ProducerEffectParams)typeof(EffectProducerForm).GetField("internalParams", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			Assert.Equal(new object[] {"Willow", 1000, 3.5, 320, 240, 25, "show.avi"},
				new object[] {effectParams.effectName, effectParams.duration.ToMilliseconds(), effectParams.caliber, effectParams.frameWidth, effectParams.frameHeight, effectParams.frameRate, effectParams.destinationFilename});
			Assert.Contains("Willow", effectParams.effectLibrary.effectNames.ToArray());
			form.Dispose();
		}
	}
}
