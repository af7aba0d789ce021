// Stand-in for ShowDirector's renderer, the host program's engine that renders a firework effect
// into a video file; the engine itself is not rebuilt. It takes about one frame's time a frame,
// reports the frame and the percentage through the delegates it is handed, and at the end writes
// into the destination file what it rendered, as key=value lines.
using System.Globalization;
using System.IO;
using System.Threading;
using Producer;

namespace ShowDirector
{
	/// <summary>
	/// Renders one effect into a video file.
	/// </summary>
	public class EffectRenderer
	{
		public static string[] codecNames = new string[] { "Uncompressed", "Motion JPEG", "MPEG-4", "Windows Media Video" };

		/// <summary>
		/// Renders the effect frame by frame and writes the destination file
		/// </summary>
		public static void RenderEffect(ProducerEffectParams effectParams, int codecIndex, int windowHandle,
			EffectProducerForm.LabelTextChanger labelTextChanger, object label,
			EffectProducerForm.ProgressBarValueChanger progressBarValueChanger, object progressBar)
		{
			int frames = effectParams.duration.ToMilliseconds() * effectParams.frameRate / 1000;
			for(int frame = 1; frame <= frames; ++frame)
			{
				Thread.Sleep(1000 / effectParams.frameRate);
				labelTextChanger(label, "Frame " + frame + " / " + frames);
				progressBarValueChanger(progressBar, frame * 100 / frames);
			}
			StreamWriter sw = new StreamWriter(effectParams.destinationFilename);
			sw.WriteLine("effect=" + effectParams.effectName);
			sw.WriteLine("caliber=" + effectParams.caliber.ToString(CultureInfo.InvariantCulture));
			sw.WriteLine("colors=" + effectParams.colorString);
			sw.WriteLine("frame_size=" + effectParams.frameWidth + "x" + effectParams.frameHeight);
			sw.WriteLine("frame_rate=" + effectParams.frameRate);
			sw.WriteLine("frames=" + frames);
			sw.WriteLine("codec=" + codecNames[codecIndex]);
			sw.Close();
		}
	}
}
