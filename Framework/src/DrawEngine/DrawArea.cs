/*
 * The canvas. It shows the background image (the photo being edited) scaled to fit and centred
 * in WorkArea, and hands its mouse, wheel and key events to the active option. Options work in
 * work-area coordinates (TraceDrawAreaPoint); Graphics draws onto the background image in those
 * same coordinates, so what an option draws lands in the picture. UndoChanged is raised whenever
 * the background changes: a new file, a rotate or flip, EndCustomDraw(true), or a mouse-up that
 * the active option has handled, since that is where options write into the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.DrawEngine
{
	public class DrawArea : Control
	{
		private Image _backImage;
		private string _filePath;
		private OptionObject _activeOption;
		private Graphics _graphics;
		private bool _customDrawing;

		public event EventHandler UndoChanged;

		public DrawArea()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.DimGray;
		}

		public Image BackImage
		{
			get { return _backImage; }
			set
			{
				ReleaseGraphics();
				_backImage = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Setting it loads that image file as the background, as a 32-bit copy that can be drawn
		/// on, and leaves the file unlocked. A file that can't be read as a picture is logged, and
		/// the canvas stays as it was.
		/// </summary>
		public string FilePath
		{
			get { return _filePath; }
			set
			{
				try
				{
					using (Image image = Image.FromFile(value))
					{
						BackImage = new Bitmap(image);
					}
				}
				catch (Exception e)
				{
					Utils.Trace.Error("Can not open photo " + value, e);
					return;
				}
				_filePath = value;
				OnUndoChanged();
			}
		}

		public OptionObject ActiveOption
		{
			get { return _activeOption; }
			set
			{
				_activeOption = value;
				Cursor = value == null ? Cursors.Default : value.Cursor;
			}
		}

		/// <summary>
		/// Where the background image is shown: the largest rectangle of its shape that fits the
		/// canvas, centred; the whole canvas while there is no image.
		/// </summary>
		public Rectangle WorkArea
		{
			get
			{
				if (_backImage == null)
					return ClientRectangle;
				float scale = Math.Min((float)ClientSize.Width / _backImage.Width, (float)ClientSize.Height / _backImage.Height);
				int width = Math.Max(1, (int)(_backImage.Width * scale));
				int height = Math.Max(1, (int)(_backImage.Height * scale));
				return new Rectangle((ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height);
			}
		}

		/// <summary>
		/// Draws onto the background image in work-area coordinates; with no photo open, a blank
		/// white picture the size of the canvas becomes the background. The canvas shows what was
		/// drawn once the mouse event that drew it has been handled.
		/// </summary>
		public Graphics Graphics
		{
			get
			{
				if (_backImage == null)
				{
					Bitmap blank = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
					using (Graphics g = Graphics.FromImage(blank))
						g.Clear(Color.White);
					_backImage = blank;
				}
				if (_graphics == null)
				{
					Rectangle work = WorkArea;
					_graphics = Graphics.FromImage(_backImage);
					_graphics.ScaleTransform((float)_backImage.Width / work.Width, (float)_backImage.Height / work.Height);
				}
				return _graphics;
			}
		}

		/// <summary>
		/// A point on the canvas in work-area coordinates.
		/// </summary>
		public Point TraceDrawAreaPoint(Point point)
		{
			Rectangle work = WorkArea;
			return new Point(point.X - work.X, point.Y - work.Y);
		}

		/// <summary>
		/// A rectangle in work-area coordinates mapped to background-image pixels.
		/// </summary>
		public Rectangle GetOrgRectangle(Rectangle rectangle)
		{
			Rectangle work = WorkArea;
			int left = rectangle.Left * _backImage.Width / work.Width;
			int top = rectangle.Top * _backImage.Height / work.Height;
			int right = rectangle.Right * _backImage.Width / work.Width;
			int bottom = rectangle.Bottom * _backImage.Height / work.Height;
			return Rectangle.FromLTRB(left, top, right, bottom);
		}

		public void BeginCustomDraw()
		{
			ReleaseGraphics();
			_customDrawing = true;
		}

		public void EndCustomDraw(bool changed)
		{
			_customDrawing = false;
			Invalidate();
			if (changed)
				OnUndoChanged();
		}

		public void RotateByAngle(RotateFlipType rotateFlipType)
		{
			if (_backImage == null)
				return;
			// A clone is turned: Mono's libgdiplus does not flip a bitmap that has been drawn on.
			Bitmap turned = (Bitmap)_backImage.Clone();
			turned.RotateFlip(rotateFlipType);
			BackImage = turned;
			OnUndoChanged();
		}

		protected virtual void OnUndoChanged()
		{
			if (UndoChanged != null)
				UndoChanged(this, EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_backImage != null && !_customDrawing)
				e.Graphics.DrawImage(_backImage, WorkArea);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (_activeOption != null)
				_activeOption.OnMouseDown(this, e);
			AfterOption();
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_activeOption == null)
				return;
			_activeOption.OnMousesMoving(this, e);
			if (e.Button != MouseButtons.None)
				_activeOption.OnMouseMove(this, e);
			AfterOption();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (_activeOption != null)
				_activeOption.OnMouseUp(this, e);
			AfterOption();
			Invalidate();
			if (_activeOption != null)
				OnUndoChanged();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (_activeOption != null)
				_activeOption.OnMouseWheel(this, e);
			AfterOption();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (_activeOption != null)
				_activeOption.OnKeyPress(this, e);
			AfterOption();
		}

		/// <summary>
		/// Shows the option's current cursor, which it may have rebuilt, and what it drew through
		/// Graphics. A press or release repaints in any case, since an option may also draw on
		/// BackImage itself.
		/// </summary>
		private void AfterOption()
		{
			if (_activeOption != null && Cursor != _activeOption.Cursor)
				Cursor = _activeOption.Cursor;
			if (ReleaseGraphics())
				Invalidate();
		}

		private bool ReleaseGraphics()
		{
			if (_graphics == null)
				return false;
			_graphics.Dispose();
			_graphics = null;
			return true;
		}
	}
}
