/*
 * Two Windows Forms dialogs for editing one TextSetting and previewing it. TextSettingForm reads a
 * language from a config file, localizes its labels and lists, fills its controls from textSetting
 * on Load, and writes them back through UpdateTextProperties when Apply or Preview is clicked.
 * Preview shows a PreviewForm with a new TextSetting built from the current one. PreviewForm draws
 * that setting's bitmap on black at one of nine grid spots. Colors are stored as 24-bit RGB ints
 * with no alpha byte; the form adds full alpha when drawing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Producer
{
	/// <summary>
	/// Summary description for PreviewForm.
	/// </summary>
	public partial class PreviewForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Must be set before the form first paints, since the Paint handler reads it without a
		/// check.
		/// </summary>
		public	TextSetting			textSetting;
		/// <summary>
		/// Initializes a new instance of the PreviewForm class.
		/// </summary>
		public PreviewForm()
		{
			InitializeComponent();
		}
		private void InitializeComponent() 
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(272, 278);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PreviewForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Text Preview";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewForm_Paint);

		}

		/// <summary>
		/// Paints the text as it will look over the show, at its text position
		/// </summary>
		private void PreviewForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// DrawToBitmap is called on every paint, and each bitmap is disposed at the end of the
			// handler.
			Bitmap bitmap = textSetting.DrawToBitmap();
			// Positions run 0..8 row by row over a 3x3 grid, so index % 3 is the column and index
			// / 3 is the row.
			int column = (int)textSetting.textPosition % 3;
			int row = (int)textSetting.textPosition / 3;
			e.Graphics.FillRectangle(Brushes.Black, ClientRectangle);
			// Each offset is column or row times the free space over two, so it gives 0, half or
			// all of the gap. For example, a 100-pixel-wide bitmap at index 5 in a 272-pixel-wide
			// client gets x = 2*(272-100)/2 = 172, which puts it flush right. A bitmap bigger than
			// the client gets a negative offset and is clipped.
			e.Graphics.DrawImage(bitmap, column*(ClientSize.Width - bitmap.Width)/2, row*(ClientSize.Height - bitmap.Height)/2, bitmap.Width, bitmap.Height);
			bitmap.Dispose();
		}

		private void preview_userControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}
	}

	/// <summary>
	/// Summary description for TextSettingForm.
	/// </summary>
	public class TextSettingForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox richTextBox1;
		private Infragistics.Win.Misc.UltraLabel text_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel color_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel fontSize_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel textPosition_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel visualizationType_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel delaySeconds_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel durationSeconds_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel opacityFactor_ultraLabel;
		private System.Windows.Forms.TrackBar opacityFactor_trackBar;
		private Infragistics.Win.Misc.UltraButton color_ultraButton;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor fontSize_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor delaySeconds_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor durationSeconds_ultraTextEditor;
		private System.Windows.Forms.ComboBox textPosition_comboBox;
		private System.Windows.Forms.ComboBox visualizationType_comboBox;
		private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		private Infragistics.Win.Misc.UltraButton apply_ultraButton;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Made by the constructor. A caller may replace it before the form loads, because Load
		/// reads it and Apply and Preview write into it.
		/// </summary>
		public TextSetting textSetting;
		private Infragistics.Win.Misc.UltraLabel invisible_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel transparent_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel solid_ultraLabel;
		private System.Windows.Forms.UserControl color_pictureBox;
		private Infragistics.Win.Misc.UltraButton set_ultraButton;
		private Infragistics.Win.Misc.UltraButton preview_ultraButton;
		private Localization.SDLocalization.MsgTexts messages;

		/// <summary>
		/// Color is not read here, because the color button writes it into textSetting straight
		/// away. The enum casts depend on the combo item order that Load sets up.
		/// </summary>
		private void UpdateTextProperties() 
		{
			textSetting.CopyLines(richTextBox1.Lines);
			// Font size must be at least 1 and the seconds fields at least 0. Text such as "0" or
			// "abc" leaves the font size unchanged.
			textSetting.fontSize = ReadNumber(fontSize_ultraTextEditor.Text, 1, textSetting.fontSize);
			textSetting.delaySeconds = ReadNumber(delaySeconds_ultraTextEditor.Text, 0, textSetting.delaySeconds);
			textSetting.durationSeconds = ReadNumber(durationSeconds_ultraTextEditor.Text, 0, textSetting.durationSeconds);
			// The track bar runs from 0 to 31, so opacity stays in that range.
			textSetting.opacity = opacityFactor_trackBar.Value;
			textSetting.textPosition = (TextPosition)textPosition_comboBox.SelectedIndex;
			textSetting.visualizationType = (TextVisualizationType)visualizationType_comboBox.SelectedIndex;
		}

		/// <summary>
		/// Reads a whole number of a field, keeping the old value when the text is none or below the minimum
		/// </summary>
		private static int ReadNumber(string text, int minimum, int oldValue)
		{
			int number;
			// Empty, non-numeric, out-of-range Int32 or below-minimum text returns oldValue; for
			// example "-3" with a minimum of 0 keeps the old value.
			return Int32.TryParse(text, out number) && number >= minimum ? number : oldValue;
		}

		/// <summary>
		/// Initializes a new instance of the TextSettingForm class.
		/// </summary>
		public TextSettingForm()
		{
			InitializeComponent();
			// A default setting, so the form works even if the caller never assigns one.
			textSetting = new TextSetting();
			
        }
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.text_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.color_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.fontSize_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.textPosition_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.visualizationType_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.delaySeconds_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.durationSeconds_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.opacityFactor_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.color_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.fontSize_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.delaySeconds_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.durationSeconds_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.textPosition_comboBox = new System.Windows.Forms.ComboBox();
			this.visualizationType_comboBox = new System.Windows.Forms.ComboBox();
			this.opacityFactor_trackBar = new System.Windows.Forms.TrackBar();
			this.invisible_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.transparent_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.solid_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.apply_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color_pictureBox = new System.Windows.Forms.UserControl();
			this.set_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.preview_ultraButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.fontSize_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.delaySeconds_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationSeconds_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.opacityFactor_trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(144, 8);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.richTextBox1.Size = new System.Drawing.Size(248, 128);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			// 
			// text_ultraLabel
			// 
			this.text_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.text_ultraLabel.Name = "text_ultraLabel";
			this.text_ultraLabel.Size = new System.Drawing.Size(128, 23);
			this.text_ultraLabel.TabIndex = 1;
			this.text_ultraLabel.Text = "Text:";
			// 
			// color_ultraLabel
			// 
			this.color_ultraLabel.Location = new System.Drawing.Point(8, 148);
			this.color_ultraLabel.Name = "color_ultraLabel";
			this.color_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.color_ultraLabel.TabIndex = 2;
			this.color_ultraLabel.Text = "Color:";
			// 
			// fontSize_ultraLabel
			// 
			this.fontSize_ultraLabel.Location = new System.Drawing.Point(8, 172);
			this.fontSize_ultraLabel.Name = "fontSize_ultraLabel";
			this.fontSize_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.fontSize_ultraLabel.TabIndex = 3;
			this.fontSize_ultraLabel.Text = "Font Size:";
			// 
			// textPosition_ultraLabel
			// 
			this.textPosition_ultraLabel.Location = new System.Drawing.Point(8, 196);
			this.textPosition_ultraLabel.Name = "textPosition_ultraLabel";
			this.textPosition_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.textPosition_ultraLabel.TabIndex = 4;
			this.textPosition_ultraLabel.Text = "Text Position:";
			// 
			// visualizationType_ultraLabel
			// 
			this.visualizationType_ultraLabel.Location = new System.Drawing.Point(8, 220);
			this.visualizationType_ultraLabel.Name = "visualizationType_ultraLabel";
			this.visualizationType_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.visualizationType_ultraLabel.TabIndex = 5;
			this.visualizationType_ultraLabel.Text = "Visualization Type:";
			// 
			// delaySeconds_ultraLabel
			// 
			this.delaySeconds_ultraLabel.Location = new System.Drawing.Point(8, 244);
			this.delaySeconds_ultraLabel.Name = "delaySeconds_ultraLabel";
			this.delaySeconds_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.delaySeconds_ultraLabel.TabIndex = 6;
			this.delaySeconds_ultraLabel.Text = "Delay Seconds:";
			// 
			// durationSeconds_ultraLabel
			// 
			this.durationSeconds_ultraLabel.Location = new System.Drawing.Point(8, 268);
			this.durationSeconds_ultraLabel.Name = "durationSeconds_ultraLabel";
			this.durationSeconds_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.durationSeconds_ultraLabel.TabIndex = 7;
			this.durationSeconds_ultraLabel.Text = "Duration Seconds:";
			// 
			// opacityFactor_ultraLabel
			// 
			this.opacityFactor_ultraLabel.Location = new System.Drawing.Point(8, 292);
			this.opacityFactor_ultraLabel.Name = "opacityFactor_ultraLabel";
			this.opacityFactor_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.opacityFactor_ultraLabel.TabIndex = 8;
			this.opacityFactor_ultraLabel.Text = "Opacity Factor:";
			// 
			// color_ultraButton
			// 
			this.color_ultraButton.Location = new System.Drawing.Point(192, 144);
			this.color_ultraButton.Name = "color_ultraButton";
			this.color_ultraButton.TabIndex = 10;
			this.color_ultraButton.Text = "Change...";
			this.color_ultraButton.Click += new System.EventHandler(this.color_ultraButton_Click);
			// 
			// fontSize_ultraTextEditor
			// 
			this.fontSize_ultraTextEditor.Location = new System.Drawing.Point(144, 168);
			this.fontSize_ultraTextEditor.Name = "fontSize_ultraTextEditor";
			this.fontSize_ultraTextEditor.Size = new System.Drawing.Size(72, 24);
			this.fontSize_ultraTextEditor.TabIndex = 11;
			// 
			// delaySeconds_ultraTextEditor
			// 
			this.delaySeconds_ultraTextEditor.Location = new System.Drawing.Point(144, 240);
			this.delaySeconds_ultraTextEditor.Name = "delaySeconds_ultraTextEditor";
			this.delaySeconds_ultraTextEditor.Size = new System.Drawing.Size(72, 24);
			this.delaySeconds_ultraTextEditor.TabIndex = 12;
			// 
			// durationSeconds_ultraTextEditor
			// 
			this.durationSeconds_ultraTextEditor.Location = new System.Drawing.Point(144, 264);
			this.durationSeconds_ultraTextEditor.Name = "durationSeconds_ultraTextEditor";
			this.durationSeconds_ultraTextEditor.Size = new System.Drawing.Size(72, 24);
			this.durationSeconds_ultraTextEditor.TabIndex = 13;
			// 
			// textPosition_comboBox
			// 
			this.textPosition_comboBox.Location = new System.Drawing.Point(144, 192);
			this.textPosition_comboBox.Name = "textPosition_comboBox";
			this.textPosition_comboBox.Size = new System.Drawing.Size(121, 23);
			this.textPosition_comboBox.TabIndex = 14;
			// 
			// visualizationType_comboBox
			// 
			this.visualizationType_comboBox.Location = new System.Drawing.Point(144, 216);
			this.visualizationType_comboBox.Name = "visualizationType_comboBox";
			this.visualizationType_comboBox.Size = new System.Drawing.Size(121, 23);
			this.visualizationType_comboBox.TabIndex = 15;
			// 
			// opacityFactor_trackBar
			// 
			this.opacityFactor_trackBar.AutoSize = false;
			this.opacityFactor_trackBar.Location = new System.Drawing.Point(144, 288);
			this.opacityFactor_trackBar.Maximum = 31;
			this.opacityFactor_trackBar.Name = "opacityFactor_trackBar";
			this.opacityFactor_trackBar.Size = new System.Drawing.Size(208, 32);
			this.opacityFactor_trackBar.TabIndex = 16;
			// 
			// invisible_ultraLabel
			// 
			this.invisible_ultraLabel.Location = new System.Drawing.Point(128, 320);
			this.invisible_ultraLabel.Name = "invisible_ultraLabel";
			this.invisible_ultraLabel.Size = new System.Drawing.Size(88, 23);
			this.invisible_ultraLabel.TabIndex = 17;
			this.invisible_ultraLabel.Text = "Invisible";
			// 
			// transparent_ultraLabel
			// 
			this.transparent_ultraLabel.Location = new System.Drawing.Point(216, 320);
			this.transparent_ultraLabel.Name = "transparent_ultraLabel";
			this.transparent_ultraLabel.Size = new System.Drawing.Size(88, 23);
			this.transparent_ultraLabel.TabIndex = 18;
			this.transparent_ultraLabel.Text = "Transparent";
			// 
			// solid_ultraLabel
			// 
			this.solid_ultraLabel.Location = new System.Drawing.Point(320, 320);
			this.solid_ultraLabel.Name = "solid_ultraLabel";
			this.solid_ultraLabel.Size = new System.Drawing.Size(72, 23);
			this.solid_ultraLabel.TabIndex = 19;
			this.solid_ultraLabel.Text = "Solid";
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location = new System.Drawing.Point(320, 352);
			this.cancel_ultraButton.Name = "cancel_ultraButton";
			this.cancel_ultraButton.TabIndex = 20;
			this.cancel_ultraButton.Text = "Cancel";
			// 
			// apply_ultraButton
			// 
			this.apply_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.apply_ultraButton.Location = new System.Drawing.Point(240, 352);
			this.apply_ultraButton.Name = "apply_ultraButton";
			this.apply_ultraButton.TabIndex = 21;
			this.apply_ultraButton.Text = "Apply";
			this.apply_ultraButton.Click += new System.EventHandler(this.apply_ultraButton_Click);
			// 
			// color_pictureBox
			// 
			this.color_pictureBox.Location = new System.Drawing.Point(144, 148);
			this.color_pictureBox.Name = "color_pictureBox";
			this.color_pictureBox.Size = new System.Drawing.Size(40, 16);
			this.color_pictureBox.TabIndex = 22;
			this.color_pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.color_pictureBox_Paint);
			// 
			// set_ultraButton
			// 
			this.set_ultraButton.Location = new System.Drawing.Point(272, 144);
			this.set_ultraButton.Name = "set_ultraButton";
			this.set_ultraButton.TabIndex = 23;
			this.set_ultraButton.Text = "Set";
			this.set_ultraButton.Click += new System.EventHandler(this.set_ultraButton_Click);
			// 
			// preview_ultraButton
			// 
			this.preview_ultraButton.Location = new System.Drawing.Point(160, 352);
			this.preview_ultraButton.Name = "preview_ultraButton";
			this.preview_ultraButton.TabIndex = 24;
			this.preview_ultraButton.Text = "Preview";
			this.preview_ultraButton.Click += new System.EventHandler(this.preview_ultraButton_Click);
			// 
			// TextSettingForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(400, 382);
			this.Controls.Add(this.preview_ultraButton);
			this.Controls.Add(this.set_ultraButton);
			this.Controls.Add(this.color_pictureBox);
			this.Controls.Add(this.apply_ultraButton);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.solid_ultraLabel);
			this.Controls.Add(this.transparent_ultraLabel);
			this.Controls.Add(this.invisible_ultraLabel);
			this.Controls.Add(this.opacityFactor_trackBar);
			this.Controls.Add(this.visualizationType_comboBox);
			this.Controls.Add(this.textPosition_comboBox);
			this.Controls.Add(this.durationSeconds_ultraTextEditor);
			this.Controls.Add(this.delaySeconds_ultraTextEditor);
			this.Controls.Add(this.fontSize_ultraTextEditor);
			this.Controls.Add(this.color_ultraButton);
			this.Controls.Add(this.opacityFactor_ultraLabel);
			this.Controls.Add(this.durationSeconds_ultraLabel);
			this.Controls.Add(this.delaySeconds_ultraLabel);
			this.Controls.Add(this.visualizationType_ultraLabel);
			this.Controls.Add(this.textPosition_ultraLabel);
			this.Controls.Add(this.fontSize_ultraLabel);
			this.Controls.Add(this.color_ultraLabel);
			this.Controls.Add(this.text_ultraLabel);
			this.Controls.Add(this.richTextBox1);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TextSettingForm";
			this.Text = "Text Setting...";
			this.Load += new System.EventHandler(this.TextSettingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.fontSize_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.delaySeconds_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationSeconds_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.opacityFactor_trackBar)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Localizes every caption first, then loads the setting's values into the controls.
		/// </summary>
		private void TextSettingForm_Load(object sender, System.EventArgs e)
		{
			VSDSupport.VisualConfigFile vcfg;

			vcfg = new VSDSupport.VisualConfigFile();
			string	adminDataDirectory;
			// The config file lives in a ShowDirector folder under the per-user APPDATA directory.
			adminDataDirectory = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
			
			vcfg.Load(adminDataDirectory +  "\\visual.cfg");

			messages = new Localization.SDLocalization.MsgTexts();
			messages.messageFileName = "ProducerMessages";
			messages.language(vcfg.GetValue("language"));
			
			text_ultraLabel.Text = messages.getMessage("TextProdTextSettings_Text");
			color_ultraLabel.Text = messages.getMessage("TextProdTextSettings_Color");
			fontSize_ultraLabel.Text = messages.getMessage("TextProdTextSettings_FontSize");
			textPosition_ultraLabel.Text = messages.getMessage("TextProdTextSettings_TextPosition");
			visualizationType_ultraLabel.Text = messages.getMessage("TextProdTextSettings_VisualizationType");
			delaySeconds_ultraLabel.Text = messages.getMessage("TextProdTextSettings_DelaySeconds");
			durationSeconds_ultraLabel.Text = messages.getMessage("TextProdTextSettings_DurationSeconds");
			opacityFactor_ultraLabel.Text = messages.getMessage("TextProdTextSettings_OpacityFactor");
			invisible_ultraLabel.Text = messages.getMessage("TextProdTextSettings_Invisible");
			transparent_ultraLabel.Text = messages.getMessage("TextProdTextSettings_Transparent");
			solid_ultraLabel.Text = messages.getMessage("TextProdTextSettings_Solid");
			color_ultraButton.Text = messages.getMessage("TextProdTextSettings_Change");
			apply_ultraButton.Text = messages.getMessage("TextProdApply");
			cancel_ultraButton.Text = messages.getMessage("TextProdCancel");
			preview_ultraButton.Text = messages.getMessage("TextProdTextSettings_Preview");

			// These nine items must stay in row-major order, left to right and top to bottom, so
			// that SelectedIndex equals the TextPosition value and matches PreviewForm's grid
			// arithmetic.
			textPosition_comboBox.Items.Clear();
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_LeftTop")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_Top")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_RightTop")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_Left")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_Center")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_Right")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_LeftBottom")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_Bottom")); 
			textPosition_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_TextPosition_RightBottom")); 

			// The three items must follow the TextVisualizationType values in order.
			visualizationType_comboBox.Items.Clear();
			visualizationType_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_VisualizationType_NoVisible"));
			visualizationType_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_VisualizationType_AlwaysVisible")); 
			visualizationType_comboBox.Items.Add(messages.getMessage("TextProdIntroSettings_VisualizationType_ShowAtIntervals")); 

			Color c;
			// ORing in 0xff000000 makes the stored 24-bit color fully opaque.
			c = Color.FromArgb(textSetting.color|unchecked((int)0xff000000));

			// Drawing through CreateGraphics is not kept; color_pictureBox_Paint redraws the
			// swatch each time the control repaints.
			Graphics g = color_pictureBox.CreateGraphics();
			g.Clear(c);
			g.Dispose();
			
			textSetting.CopyToRichTextBox(richTextBox1);
			fontSize_ultraTextEditor.Text = Convert.ToString(textSetting.fontSize);
			delaySeconds_ultraTextEditor.Text = Convert.ToString(textSetting.delaySeconds);
			durationSeconds_ultraTextEditor.Text = Convert.ToString(textSetting.durationSeconds);
			// A stored opacity outside 0..31, or an index outside a list, makes these assignments
			// throw.
			opacityFactor_trackBar.Value = textSetting.opacity;
			textPosition_comboBox.SelectedIndex = (int)textSetting.textPosition;
			visualizationType_comboBox.SelectedIndex = (int)textSetting.visualizationType;
		}

		private void color_ultraButton_Click(object sender, System.EventArgs e)
		{
			ColorDialog colordlg;
			Color c;
			colordlg = new ColorDialog();

			// The stored value has a zero alpha byte; only its RGB part matters to the dialog.
			c= Color.FromArgb(textSetting.color);
			colordlg.Color = c;
			
			if (colordlg.ShowDialog() == DialogResult.OK)
			{
				c = colordlg.Color;
				// Masking keeps only the low 24 bits, so 0xFF336699 is stored as 0x336699. Refresh
				// then triggers the swatch's Paint handler.
				textSetting.color = c.ToArgb()&0xffffff;
				color_pictureBox.Refresh();
			}
			colordlg.Dispose();
		}

		/// <summary>
		/// The button's DialogResult is OK, so the dialog closes after this handler copies the
		/// values.
		/// </summary>
		private void apply_ultraButton_Click(object sender, System.EventArgs e)
		{
			UpdateTextProperties();
		}

		private void color_pictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g;
			g = e.Graphics;
			int c;
			c = textSetting.color;
			// Rebuilds an opaque color from the red byte (bits 16–23), the green byte (bits 8–15)
			// and the blue byte (bits 0–7).
			Color color = Color.FromArgb((c>>16)&0xff,(c>>8)&0xff,(c>>0)&0xff);
			SolidBrush brush = new SolidBrush(color);
			g.FillRectangle(brush,0,0,color_pictureBox.Width,color_pictureBox.Height);
			brush.Dispose();

		}

		/// <summary>
		/// Inserts the current color as a "[RRGGBB]" tag at the caret in the text box. It goes
		/// through the clipboard, so whatever the clipboard held before is replaced.
		/// </summary>
		private void set_ultraButton_Click(object sender, System.EventArgs e)
		{
			string[] code = new string[16];
			code[0] = "0";
			code[1] = "1";
			code[2] = "2";
			code[3] = "3";
			code[4] = "4";
			code[5] = "5";
			code[6] = "6";
			code[7] = "7";
			code[8] = "8";
			code[9] = "9";
			code[10] = "A";
			code[11] = "B";
			code[12] = "C";
			code[13] = "D";
			code[14] = "E";
			code[15] = "F";

			int	i;
			int j;
			int c;
			string str;
			c = textSetting.color;

			str = "[";
			// There are six passes, and each takes bits 20–23 and then shifts left by 4, so the
			// digits come out most significant first; 0x336699 gives "336699". Bits shifted past
			// bit 23 are dropped by the &0xf mask.
			j=6;
			do
			{
				i =  (c >> 20) &0xf;
				str += code[i];
				c <<= 4;
				j--;
			}while(j>0);
			str += "]";
			Clipboard.SetDataObject(str,true);
			richTextBox1.Paste();
		}

		private void preview_ultraButton_Click(object sender, System.EventArgs e)
		{
			// This writes the edits into textSetting even if the user later clicks Cancel.
			UpdateTextProperties();

			PreviewForm	preview_f;
			preview_f = new PreviewForm();
			// The preview gets its own TextSetting object built from the edited one.
			preview_f.textSetting = new TextSetting(textSetting);
			
			// Shown modally, and disposed once the user closes it.
			preview_f.ShowDialog();
			preview_f.Dispose();
		}
	}
}
