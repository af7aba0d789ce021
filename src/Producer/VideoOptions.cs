/*
 * Holds the options for exporting a video, and a record that ties a video link to a time and
 * duration.
 */
namespace Producer
{
	/// <summary>
	/// Summary description for VideoOptions.
	/// </summary>
	public class VideoOptions
	{
		public int frameRate;
		public string destinationFilename;
		public Time startTime;
		public Time endTime;
		public bool renderSound;
		public VideoMode videoMode;
		public VideoTilingMode videoTilingMode;
		public int videoTilingX;
		public int videoTilingY;
		public bool showSkyAndTerrainToo;
		/// <summary>
		/// Defaults are 50 frames per second, sound on, and sky and terrain off; mode and tiling
		/// fields keep their zero values until set.
		/// </summary>
		public VideoOptions()
		{
			destinationFilename = "";
			startTime = new Time();
			endTime = new Time();
			frameRate = 50;
			renderSound = true;
			showSkyAndTerrainToo = false;
		}
	}
	//class for structing the information about videocues
	public class VideoCue
	{
		public string videoLink;
		public int time;
		public int duration;
		/// <summary>
		/// Time and duration start at zero; only the link gets an explicit empty value.
		/// </summary>
		public VideoCue()
		{
			videoLink = "";
		}
	}
}
