/*
 * Builds cursors from bitmaps. Each cursor is written as a cursor file (32-bit colour with its
 * transparency mask and hotspot) and loaded with Cursor(Stream), which works on Windows and under
 * Mono on Linux. X11 takes only cursors whose width is a multiple of 8, so the bitmap is padded
 * with transparency to that.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.Utils
{
	public static class CursorTool
	{
		/// <summary>
		/// A circle outline of the given size, its hotspot at the centre.
		/// </summary>
		public static Cursor CreateCircleCursor(Size size)
		{
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.DrawEllipse(Pens.Black, 0, 0, size.Width - 1, size.Height - 1);
				g.DrawEllipse(Pens.White, 1, 1, size.Width - 3, size.Height - 3);
				return CreateCursor(bitmap, 1f);
			}
		}

		/// <summary>
		/// The bitmap as a cursor at the given opacity (0 to 1), its hotspot at the centre.
		/// </summary>
		public static Cursor CreateCenterTransparentCursor(Bitmap bitmap, float opacity)
		{
			return CreateCursor(bitmap, opacity);
		}

		/// <summary>
		/// Frees a cursor handle made from an icon; only Windows has such handles to free.
		/// </summary>
		public static bool DestroyIcon(IntPtr handle)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return false;
			return NativeDestroyIcon(handle);
		}

		[DllImport("user32.dll", EntryPoint = "DestroyIcon")]
		private static extern bool NativeDestroyIcon(IntPtr handle);

		private static Cursor CreateCursor(Bitmap bitmap, float opacity)
		{
			int width = (bitmap.Width + 7) / 8 * 8, height = (bitmap.Height + 7) / 8 * 8;
			int maskStride = (width + 31) / 32 * 4;
			MemoryStream stream = new MemoryStream();
			BinaryWriter w = new BinaryWriter(stream);
			// Cursor file header and its one directory entry, with the hotspot.
			w.Write((short)0);
			w.Write((short)2);
			w.Write((short)1);
			w.Write((byte)(width < 256 ? width : 0));
			w.Write((byte)(height < 256 ? height : 0));
			w.Write((short)0);
			w.Write((short)(bitmap.Width / 2));
			w.Write((short)(bitmap.Height / 2));
			w.Write(40 + (width * 4 + maskStride) * height);
			w.Write(22);
			// Bitmap header: the height counts the colour rows and the mask rows.
			w.Write(40);
			w.Write(width);
			w.Write(height * 2);
			w.Write((short)1);
			w.Write((short)32);
			w.Write(0);
			w.Write((width * 4 + maskStride) * height);
			w.Write(0L);
			w.Write(0L);
			byte[] mask = new byte[maskStride * height];
			for (int y = height - 1; y >= 0; y--)
			{
				for (int x = 0; x < width; x++)
				{
					Color c = x < bitmap.Width && y < bitmap.Height ? bitmap.GetPixel(x, y) : Color.Transparent;
					w.Write(c.B);
					w.Write(c.G);
					w.Write(c.R);
					w.Write((byte)(c.A * opacity));
					if (c.A == 0)
						mask[(height - 1 - y) * maskStride + x / 8] |= (byte)(0x80 >> (x % 8));
				}
			}
			w.Write(mask);
			w.Flush();
			stream.Position = 0;
			return new Cursor(stream);
		}
	}
}
