/*
 * Size arithmetic for fitting pictures.
 */
using System;
using System.Drawing;

namespace ZenneVio.RenmeVex.Utils
{
	public static class MathAlgorithm
	{
		/// <summary>
		/// Scales size, keeping its shape, to the target: with cover, the smallest size that
		/// covers the target on both sides (so a centre crop can fill it); otherwise the largest
		/// that fits inside it.
		/// </summary>
		public static void GetFewSize(Size size, out Size newSize, Size target, bool cover)
		{
			double scaleX = (double)target.Width / size.Width;
			double scaleY = (double)target.Height / size.Height;
			double scale = cover ? Math.Max(scaleX, scaleY) : Math.Min(scaleX, scaleY);
			newSize = new Size(
				cover ? Math.Max(target.Width, (int)Math.Round(size.Width * scale)) : (int)(size.Width * scale),
				cover ? Math.Max(target.Height, (int)Math.Round(size.Height * scale)) : (int)(size.Height * scale));
		}
	}
}
