/*
 * Where the program keeps its data. The photos and frames folders are settings (PhotoFolder and
 * FrameFolder in the program's configuration), taken relative to the program's folder unless
 * they are full paths.
 */
using System;
using System.Configuration;
using System.IO;

namespace ZenneVio.RenmeVex.Utils
{
	public static class Folder
	{
		public static string GetPhotoFolder()
		{
			return FromSetting("PhotoFolder", "Photos");
		}

		public static string GetFrameFolder()
		{
			return FromSetting("FrameFolder", "Frames");
		}

		public static string GetOverlalyFrameFolder()
		{
			return Path.Combine(GetFrameFolder(), "Overlay");
		}

		public static string GetFramesConfigFile()
		{
			return Path.Combine(GetFrameFolder(), "Frames.xml");
		}

		public static string GetSoundFolder()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds");
		}

		private static string FromSetting(string key, string defaultFolder)
		{
			string folder = ConfigurationManager.AppSettings[key] ?? defaultFolder;
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
		}
	}
}
