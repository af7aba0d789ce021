/*
 * Drives the Producer's dialogs through their own buttons. Each modal test edits the controls
 * inside a Shown handler, clicks the closing button, then checks the DialogResult and the fields
 * the form wrote back. The preview test instead calls the private paint handler by reflection onto
 * a bitmap and measures where the bright pixels land. Controls are looked up by name with
 * EffectProducerTests.Find.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Producer;
using Xunit;

namespace Producer.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// Builds a TextSetting holding one line; every other field keeps the value a new
		/// TextSetting starts with.
		/// </summary>
		static TextSetting Text(string line)
		{
			TextSetting textSetting = new TextSetting();
			textSetting.lines.Add(line);
			return textSetting;
		}

		[Fact]
		public void TextSettingApplyWritesTheFieldsBack()
		{
			TextSettingForm form = new TextSettingForm();
			form.textSetting = Text("Night");
			form.textSetting.color = 0x00FF80;
			// ShowDialog blocks until the form closes, so the edits have to run from Shown, which
			// fires once the dialog is up and its controls exist; the apply click then ends the
			// dialog with the result that ShowDialog returns.
			form.Shown += delegate
			{
				RichTextBox text = (RichTextBox)EffectProducerTests.Find(form, "richTextBox1");
				// Puts the caret at the end of "Night", so the set button inserts the colour code
				// there and the first line is expected to end in [00FF80], the 0x00FF80 colour
				// written as six hex digits.
				text.SelectionStart = text.Text.Length;
				((Button)EffectProducerTests.Find(form, "set_ultraButton")).PerformClick();
				// The line break splits the text, so the form is expected to write back two lines,
				// "Night[00FF80]" and "Show".
				text.AppendText("\nShow");
				EffectProducerTests.Find(form, "fontSize_ultraTextEditor").Text = "30";
				EffectProducerTests.Find(form, "delaySeconds_ultraTextEditor").Text = "2";
				EffectProducerTests.Find(form, "durationSeconds_ultraTextEditor").Text = "5";
				((TrackBar)EffectProducerTests.Find(form, "opacityFactor_trackBar")).Value = 20;
				((ComboBox)EffectProducerTests.Find(form, "textPosition_comboBox")).SelectedIndex = (int)TextPosition.Bottom;
				((ComboBox)EffectProducerTests.Find(form, "visualizationType_comboBox")).SelectedIndex = (int)TextVisualizationType.ShowAtIntervals;
				((Button)EffectProducerTests.Find(form, "apply_ultraButton")).PerformClick();
			};
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			TextSetting t = form.textSetting;
			Assert.Equal(new object[] {"Night[00FF80]", "Show"}, t.lines.ToArray());
			// The opacity comes from the trackbar value (20), and the position and visualization
			// come from the combo indices, which follow the enum values.
			Assert.Equal(new object[] {30, 2, 5, 20, TextPosition.Bottom, TextVisualizationType.ShowAtIntervals},
				new object[] {t.fontSize, t.delaySeconds, t.durationSeconds, t.opacity, t.textPosition, t.visualizationType});
		}

		[Fact]
		public void TextSettingApplyKeepsTheValuesOfFieldsThatHoldNoNumber()
		{
			// Blank and non-numeric fields leave the setting untouched: the expected font size 8
			// is the value a fresh TextSetting holds, and the delay stays at the 3 set here, while
			// the valid "4" is taken.
			TextSettingForm form = new TextSettingForm();
			form.textSetting = Text("Night");
			form.textSetting.delaySeconds = 3;
			form.Shown += delegate
			{
				EffectProducerTests.Find(form, "fontSize_ultraTextEditor").Text = "";
				EffectProducerTests.Find(form, "delaySeconds_ultraTextEditor").Text = "abc";
				EffectProducerTests.Find(form, "durationSeconds_ultraTextEditor").Text = "4";
				((Button)EffectProducerTests.Find(form, "apply_ultraButton")).PerformClick();
			};
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.Equal(new[] {8, 3, 4}, new[] {form.textSetting.fontSize, form.textSetting.delaySeconds, form.textSetting.durationSeconds});
		}

		[Fact]
		public void IntroApplyCopiesTheEditedLinesBack()
		{
			IntroSettingsForm form = new IntroSettingsForm();
			form.authorTextSetting = Text("Author");
			form.showTitleTextSetting = Text("Title");
			form.dateTextSetting = Text("Date");
			form.descriptionTextSetting = Text("Description");
			// The form shows the title setting's lines in its rich text box; replacing them with
			// "Summer\nNight" and closing should give two lines back, while the untouched author
			// setting keeps its single line.
			form.Shown += delegate
			{
				Assert.Equal("Title", EffectProducerTests.Find(form, "showTitle_richTextBox").Text);
				EffectProducerTests.Find(form, "showTitle_richTextBox").Text = "Summer\nNight";
				((Button)EffectProducerTests.Find(form, "close_ultraButton")).PerformClick();
			};
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.Equal(new object[] {"Summer", "Night"}, form.showTitleTextSetting.lines.ToArray());
			Assert.Equal(new object[] {"Author"}, form.authorTextSetting.lines.ToArray());
		}

		[Fact]
		public void PreviewPaintsTheTextAtItsPosition()
		{
			PreviewForm form = new PreviewForm();
			form.textSetting = Text("Preview");
			form.textSetting.fontSize = 20;
			form.textSetting.textPosition = TextPosition.RightBottom;
			// No window is shown: the paint handler draws straight into a bitmap the size of the
			// client area.
			Bitmap screen = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
			Graphics graphics = Graphics.FromImage(screen);
			MethodInfo paint = typeof(PreviewForm).GetMethod("PreviewForm_Paint", BindingFlags.NonPublic | BindingFlags.Instance);
			paint.Invoke(form, new object[] {form, new PaintEventArgs(graphics, form.ClientRectangle)});
			graphics.Dispose();

			Rectangle text = Rectangle.Empty;
			// Gathers the bounding box of all pixels whose red is above 128, taken to be the text.
			for(int x = 0; x < screen.Width; ++x)
				for(int y = 0; y < screen.Height; ++y)
					if(screen.GetPixel(x, y).R > 128)
						text = text.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(text, new Rectangle(x, y, 1, 1));
			// The corner stays black, and RightBottom puts the text's left edge in the right half
			// and its top in the lowest quarter; for a client 200 pixels high, the top must be at
			// 150 or below.
			Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(0, 0).ToArgb());
			Assert.InRange(text.Left, screen.Width / 2, screen.Width);
			Assert.InRange(text.Top, screen.Height * 3 / 4, screen.Height);
		}

		[Fact]
		public void NewPreferenceCreateGivesTheName()
		{
			NewPreferenceForm form = new NewPreferenceForm();
			form.Shown += delegate
			{
				// The name box is a public field, so it is set directly rather than found by name.
				form.preferenceName_ultraTextEditor.Text = "Night show";
				((Button)EffectProducerTests.Find(form, "create_ultraButton")).PerformClick();
			};
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.Equal("Night show", form.preferenceName_ultraTextEditor.Text);
		}
	}
}
