/*
 * A 5x5 colour matrix in the GDI+ convention: a colour is the row vector (R, G, B, A, 1), in
 * 0..1, and the new colour is that row times the matrix. An operation prepended acts on the
 * colour before the operations already in the matrix, one appended acts after them. Adjust draws
 * a bitmap through the matrix.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ZenneVio.RenmeVex.ImageFilter
{
	public class QColorMatrix
	{
		public enum MatrixOrder
		{
			MatrixOrderPrepend,
			MatrixOrderAppend
		}

		/// <summary>
		/// Weights of red, green and blue in a colour's luminance.
		/// </summary>
		private const float LumR = 0.3086f, LumG = 0.6094f, LumB = 0.0820f;

		private float[][] _m = Identity();

		/// <summary>
		/// Multiplies red, green and blue by scale.
		/// </summary>
		public void ScaleColors(float scale, MatrixOrder order)
		{
			float[][] t = Identity();
			t[0][0] = t[1][1] = t[2][2] = scale;
			Multiply(t, order);
		}

		/// <summary>
		/// Adds offset to red, green and blue.
		/// </summary>
		public void TranslateColors(float offset, MatrixOrder order)
		{
			float[][] t = Identity();
			t[4][0] = t[4][1] = t[4][2] = offset;
			Multiply(t, order);
		}

		/// <summary>
		/// Moves each colour away from (above 1) or toward (below 1) its grey of equal luminance;
		/// 0 gives that grey, 1 leaves the colour as it is.
		/// </summary>
		public void SetSaturation(float saturation, MatrixOrder order)
		{
			float[][] t = Identity();
			float[] lum = { LumR, LumG, LumB };
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					t[i][j] = (1 - saturation) * lum[i] + (i == j ? saturation : 0);
			Multiply(t, order);
		}

		/// <summary>
		/// A new bitmap: the given one drawn through the matrix, with the given gamma.
		/// </summary>
		public Bitmap Adjust(Bitmap bitmap, float gamma)
		{
			Bitmap result = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb);
			using (ImageAttributes attributes = new ImageAttributes())
			using (Graphics g = Graphics.FromImage(result))
			{
				attributes.SetColorMatrix(new ColorMatrix(_m));
				attributes.SetGamma(gamma);
				g.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attributes);
			}
			return result;
		}

		private void Multiply(float[][] t, MatrixOrder order)
		{
			_m = order == MatrixOrder.MatrixOrderPrepend ? Product(t, _m) : Product(_m, t);
		}

		private static float[][] Product(float[][] a, float[][] b)
		{
			float[][] r = new float[5][];
			for (int i = 0; i < 5; i++)
			{
				r[i] = new float[5];
				for (int j = 0; j < 5; j++)
					for (int k = 0; k < 5; k++)
						r[i][j] += a[i][k] * b[k][j];
			}
			return r;
		}

		private static float[][] Identity()
		{
			float[][] m = new float[5][];
			for (int i = 0; i < 5; i++)
			{
				m[i] = new float[5];
				m[i][i] = 1;
			}
			return m;
		}
	}
}
