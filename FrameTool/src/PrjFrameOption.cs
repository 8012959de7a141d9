/*
 * Stamps a bitmap onto the drawing surface, centred on each mouse press, and shows that same
 * bitmap as the cursor. Setting Bitmap rebuilds the cursor from the image and releases the
 * previous one; until then, and while Bitmap is null, the base cursor is used.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.FrameTool
{
	/// <summary>
	/// Project Frame create Option
	/// </summary>
	public class PrjFrameOption : DrawEngine.DrawOption
	{
		private Bitmap _bitmap;
		private Cursor _cursor;

		/// <summary>
		/// edit Bitmap
		/// </summary>
		public Bitmap Bitmap
		{
			get { return _bitmap; }
			set
			{
				_bitmap = value;

				//Normal dispose
				if (_cursor != null)
				{
					// Each assignment makes a new cursor, so the old handle is destroyed as well
					// as the Cursor being disposed.
					Utils.CursorTool.DestroyIcon(_cursor.Handle);
					_cursor.Dispose();
					_cursor = null;
				}
				// A null bitmap leaves no cursor, so the base cursor is used again.
				if (_bitmap != null)
					_cursor = Utils.CursorTool.CreateCenterTransparentCursor(_bitmap, 1f);
			}
		}

		public PrjFrameOption()
			: base()
		{
		}

		public PrjFrameOption(Bitmap bitmap)
			: this()
		{
			this.Bitmap = bitmap;
		}

		/// <summary>
		/// Override Base Cursor
		/// </summary>
		public override Cursor Cursor
		{
			get
			{
				if (_cursor != null)
					return _cursor;

				return base.Cursor;
			}
		}

		public override string SFX
		{
			get { return @"SFX008"; }
		}

		/// <summary>
		/// Event Override
		/// </summary>
		public override void OnMouseDown(DrawEngine.DrawArea drawArea, MouseEventArgs e)
		{
			Point p = drawArea.TraceDrawAreaPoint(new Point(e.X, e.Y));

			if (_bitmap != null)
			{
				// Integer halving centres the image: a 40x30 bitmap pressed at (100,100) is drawn
				// at (80,85).
				Rectangle r = new Rectangle(p.X - (_bitmap.Width / 2), p.Y - (_bitmap.Height / 2),
					_bitmap.Width, _bitmap.Height);

				drawArea.Graphics.DrawImage(_bitmap, r);
			}

			// The base handler runs after the stamp is drawn, even when no bitmap is set.
			base.OnMouseDown(drawArea, e);
		}

		/// <summary>
		/// Event Override
		/// </summary>
		public override void OnMouseMove(DrawEngine.DrawArea drawArea, MouseEventArgs e)
		{
			base.OnMouseMove(drawArea, e);
		}

		/// <summary>
		/// event Override
		/// </summary>
		public override void OnMouseUp(DrawEngine.DrawArea drawArea, MouseEventArgs e)
		{
			base.OnMouseUp(drawArea, e);
		}
	}
}
