/*
 * Bitmap operations for the stamps: cropping, masking a photo with a shape, and rotating.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ZenneVio.RenmeVex.Utils
{
	public static class BitmapHelper
	{
		/// <summary>
		/// The part of bitmap of the given size whose top-left corner is at (x, y).
		/// </summary>
		public static Bitmap Crop(Bitmap bitmap, Size size, int x, int y)
		{
			Bitmap result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.DrawImage(bitmap, new Rectangle(0, 0, size.Width, size.Height), new Rectangle(x, y, size.Width, size.Height), GraphicsUnit.Pixel);
			}
			return result;
		}

		/// <summary>
		/// The photo seen through the shape: each pixel keeps the photo's colour and takes the
		/// mask's opacity at the same place, so outside the shape it is transparent. The mask is
		/// the photo's size.
		/// </summary>
		public static Bitmap CombinateImage(Bitmap photo, Bitmap mask)
		{
			Bitmap result = new Bitmap(photo.Width, photo.Height, PixelFormat.Format32bppArgb);
			for (int y = 0; y < photo.Height; y++)
			{
				for (int x = 0; x < photo.Width; x++)
				{
					Color c = photo.GetPixel(x, y);
					int alpha = c.A * mask.GetPixel(x, y).A / 255;
					result.SetPixel(x, y, Color.FromArgb(alpha, c));
				}
			}
			return result;
		}

		/// <summary>
		/// The bitmap turned clockwise by angle degrees about its centre, on a transparent bitmap
		/// just large enough to hold all of it.
		/// </summary>
		public static Bitmap RotateImage(Bitmap bitmap, float angle)
		{
			double radians = angle * Math.PI / 180;
			double cos = Math.Abs(Math.Cos(radians)), sin = Math.Abs(Math.Sin(radians));
			int width = (int)Math.Ceiling(bitmap.Width * cos + bitmap.Height * sin);
			int height = (int)Math.Ceiling(bitmap.Width * sin + bitmap.Height * cos);
			Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.TranslateTransform(width / 2f, height / 2f);
				g.RotateTransform(angle);
				g.DrawImage(bitmap, -bitmap.Width / 2f, -bitmap.Height / 2f, bitmap.Width, bitmap.Height);
			}
			return result;
		}
	}
}
