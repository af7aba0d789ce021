/*
 * Holds the settings for rendering one image at snapshotTime, starting at time zero with JPEG
 * quality 50; ProducerParams reads and writes these fields only for snapshot projects.
 */
namespace Producer
{
	/// <summary>
	/// Summary description for SnapshotOptions.
	/// </summary>
	public class SnapshotOptions
	{
		public string destinationFilename;
		public Time snapshotTime;
		public int jpegQuality;
		public ImageType imageType;
		public bool createAlphaBitmap;
		public int pathInMeters;
		public bool showSkyAndTerrainToo;
		public SnapshotOptions()
		{
			destinationFilename = "";
			jpegQuality = 50;
			imageType = ImageType.NormalPicture;
			createAlphaBitmap = false;
			pathInMeters = 0;
			snapshotTime = new Time();
			showSkyAndTerrainToo = false;
		}
	}
}
