/*
 * Removes red-eye: in each pixel where red dominates (more than one and a half times both green
 * and blue), red is brought down to the mean of green and blue. Other pixels stay as they are.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ZenneVio.RenmeVex.ImageFilter.Filters
{
	public class RedEyeRemoval
	{
		public Bitmap Apply(Bitmap image)
		{
			Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
			Rectangle all = new Rectangle(0, 0, result.Width, result.Height);
			using (Graphics g = Graphics.FromImage(result))
				g.DrawImage(image, all, all, GraphicsUnit.Pixel);
			BitmapData data = result.LockBits(all, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			byte[] pixels = new byte[data.Stride * data.Height];
			Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
			for (int y = 0; y < data.Height; y++)
			{
				for (int i = y * data.Stride, end = i + data.Width * 4; i < end; i += 4)
				{
					int b = pixels[i], g = pixels[i + 1], r = pixels[i + 2];
					if (r * 2 > Math.Max(g, b) * 3)
						pixels[i + 2] = (byte)((g + b) / 2);
				}
			}
			Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
			result.UnlockBits(data);
			return result;
		}
	}

	// The touch-up panel keeps one of each correction; its colour matrix does the work.
	public class ContrastCorrection
	{
	}

	public class BrightnessCorrection
	{
	}

	public class SaturationCorrection
	{
	}
}
