/*
 * Dialog that asks for a preference name: Create closes it with DialogResult.OK, Cancel with
 * DialogResult.Cancel, and the caller then reads the typed name from the public text editor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Producer
{
	public class NewPreferenceForm : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraLabel preferenceName_ultraLabel;
		/// <summary>
		/// Public so the caller can read the entered name after the dialog closes.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraTextEditor preferenceName_ultraTextEditor;
		private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		private Infragistics.Win.Misc.UltraButton create_ultraButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NewPreferenceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			try {
				InitializeComponent();
			} catch (Exception) {
			    // Releases any controls already created before rethrowing the original exception.
			    Dispose();
			    throw;
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.preferenceName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.preferenceName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.create_ultraButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.preferenceName_ultraTextEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// preferenceName_ultraLabel
			// 
			this.preferenceName_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.preferenceName_ultraLabel.Name = "preferenceName_ultraLabel";
			this.preferenceName_ultraLabel.Size = new System.Drawing.Size(152, 16);
			this.preferenceName_ultraLabel.TabIndex = 0;
			this.preferenceName_ultraLabel.Text = "Preference Name:";
			// 
			// preferenceName_ultraTextEditor
			// 
			this.preferenceName_ultraTextEditor.Location = new System.Drawing.Point(168, 8);
			this.preferenceName_ultraTextEditor.Name = "preferenceName_ultraTextEditor";
			this.preferenceName_ultraTextEditor.Size = new System.Drawing.Size(168, 21);
			this.preferenceName_ultraTextEditor.TabIndex = 1;
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location = new System.Drawing.Point(256, 40);
			this.cancel_ultraButton.Name = "cancel_ultraButton";
			this.cancel_ultraButton.Size = new System.Drawing.Size(80, 24);
			this.cancel_ultraButton.TabIndex = 2;
			this.cancel_ultraButton.Text = "Cancel";
			// 
			// create_ultraButton
			// 
			this.create_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.create_ultraButton.Location = new System.Drawing.Point(168, 40);
			this.create_ultraButton.Name = "create_ultraButton";
			this.create_ultraButton.Size = new System.Drawing.Size(80, 24);
			this.create_ultraButton.TabIndex = 3;
			this.create_ultraButton.Text = "Create";
			// 
			// NewPreferenceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(346, 72);
			this.Controls.Add(this.create_ultraButton);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.preferenceName_ultraTextEditor);
			this.Controls.Add(this.preferenceName_ultraLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NewPreferenceForm";
			this.Text = "New Preference";
			((System.ComponentModel.ISupportInitialize)(this.preferenceName_ultraTextEditor)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
