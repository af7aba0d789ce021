using System;
using System.IO;
using VSDSupport;

namespace Localization.SDLocalization
{
	/// <summary>
	/// The texts of a message file in one language.
	/// </summary>
	public class MsgTexts
	{
		public string messageFileName = "";
		private VisualConfigFile texts = new VisualConfigFile();

		/// <summary>
		/// Loads the texts of the message file (messageFileName_language.txt beside the program) in the language
		/// </summary>
		/// <param name="name">the language, e.g. English</param>
		public void language(string name)
		{
			texts = new VisualConfigFile();
			texts.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, messageFileName + "_" + name + ".txt"));
		}

		/// <summary>
		/// Gets a text
		/// </summary>
		/// <param name="key">the text's key</param>
		/// <returns>the text, or the key itself where the file lacks it</returns>
		public string getMessage(string key)
		{
			string text = texts.GetValue(key);
			return text.Length > 0 ? text : key;
		}
	}
}
