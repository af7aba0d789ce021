/*
 * Keeps every setting of a project in one object and moves it to and from a key-value text form
 * through VisualConfigFile. The constructor fills in defaults and creates one options object per
 * output kind. LoadFromStream picks a block of keys by the project_type value and fills the shared
 * fields plus that kind's options object, while SaveToStream writes the shared fields and the
 * block chosen by its type argument. LoadFromFile and SaveToFile only open and close the file
 * around these two stream methods. Options objects of the other kinds keep whatever they held, so
 * a load does not reset them.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using VSDSupport;

namespace Producer
{
	/// <summary>
		/// Summary description for ProducerParams.
		/// </summary>
		
		public class ProducerParams
		{
				/// <summary>
				/// Input file names, empty by default; every project type reads and writes all five
				/// under keys such as music_filename.
				/// </summary>
				public string musicFilename;
				public string effectsFilename;
				public string scriptFilename;
				public string sitesFilename;
				public string particlesFilename;
				public ProjectType projectType;
				/// <summary>
				/// Frame size in pixels, 1280 by 720 by default; executable projects neither read
				/// nor write these or fov.
				/// </summary>
				public int frameWidth;
				public int frameHeight;
				public int fov;
				/// <summary>
				/// Particle counts default to 10000 each and are kept for every project type.
				/// </summary>
				public int numberOfHeadParticles;
				public int numberOfTailParticles; 
				public string projectName;
				
				/// <summary>
				/// One options object per output kind; only the one matching the project type is
				/// read or written, so switching type keeps the values of the others.
				/// </summary>
				public SnapshotOptions snapshotOptions;
				public VideoOptions    videoOptions;
				public FramesOptions   framesOptions;
				public ExecutableOptions executableOptions;
				
				/// <summary>
				/// The option objects and their Time members must exist before LoadFromStream,
				/// which writes into them rather than replacing them.
				/// </summary>
				public ProducerParams()
				{
						musicFilename = effectsFilename = scriptFilename = sitesFilename = particlesFilename = "";
						snapshotOptions = new SnapshotOptions();
						videoOptions = new VideoOptions();
						framesOptions = new FramesOptions();
						executableOptions = new ExecutableOptions();
						frameWidth = 1280;
						frameHeight = 720;
						fov = 0;
						numberOfHeadParticles = 10000;
						numberOfTailParticles = 10000;
						projectType = ProjectType.Video;
						projectName = "";
				}
				
				/// <summary>
				/// The finally block closes the reader even when parsing throws.
				/// </summary>
				public void LoadFromFile(string filename)
				{
						StreamReader sr;
						sr = new StreamReader(filename);
						try
						{
								LoadFromStream(sr);
						}
						finally
						{
								sr.Close();
						}
				}
				
				/// <summary>
				/// The given type, which need not equal projectType, decides which block of keys is
				/// written; the writer is then closed.
				/// </summary>
				public void SaveToFile(string filename, ProjectType type)
				{
						StreamWriter sw = new StreamWriter(filename);
						SaveToStream(sw, type);
						sw.Close();
				}
				
				/// <summary>
				/// The whole stream is parsed into a VisualConfigFile first, then values are copied
				/// into fields. The four project_type checks are separate ifs, but only one string
				/// can match, and a value matching none leaves every field as it was.
				/// </summary>
				public void LoadFromStream(StreamReader stream)
				{
						VisualConfigFile vcf = new VisualConfigFile();
						vcf.Load(stream);
						
						//try to read project type
						if(vcf.GetValue("project_type").CompareTo("snapshot")==0)
						{
								//read snapshot parameters
								projectType = ProjectType.Snapshot;
								// These six names and the particle counts use the same keys in
								// every block, so SaveToStream writes them for each type.
								projectName = vcf.GetValue("project_name");
								musicFilename = vcf.GetValue("music_filename");
								effectsFilename = vcf.GetValue("effects_filename");
								scriptFilename = vcf.GetValue("script_filename");
								particlesFilename = vcf.GetValue("particles_filename");
								sitesFilename = vcf.GetValue("sites_filename");
								fov = General.ToInt32(vcf.GetValue("fov"));
								frameWidth = General.ToInt32(vcf.GetValue("frame_width"));
								frameHeight = General.ToInt32(vcf.GetValue("frame_height"));
								numberOfHeadParticles = General.ToInt32(vcf.GetValue("number_of_head_particles"));
								numberOfTailParticles = General.ToInt32(vcf.GetValue("number_of_tail_particles"));
								snapshotOptions.destinationFilename = vcf.GetValue("destination_filename");
								// The time is stored as the packed integer of Time.ToDword and
								// unpacked in place; for example 16909071 gives 1:02:03 frame 15.
								snapshotOptions.snapshotTime.FromDword(General.ToInt32(vcf.GetValue("snapshot_time")));
								snapshotOptions.jpegQuality = General.ToInt32(vcf.GetValue("jpeg_quality"));
								// Codes 1, 2 and 3 map to the three image types; any other code
								// leaves imageType at its current value.
								switch(General.ToInt32(vcf.GetValue("image_type")))
								{
										case 1:
												snapshotOptions.imageType = ImageType.NormalPicture;
												break;
										case 2:
												snapshotOptions.imageType = ImageType.StereoPicture;
												break;
										case 3:
												snapshotOptions.imageType = ImageType.AutoStereoPicture;
												break;
								}
								// Flags are stored as integers and any nonzero value reads as
								// true, while SaveToStream writes only 1 or 0.
								snapshotOptions.createAlphaBitmap = (General.ToInt32(vcf.GetValue("create_alpha_bitmap"))!=0);
								snapshotOptions.pathInMeters = General.ToInt32(vcf.GetValue("path_in_meters"));
								snapshotOptions.showSkyAndTerrainToo = (General.ToInt32(vcf.GetValue("show_sky_terrain"))!=0);
						}
						
						if(vcf.GetValue("project_type").CompareTo("video")==0)
						{
								//read video parameters
								projectType = ProjectType.Video;
								projectName = vcf.GetValue("project_name");
								musicFilename = vcf.GetValue("music_filename");
								effectsFilename = vcf.GetValue("effects_filename");
								scriptFilename = vcf.GetValue("script_filename");
								particlesFilename = vcf.GetValue("particles_filename");
								sitesFilename = vcf.GetValue("sites_filename");
								fov = General.ToInt32(vcf.GetValue("fov"));
								frameWidth = General.ToInt32(vcf.GetValue("frame_width"));
								frameHeight = General.ToInt32(vcf.GetValue("frame_height"));
								numberOfHeadParticles = General.ToInt32(vcf.GetValue("number_of_head_particles"));
								numberOfTailParticles = General.ToInt32(vcf.GetValue("number_of_tail_particles"));
								// Video projects keep their own frame rate in videoOptions,
								// separate from the one in framesOptions.
								videoOptions.frameRate = General.ToInt32(vcf.GetValue("frame_rate"));
								videoOptions.destinationFilename = vcf.GetValue("destination_filename");
								// start_time and end_time are key names shared with frames
								// projects but fill videoOptions here.
								videoOptions.startTime.FromDword(General.ToInt32(vcf.GetValue("start_time")));
								videoOptions.endTime.FromDword(General.ToInt32(vcf.GetValue("end_time")));
								videoOptions.renderSound = (General.ToInt32(vcf.GetValue("render_sound"))!=0);
								// Unlike image_type, these codes are zero-based: 0 and 1 select
								// standard or tiling video, 0 to 2 the tiling mode, and other
								// codes change nothing.
								switch(General.ToInt32(vcf.GetValue("video_mode")))
								{
										case 0:
												videoOptions.videoMode = VideoMode.StandardVideo;
												break;
										case 1:
												videoOptions.videoMode = VideoMode.TilingVideo;
												break;
								}
								switch(General.ToInt32(vcf.GetValue("video_tiling_mode")))
								{
										case 0:
												videoOptions.videoTilingMode = VideoTilingMode.SingleTiling;
												break;
										case 1:
												videoOptions.videoTilingMode = VideoTilingMode.MatrixTiling;
												break;
										case 2:
												videoOptions.videoTilingMode = VideoTilingMode.AutoTiling;
												break;
								}
								// Tile counts are read whatever the video mode is.
								videoOptions.videoTilingX = General.ToInt32(vcf.GetValue("video_tiling_x"));
								videoOptions.videoTilingY = General.ToInt32(vcf.GetValue("video_tiling_y"));
								videoOptions.showSkyAndTerrainToo = (General.ToInt32(vcf.GetValue("show_sky_terrain"))!=0);
						}
						
						if(vcf.GetValue("project_type").CompareTo("executable")==0)
						{
								//read executable parameters
								projectType = ProjectType.Executable;
								projectName = vcf.GetValue("project_name");
								musicFilename = vcf.GetValue("music_filename");
								effectsFilename = vcf.GetValue("effects_filename");
								scriptFilename = vcf.GetValue("script_filename");
								particlesFilename = vcf.GetValue("particles_filename");
								sitesFilename = vcf.GetValue("sites_filename");
								// Executable projects carry no fov, frame size or times, so those
								// fields keep their prior values.
								numberOfHeadParticles = General.ToInt32(vcf.GetValue("number_of_head_particles"));
								numberOfTailParticles = General.ToInt32(vcf.GetValue("number_of_tail_particles"));
								executableOptions.destinationFilename = vcf.GetValue("destination_filename");
								executableOptions.showSkyAndTerrainToo = (General.ToInt32(vcf.GetValue("show_sky_terrain"))!=0);
						}
						if(vcf.GetValue("project_type").CompareTo("frames")==0)
						{
								//read frames parameters
								projectType = ProjectType.Frames;
								projectName = vcf.GetValue("project_name");
								musicFilename = vcf.GetValue("music_filename");
								effectsFilename = vcf.GetValue("effects_filename");
								scriptFilename = vcf.GetValue("script_filename");
								particlesFilename = vcf.GetValue("particles_filename");
								sitesFilename = vcf.GetValue("sites_filename");
								fov = General.ToInt32(vcf.GetValue("fov"));
								frameWidth = General.ToInt32(vcf.GetValue("frame_width"));
								frameHeight = General.ToInt32(vcf.GetValue("frame_height"));
								numberOfHeadParticles = General.ToInt32(vcf.GetValue("number_of_head_particles"));
								numberOfTailParticles = General.ToInt32(vcf.GetValue("number_of_tail_particles"));
								// Both folder keys are read for every frames project, regardless
								// of imageType.
								framesOptions.leftFramesFolder = vcf.GetValue("left_frames_folder");
								framesOptions.rightFramesFolder = vcf.GetValue("right_frames_folder");
								framesOptions.startTime.FromDword(General.ToInt32(vcf.GetValue("start_time")));
								framesOptions.endTime.FromDword(General.ToInt32(vcf.GetValue("end_time")));
								framesOptions.jpegQuality = General.ToInt32(vcf.GetValue("jpeg_quality"));
								switch(General.ToInt32(vcf.GetValue("image_type")))
								{
										case 1:
												framesOptions.imageType = ImageType.NormalPicture;
												break;
										case 2:
												framesOptions.imageType = ImageType.StereoPicture;
												break;
										case 3:
												framesOptions.imageType = ImageType.AutoStereoPicture;
												break;
								}
								// image_file_type codes run from 1 to 4 for JPEG, BMP, PCX and
								// TGA, matching the codes SaveToStream writes.
								switch(General.ToInt32(vcf.GetValue("image_file_type")))
								{
										case 1:
												framesOptions.imageFileType = ImageFileType.JpegImage;
												break;
										case 2:
												framesOptions.imageFileType = ImageFileType.BmpImage;
												break;
										case 3:
												framesOptions.imageFileType = ImageFileType.PcxImage;
												break;
										case 4:
												framesOptions.imageFileType = ImageFileType.TgaImage;
												break;
								}
								framesOptions.createAlphaBitmap = (General.ToInt32(vcf.GetValue("create_alpha_bitmap"))!=0);
								framesOptions.pathInMeters = General.ToInt32(vcf.GetValue("path_in_meters"));
								// This frame rate belongs to framesOptions, though it uses the
								// same frame_rate key that video projects use.
								framesOptions.frameRate = General.ToInt32(vcf.GetValue("frame_rate"));
								framesOptions.showSkyAndTerrainToo = (General.ToInt32(vcf.GetValue("show_sky_terrain"))!=0);
						}
				}
				
				/// <summary>
				/// A fresh VisualConfigFile receives only the keys of the given type before it is
				/// saved, so keys of other types are not written. If the type matches none of the
				/// four, nothing is set before Save.
				/// </summary>
				public void SaveToStream(StreamWriter stream, ProjectType type)
				{
						VisualConfigFile vcf = new VisualConfigFile();
						if(type == ProjectType.Snapshot)
						{
								//save snapshot parameters						
								vcf.SetValue("project_type", "snapshot");
								vcf.SetValue("project_name", projectName);
								vcf.SetValue("music_filename", musicFilename);
								vcf.SetValue("effects_filename", effectsFilename);
								vcf.SetValue("script_filename", scriptFilename);
								vcf.SetValue("particles_filename", particlesFilename);
								vcf.SetValue("sites_filename", sitesFilename);
								// Integers go out as decimal text, which LoadFromStream reads back
								// through General.ToInt32.
								vcf.SetValue("fov",System.Convert.ToString(fov));
								vcf.SetValue("frame_width",System.Convert.ToString(frameWidth));
								vcf.SetValue("frame_height",System.Convert.ToString(frameHeight));
								vcf.SetValue("number_of_head_particles", System.Convert.ToString(numberOfHeadParticles));
								vcf.SetValue("number_of_tail_particles", System.Convert.ToString(numberOfTailParticles));
								vcf.SetValue("destination_filename", snapshotOptions.destinationFilename);
								// Times go out as one packed integer, so 1:02:03 frame 15 is
								// written as 16909071.
								vcf.SetValue("snapshot_time", System.Convert.ToString(snapshotOptions.snapshotTime.ToDword()));
								vcf.SetValue("jpeg_quality", System.Convert.ToString(snapshotOptions.jpegQuality));
								// Each enum value is written by its own if; the codes must stay
								// the same as those in the load switch, or a saved image type
								// comes back as a different one.
								if(snapshotOptions.imageType == ImageType.NormalPicture)
								{
										vcf.SetValue("image_type", "1");
								}
								if(snapshotOptions.imageType == ImageType.StereoPicture)
								{
										vcf.SetValue("image_type", "2");
								}
								if(snapshotOptions.imageType == ImageType.AutoStereoPicture)
								{
										vcf.SetValue("image_type", "3");
								}
								if(snapshotOptions.createAlphaBitmap)
								{
										vcf.SetValue("create_alpha_bitmap","1");
								}
								else
									vcf.SetValue("create_alpha_bitmap", "0");
								vcf.SetValue("path_in_meters", System.Convert.ToString(snapshotOptions.pathInMeters));
								// Booleans are written as 1 or 0, which the load side compares
								// against zero.
								vcf.SetValue("show_sky_terrain",snapshotOptions.showSkyAndTerrainToo?"1":"0");
						}
						else if(type == ProjectType.Video)
						{
								//save video parameters
								vcf.SetValue("project_type","video");
								vcf.SetValue("project_name", projectName);
								vcf.SetValue("music_filename", musicFilename);
								vcf.SetValue("effects_filename", effectsFilename);
								vcf.SetValue("script_filename", scriptFilename);
								vcf.SetValue("particles_filename", particlesFilename);
								vcf.SetValue("sites_filename", sitesFilename);
								vcf.SetValue("fov",System.Convert.ToString(fov));
								vcf.SetValue("frame_width",System.Convert.ToString(frameWidth));
								vcf.SetValue("frame_height",System.Convert.ToString(frameHeight));
								vcf.SetValue("number_of_head_particles", System.Convert.ToString(numberOfHeadParticles));
								vcf.SetValue("number_of_tail_particles", System.Convert.ToString(numberOfTailParticles));
								// Video keys add frame rate, sound, mode and tiling to the shared
								// set; their names must match those read in the video block of
								// LoadFromStream.
								vcf.SetValue("frame_rate", System.Convert.ToString(videoOptions.frameRate));
								vcf.SetValue("destination_filename", videoOptions.destinationFilename);
								vcf.SetValue("start_time", System.Convert.ToString(videoOptions.startTime.ToDword()));
								vcf.SetValue("end_time", System.Convert.ToString(videoOptions.endTime.ToDword()));
								vcf.SetValue("render_sound", videoOptions.renderSound?"1":"0");
								// Modes are written as zero-based codes, unlike the one-based
								// image_type codes.
								if(videoOptions.videoMode == VideoMode.StandardVideo)
								{
										vcf.SetValue("video_mode", "0");
								}
								if(videoOptions.videoMode == VideoMode.TilingVideo)
								{
										vcf.SetValue("video_mode", "1");
								}
								if(videoOptions.videoTilingMode == VideoTilingMode.SingleTiling)
								{
										vcf.SetValue("video_tiling_mode","0");
								}
								if(videoOptions.videoTilingMode == VideoTilingMode.MatrixTiling)
								{
										vcf.SetValue("video_tiling_mode","1");
								}
								if(videoOptions.videoTilingMode == VideoTilingMode.AutoTiling)
								{
										vcf.SetValue("video_tiling_mode","2");
								}
								// Tile counts are saved for every video project, since the load
								// side reads them in every mode.
								vcf.SetValue("video_tiling_x", System.Convert.ToString(videoOptions.videoTilingX));
								vcf.SetValue("video_tiling_y", System.Convert.ToString(videoOptions.videoTilingY));
								vcf.SetValue("show_sky_terrain", videoOptions.showSkyAndTerrainToo?"1":"0");
						}
						else if(type == ProjectType.Frames)
						{
								//save frames parameters						
								vcf.SetValue("project_type","frames");
								vcf.SetValue("project_name", projectName);
								vcf.SetValue("music_filename", musicFilename);
								vcf.SetValue("effects_filename", effectsFilename);
								vcf.SetValue("script_filename", scriptFilename);
								vcf.SetValue("particles_filename", particlesFilename);
								vcf.SetValue("sites_filename", sitesFilename);
								vcf.SetValue("fov",System.Convert.ToString(fov));
								vcf.SetValue("frame_width",System.Convert.ToString(frameWidth));
								vcf.SetValue("frame_height",System.Convert.ToString(frameHeight));
								vcf.SetValue("number_of_head_particles", System.Convert.ToString(numberOfHeadParticles));
								vcf.SetValue("number_of_tail_particles", System.Convert.ToString(numberOfTailParticles));
								// Frames keys reuse start_time, end_time and jpeg_quality, but
								// take their values from framesOptions.
								vcf.SetValue("left_frames_folder", framesOptions.leftFramesFolder);
								vcf.SetValue("right_frames_folder", framesOptions.rightFramesFolder);
								vcf.SetValue("start_time", System.Convert.ToString(framesOptions.startTime.ToDword()));
								vcf.SetValue("end_time", System.Convert.ToString(framesOptions.endTime.ToDword()));
								vcf.SetValue("jpeg_quality", System.Convert.ToString(framesOptions.jpegQuality));
								if(framesOptions.imageType == ImageType.NormalPicture)
								{
										vcf.SetValue("image_type", "1");
								}
								if(framesOptions.imageType == ImageType.StereoPicture)
								{
										vcf.SetValue("image_type", "2");
								}
								if(framesOptions.imageType == ImageType.AutoStereoPicture)
								{
										vcf.SetValue("image_type", "3");
								}
								// File type codes 1 to 4 must mirror the image_file_type switch in
								// LoadFromStream.
								if(framesOptions.imageFileType == ImageFileType.JpegImage)
								{
										vcf.SetValue("image_file_type", "1");
								}
								if(framesOptions.imageFileType == ImageFileType.BmpImage)
								{
										vcf.SetValue("image_file_type", "2");
								}
								if(framesOptions.imageFileType == ImageFileType.PcxImage)
								{
										vcf.SetValue("image_file_type", "3");
								}
								if(framesOptions.imageFileType == ImageFileType.TgaImage)
								{
										vcf.SetValue("image_file_type", "4");
								}
								// The alpha flag is written as 1 or 0, as for snapshots.
								if(framesOptions.createAlphaBitmap)
								{
										vcf.SetValue("create_alpha_bitmap", "1");
								}
								else
									vcf.SetValue("create_alpha_bitmap", "0");
								vcf.SetValue("path_in_meters", System.Convert.ToString(framesOptions.pathInMeters));
								// frame_rate here comes from framesOptions, not videoOptions.
								vcf.SetValue("frame_rate", System.Convert.ToString(framesOptions.frameRate));
								vcf.SetValue("show_sky_terrain", framesOptions.showSkyAndTerrainToo?"1":"0");
						}
						else if(type == ProjectType.Executable)
						{
								//save executable parameters						
								vcf.SetValue("project_type", "executable");
								// Executable projects write only the names, particle counts,
								// destination and sky flag; fov and frame size are left out,
								// matching the load block.
								vcf.SetValue("project_name", projectName);
								vcf.SetValue("music_filename", musicFilename);
								vcf.SetValue("effects_filename", effectsFilename);
								vcf.SetValue("script_filename", scriptFilename);
								vcf.SetValue("particles_filename", particlesFilename);
								vcf.SetValue("sites_filename", sitesFilename);
								vcf.SetValue("number_of_head_particles", System.Convert.ToString(numberOfHeadParticles));
								vcf.SetValue("number_of_tail_particles", System.Convert.ToString(numberOfTailParticles));
								vcf.SetValue("destination_filename", executableOptions.destinationFilename);
								vcf.SetValue("show_sky_terrain",executableOptions.showSkyAndTerrainToo?"1":"0");
						}
						// Save runs once after the selected block and writes to the caller's
						// stream, which this method does not close.
						vcf.Save(stream);
				}
		}
}
