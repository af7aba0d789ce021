using System.Windows.Forms;

namespace VSDSupport
{
	/// <summary>
	/// Message boxes.
	/// </summary>
	public class Messages
	{
		/// <summary>
		/// Asks a Yes/No question
		/// </summary>
		/// <param name="text">the question</param>
		/// <param name="title">the title of the box</param>
		/// <returns>DialogResult.Yes or DialogResult.No</returns>
		public static DialogResult AskMessageBox(string text, string title)
		{
			return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
	}
}
