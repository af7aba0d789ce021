using System.Collections;
using System.IO;

namespace VSDSupport
{
	/// <summary>
	/// A config file of key=value lines, the keys kept in the order they were set.
	/// </summary>
	public class VisualConfigFile
	{
		private ArrayList keys = new ArrayList();
		private Hashtable values = new Hashtable();

		/// <summary>
		/// Loads the file; a path joined with '\' opens on every system
		/// </summary>
		/// <param name="path">the file's path</param>
		public void Load(string path)
		{
			StreamReader sr = new StreamReader(path.Replace('\\', Path.DirectorySeparatorChar));
			Load(sr);
			sr.Close();
		}

		/// <summary>
		/// Reads the key=value lines of the stream; other lines are passed over
		/// </summary>
		/// <param name="stream">the stream</param>
		public void Load(StreamReader stream)
		{
			string line;
			while((line = stream.ReadLine()) != null)
			{
				int equals = line.IndexOf('=');
				if(equals > 0)
					SetValue(line.Substring(0, equals).Trim(), line.Substring(equals + 1));
			}
		}

		/// <summary>
		/// Writes the key=value lines to the stream
		/// </summary>
		/// <param name="stream">the stream</param>
		public void Save(StreamWriter stream)
		{
			foreach(string key in keys)
				stream.WriteLine(key + "=" + values[key]);
		}

		/// <summary>
		/// Gets the value of the key
		/// </summary>
		/// <param name="key">the key</param>
		/// <returns>the value, "" for an absent key</returns>
		public string GetValue(string key)
		{
			return values.ContainsKey(key) ? (string)values[key] : "";
		}

		/// <summary>
		/// Adds the key or replaces its value
		/// </summary>
		/// <param name="key">the key</param>
		/// <param name="value">the value</param>
		public void SetValue(string key, string value)
		{
			if(!values.ContainsKey(key))
				keys.Add(key);
			values[key] = value;
		}
	}
}
