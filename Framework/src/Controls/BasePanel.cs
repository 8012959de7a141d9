/*
 * The panels of the options controls: a double-buffered panel, and one with a coloured border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.Controls
{
	public class BasePanel : Panel
	{
		public BasePanel()
		{
			DoubleBuffered = true;
		}
	}

	public class BorderPanel : BasePanel
	{
		private Color _borderColor = Color.Black;

		public Color BorderColor
		{
			get { return _borderColor; }
			set
			{
				_borderColor = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(_borderColor))
				e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
		}
	}
}
