/*
 * Describes how video frames are tiled, with an array of frame counts.
 */
namespace Producer
{
	/// <summary>
	/// Summary description for VideoBufferInfo.
	/// </summary>
	public class VideoBufferInfo
	{
		public int[] framesCount;
		public int xTileCount;
		public int yTileCount;
		public VideoTilingMode tilingType;
	
		public VideoBufferInfo(int frameRate)
		{
			// The array is sized by the frame rate, so a rate of 25 gives 25 counts starting at
			// zero.
			framesCount = new int[frameRate];
		}
		public VideoBufferInfo()
		{
			framesCount = null;
		}
	}
}
