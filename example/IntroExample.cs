/*
 * Loads the project named by the first argument and fills the intro dialog with four one-line
 * texts built from it. Once the dialog is confirmed, it replays the show title's text setting
 * frame by frame and saves a PNG about once a second. Finally it saves the project under the name
 * typed into a second dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Producer;

namespace IntroExample
{
	/// <summary>
	/// Does the caller's part for the Producer's intro dialogs and text overlay: edits a project's
	/// intro texts, saves the show title's bitmaps over one cycle, and saves the project under a new name.
	/// </summary>
	class IntroExample
	{
		[STAThread]
		static void Main(string[] args)
		{
			ProducerParams project = new ProducerParams();
			project.LoadFromFile(args[0]);

			IntroSettingsForm introSettingsForm = new IntroSettingsForm();
			introSettingsForm.authorTextSetting = NewTextSetting("Author of " + project.projectName, TextPosition.LeftBottom);
			introSettingsForm.showTitleTextSetting = NewTextSetting(project.projectName, TextPosition.Center);
			introSettingsForm.showTitleTextSetting.visualizationType = TextVisualizationType.ShowAtIntervals;
			introSettingsForm.showTitleTextSetting.delaySeconds = 1;
			introSettingsForm.showTitleTextSetting.durationSeconds = 2;
			introSettingsForm.dateTextSetting = NewTextSetting(DateTime.Today.ToShortDateString(), TextPosition.RightBottom);
			introSettingsForm.descriptionTextSetting = NewTextSetting("A fireworks show", TextPosition.Bottom);
			if(introSettingsForm.ShowDialog() != DialogResult.OK)
				return;

			TextSettingRuntime runtime = new TextSettingRuntime();
			runtime.txt = introSettingsForm.showTitleTextSetting;
			int frameTime = 1000 / project.videoOptions.frameRate;
			// The cycle is delay plus duration plus two seconds, 5000 ms with these settings; at
			// 25 fps each step is 40 ms, so images fall due at 500, 1500, 2500, 3500 and 4500 ms.
			int cycle = (runtime.txt.delaySeconds + runtime.txt.durationSeconds + 2) * 1000;
			int nextSave = 500;
			for(int time = 0; time < cycle; time += frameTime)
			{
				if(time >= nextSave)
				{
					Bitmap bitmap = runtime.GetRealBitmap();
					// The name uses nextSave rather than time: with 40 ms steps the first image is
					// taken at 520 ms but named title_500ms.png.
					string name = "title_" + nextSave + "ms.png";
					if(bitmap != null)
						bitmap.Save(name, ImageFormat.Png);
					Console.WriteLine(name + (bitmap == null ? ": hidden" : ": saved"));
					nextSave += 1000;
				}
				// The runtime advances only after the snapshot, so each image shows the title at
				// the time reached so far, starting from zero.
				runtime.Update(frameTime);
			}

			NewPreferenceForm newPreferenceForm = new NewPreferenceForm();
			if(newPreferenceForm.ShowDialog() == DialogResult.OK)
			{
				project.SaveToFile(newPreferenceForm.preferenceName_ultraTextEditor.Text, project.projectType);
				Console.WriteLine("saved " + newPreferenceForm.preferenceName_ultraTextEditor.Text);
			}
		}

		/// <summary>
		/// Every intro text gets a single line at size 24. Callers set any other visualization
		/// afterwards, as the show title does.
		/// </summary>
		static TextSetting NewTextSetting(string line, TextPosition position)
		{
			TextSetting textSetting = new TextSetting();
			textSetting.lines.Add(line);
			textSetting.fontSize = 24;
			textSetting.textPosition = position;
			return textSetting;
		}
	}
}
