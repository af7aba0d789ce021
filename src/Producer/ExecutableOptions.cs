namespace Producer
{
	/// <summary>
	/// Summary description for ExecutableOptions.
	/// </summary>
	public class ExecutableOptions
	{
		public string destinationFilename;
		public bool showSkyAndTerrainToo;
		/// <summary>
		/// The filename starts empty rather than null, and sky and terrain are off.
		/// </summary>
		public ExecutableOptions()
		{
			destinationFilename = "";
			showSkyAndTerrainToo = false;
		}
	}
}
