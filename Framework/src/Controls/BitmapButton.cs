/*
 * A button drawn from images: ImageNormal, ImageMouseOver under the mouse, ImagePressed while
 * held, ImageFocused while Active (the selected one of a group) and ImageInactive while disabled;
 * a state without its image shows ImageNormal, and a button without images shows its text. A
 * press plays CustomMouseDownSFX.
 */
using System.Drawing;
using System.Windows.Forms;
using ZenneVio.RenmeVex.Utils;

namespace ZenneVio.RenmeVex.Controls
{
	public class BitmapButton : Button
	{
		/// <summary>
		/// Changed through Active; GroupButton sets it on the clicked button of its group and
		/// clears it on the others.
		/// </summary>
		private bool _active;
		/// <summary>
		/// Hover and press flags, set and cleared by the mouse handlers below and read by
		/// CurrentImage; _pressed is cleared only on mouse up.
		/// </summary>
		private bool _mouseOver;
		private bool _pressed;

		public BitmapButton()
		{
			// OnPaint below draws the whole button and never calls the base, so handlers of the
			// Paint event do not run.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public bool Active
		{
			get { return _active; }
			set
			{
				_active = value;
				Invalidate();
			}
		}

		public string CustomMouseDownSFX { get; set; }

		public Image ImageNormal { get; set; }
		public Image ImageMouseOver { get; set; }
		public Image ImagePressed { get; set; }
		public Image ImageFocused { get; set; }
		public Image ImageInactive { get; set; }

		/// <summary>
		/// StretchImage fills the client area with the image; without it the image keeps its own
		/// size and is centred.
		/// </summary>
		public bool StretchImage { get; set; }
		public bool OffsetPressedContent { get; set; }
		public bool ButtonBorder { get; set; }
		public Color BorderColor { get; set; }

		// Style settings kept for the designer code that sets them.
		public bool FocusRectangleEnabled { get; set; }
		public Color ImageBorderColor { get; set; }
		public bool ImageBorderEnabled { get; set; }
		public bool ImageDropShadow { get; set; }
		public Color InnerBorderColor { get; set; }
		public Color InnerBorderColor_Focus { get; set; }
		public Color InnerBorderColor_MouseOver { get; set; }
		public bool TextDropShadow { get; set; }

		private Image CurrentImage
		{
			get
			{
				// The checks run in order of precedence: disabled, pressed, active, hover. An
				// active button under the mouse shows ImageFocused, and a pressed one shows
				// ImagePressed even while active. A null result makes OnPaint draw the text
				// instead.
				Image image = null;
				if (!Enabled)
					image = ImageInactive;
				else if (_pressed)
					image = ImagePressed;
				else if (_active)
					image = ImageFocused;
				else if (_mouseOver)
					image = ImageMouseOver;
				return image ?? ImageNormal;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// A transparent back colour is replaced by the parent's, because Clear fills the whole
			// surface.
			g.Clear(Parent != null && BackColor == Color.Transparent ? Parent.BackColor : BackColor);
			int offset = _pressed && OffsetPressedContent ? 1 : 0;
			Image image = CurrentImage;
			if (image != null)
			{
				Rectangle r = StretchImage ? ClientRectangle
					: new Rectangle((Width - image.Width) / 2, (Height - image.Height) / 2, image.Width, image.Height);
				r.Offset(offset, offset);
				g.DrawImage(image, r);
			}
			else
			{
				Rectangle r = ClientRectangle;
				r.Offset(offset, offset);
				TextRenderer.DrawText(g, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText);
			}
			if (ButtonBorder)
			{
				// Drawn one pixel in from the right and bottom edges so that those sides stay
				// visible.
				using (Pen pen = new Pen(BorderColor))
					g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}

		protected override void OnMouseEnter(System.EventArgs e)
		{
			_mouseOver = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			_mouseOver = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_pressed = true;
			Invalidate();
			// The sound plays on a press of any mouse button, before the base handler runs.
			if (!string.IsNullOrEmpty(CustomMouseDownSFX))
				SfxSound.Play(CustomMouseDownSFX);
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnEnabledChanged(System.EventArgs e)
		{
			// Repaints so that CurrentImage switches to or from ImageInactive.
			Invalidate();
			base.OnEnabledChanged(e);
		}
	}
}
