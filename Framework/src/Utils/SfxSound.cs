/*
 * Plays a named sound effect: the file NAME.wav in the program's sounds folder. A missing file,
 * or a machine with no sound device, plays nothing.
 */
using System;
using System.IO;
using System.Media;

namespace ZenneVio.RenmeVex.Utils
{
	public static class SfxSound
	{
		public static void Play(string name)
		{
			string path = Path.Combine(Folder.GetSoundFolder(), name + ".wav");
			if (!File.Exists(path))
				return;
			try
			{
				new SoundPlayer(path).Play();
			}
			catch (Exception e)
			{
				Trace.Warning("Can not play sound {0}: {1}", name, e.Message);
			}
		}
	}
}
