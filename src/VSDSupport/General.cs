using System;

namespace VSDSupport
{
	/// <summary>
	/// General conversions.
	/// </summary>
	public class General
	{
		/// <summary>
		/// Converts a text to a number
		/// </summary>
		/// <param name="text">the text</param>
		/// <returns>the number, 0 for an empty or non-numeric text</returns>
		public static int ToInt32(string text)
		{
			int number;
			return Int32.TryParse(text, out number) ? number : 0;
		}
	}
}
