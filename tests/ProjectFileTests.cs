/*
 * Checks project files and the support classes behind them. Each project type is saved with every
 * option set, loaded into a fresh ProducerParams and compared on the shared fields and that type's
 * own options. Other tests cover the key=value config file, number parsing and message lookup.
 */
using System;
using System.IO;
using Localization.SDLocalization;
using Producer;
using VSDSupport;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Producer.Tests
{
	public class ProjectFileTests
	{
		[Theory]
		[InlineData(ProjectType.Snapshot)]
		[InlineData(ProjectType.Video)]
		[InlineData(ProjectType.Frames)]
		[InlineData(ProjectType.Executable)]
		public void SavedProjectReadsBackWhole(ProjectType type)
		{
			// Every option group is filled whatever the type, but only the shared fields and the
			// group of the saved type are compared after reading back.
			ProducerParams saved = new ProducerParams();
			saved.projectName = "Summer Night";
			saved.musicFilename = "a b.mp3";
			saved.effectsFilename = "e.eff";
			saved.scriptFilename = "s.scr";
			saved.particlesFilename = "p.par";
			saved.sitesFilename = "s.sit";
			saved.fov = 45;
			saved.frameWidth = 640;
			saved.frameHeight = 480;
			saved.numberOfHeadParticles = 123;
			saved.numberOfTailParticles = 456;
			saved.snapshotOptions.destinationFilename = "shot.jpg";
			saved.snapshotOptions.snapshotTime = new Time(1, 2, 3, 4);
			saved.snapshotOptions.jpegQuality = 80;
			saved.snapshotOptions.imageType = ImageType.AutoStereoPicture;
			saved.snapshotOptions.createAlphaBitmap = true;
			saved.snapshotOptions.pathInMeters = 7;
			saved.snapshotOptions.showSkyAndTerrainToo = true;
			saved.videoOptions.frameRate = 25;
			saved.videoOptions.destinationFilename = "show.avi";
			saved.videoOptions.startTime = new Time(0, 1, 2, 3);
			saved.videoOptions.endTime = new Time(0, 10, 20, 29);
			saved.videoOptions.renderSound = false;
			saved.videoOptions.videoMode = VideoMode.TilingVideo;
			saved.videoOptions.videoTilingMode = VideoTilingMode.AutoTiling;
			saved.videoOptions.videoTilingX = 3;
			saved.videoOptions.videoTilingY = 2;
			saved.videoOptions.showSkyAndTerrainToo = true;
			saved.framesOptions.leftFramesFolder = "left";
			saved.framesOptions.rightFramesFolder = "right";
			saved.framesOptions.startTime = new Time(0, 0, 5, 6);
			saved.framesOptions.endTime = new Time(2, 0, 7, 8);
			saved.framesOptions.jpegQuality = 90;
			saved.framesOptions.imageType = ImageType.StereoPicture;
			saved.framesOptions.imageFileType = ImageFileType.TgaImage;
			saved.framesOptions.createAlphaBitmap = true;
			saved.framesOptions.pathInMeters = 9;
			saved.framesOptions.frameRate = 30;
			saved.framesOptions.showSkyAndTerrainToo = true;
			saved.executableOptions.destinationFilename = "show.exe";
			saved.executableOptions.showSkyAndTerrainToo = true;
			// GetTempFileName creates an empty file with a fresh name; SaveToFile then writes the
			// project into it.
			string file = Path.GetTempFileName();
			saved.SaveToFile(file, type);

			ProducerParams read = new ProducerParams();
			read.LoadFromFile(file);
			File.Delete(file);

			// The project type comes back from the file itself, not from the caller.
			Assert.Equal(type, read.projectType);
			Assert.Equal(new object[] {"Summer Night", "a b.mp3", "e.eff", "s.scr", "p.par", "s.sit", 123, 456},
				new object[] {read.projectName, read.musicFilename, read.effectsFilename, read.scriptFilename, read.particlesFilename, read.sitesFilename, read.numberOfHeadParticles, read.numberOfTailParticles});
			// Field of view and frame size are not compared for an executable project.
			if(type != ProjectType.Executable)
				Assert.Equal(new[] {45, 640, 480}, new[] {read.fov, read.frameWidth, read.frameHeight});
			switch(type)
			{
				case ProjectType.Snapshot:
					SnapshotOptions s = read.snapshotOptions;
					// Times are compared through their ToDword values rather than as Time objects.
					Assert.Equal(new object[] {"shot.jpg", saved.snapshotOptions.snapshotTime.ToDword(), 80, ImageType.AutoStereoPicture, true, 7, true},
						new object[] {s.destinationFilename, s.snapshotTime.ToDword(), s.jpegQuality, s.imageType, s.createAlphaBitmap, s.pathInMeters, s.showSkyAndTerrainToo});
					break;
				case ProjectType.Video:
					VideoOptions v = read.videoOptions;
					Assert.Equal(new object[] {25, "show.avi", saved.videoOptions.startTime.ToDword(), saved.videoOptions.endTime.ToDword(), false, VideoMode.TilingVideo, VideoTilingMode.AutoTiling, 3, 2, true},
						new object[] {v.frameRate, v.destinationFilename, v.startTime.ToDword(), v.endTime.ToDword(), v.renderSound, v.videoMode, v.videoTilingMode, v.videoTilingX, v.videoTilingY, v.showSkyAndTerrainToo});
					break;
				case ProjectType.Frames:
					FramesOptions f = read.framesOptions;
					Assert.Equal(new object[] {"left", "right", saved.framesOptions.startTime.ToDword(), saved.framesOptions.endTime.ToDword(), 90, ImageType.StereoPicture, ImageFileType.TgaImage, true, 9, 30, true},
						new object[] {f.leftFramesFolder, f.rightFramesFolder, f.startTime.ToDword(), f.endTime.ToDword(), f.jpegQuality, f.imageType, f.imageFileType, f.createAlphaBitmap, f.pathInMeters, f.frameRate, f.showSkyAndTerrainToo});
					break;
				case ProjectType.Executable:
					Assert.Equal("show.exe", read.executableOptions.destinationFilename);
					Assert.True(read.executableOptions.showSkyAndTerrainToo);
					break;
			}
		}

		[Fact]
		public void ConfigFileKeepsKeysAndOpensBackslashPaths()
		{
			string folder = Path.Combine(Path.GetTempPath(), "ShowDirectorTest");
			Directory.CreateDirectory(folder);
			VisualConfigFile config = new VisualConfigFile();
			// Setting "language" twice keeps its first position and only replaces its value, so
			// Save writes it first, holding "English".
			config.SetValue("language", "German");
			config.SetValue("other", "a=b");
			config.SetValue("language", "English");
			StreamWriter writer = new StreamWriter(Path.Combine(folder, "visual.cfg"));
			config.Save(writer);
			writer.Close();
			// A value may itself contain '='; Save writes it unchanged.
			Assert.Equal(new[] {"language=English", "other=a=b"}, File.ReadAllLines(Path.Combine(folder, "visual.cfg")));

			VisualConfigFile read = new VisualConfigFile();
			// The path is joined with backslashes; Load turns each one into the system's
			// separator, so the same string also opens where '/' is used.
			read.Load(Path.GetTempPath() + "\\ShowDirectorTest\\visual.cfg");
			Assert.Equal("English", read.GetValue("language"));
			// Load splits each line at its first '=', so "a=b" comes back whole as the value of
			// "other".
			Assert.Equal("a=b", read.GetValue("other"));
			// An absent key gives an empty string, not null.
			Assert.Equal("", read.GetValue("absent"));
		}

		[Fact]
		public void NumbersOfEmptyOrWrongTextsAreZero()
		{
			Assert.Equal(-12, General.ToInt32("-12"));
			Assert.Equal(0, General.ToInt32(""));
			// "12a" fails the parse and gives 0, the same as an empty text.
			Assert.Equal(0, General.ToInt32("12a"));
		}

		[Fact]
		public void MessagesGiveTheTextOrTheKey()
		{
			// Reads ProducerMessages_English.txt from the program's folder; a key the file holds
			// gives its text.
			MsgTexts messages = new MsgTexts();
			messages.messageFileName = "ProducerMessages";
			messages.language("English");
			Assert.Equal("Generate", messages.getMessage("TextProdGenerate"));
			// A missing key makes GetValue return an empty string, so getMessage hands back the
			// key itself.
			Assert.Equal("TextProdNoSuchKey", messages.getMessage("TextProdNoSuchKey"));
		}
	}
}
