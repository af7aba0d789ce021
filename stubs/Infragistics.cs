// Stand-in for the Infragistics NetAdvantage control suite, a commercial library that no
// package registry serves. Each control is the plain Windows Forms control it stands for,
// with only the members that the Producer's forms use.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The look of a button.
	/// </summary>
	public enum UIElementButtonStyle
	{
		Default,
		Office2003Button
	}
}

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A label.
	/// </summary>
	public class UltraLabel : Label
	{
	}

	/// <summary>
	/// A button; its style and themes are kept but drawn as a plain button.
	/// </summary>
	public class UltraButton : Button
	{
		/// <summary>
		/// Stored only. Unlike Infragistics, this stub never draws by ButtonStyle.
		/// </summary>
		public UIElementButtonStyle ButtonStyle;
		public bool SupportThemes;

		/// <summary>
		/// Keeps the designed height when the form scales to its font: a plain button
		/// draws no text at all once it is lower than a line
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			int height = Height;
			base.ScaleCore(dx, dy);
			Height = height;
		}
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A one line text editor.
	/// </summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public void BeginInit()
		{
			SuspendLayout();
		}

		public void EndInit()
		{
			ResumeLayout();
		}
	}
}

namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>
	/// A progress bar from 0 to 100.
	/// </summary>
	public class UltraProgressBar : ProgressBar
	{
		public bool SupportThemes;
	}
}
