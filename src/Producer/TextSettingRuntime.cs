/*
 * Plays one TextSetting over time: Update advances a millisecond clock and wraps it, and
 * GetRealBitmap renders the text for the current clock. txt must be set before either call. For
 * ShowAtIntervals the text is hidden for delaySeconds, fades in over one second, stays for
 * durationSeconds, then fades out over one second before the cycle restarts.
 */
using System.Drawing;

namespace Producer
{
	/// <summary>
	/// Summary description for TextSettingRuntime.
	/// </summary>
	public class TextSettingRuntime
	{
		public TextSetting txt; 
		int currentTime; 
		public TextSettingRuntime()
		{
			txt = null;
			currentTime = 0;
		}

		//retrivie bitmap for current time 
		public Bitmap GetRealBitmap()
		{
			Bitmap _bitmap = null;

			switch(txt.visualizationType)
			{
				case TextVisualizationType.NoVisible:
					//do nothing
					break;

				case TextVisualizationType.AlwaysVisible:
					_bitmap = txt.DrawToBitmap();
					break;

				case TextVisualizationType.ShowAtIntervals: 
				{
					int _delay = txt.delaySeconds*1000;
					int _currentTime = this.currentTime;
					if(_currentTime < _delay)
					{
						return null;
					}
					else if(_currentTime < _delay + 1000)
					{
						int _oldOpacity = txt.opacity;

						// With delay 2 s, opacity 31 and clock 2500, this gives 500*31/1000 = 15;
						// the original opacity is restored after drawing.
						txt.opacity = ((_currentTime - _delay) * _oldOpacity / 1000);

						if(txt.opacity < 0)
							txt.opacity = 0;

						if(txt.opacity > 31)
							txt.opacity = 31;
					
						_bitmap = txt.DrawToBitmap();
						txt.opacity = _oldOpacity;                    
					}
					else if((_currentTime >= _delay + 1000) && (_currentTime < (txt.delaySeconds + txt.durationSeconds + 1)* 1000))
					{
						_bitmap = txt.DrawToBitmap();
					}
					else
					{
						int _oldOpacity = txt.opacity;

						// With delay 2 s, duration 3 s and opacity 31, clock 6500 gives 15, so the
						// text is drawn at 31-15 = 16.
						txt.opacity = ((_currentTime - (txt.durationSeconds + txt.delaySeconds) * 1000 - 1000) * _oldOpacity / 1000);

						if(txt.opacity < 0)
							txt.opacity = 0;

						if(txt.opacity > 31)
							txt.opacity = 31;
						txt.opacity = _oldOpacity - txt.opacity;
					
						_bitmap = txt.DrawToBitmap();
						txt.opacity = _oldOpacity;                    
					}

					break;
				}
			}

			return _bitmap;
		}

		public void Update(int frameSkip)
		{
			currentTime += frameSkip;

			if(currentTime > (txt.durationSeconds + txt.delaySeconds + 2) * 1000)
			{
				currentTime = currentTime - (txt.durationSeconds + txt.delaySeconds + 2) * 1000;
			}
		}
	}
}
