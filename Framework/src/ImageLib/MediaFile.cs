/*
 * A file shown in the photo viewer.
 */
namespace ZenneVio.RenmeVex.ImageLib
{
	public class MediaFile
	{
		public MediaFile(string filePath)
		{
			FilePath = filePath;
		}

		public string FilePath { get; private set; }
	}
}
