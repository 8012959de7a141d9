/*
 * A horizontal slider from Minimum to Maximum. Dragging or clicking moves the thumb to the mouse;
 * the arrow keys move it by SmallChange and Page Up/Down by LargeChange. ValueChanged is raised
 * on every change of Value. With UseImage it draws BackImage as the bar, ValidImage over the part
 * up to the thumb and Thumb as the thumb; otherwise it draws them in its colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.Controls
{
	public class ColorSlider : Control
	{
		private int _minimum;
		private int _maximum = 100;
		private int _value;
		/// <summary>
		/// Thumb width in pixels; the thumb's left edge travels over Width - ThumbWidth pixels.
		/// </summary>
		private const int ThumbWidth = 12;

		public event EventHandler ValueChanged;

		public ColorSlider()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
			SmallChange = 1;
			LargeChange = 5;
			ThumbInnerColor = Color.ForestGreen;
			ThumbOuterColor = Color.DarkGreen;
			BarInnerColor = Color.White;
			BarOuterColor = Color.Gray;
			BarPenColor = Color.DimGray;
			ElapsedInnerColor = Color.LimeGreen;
		}

		public int Minimum
		{
			get { return _minimum; }
			set
			{
				// Raising Minimum above the value pulls the value up through Value, which also
				// raises ValueChanged; Maximum below does the same downward.
				_minimum = value;
				if (_value < value)
					Value = value;
				Invalidate();
			}
		}

		public int Maximum
		{
			get { return _maximum; }
			set
			{
				_maximum = value;
				if (_value > value)
					Value = value;
				Invalidate();
			}
		}

		public int Value
		{
			get { return _value; }
			set
			{
				// Clamps to Minimum..Maximum and returns early when nothing changes, so
				// ValueChanged is raised only on a real change: at 100 of 0..100, Value += 5 stays
				// 100 and raises nothing.
				int v = Math.Max(_minimum, Math.Min(_maximum, value));
				if (v == _value)
					return;
				_value = v;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Kept unsigned and cast to int in OnKeyDown.
		/// </summary>
		public uint SmallChange { get; set; }
		public uint LargeChange { get; set; }

		public bool UseImage { get; set; }
		public Image BackImage { get; set; }
		public Image ValidImage { get; set; }
		public Image Thumb { get; set; }

		public Color ThumbInnerColor { get; set; }
		public Color ThumbOuterColor { get; set; }
		public Color BarInnerColor { get; set; }
		public Color BarOuterColor { get; set; }
		public Color BarPenColor { get; set; }
		public Color ElapsedInnerColor { get; set; }

		// Style settings kept for the designer code that sets them.
		public Size BorderRoundRectSize { get; set; }
		public Size ThumbRoundRectSize { get; set; }
		public string CustomMouseDownSFX { get; set; }

		private int ThumbLeft
		{
			get
			{
				// The range is at least 1 so that equal Minimum and Maximum do not divide by zero,
				// and the long product keeps large ranges from overflowing. With Width 112 and
				// 0..100, a value of 50 gives 50 * 100 / 100 = 50.
				int range = Math.Max(1, _maximum - _minimum);
				return (int)((long)(_value - _minimum) * (Width - ThumbWidth) / range);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			// A 6-pixel bar, centred vertically and inset by half a thumb on each side.
			Rectangle bar = new Rectangle(ThumbWidth / 2, Height / 2 - 3, Width - ThumbWidth, 6);
			// Starts at bar.X, which is half a thumb, and is ThumbLeft wide, so it ends at the
			// centre of the thumb.
			Rectangle elapsed = new Rectangle(bar.X, bar.Y, ThumbLeft, bar.Height);
			Rectangle thumb = new Rectangle(ThumbLeft, 2, ThumbWidth, Height - 4);
			// Images are used only when all three are set; otherwise everything is drawn in the
			// colours.
			if (UseImage && BackImage != null && ValidImage != null && Thumb != null)
			{
				g.DrawImage(BackImage, bar);
				if (elapsed.Width > 0)
					g.DrawImage(ValidImage, elapsed);
				g.DrawImage(Thumb, thumb);
				return;
			}
			using (Brush b = new SolidBrush(BarInnerColor))
				g.FillRectangle(b, bar);
			using (Brush b = new SolidBrush(ElapsedInnerColor))
				g.FillRectangle(b, elapsed);
			using (Pen p = new Pen(BarPenColor))
				g.DrawRectangle(p, bar);
			using (Brush b = new SolidBrush(ThumbInnerColor))
				g.FillRectangle(b, thumb);
			using (Pen p = new Pen(ThumbOuterColor))
				g.DrawRectangle(p, thumb);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Takes focus so that the arrow and page keys reach OnKeyDown afterwards.
			Focus();
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				MoveTo(e.X);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
				MoveTo(e.X);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Without this, Left and Right would move focus to another control instead of reaching
			// OnKeyDown.
			return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				case Keys.Left: Value -= (int)SmallChange; break;
				case Keys.Right: Value += (int)SmallChange; break;
				// Page Down lowers the value and Page Up raises it; Value clamps the result.
				case Keys.PageDown: Value -= (int)LargeChange; break;
				case Keys.PageUp: Value += (int)LargeChange; break;
			}
		}

		private void MoveTo(int x)
		{
			// At least 1 so that a slider narrower than its thumb does not divide by zero.
			int track = Math.Max(1, Width - ThumbWidth);
			// Puts the thumb's centre under the mouse: with Width 112 and 0..100, x = 56 gives (56
			// - 6) * 100 / 100 = 50. Points left or right of the track give values outside the
			// range, which Value clamps.
			Value = _minimum + (int)((long)(x - ThumbWidth / 2) * (_maximum - _minimum) / track);
		}
	}
}
