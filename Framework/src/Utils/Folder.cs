/*
 * Where the program keeps its data: the Photos, Frames and Sounds folders lie under one base
 * folder, the DataFolder setting in the program's configuration (relative to the program's folder
 * unless a full path; the program's folder itself when not set).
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
			return Path.Combine(GetDataFolder(), "Photos");
		}

		public static string GetFrameFolder()
		{
			return Path.Combine(GetDataFolder(), "Frames");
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
			return Path.Combine(GetDataFolder(), "Sounds");
		}

		private static string GetDataFolder()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFolder"] ?? "");
		}
	}
}
