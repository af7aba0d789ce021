/*
 * Holds the settings for rendering a time range as image files into left and right folders, with
 * JPEG quality 50 and 50 frames per second by default; ProducerParams reads and writes each field
 * for frames projects.
 */
namespace Producer
{
	/// <summary>
	/// Summary description for FramesOptions.
	/// </summary>
	public class FramesOptions
	{
		public string leftFramesFolder;
		public string rightFramesFolder;
		public Time startTime;
		public Time endTime;
		public int jpegQuality;
		public ImageType imageType;
		public ImageFileType imageFileType;
		public bool createAlphaBitmap;
		public int pathInMeters;
		public int frameRate;
		public bool showSkyAndTerrainToo;
		public FramesOptions()
		{
			leftFramesFolder = rightFramesFolder = "";
			startTime = new Time();
			endTime = new Time();
			jpegQuality = 50;
			imageType = ImageType.NormalPicture;
			imageFileType = ImageFileType.JpegImage;
			createAlphaBitmap = false;
			pathInMeters = 0;
			frameRate = 50;
			showSkyAndTerrainToo = false;
		}
	}
}
