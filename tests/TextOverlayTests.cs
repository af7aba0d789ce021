/*
 * Checks the text overlay over time and the bitmap it is drawn into. AlphaAt steps a
 * TextSettingRuntime through a list of times and records the strongest alpha of its bitmap, or -1
 * when there is no bitmap. Every setting here waits one second and stays for two.
 */
using System.Drawing;
using Producer;
using Xunit;

namespace Producer.Tests
{
	public class TextOverlayTests
	{
		static TextSetting Text(string line, TextVisualizationType type)
		{
			TextSetting textSetting = new TextSetting();
			textSetting.lines.Add(line);
			textSetting.fontSize = 24;
			textSetting.visualizationType = type;
			textSetting.delaySeconds = 1;
			textSetting.durationSeconds = 2;
			return textSetting;
		}

		static int MaxAlpha(Bitmap bitmap)
		{
			int alpha = 0;
			for(int x = 0; x < bitmap.Width; ++x)
				for(int y = 0; y < bitmap.Height; ++y)
					alpha = System.Math.Max(alpha, bitmap.GetPixel(x, y).A);
			return alpha;
		}

		/// <summary>
		/// The largest alpha of the text at each time, -1 where there is no bitmap
		/// </summary>
		static int[] AlphaAt(TextSetting textSetting, params int[] times)
		{
			TextSettingRuntime runtime = new TextSettingRuntime();
			runtime.txt = textSetting;
			int[] alphas = new int[times.Length];
			int now = 0;
			for(int i = 0; i < times.Length; ++i)
			{
				// Update takes the time passed since the previous step, not an absolute time, so
				// it gets the difference.
				runtime.Update(times[i] - now);
				now = times[i];
				Bitmap bitmap = runtime.GetRealBitmap();
				alphas[i] = bitmap == null ? -1 : MaxAlpha(bitmap);
			}
			return alphas;
		}

		[Fact]
		public void OverlayFollowsItsVisualizationOverTime()
		{
			Assert.Equal(new[] {-1, -1}, AlphaAt(Text("Title", TextVisualizationType.NoVisible), 0, 2000));
			Assert.Equal(new[] {255, 255}, AlphaAt(Text("Title", TextVisualizationType.AlwaysVisible), 0, 2000));

			// With a 1 s delay and a 2 s duration, the text is expected to be absent at 500 ms,
			// fading in at 1500, full at 2500 and 3500, fading out at 4500, and gone at 5500; 6500
			// matches 1500, so the cycle repeats every 5000 ms.
			int[] alphas = AlphaAt(Text("Title", TextVisualizationType.ShowAtIntervals), 500, 1500, 2500, 3500, 4500, 5500, 6500);
			Assert.Equal(-1, alphas[0]);
			Assert.InRange(alphas[1], 60, 200);
			Assert.Equal(new[] {255, 255}, new[] {alphas[2], alphas[3]});
			Assert.InRange(alphas[4], 60, 200);
			Assert.Equal(new[] {-1, alphas[1]}, new[] {alphas[5], alphas[6]});
		}

		[Fact]
		public void FadeOutGoesFromTheSetOpacityToNothing()
		{
			TextSetting textSetting = Text("Title", TextVisualizationType.ShowAtIntervals);
			textSetting.opacity = 15;
			// Opacity 15 caps the alpha at 15 * 255 / 31 = 123; at 4100 ms the fade is still above
			// 100, and by 4900 ms it has dropped to 20 or less.
			int[] alphas = AlphaAt(textSetting, 4100, 4900);
			Assert.InRange(alphas[0], 100, 15 * 255 / 31);
			Assert.InRange(alphas[1], 0, 20);
		}

		[Fact]
		public unsafe void BitmapSwitchesColourAtCodesAndTakesOpacity()
		{
			// Drawn in red until the [00FF00] code, so the left half is expected red and the right
			// half green; visible pixels never carry blue.
			TextSetting textSetting = Text("II[00FF00]II", TextVisualizationType.AlwaysVisible);
			textSetting.color = 0xFF0000;
			Bitmap bitmap = textSetting.DrawToBitmap();
			int width, height;
			// GetTextSize writes through pointers, which is why the test method is unsafe.
			textSetting.GetTextSize(&width, &height);
			Assert.Equal(new Size(width, height), bitmap.Size);
			bool red = false, green = false;
			for(int x = 0; x < bitmap.Width; ++x)
				for(int y = 0; y < bitmap.Height; ++y)
				{
					Color pixel = bitmap.GetPixel(x, y);
					Assert.True(pixel.A == 0 || pixel.B == 0);
					red |= pixel.A > 0 && pixel.R > 200 && pixel.G == 0 && x < bitmap.Width / 2;
					green |= pixel.A > 0 && pixel.G > 200 && pixel.R == 0 && x >= bitmap.Width / 2;
				}
			Assert.True(red && green);

			textSetting.opacity = 0;
			Assert.Equal(0, MaxAlpha(textSetting.DrawToBitmap()));
			// Opacity scales the alpha in 31 steps: 0 gives 0, and 16 gives 16 * 255 / 31 = 131.
			textSetting.opacity = 16;
			Assert.Equal(16 * 255 / 31, MaxAlpha(textSetting.DrawToBitmap()));
		}
	}
}
