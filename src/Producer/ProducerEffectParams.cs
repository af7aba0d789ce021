/*
 * Holds the settings for rendering one effect to a video: the effect and its library, duration,
 * caliber, colour text, particle library file, frame size and rate, output file, and camera
 * position and rotation. The constructor fills only the effect, duration, caliber and text fields,
 * so frame, output and camera values stay zero or null until set.
 */
using System.Xml.Serialization;
using VSDSupport;

namespace Producer
{
	/// <summary>
	/// Summary description for ProducerEffectParams.
	/// </summary>
	public class ProducerEffectParams
	{
		public EffectLibrary         effectLibrary;
		public string   effectName;
		public Time		duration;
		public double	caliber;
		public string	colorString;
		public string   particleLibraryFilename;	
		public int frameWidth;
		public int frameHeight;
		public int frameRate;
		public string destinationFilename;

		public float cameraX;
		public float cameraY;
		public float cameraZ;
		public float cameraRX;
		public float cameraRY;
		public float cameraRZ;
		
		public ProducerEffectParams()
		{
			effectLibrary = new EffectLibrary();
			effectName = "";
			duration = new Time();
			caliber = 0.0;
			colorString = "";
			particleLibraryFilename = "";
		}
	}
}
