/*
 * A file picked or clicked in a list, by its path.
 */
using System;

namespace ZenneVio.RenmeVex.Utils.Common
{
	public delegate void FileEventHandler(object sender, FileEventArgs e);

	public class FileEventArgs : EventArgs
	{
		public FileEventArgs(string filePath)
		{
			FilePath = filePath;
		}

		public string FilePath { get; private set; }
	}
}
