/*
 * Shows a fixed-size dialog for entering effect parameters and producing a movie file from them.
 * The parameters are an effect name, a duration in minutes, seconds and frames, a caliber, twelve
 * colour swatches, the frame size and rate, a destination file and a codec. Generate checks the
 * inputs with EvaluateParams, disables the input controls and starts CreateMovie on a new thread
 * held in workingThread. Abort, Quit and closing the window all go through the same abort handler.
 * That handler asks the user, aborts and joins the thread, and clears workingThread. The Internal*
 * helpers match the public delegate signatures, so a worker thread can run them through
 * Control.Invoke.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;


namespace Producer
{
	/// <summary>
	/// Summary description for Producer.
	/// </summary>
	public partial class EffectProducerForm : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraLabel effectName_ultraLabel;
		private System.Windows.Forms.ComboBox effectName_comboBox;
		private Infragistics.Win.Misc.UltraLabel duration_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel caliber_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel colorString_ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor caliber_ultraTextEditor;
		/// <summary>
		/// The duration is entered as three separate editors, captioned MM, SS and FF by
		/// ultraLabel5, ultraLabel6 and ultraLabel1.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor MM_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SS_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor FF_ultraTextEditor;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		/// <summary>
		/// Each swatch stores its colour only in its BackColor. The designer starts swatch 1 as
		/// IndianRed and swatches 2 to 12 as Black.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton color1_ultraButton;
		private Infragistics.Win.Misc.UltraButton color2_ultraButton;
		private Infragistics.Win.Misc.UltraButton color3_ultraButton;
		private Infragistics.Win.Misc.UltraButton color4_ultraButton;
		private Infragistics.Win.Misc.UltraButton color5_ultraButton;
		private Infragistics.Win.Misc.UltraButton color6_ultraButton;
		private Infragistics.Win.Misc.UltraButton color7_ultraButton;
		private Infragistics.Win.Misc.UltraButton color8_ultraButton;
		private Infragistics.Win.Misc.UltraButton color9_ultraButton;
		private Infragistics.Win.Misc.UltraButton color10_ultraButton;
		private Infragistics.Win.Misc.UltraButton color11_ultraButton;
		private Infragistics.Win.Misc.UltraButton color12_ultraButton;
		private Infragistics.Win.Misc.UltraButton generate_ultraButton;
		private Infragistics.Win.Misc.UltraLabel frameWidth_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel frameHeight_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel frameRate_ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor frameWidth_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor frameHeight_ultraTextEditor;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraLabel destinationFilename_ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor destinationFilename_ultraTextEditor;
		private Infragistics.Win.Misc.UltraButton browse_ultraButton;
		private System.Windows.Forms.ComboBox codecToUse_comboBox;
		private Infragistics.Win.Misc.UltraButton quit_ultraButton;
		private ProducerEffectParams internalParams;
		/// <summary>
		/// Every user-visible string and both abort prompts are looked up here, so this must be
		/// created before LoadMessages runs or any button is clicked.
		/// </summary>
		private Localization.SDLocalization.MsgTexts messages;
		private Infragistics.Win.Misc.UltraButton abort_ultraButton;
		private Infragistics.Win.Misc.UltraLabel progress_ultraLabel;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progress_ultraProgressBar;
		private Infragistics.Win.Misc.UltraLabel codecToUse_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.ComboBox frameRate_comboBox;
		/// <summary>
		/// Null when no generation has been started, or after an abort, or once the abort handler
		/// finds the thread finished. Quit and closing are allowed only while this is null.
		/// </summary>
		private System.Threading.Thread workingThread;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

	
		/// <summary>
		/// The order matters: the controls must exist before the variables are reset, and the
		/// message table is loaded last.
		/// </summary>
		public EffectProducerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			bool constructorSucceeded = false;
			try
			{
				InitializeComponent();
				InitializeVariables();
				InitializeLocalization();


				// The flag is set only after all three steps succeed. If any step throws, the
				// finally block disposes the base form so the controls created so far are
				// released, and the exception still propagates to the caller.
				constructorSucceeded = true;
			}
			finally
			{
				// dispose everything, if something in the constructor fails
				if(!constructorSucceeded)
					base.Dispose(true);
			}
		}





		/// <summary>
		/// Initializes the localization of the class
		/// </summary>
		private void InitializeLocalization()
		{
			// The language is read from visual.cfg in the ShowDirector folder under APPDATA. For
			// example, with APPDATA set to C:\Data, the path becomes
			// C:\Data\ShowDirector\visual.cfg.
			VSDSupport.VisualConfigFile visualConfig = new VSDSupport.VisualConfigFile();
			string AppDataDir = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
			visualConfig.Load(AppDataDir + "\\visual.cfg");
			//load the messages
			messages = new Localization.SDLocalization.MsgTexts();
			// The message file name is fixed, and the language value from the config picks which
			// translation of it is used.
			messages.messageFileName = "ProducerMessages";
			messages.language(visualConfig.GetValue("language"));
		}






		/// <summary>
		/// Changes the background color of the given button
		/// </summary>
		/// <param name="button">the button</param>
		private void ChangeButtonColor(Infragistics.Win.Misc.UltraButton button)
		{
			// The dialog opens with the swatch's current colour. If the user cancels, the button
			// keeps its old colour.
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = button.BackColor;
			if(colorDialog.ShowDialog() == DialogResult.OK)
			{
				button.BackColor = colorDialog.Color;
			}
		}





		/// <summary>
		/// Initialize the variables of the class
		/// </summary>
		private void InitializeVariables()
		{
			internalParams = null;

			workingThread = null;
		}





		/// <summary>
		/// Enables the controls
		/// </summary>
		private void EnableControls()
		{
			// generate_ultraButton stands in for every control, since they all share the form's UI
			// thread. When called from the worker, the method re-runs itself synchronously on the
			// UI thread through Invoke, and only that second call changes anything.
			if(generate_ultraButton.InvokeRequired)
			{
				AtomicFunctionDelegate atomicFunction = new AtomicFunctionDelegate(this.EnableControls);
				this.Invoke(atomicFunction);
			}
			else
			{
				// The abort button and the progress controls are not in this list. They keep their
				// state, which is how Abort stays usable while a movie is being generated.
				generate_ultraButton.Enabled = true;
				quit_ultraButton.Enabled = true;
				effectName_comboBox.Enabled = true;
				MM_ultraTextEditor.Enabled = true;
				SS_ultraTextEditor.Enabled = true;
				FF_ultraTextEditor.Enabled = true;
				caliber_ultraTextEditor.Enabled = true;
				frameWidth_ultraTextEditor.Enabled = true;
				frameHeight_ultraTextEditor.Enabled = true;
				frameRate_comboBox.Enabled = true;
				destinationFilename_ultraTextEditor.Enabled = true;
				codecToUse_comboBox.Enabled = true;
				browse_ultraButton.Enabled = true;
				color1_ultraButton.Enabled = true;
				color2_ultraButton.Enabled = true;
				color3_ultraButton.Enabled = true;
				color4_ultraButton.Enabled = true;
				color5_ultraButton.Enabled = true;
				color6_ultraButton.Enabled = true;
				color7_ultraButton.Enabled = true;
				color8_ultraButton.Enabled = true;
				color9_ultraButton.Enabled = true;
				color10_ultraButton.Enabled = true;
				color11_ultraButton.Enabled = true;
				color12_ultraButton.Enabled = true;
			}
		}





		/// <summary>
		/// Disables the controls
		/// </summary>
		private void DisableControls()
		{
			// This is the mirror of EnableControls, with the same marshalling. Quit is disabled
			// here too, so during generation only Abort or closing the window can stop the work.
			if(generate_ultraButton.InvokeRequired)
			{
				AtomicFunctionDelegate atomicFunction = new AtomicFunctionDelegate(this.DisableControls);
				this.Invoke(atomicFunction);
			}
			else
			{
				generate_ultraButton.Enabled = false;
				quit_ultraButton.Enabled = false;
				effectName_comboBox.Enabled = false;
				MM_ultraTextEditor.Enabled = false;
				SS_ultraTextEditor.Enabled = false;
				FF_ultraTextEditor.Enabled = false;
				caliber_ultraTextEditor.Enabled = false;
				frameWidth_ultraTextEditor.Enabled = false;
				frameHeight_ultraTextEditor.Enabled = false;
				frameRate_comboBox.Enabled = false;
				destinationFilename_ultraTextEditor.Enabled = false;
				codecToUse_comboBox.Enabled = false;
				browse_ultraButton.Enabled = false;
				color1_ultraButton.Enabled = false;
				color2_ultraButton.Enabled = false;
				color3_ultraButton.Enabled = false;
				color4_ultraButton.Enabled = false;
				color5_ultraButton.Enabled = false;
				color6_ultraButton.Enabled = false;
				color7_ultraButton.Enabled = false;
				color8_ultraButton.Enabled = false;
				color9_ultraButton.Enabled = false;
				color10_ultraButton.Enabled = false;
				color11_ultraButton.Enabled = false;
				color12_ultraButton.Enabled = false;
			}
		}






		/// <summary>
		/// Loads all the labels of the form with the corresponding labels
		/// </summary>
		private void LoadMessages()
		{
			// Replaces the designer's English default texts with the localized ones. The Generate,
			// Abort and Quit captions and the form title all come from the message table.
			this.Text = messages.getMessage("TextProd_ApplicationTitle2");
			effectName_ultraLabel.Text = messages.getMessage("TextProdEffectName");
			duration_ultraLabel.Text = messages.getMessage("TextProdEffectDuration");
			caliber_ultraLabel.Text = messages.getMessage("TextProdEffectCaliber");
			colorString_ultraLabel.Text = messages.getMessage("TextProdColorString");
			frameWidth_ultraLabel.Text = messages.getMessage("TextProdFrameWidth");
			frameHeight_ultraLabel.Text = messages.getMessage("TextProdFrameHeight");
			frameRate_ultraLabel.Text = messages.getMessage("TextProdFrameRate");
			destinationFilename_ultraLabel.Text = messages.getMessage("TextProdDestinationFilename");
			codecToUse_ultraLabel.Text = messages.getMessage("TextProdCodecToUse");
			browse_ultraButton.Text = messages.getMessage("TextProdBrowse");
			generate_ultraButton.Text = messages.getMessage("TextProdGenerate");
			abort_ultraButton.Text = messages.getMessage("TextProdAbort");
			quit_ultraButton.Text = messages.getMessage("TextProdQuit");
		}






		/// <summary>
		/// Internal function for retrieving the text from a combo box (ShowDirector needs this function instead of
		/// the public attribute) ... better use the public methode
		/// </summary>
		/// <param name="component">the text box</param>
		/// <returns>the text inside the text box</returns>
		private string InternalComboBoxTextRetriever(object component)
		{
			// The component is cast with as, so passing anything other than a ComboBox ends in a
			// NullReferenceException on the Text access.
			return((component as ComboBox).Text);
		}






		/// <summary>
		/// Internal function for retrieving the text from a TextBox object (ShowDirector needs this function instead of
		/// the public attribute) ... better use the public methode
		/// </summary>
		/// <param name="component">the text box</param>
		/// <returns>the text inside the text box</returns>
		private string InternalTextBoxTextRetriever(object component)
		{
			// Expects a System.Windows.Forms.TextBox. Any other type makes the cast yield null,
			// and reading Text then throws.
			return((component as TextBox).Text);
		}






		/// <summary>
		/// Internal function for changing the text of a label from ShowDirector
		/// (ShowDirector needs this function instead of the public attribute) ... better use the public methode
		/// </summary>
		/// <param name="component">the label</param>
		/// <param name="str">the new text</param>
		private void InternalLabelTextChanger(object component, string str)
		{
			// The label is also made visible. Update followed by Refresh repaints it at once, so
			// the new text shows even while the UI thread is busy processing invoked calls.
			Infragistics.Win.Misc.UltraLabel label = component as Infragistics.Win.Misc.UltraLabel;
			label.Text = str;
			label.Visible = true;
			label.Update();
			label.Refresh();
		}






		/// <summary>
		/// Internal function for changing the value of a progressbar
		/// (ShowDirector needs this function instead of the public attribute) ... better use the public methode
		/// </summary>
		/// <param name="component">the progressbar</param>
		/// <param name="val">the new value</param>
		private void InternalProgressBarValueChanger(object component, int val)
		{
			// Like the label changer, this shows the bar and forces an immediate repaint after
			// setting the value.
			Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar =
				component as Infragistics.Win.UltraWinProgressBar.UltraProgressBar;
			progressBar.Value = val;
			progressBar.Visible = true;
			progressBar.Update();
			progressBar.Refresh();
		}






		/// <summary>
		/// Internal function for retrieving the window handle from the form as Int32
		/// (ShowDirector needs this function instead of the public attribute) ... better use the public methode
		/// </summary>
		/// <param name="formObj">the form</param>
		/// <returns>the window handle of the form</returns>
		private Int32 InternalWindowHandleRetriever(object formObj)
		{
			Form form = formObj as Form;
			IntPtr handle = form.Handle;
			// IntPtr.ToInt32 throws an OverflowException in a 64-bit process if the handle value
			// does not fit in 32 bits.
			return(handle.ToInt32());
		}






		/// <summary>
		/// Internal function for retrieving the selected codec index of the codec combo box as signed int
		/// (ShowDirector needs this function instead of the public attribute) ... better use the public methode
		/// </summary>
		/// <param name="component">the component</param>
		/// <returns>the selected index</returns>
		private Int32 InternalCodecSelectedIndexRetriever(object component)
		{
			// Returns -1 when no codec is selected.
			return((component as ComboBox).SelectedIndex);
		}





		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectProducerForm));
			this.effectName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.effectName_comboBox = new System.Windows.Forms.ComboBox();
			this.duration_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.caliber_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.colorString_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.caliber_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.MM_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.SS_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.FF_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.color1_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color2_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color3_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color4_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color5_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color6_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color7_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color8_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color9_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color10_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color11_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.color12_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.generate_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.quit_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.frameWidth_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.frameHeight_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.frameRate_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.frameWidth_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.frameHeight_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.panel1 = new System.Windows.Forms.Panel();
			this.destinationFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.destinationFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.browse_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.codecToUse_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.codecToUse_comboBox = new System.Windows.Forms.ComboBox();
			this.abort_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.progress_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.progress_ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.frameRate_comboBox = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.caliber_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MM_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SS_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FF_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frameWidth_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frameHeight_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.destinationFilename_ultraTextEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// effectName_ultraLabel
			// 
			this.effectName_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.effectName_ultraLabel.Name = "effectName_ultraLabel";
			this.effectName_ultraLabel.Size = new System.Drawing.Size(136, 16);
			this.effectName_ultraLabel.TabIndex = 0;
			this.effectName_ultraLabel.Text = "Effect Name:";
			// 
			// effectName_comboBox
			// 
			this.effectName_comboBox.Location = new System.Drawing.Point(144, 8);
			this.effectName_comboBox.Name = "effectName_comboBox";
			this.effectName_comboBox.Size = new System.Drawing.Size(216, 21);
			this.effectName_comboBox.TabIndex = 1;
			// 
			// duration_ultraLabel
			// 
			this.duration_ultraLabel.Location = new System.Drawing.Point(8, 32);
			this.duration_ultraLabel.Name = "duration_ultraLabel";
			this.duration_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.duration_ultraLabel.TabIndex = 2;
			this.duration_ultraLabel.Text = "Duration:";
			// 
			// caliber_ultraLabel
			// 
			this.caliber_ultraLabel.Location = new System.Drawing.Point(8, 56);
			this.caliber_ultraLabel.Name = "caliber_ultraLabel";
			this.caliber_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.caliber_ultraLabel.TabIndex = 3;
			this.caliber_ultraLabel.Text = "Caliber:";
			// 
			// colorString_ultraLabel
			// 
			this.colorString_ultraLabel.Location = new System.Drawing.Point(8, 80);
			this.colorString_ultraLabel.Name = "colorString_ultraLabel";
			this.colorString_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.colorString_ultraLabel.TabIndex = 4;
			this.colorString_ultraLabel.Text = "Color String:";
			// 
			// caliber_ultraTextEditor
			// 
			this.caliber_ultraTextEditor.AutoSize = true;
			this.caliber_ultraTextEditor.Location = new System.Drawing.Point(144, 56);
			this.caliber_ultraTextEditor.Name = "caliber_ultraTextEditor";
			this.caliber_ultraTextEditor.Size = new System.Drawing.Size(40, 21);
			this.caliber_ultraTextEditor.TabIndex = 6;
			// 
			// MM_ultraTextEditor
			// 
			this.MM_ultraTextEditor.AutoSize = true;
			this.MM_ultraTextEditor.Location = new System.Drawing.Point(144, 32);
			this.MM_ultraTextEditor.Name = "MM_ultraTextEditor";
			this.MM_ultraTextEditor.Size = new System.Drawing.Size(40, 21);
			this.MM_ultraTextEditor.TabIndex = 8;
			// 
			// SS_ultraTextEditor
			// 
			this.SS_ultraTextEditor.AutoSize = true;
			this.SS_ultraTextEditor.Location = new System.Drawing.Point(224, 32);
			this.SS_ultraTextEditor.Name = "SS_ultraTextEditor";
			this.SS_ultraTextEditor.Size = new System.Drawing.Size(40, 21);
			this.SS_ultraTextEditor.TabIndex = 9;
			// 
			// FF_ultraTextEditor
			// 
			this.FF_ultraTextEditor.AutoSize = true;
			this.FF_ultraTextEditor.Location = new System.Drawing.Point(296, 32);
			this.FF_ultraTextEditor.Name = "FF_ultraTextEditor";
			this.FF_ultraTextEditor.Size = new System.Drawing.Size(40, 21);
			this.FF_ultraTextEditor.TabIndex = 10;
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel5.Location = new System.Drawing.Point(192, 36);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(32, 16);
			this.ultraLabel5.TabIndex = 11;
			this.ultraLabel5.Text = "MM";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel6.Location = new System.Drawing.Point(272, 36);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(24, 16);
			this.ultraLabel6.TabIndex = 12;
			this.ultraLabel6.Text = "SS";
			// 
			// color1_ultraButton
			// 
			this.color1_ultraButton.BackColor = System.Drawing.Color.IndianRed;
			this.color1_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color1_ultraButton.Location = new System.Drawing.Point(144, 80);
			this.color1_ultraButton.Name = "color1_ultraButton";
			this.color1_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color1_ultraButton.SupportThemes = false;
			this.color1_ultraButton.TabIndex = 13;
			this.color1_ultraButton.Click += new System.EventHandler(this.color1_ultraButton_Click);
			// 
			// color2_ultraButton
			// 
			this.color2_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color2_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color2_ultraButton.Location = new System.Drawing.Point(168, 80);
			this.color2_ultraButton.Name = "color2_ultraButton";
			this.color2_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color2_ultraButton.SupportThemes = false;
			this.color2_ultraButton.TabIndex = 14;
			this.color2_ultraButton.Click += new System.EventHandler(this.color2_ultraButton_Click);
			// 
			// color3_ultraButton
			// 
			this.color3_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color3_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color3_ultraButton.Location = new System.Drawing.Point(192, 80);
			this.color3_ultraButton.Name = "color3_ultraButton";
			this.color3_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color3_ultraButton.SupportThemes = false;
			this.color3_ultraButton.TabIndex = 15;
			this.color3_ultraButton.Click += new System.EventHandler(this.color3_ultraButton_Click);
			// 
			// color4_ultraButton
			// 
			this.color4_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color4_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color4_ultraButton.Location = new System.Drawing.Point(216, 80);
			this.color4_ultraButton.Name = "color4_ultraButton";
			this.color4_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color4_ultraButton.SupportThemes = false;
			this.color4_ultraButton.TabIndex = 16;
			this.color4_ultraButton.Click += new System.EventHandler(this.color4_ultraButton_Click);
			// 
			// color5_ultraButton
			// 
			this.color5_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color5_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color5_ultraButton.Location = new System.Drawing.Point(240, 80);
			this.color5_ultraButton.Name = "color5_ultraButton";
			this.color5_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color5_ultraButton.SupportThemes = false;
			this.color5_ultraButton.TabIndex = 17;
			this.color5_ultraButton.Click += new System.EventHandler(this.color5_ultraButton_Click);
			// 
			// color6_ultraButton
			// 
			this.color6_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color6_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color6_ultraButton.Location = new System.Drawing.Point(264, 80);
			this.color6_ultraButton.Name = "color6_ultraButton";
			this.color6_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color6_ultraButton.SupportThemes = false;
			this.color6_ultraButton.TabIndex = 18;
			this.color6_ultraButton.Click += new System.EventHandler(this.color6_ultraButton_Click);
			// 
			// color7_ultraButton
			// 
			this.color7_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color7_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color7_ultraButton.Location = new System.Drawing.Point(288, 80);
			this.color7_ultraButton.Name = "color7_ultraButton";
			this.color7_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color7_ultraButton.SupportThemes = false;
			this.color7_ultraButton.TabIndex = 19;
			this.color7_ultraButton.Click += new System.EventHandler(this.color7_ultraButton_Click);
			// 
			// color8_ultraButton
			// 
			this.color8_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color8_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color8_ultraButton.Location = new System.Drawing.Point(312, 80);
			this.color8_ultraButton.Name = "color8_ultraButton";
			this.color8_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color8_ultraButton.SupportThemes = false;
			this.color8_ultraButton.TabIndex = 20;
			this.color8_ultraButton.Click += new System.EventHandler(this.color8_ultraButton_Click);
			// 
			// color9_ultraButton
			// 
			this.color9_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color9_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color9_ultraButton.Location = new System.Drawing.Point(336, 80);
			this.color9_ultraButton.Name = "color9_ultraButton";
			this.color9_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color9_ultraButton.SupportThemes = false;
			this.color9_ultraButton.TabIndex = 21;
			this.color9_ultraButton.Click += new System.EventHandler(this.color9_ultraButton_Click);
			// 
			// color10_ultraButton
			// 
			this.color10_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color10_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color10_ultraButton.Location = new System.Drawing.Point(360, 80);
			this.color10_ultraButton.Name = "color10_ultraButton";
			this.color10_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color10_ultraButton.SupportThemes = false;
			this.color10_ultraButton.TabIndex = 22;
			this.color10_ultraButton.Click += new System.EventHandler(this.color10_ultraButton_Click);
			// 
			// color11_ultraButton
			// 
			this.color11_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color11_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color11_ultraButton.Location = new System.Drawing.Point(384, 80);
			this.color11_ultraButton.Name = "color11_ultraButton";
			this.color11_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color11_ultraButton.SupportThemes = false;
			this.color11_ultraButton.TabIndex = 23;
			this.color11_ultraButton.Click += new System.EventHandler(this.color11_ultraButton_Click);
			// 
			// color12_ultraButton
			// 
			this.color12_ultraButton.BackColor = System.Drawing.Color.Black;
			this.color12_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.color12_ultraButton.Location = new System.Drawing.Point(408, 80);
			this.color12_ultraButton.Name = "color12_ultraButton";
			this.color12_ultraButton.Size = new System.Drawing.Size(16, 16);
			this.color12_ultraButton.SupportThemes = false;
			this.color12_ultraButton.TabIndex = 24;
			this.color12_ultraButton.Click += new System.EventHandler(this.color12_ultraButton_Click);
			// 
			// generate_ultraButton
			// 
			this.generate_ultraButton.Location = new System.Drawing.Point(304, 248);
			this.generate_ultraButton.Name = "generate_ultraButton";
			this.generate_ultraButton.Size = new System.Drawing.Size(64, 24);
			this.generate_ultraButton.TabIndex = 25;
			this.generate_ultraButton.Text = "Generate";
			this.generate_ultraButton.Click += new System.EventHandler(this.generate_ultraButton_Click);
			// 
			// quit_ultraButton
			// 
			this.quit_ultraButton.Location = new System.Drawing.Point(440, 248);
			this.quit_ultraButton.Name = "quit_ultraButton";
			this.quit_ultraButton.Size = new System.Drawing.Size(64, 24);
			this.quit_ultraButton.TabIndex = 26;
			this.quit_ultraButton.Text = "Quit";
			this.quit_ultraButton.Click += new System.EventHandler(this.quit_ultraButton_Click);
			// 
			// frameWidth_ultraLabel
			// 
			this.frameWidth_ultraLabel.Location = new System.Drawing.Point(8, 120);
			this.frameWidth_ultraLabel.Name = "frameWidth_ultraLabel";
			this.frameWidth_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.frameWidth_ultraLabel.TabIndex = 27;
			this.frameWidth_ultraLabel.Text = "1Frame Width:";
			// 
			// frameHeight_ultraLabel
			// 
			this.frameHeight_ultraLabel.Location = new System.Drawing.Point(8, 144);
			this.frameHeight_ultraLabel.Name = "frameHeight_ultraLabel";
			this.frameHeight_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.frameHeight_ultraLabel.TabIndex = 28;
			this.frameHeight_ultraLabel.Text = "Frame Height:";
			// 
			// frameRate_ultraLabel
			// 
			this.frameRate_ultraLabel.Location = new System.Drawing.Point(8, 168);
			this.frameRate_ultraLabel.Name = "frameRate_ultraLabel";
			this.frameRate_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.frameRate_ultraLabel.TabIndex = 29;
			this.frameRate_ultraLabel.Text = "Frame Rate:";
			// 
			// frameWidth_ultraTextEditor
			// 
			this.frameWidth_ultraTextEditor.AutoSize = true;
			this.frameWidth_ultraTextEditor.Location = new System.Drawing.Point(144, 120);
			this.frameWidth_ultraTextEditor.Name = "frameWidth_ultraTextEditor";
			this.frameWidth_ultraTextEditor.Size = new System.Drawing.Size(56, 21);
			this.frameWidth_ultraTextEditor.TabIndex = 30;
			// 
			// frameHeight_ultraTextEditor
			// 
			this.frameHeight_ultraTextEditor.AutoSize = true;
			this.frameHeight_ultraTextEditor.Location = new System.Drawing.Point(144, 144);
			this.frameHeight_ultraTextEditor.Name = "frameHeight_ultraTextEditor";
			this.frameHeight_ultraTextEditor.Size = new System.Drawing.Size(56, 21);
			this.frameHeight_ultraTextEditor.TabIndex = 31;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Teal;
			this.panel1.Location = new System.Drawing.Point(0, 104);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(512, 8);
			this.panel1.TabIndex = 33;
			// 
			// destinationFilename_ultraLabel
			// 
			this.destinationFilename_ultraLabel.Location = new System.Drawing.Point(8, 192);
			this.destinationFilename_ultraLabel.Name = "destinationFilename_ultraLabel";
			this.destinationFilename_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.destinationFilename_ultraLabel.TabIndex = 34;
			this.destinationFilename_ultraLabel.Text = "Destination Filename:";
			// 
			// destinationFilename_ultraTextEditor
			// 
			this.destinationFilename_ultraTextEditor.AutoSize = true;
			this.destinationFilename_ultraTextEditor.Location = new System.Drawing.Point(144, 192);
			this.destinationFilename_ultraTextEditor.Name = "destinationFilename_ultraTextEditor";
			this.destinationFilename_ultraTextEditor.Size = new System.Drawing.Size(272, 21);
			this.destinationFilename_ultraTextEditor.TabIndex = 35;
			// 
			// browse_ultraButton
			// 
			this.browse_ultraButton.Location = new System.Drawing.Point(424, 192);
			this.browse_ultraButton.Name = "browse_ultraButton";
			this.browse_ultraButton.Size = new System.Drawing.Size(80, 24);
			this.browse_ultraButton.TabIndex = 36;
			this.browse_ultraButton.Text = "Browse";
			this.browse_ultraButton.Click += new System.EventHandler(this.browse_ultraButton_Click);
			// 
			// codecToUse_ultraLabel
			// 
			this.codecToUse_ultraLabel.Location = new System.Drawing.Point(8, 216);
			this.codecToUse_ultraLabel.Name = "codecToUse_ultraLabel";
			this.codecToUse_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.codecToUse_ultraLabel.TabIndex = 37;
			this.codecToUse_ultraLabel.Text = "Codec to use for AVI:";
			// 
			// codecToUse_comboBox
			// 
			this.codecToUse_comboBox.Location = new System.Drawing.Point(144, 216);
			this.codecToUse_comboBox.Name = "codecToUse_comboBox";
			this.codecToUse_comboBox.Size = new System.Drawing.Size(128, 21);
			this.codecToUse_comboBox.TabIndex = 38;
			// 
			// abort_ultraButton
			// 
			this.abort_ultraButton.Location = new System.Drawing.Point(376, 248);
			this.abort_ultraButton.Name = "abort_ultraButton";
			this.abort_ultraButton.Size = new System.Drawing.Size(56, 24);
			this.abort_ultraButton.TabIndex = 39;
			this.abort_ultraButton.Text = "Abort";
			this.abort_ultraButton.Click += new System.EventHandler(this.abort_ultraButton_Click);
			// 
			// progress_ultraLabel
			// 
			this.progress_ultraLabel.Location = new System.Drawing.Point(8, 256);
			this.progress_ultraLabel.Name = "progress_ultraLabel";
			this.progress_ultraLabel.Size = new System.Drawing.Size(128, 16);
			this.progress_ultraLabel.TabIndex = 40;
			this.progress_ultraLabel.Text = "Ready";
			// 
			// progress_ultraProgressBar
			// 
			this.progress_ultraProgressBar.Location = new System.Drawing.Point(144, 248);
			this.progress_ultraProgressBar.Name = "progress_ultraProgressBar";
			this.progress_ultraProgressBar.Size = new System.Drawing.Size(152, 24);
			this.progress_ultraProgressBar.SupportThemes = false;
			this.progress_ultraProgressBar.TabIndex = 41;
			this.progress_ultraProgressBar.Text = "[Formatted]";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(344, 36);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(24, 16);
			this.ultraLabel1.TabIndex = 42;
			this.ultraLabel1.Text = "FF";
			// 
			// frameRate_comboBox
			// 
			this.frameRate_comboBox.Items.AddRange(new object[] {
																	"10",
																	"15",
																	"20",
																	"24",
																	"25",
																	"30",
																	"50",
																	"60",
																	"100"});
			this.frameRate_comboBox.Location = new System.Drawing.Point(144, 168);
			this.frameRate_comboBox.Name = "frameRate_comboBox";
			this.frameRate_comboBox.Size = new System.Drawing.Size(56, 21);
			this.frameRate_comboBox.TabIndex = 43;
			this.frameRate_comboBox.Text = "50";
			// 
			// EffectProducerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 278);
			this.Controls.Add(this.frameRate_comboBox);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.progress_ultraProgressBar);
			this.Controls.Add(this.progress_ultraLabel);
			this.Controls.Add(this.abort_ultraButton);
			this.Controls.Add(this.codecToUse_comboBox);
			this.Controls.Add(this.codecToUse_ultraLabel);
			this.Controls.Add(this.browse_ultraButton);
			this.Controls.Add(this.destinationFilename_ultraTextEditor);
			this.Controls.Add(this.destinationFilename_ultraLabel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.frameHeight_ultraTextEditor);
			this.Controls.Add(this.frameWidth_ultraTextEditor);
			this.Controls.Add(this.frameRate_ultraLabel);
			this.Controls.Add(this.frameHeight_ultraLabel);
			this.Controls.Add(this.frameWidth_ultraLabel);
			this.Controls.Add(this.quit_ultraButton);
			this.Controls.Add(this.generate_ultraButton);
			this.Controls.Add(this.color12_ultraButton);
			this.Controls.Add(this.color11_ultraButton);
			this.Controls.Add(this.color10_ultraButton);
			this.Controls.Add(this.color9_ultraButton);
			this.Controls.Add(this.color8_ultraButton);
			this.Controls.Add(this.color7_ultraButton);
			this.Controls.Add(this.color6_ultraButton);
			this.Controls.Add(this.color5_ultraButton);
			this.Controls.Add(this.color4_ultraButton);
			this.Controls.Add(this.color3_ultraButton);
			this.Controls.Add(this.color2_ultraButton);
			this.Controls.Add(this.color1_ultraButton);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.FF_ultraTextEditor);
			this.Controls.Add(this.SS_ultraTextEditor);
			this.Controls.Add(this.MM_ultraTextEditor);
			this.Controls.Add(this.caliber_ultraTextEditor);
			this.Controls.Add(this.colorString_ultraLabel);
			this.Controls.Add(this.caliber_ultraLabel);
			this.Controls.Add(this.duration_ultraLabel);
			this.Controls.Add(this.effectName_comboBox);
			this.Controls.Add(this.effectName_ultraLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EffectProducerForm";
			this.Text = "Effect Producer";
			this.Load += new System.EventHandler(this.EffectProducerForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EffectProducerForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.caliber_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MM_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SS_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FF_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frameWidth_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frameHeight_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.destinationFilename_ultraTextEditor)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Click Event Handlers
		/// <summary>
		/// Each swatch handler passes its own field rather than sender, so the button that is
		/// recoloured is always the one that was clicked.
		/// </summary>
		private void color1_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color1_ultraButton);
		}

		private void color2_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color2_ultraButton);
		}

		private void color3_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color3_ultraButton);
		}

		private void color4_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color4_ultraButton);
		}

		private void color5_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color5_ultraButton);
		}

		private void color6_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color6_ultraButton);
		}

		private void color7_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color7_ultraButton);
		}

		private void color8_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color8_ultraButton);
		}

		private void color9_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color9_ultraButton);
		}

		private void color10_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color10_ultraButton);
		}

		private void color11_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color11_ultraButton);
		}

		private void color12_ultraButton_Click(object sender, System.EventArgs e)
		{
			ChangeButtonColor(color12_ultraButton);
		}






		/// <summary>
		/// Method called when the generate button is pressed
		/// (first evaluates the params and when they are ok starts the worker thread to create the file)
		/// </summary>
		/// <param name="sender">the object of the sender</param>
		/// <param name="e">the event arguments</param>
		private void generate_ultraButton_Click(object sender, System.EventArgs e)
		{
			// A running thread is aborted only if the user answers Yes. Join then waits until the
			// worker has really ended before the progress controls are hidden and the inputs
			// re-enabled. In every case, execution then continues to the parameter check below.
			if((workingThread != null) && (workingThread.IsAlive))
			{
				DialogResult result = VSDSupport.Messages.AskMessageBox(messages.getMessage("TextProdMessageBox_Abort"),messages.getMessage("TextProdMessageBox_Title"));
				if(result == DialogResult.Yes)
				{
					workingThread.Abort();
					workingThread.Join();
					progress_ultraLabel.Visible = false;
					progress_ultraProgressBar.Visible = false;
					this.Refresh();
					this.EnableControls();
				}
			}
			else
				workingThread = null;

			// test params are correct
			bool correctParams = EvaluateParams(true);
			// The controls are disabled only when EvaluateParams(true) accepts the inputs.
			// Otherwise nothing starts and the form stays editable.
			if(correctParams)
			{
				// disable controls
				DisableControls();

				// start worker thread to generate file
				ThreadStart threadStart = new ThreadStart(CreateMovie);
				// The inputs are locked before the thread starts, so the worker reads values the
				// user can no longer change. A new Thread is a foreground thread by default, so it
				// keeps the process alive until it finishes.
				workingThread = new Thread(threadStart);
				workingThread.Start();
			}
		}






		/// <summary>
		/// Method called when someone presses the quit button
		/// </summary>
		/// <param name="sender">the object of the sender</param>
		/// <param name="e">the event arguments</param>
		private void quit_ultraButton_Click(object sender, System.EventArgs e)
		{
			// The abort handler clears workingThread when the thread is finished or the user
			// agrees to abort. If the user declines, the reference stays set and the form remains
			// open.
			this.abort_ultraButton_Click(sender,e);
			if(workingThread == null)
				this.Close();
		}






		/// <summary>
		/// Method called when someone presses the browse button
		/// </summary>
		/// <param name="sender">the object of the sender</param>
		/// <param name="e">the event arguments</param>
		private void browse_ultraButton_Click(object sender, System.EventArgs e)
		{
			// nasty trick to use fileDialog.InitialDirectory
			SaveFileDialog fileDialog = new SaveFileDialog();
			// The dialog starts in the same ShowDirector folder under APPDATA that holds
			// visual.cfg.
			fileDialog.InitialDirectory = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";

			// There are five filter entries: AVI, MPEG, QuickTime, RealPlayer and WMV. The
			// extension chosen here is not checked against the codec selection in this method.
			fileDialog.Filter = "AVI files (*.avi)|*.avi|MPEG files (*.mpg,*.mpeg)|*.mpg;*.mpeg|QuickTime files (*.QT)|*.qt|RealPlayer files (*.rm)|*.rm|Windows Media Player files (*.wmv)|*.wmv";
			if(fileDialog.ShowDialog() == DialogResult.OK)
			{
				// Only the editor text is updated. The chosen path is read from the editor later,
				// when the user presses Generate.
				destinationFilename_ultraTextEditor.Text = fileDialog.FileName;
			}
		}






		/// <summary>
		/// Method called when someone presses the abort button
		/// </summary>
		/// <param name="sender">the object of the sender</param>
		/// <param name="e">the event arguments</param>
		private void abort_ultraButton_Click(object sender, System.EventArgs e)
		{
			// Thread.Abort raises a ThreadAbortException inside the worker. Join then blocks the
			// UI thread until the worker has unwound.
			if((workingThread != null) && (workingThread.IsAlive))
			{
				DialogResult result = VSDSupport.Messages.AskMessageBox(messages.getMessage("TextProdMessageBox_Abort"),messages.getMessage("TextProdMessageBox_Title"));
				if(result == DialogResult.Yes)
				{
					workingThread.Abort();
					workingThread.Join();
					// Clearing the reference is what lets Quit and the closing handler go ahead
					// after an abort.
					workingThread = null;
					// The progress display is reset to the localized Ready text and zero, ready
					// for the next run.
					progress_ultraLabel.Text = messages.getMessage("TextProdReady");
					progress_ultraProgressBar.Value = 0;
					this.Refresh();
					this.EnableControls();
				}
			}
			else
				workingThread = null;
		}






		/// <summary>
		/// Method called when the Effect Producer closes
		/// </summary>
		/// <param name="sender">the object of the sender</param>
		/// <param name="e">the cancel event arguments</param>
		private void EffectProducerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// CancelEventArgs derives from EventArgs, so the closing event can reuse the abort
			// handler directly. The window closes only when no thread remains, which means it
			// finished or the user agreed to abort it. Otherwise the close is cancelled.
			this.abort_ultraButton_Click(sender,e);
			if(workingThread == null)
				e.Cancel = false;
			else
				e.Cancel = true;
		}

		

		#endregion Click Event Handlers


		#region Delegates

		// those delegates are for making the code thread safe

		/// <summary>
		/// An atomic function delegate
		/// </summary>
		public delegate void AtomicFunctionDelegate();

        /// <summary>
        /// Codec selected index retriever delegate
        /// </summary>
        public delegate Int32 CodecSelectedIndexRetriever(object component);

        /// <summary>
        /// Combo box text retriever delegate
        /// </summary>
        public delegate string ComboBoxTextRetriever(object component);

        /// <summary>
        /// Label text changer delegate
        /// </summary>
		public delegate void LabelTextChanger(object component, string str);

        /// <summary>
        /// ProgressBar value changer delegate
        /// </summary>
        public delegate void ProgressBarValueChanger(object component, int val);

        /// <summary>
        /// Text box text retriever delegate
        /// </summary>
		public delegate string TextBoxTextRetriever(object component);

		/// <summary>
		/// Gets the window handle of the form as int32
		/// </summary>
		public delegate Int32 WindowHandleRetriever(object form);

		#endregion delegates
	}
}
