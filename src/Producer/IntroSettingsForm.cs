/*
 * Runs a dialog for editing four text settings: author, show title, date and description, each
 * shown in its own rich text box. The caller must assign the four public TextSetting fields before
 * showing the form, because Load calls RefreshTexts to fill the boxes from them. Each Change
 * button first saves the typed text of all four boxes into the settings. It then edits one setting
 * in a TextSettingForm and, on OK, replaces that field and redraws every box. Apply saves the
 * typed text again. Cancel only closes the form, but any field already replaced through Change
 * keeps its new value.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VSDSupport;
using Infragistics.Win.Misc;

namespace Producer
{
	public class IntroSettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox author_richTextBox;
		private System.Windows.Forms.RichTextBox showTitle_richTextBox;
		private System.Windows.Forms.RichTextBox description_richTextBox;
		private System.Windows.Forms.RichTextBox date_richTextBox;
		private Infragistics.Win.Misc.UltraButton close_ultraButton;
		private Infragistics.Win.Misc.UltraButton changeAuthor_ultraButton;
		private Infragistics.Win.Misc.UltraButton changeShowTitle_ultraButton;
		private Infragistics.Win.Misc.UltraButton changeDate_ultraButton;
		private Infragistics.Win.Misc.UltraButton changeDescription_ultraButton;
		private Infragistics.Win.Misc.UltraLabel author_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel showTitle_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel description_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel date_ultraLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		/// <summary>
		/// Localized text source, built in IntroSettingsForm_Load; it is null until the form loads.
		/// </summary>
		Localization.SDLocalization.MsgTexts messages;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public IntroSettingsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			try {
				InitializeComponent();
			} catch (Exception) {
				// Releases any controls already created before the exception goes on to the
				// caller.
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Each of the four fields must be non-null before the form is shown, since Load and every
		/// button handler call through them.
		/// </summary>
		public TextSetting authorTextSetting;
		public TextSetting showTitleTextSetting;
		public TextSetting dateTextSetting;
		public TextSetting descriptionTextSetting;

		/// <summary>
		/// Overwrites all four boxes from the settings, so any typing not yet saved with CopyLines
		/// is lost; the Change handlers save first for this reason.
		/// </summary>
		private void RefreshTexts()
		{
			authorTextSetting.CopyToRichTextBox(author_richTextBox);
			showTitleTextSetting.CopyToRichTextBox(showTitle_richTextBox);
			dateTextSetting.CopyToRichTextBox(date_richTextBox);
			descriptionTextSetting.CopyToRichTextBox(description_richTextBox);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.author_richTextBox = new System.Windows.Forms.RichTextBox();
			this.author_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.showTitle_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.showTitle_richTextBox = new System.Windows.Forms.RichTextBox();
			this.description_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.description_richTextBox = new System.Windows.Forms.RichTextBox();
			this.date_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.date_richTextBox = new System.Windows.Forms.RichTextBox();
			this.close_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.changeAuthor_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.changeShowTitle_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.changeDate_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.changeDescription_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// author_richTextBox
			// 
			this.author_richTextBox.Location = new System.Drawing.Point(8, 32);
			this.author_richTextBox.Name = "author_richTextBox";
			this.author_richTextBox.Size = new System.Drawing.Size(224, 48);
			this.author_richTextBox.TabIndex = 0;
			this.author_richTextBox.Text = "";
			// 
			// author_ultraLabel
			// 
			this.author_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.author_ultraLabel.Name = "author_ultraLabel";
			this.author_ultraLabel.Size = new System.Drawing.Size(168, 16);
			this.author_ultraLabel.TabIndex = 1;
			this.author_ultraLabel.Text = "Author:";
			// 
			// showTitle_ultraLabel
			// 
			this.showTitle_ultraLabel.Location = new System.Drawing.Point(8, 88);
			this.showTitle_ultraLabel.Name = "showTitle_ultraLabel";
			this.showTitle_ultraLabel.Size = new System.Drawing.Size(168, 16);
			this.showTitle_ultraLabel.TabIndex = 3;
			this.showTitle_ultraLabel.Text = "Show Title:";
			// 
			// showTitle_richTextBox
			// 
			this.showTitle_richTextBox.Location = new System.Drawing.Point(8, 112);
			this.showTitle_richTextBox.Name = "showTitle_richTextBox";
			this.showTitle_richTextBox.Size = new System.Drawing.Size(224, 48);
			this.showTitle_richTextBox.TabIndex = 2;
			this.showTitle_richTextBox.Text = "";
			// 
			// description_ultraLabel
			// 
			this.description_ultraLabel.Location = new System.Drawing.Point(8, 248);
			this.description_ultraLabel.Name = "description_ultraLabel";
			this.description_ultraLabel.Size = new System.Drawing.Size(168, 16);
			this.description_ultraLabel.TabIndex = 7;
			this.description_ultraLabel.Text = "Description:";
			// 
			// description_richTextBox
			// 
			this.description_richTextBox.Location = new System.Drawing.Point(8, 272);
			this.description_richTextBox.Name = "description_richTextBox";
			this.description_richTextBox.Size = new System.Drawing.Size(224, 48);
			this.description_richTextBox.TabIndex = 6;
			this.description_richTextBox.Text = "";
			// 
			// date_ultraLabel
			// 
			this.date_ultraLabel.Location = new System.Drawing.Point(8, 168);
			this.date_ultraLabel.Name = "date_ultraLabel";
			this.date_ultraLabel.Size = new System.Drawing.Size(168, 16);
			this.date_ultraLabel.TabIndex = 5;
			this.date_ultraLabel.Text = "Date:";
			// 
			// date_richTextBox
			// 
			this.date_richTextBox.Location = new System.Drawing.Point(8, 192);
			this.date_richTextBox.Name = "date_richTextBox";
			this.date_richTextBox.Size = new System.Drawing.Size(224, 48);
			this.date_richTextBox.TabIndex = 4;
			this.date_richTextBox.Text = "";
			// 
			// close_ultraButton
			// 
			this.close_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.close_ultraButton.Location = new System.Drawing.Point(160, 328);
			this.close_ultraButton.Name = "close_ultraButton";
			this.close_ultraButton.TabIndex = 8;
			this.close_ultraButton.Text = "Apply";
			this.close_ultraButton.Click += new System.EventHandler(this.close_ultraButton_Click);
			// 
			// changeAuthor_ultraButton
			// 
			this.changeAuthor_ultraButton.Location = new System.Drawing.Point(240, 32);
			this.changeAuthor_ultraButton.Name = "changeAuthor_ultraButton";
			this.changeAuthor_ultraButton.TabIndex = 9;
			this.changeAuthor_ultraButton.Text = "Change...";
			this.changeAuthor_ultraButton.Click += new System.EventHandler(this.changeAuthor_ultraButton_Click);
			// 
			// changeShowTitle_ultraButton
			// 
			this.changeShowTitle_ultraButton.Location = new System.Drawing.Point(240, 112);
			this.changeShowTitle_ultraButton.Name = "changeShowTitle_ultraButton";
			this.changeShowTitle_ultraButton.TabIndex = 10;
			this.changeShowTitle_ultraButton.Text = "Change...";
			this.changeShowTitle_ultraButton.Click += new System.EventHandler(this.changeShowTitle_ultraButton_Click);
			// 
			// changeDate_ultraButton
			// 
			this.changeDate_ultraButton.Location = new System.Drawing.Point(240, 192);
			this.changeDate_ultraButton.Name = "changeDate_ultraButton";
			this.changeDate_ultraButton.TabIndex = 11;
			this.changeDate_ultraButton.Text = "Change...";
			this.changeDate_ultraButton.Click += new System.EventHandler(this.changeDate_ultraButton_Click);
			// 
			// changeDescription_ultraButton
			// 
			this.changeDescription_ultraButton.Location = new System.Drawing.Point(240, 272);
			this.changeDescription_ultraButton.Name = "changeDescription_ultraButton";
			this.changeDescription_ultraButton.TabIndex = 12;
			this.changeDescription_ultraButton.Text = "Change...";
			this.changeDescription_ultraButton.Click += new System.EventHandler(this.changeDescription_ultraButton_Click);
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location = new System.Drawing.Point(240, 328);
			this.cancel_ultraButton.Name = "cancel_ultraButton";
			this.cancel_ultraButton.TabIndex = 13;
			this.cancel_ultraButton.Text = "Cancel";
			// 
			// IntroSettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(322, 358);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.changeDescription_ultraButton);
			this.Controls.Add(this.changeDate_ultraButton);
			this.Controls.Add(this.changeShowTitle_ultraButton);
			this.Controls.Add(this.changeAuthor_ultraButton);
			this.Controls.Add(this.close_ultraButton);
			this.Controls.Add(this.description_ultraLabel);
			this.Controls.Add(this.description_richTextBox);
			this.Controls.Add(this.date_ultraLabel);
			this.Controls.Add(this.date_richTextBox);
			this.Controls.Add(this.showTitle_ultraLabel);
			this.Controls.Add(this.showTitle_richTextBox);
			this.Controls.Add(this.author_ultraLabel);
			this.Controls.Add(this.author_richTextBox);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "IntroSettingsForm";
			this.Text = "Intro Settings...";
			this.Load += new System.EventHandler(this.IntroSettingsForm_Load);
			this.ResumeLayout(false);

		}
	
		/// <summary>
		/// All four boxes are saved, not only the author box, because RefreshTexts below rewrites
		/// every box and would otherwise discard text typed into the others.
		/// </summary>
		private void changeAuthor_ultraButton_Click(object sender, System.EventArgs e)
		{
			authorTextSetting.CopyLines(author_richTextBox.Lines);
			showTitleTextSetting.CopyLines(showTitle_richTextBox.Lines);
			dateTextSetting.CopyLines(date_richTextBox.Lines);
			descriptionTextSetting.CopyLines(description_richTextBox.Lines);

			TextSettingForm textSettingForm = new TextSettingForm();
			// The dialog works on a new TextSetting built from the current one, and
			// authorTextSetting is replaced only when the dialog returns OK.
			textSettingForm.textSetting = new TextSetting(authorTextSetting);
			if (textSettingForm.ShowDialog() == DialogResult.OK) {
				authorTextSetting = new TextSetting(textSettingForm.textSetting);
				RefreshTexts();
			}
		}

		/// <summary>
		/// Same save, edit and refresh sequence as the author handler, applied to
		/// showTitleTextSetting.
		/// </summary>
		private void changeShowTitle_ultraButton_Click(object sender, System.EventArgs e)
		{
			authorTextSetting.CopyLines(author_richTextBox.Lines);
			showTitleTextSetting.CopyLines(showTitle_richTextBox.Lines);
			dateTextSetting.CopyLines(date_richTextBox.Lines);
			descriptionTextSetting.CopyLines(description_richTextBox.Lines);

			TextSettingForm textSettingForm = new TextSettingForm();
			textSettingForm.textSetting = new TextSetting(showTitleTextSetting);
			if (textSettingForm.ShowDialog() == DialogResult.OK) {
				showTitleTextSetting = new TextSetting(textSettingForm.textSetting);
				RefreshTexts();
			}
		}

		/// <summary>
		/// Same sequence as the author handler, applied to dateTextSetting.
		/// </summary>
		private void changeDate_ultraButton_Click(object sender, System.EventArgs e)
		{
			authorTextSetting.CopyLines(author_richTextBox.Lines);
			showTitleTextSetting.CopyLines(showTitle_richTextBox.Lines);
			dateTextSetting.CopyLines(date_richTextBox.Lines);
			descriptionTextSetting.CopyLines(description_richTextBox.Lines);

			TextSettingForm textSettingForm = new TextSettingForm();
			textSettingForm.textSetting = new TextSetting(dateTextSetting);
			if (textSettingForm.ShowDialog() == DialogResult.OK) {
				dateTextSetting = new TextSetting(textSettingForm.textSetting);
				RefreshTexts();
			}
		}

		/// <summary>
		/// Same sequence as the author handler, applied to descriptionTextSetting.
		/// </summary>
		private void changeDescription_ultraButton_Click(object sender, System.EventArgs e)
		{
			authorTextSetting.CopyLines(author_richTextBox.Lines);
			showTitleTextSetting.CopyLines(showTitle_richTextBox.Lines);
			dateTextSetting.CopyLines(date_richTextBox.Lines);
			descriptionTextSetting.CopyLines(description_richTextBox.Lines);

			TextSettingForm textSettingForm = new TextSettingForm();
			textSettingForm.textSetting = new TextSetting(descriptionTextSetting);
			if (textSettingForm.ShowDialog() == DialogResult.OK) {
				descriptionTextSetting = new TextSetting(textSettingForm.textSetting);
				RefreshTexts();
			}
		}

		private void IntroSettingsForm_Load(object sender, System.EventArgs e)
		{			
			VisualConfigFile visualConfigFile = new VisualConfigFile();
			// If APPDATA is unset, the null concatenates as an empty string, which gives the path
			// "\ShowDirector".
			string visualConfigFolder = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
			visualConfigFile.Load(visualConfigFolder + @"\visual.cfg");

			messages = new Localization.SDLocalization.MsgTexts();
			messages.messageFileName = "ProducerMessages";
			// The "language" value from visual.cfg chooses which message set getMessage reads
			// from.
			messages.language(visualConfigFile.GetValue("language"));
			
			author_ultraLabel.Text = messages.getMessage("TextProdIntroSettings_Author");
			showTitle_ultraLabel.Text = messages.getMessage("TextProdIntroSettings_ShowTitle");
			date_ultraLabel.Text = messages.getMessage("TextProdIntroSettings_Date");
			description_ultraLabel.Text = messages.getMessage("TextProdIntroSettings_Description");
			changeAuthor_ultraButton.Text = messages.getMessage("TextProdIntroSettings_Change");
			changeShowTitle_ultraButton.Text = messages.getMessage("TextProdIntroSettings_Change");
			changeDate_ultraButton.Text = messages.getMessage("TextProdIntroSettings_Change");
			changeDescription_ultraButton.Text = messages.getMessage("TextProdIntroSettings_Change");
			// The OK button is captioned from the shared Apply message, so its text at runtime
			// replaces the designer's "Apply".
			close_ultraButton.Text = messages.getMessage("TextProdApply");
			cancel_ultraButton.Text = messages.getMessage("TextProdCancel");
			
			// Runs after localization so the boxes show the caller's settings once the form is
			// ready.
			RefreshTexts();
		}

		/// <summary>
		/// The button's DialogResult is OK, so the form closes after this handler runs; saving here
		/// lets the caller read the final typed lines from the four fields.
		/// </summary>
		private void close_ultraButton_Click(object sender, System.EventArgs e)
		{
			authorTextSetting.CopyLines(author_richTextBox.Lines);
			showTitleTextSetting.CopyLines(showTitle_richTextBox.Lines);
			dateTextSetting.CopyLines(date_richTextBox.Lines);
			descriptionTextSetting.CopyLines(description_richTextBox.Lines);
		}
	}
}
