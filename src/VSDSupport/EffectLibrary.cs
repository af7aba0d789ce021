using System.Collections;
using System.IO;

namespace VSDSupport
{
	/// <summary>
	/// The library of firework effects: one effect name a line.
	/// </summary>
	public class EffectLibrary
	{
		public ArrayList effectNames = new ArrayList();

		/// <summary>
		/// Loads the effect names of the library file
		/// </summary>
		/// <param name="path">the library file</param>
		public void Load(string path)
		{
			effectNames = new ArrayList();
			foreach(string line in File.ReadAllLines(path))
			{
				if(line.Trim().Length > 0)
					effectNames.Add(line.Trim());
			}
		}
	}
}
