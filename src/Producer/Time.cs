/*
 * Holds a time as hours, minutes, seconds and frames at 30 per second, packs it into one integer
 * with a byte per part, and converts it to milliseconds.
 */
namespace Producer
{
	/// <summary>
	/// Summary description for Time.
	/// </summary>

	public class Time
	{
		public int hh;
		public int mm;
		public int ss;
		public int ff;
		public Time()
		{
			hh = 0;
			mm = 0;
			ss = 0;
			ff = 0;
		}
		
		public Time(int _hh, int _mm, int _ss, int _ff)
		{
			hh = _hh;
			mm = _mm;
			ss = _ss;
			ff = _ff;
		}
		public void FromDword(int v)
		{
			ff = (v&255) % 30;
			ss = ((v>>8)&255) % 60;
			mm = ((v>>16)&255) % 60;
			hh = ((v>>24)&255) % 24;
		}
		public void FromTime(int _hh, int _mm, int _ss, int _ff)
		{
			hh = _hh;
			mm = _mm;
			ss = _ss;
			ff = _ff;
		}
		
		public int ToDword()
		{
			// For example, 1:02:03 frame 15 packs to 16909071.
			return ((hh*256+mm)*256+ss)*256+ff;
		}
		
		public int ToMilliseconds()
		{
			return ((hh * 60 + mm) * 60 + ss) * 1000 + ff * 1000 / 30;
		}
	}
}
