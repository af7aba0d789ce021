using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using VSDSupport;

namespace Producer
{
	/// <summary>
	/// The Effect Producer's start, its loading, its checks and its worker.
	/// </summary>
	public partial class EffectProducerForm
	{
		private EffectLibrary effectLibrary;

		/// <summary>
		/// Starts the Effect Producer
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new EffectProducerForm());
		}

		/// <summary>
		/// Loads the labels, the effects of the library and the codecs of the renderer
		/// </summary>
		private void EffectProducerForm_Load(object sender, System.EventArgs e)
		{
			LoadMessages();
			effectLibrary = new EffectLibrary();
			effectLibrary.Load(Path.Combine(Path.Combine(Environment.GetEnvironmentVariable("APPDATA"), "ShowDirector"), "EffectLibrary.txt"));
			effectName_comboBox.Items.AddRange(effectLibrary.effectNames.ToArray());
			codecToUse_comboBox.Items.AddRange(ShowDirector.EffectRenderer.codecNames);
		}

		/// <summary>
		/// Checks the values of the form and, when all hold, puts them into internalParams
		/// </summary>
		/// <param name="showMessages">whether the first wrong value is told in a message box</param>
		/// <returns>whether all values hold</returns>
		private bool EvaluateParams(bool showMessages)
		{
			int mm, ss, ff, frameWidth, frameHeight, frameRate;
			double caliber;
			int effect = effectName_comboBox.FindStringExact(effectName_comboBox.Text);
			if(effect < 0)
				return RefuseParam("TextProdMessageBox_WrongEffect", showMessages);
			if(!ReadNumber(MM_ultraTextEditor.Text, 0, 59, out mm) | !ReadNumber(SS_ultraTextEditor.Text, 0, 59, out ss)
				| !ReadNumber(FF_ultraTextEditor.Text, 0, 29, out ff) || mm + ss + ff == 0)
				return RefuseParam("TextProdMessageBox_WrongDuration", showMessages);
			if(!Double.TryParse(caliber_ultraTextEditor.Text, out caliber) || caliber <= 0)
				return RefuseParam("TextProdMessageBox_WrongCaliber", showMessages);
			if(!ReadNumber(frameWidth_ultraTextEditor.Text, 1, Int32.MaxValue, out frameWidth))
				return RefuseParam("TextProdMessageBox_WrongFrameWidth", showMessages);
			if(!ReadNumber(frameHeight_ultraTextEditor.Text, 1, Int32.MaxValue, out frameHeight))
				return RefuseParam("TextProdMessageBox_WrongFrameHeight", showMessages);
			if(!ReadNumber(frameRate_comboBox.Text, 1, 1000, out frameRate))
				return RefuseParam("TextProdMessageBox_WrongFrameRate", showMessages);
			if(destinationFilename_ultraTextEditor.Text.Trim().Length == 0)
				return RefuseParam("TextProdMessageBox_WrongDestination", showMessages);
			if(codecToUse_comboBox.SelectedIndex < 0)
				return RefuseParam("TextProdMessageBox_WrongCodec", showMessages);

			internalParams = new ProducerEffectParams();
			internalParams.effectLibrary = effectLibrary;
			internalParams.effectName = (string)effectName_comboBox.Items[effect];
			internalParams.duration = new Time(0, mm, ss, ff);
			internalParams.caliber = caliber;
			foreach(UltraButton button in new UltraButton[] {color1_ultraButton, color2_ultraButton, color3_ultraButton, color4_ultraButton,
				color5_ultraButton, color6_ultraButton, color7_ultraButton, color8_ultraButton, color9_ultraButton, color10_ultraButton,
				color11_ultraButton, color12_ultraButton})
			{
				internalParams.colorString += String.Format("[{0:X6}]", button.BackColor.ToArgb() & 0xffffff);
			}
			internalParams.frameWidth = frameWidth;
			internalParams.frameHeight = frameHeight;
			internalParams.frameRate = frameRate;
			internalParams.destinationFilename = destinationFilename_ultraTextEditor.Text;
			return true;
		}

		/// <summary>
		/// Reads a whole number within its bounds
		/// </summary>
		private static bool ReadNumber(string text, int minimum, int maximum, out int number)
		{
			return Int32.TryParse(text, out number) && number >= minimum && number <= maximum;
		}

		/// <summary>
		/// Refuses a wrong value, telling it in a message box when asked
		/// </summary>
		/// <returns>false</returns>
		private bool RefuseParam(string messageKey, bool showMessages)
		{
			if(showMessages)
				MessageBox.Show(messages.getMessage(messageKey), messages.getMessage("TextProdMessageBox_Title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		/// <summary>
		/// The worker: hands internalParams to the renderer and gives the controls back at the end
		/// </summary>
		private void CreateMovie()
		{
			string result;
			try
			{
				int codecIndex = (int)this.Invoke(new CodecSelectedIndexRetriever(InternalCodecSelectedIndexRetriever), new object[] {codecToUse_comboBox});
				int windowHandle = (int)this.Invoke(new WindowHandleRetriever(InternalWindowHandleRetriever), new object[] {this});
				ShowDirector.EffectRenderer.RenderEffect(internalParams, codecIndex, windowHandle,
					new LabelTextChanger(InvokeLabelTextChanger), progress_ultraLabel,
					new ProgressBarValueChanger(InvokeProgressBarValueChanger), progress_ultraProgressBar);
				result = messages.getMessage("TextProdDone");
			}
			catch(Exception exception)
			{
				// an abort goes on ending the thread from here: the UI thread that aborted it gives the controls back
				result = messages.getMessage("TextProdFailed") + " " + exception.Message;
			}
			InvokeLabelTextChanger(progress_ultraLabel, result);
			EnableControls();
		}

		/// <summary>
		/// Changes the text of a label on the UI thread
		/// </summary>
		private void InvokeLabelTextChanger(object component, string str)
		{
			this.Invoke(new LabelTextChanger(InternalLabelTextChanger), new object[] {component, str});
		}

		/// <summary>
		/// Changes the value of a progressbar on the UI thread
		/// </summary>
		private void InvokeProgressBarValueChanger(object component, int val)
		{
			this.Invoke(new ProgressBarValueChanger(InternalProgressBarValueChanger), new object[] {component, val});
		}
	}
}
