/*
 * What the draw area does with the mouse and keyboard while it is the active option. The base
 * handlers do nothing, except that a mouse press plays the option's sound effect.
 */
using System.Windows.Forms;
using ZenneVio.RenmeVex.Utils;

namespace ZenneVio.RenmeVex.DrawEngine
{
	public enum Layer
	{
		DrawLayer,
		BridgeLayer
	}

	public class OptionObject
	{
		public virtual Cursor Cursor
		{
			get { return Cursors.Cross; }
		}

		public virtual string SFX
		{
			get { return null; }
		}

		public virtual Layer Layer
		{
			get { return Layer.DrawLayer; }
		}

		public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (SFX != null)
				SfxSound.Play(SFX);
		}

		/// <summary>
		/// Runs while the mouse moves with a button held.
		/// </summary>
		public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Runs on every mouse move over the draw area, with or without a button held.
		/// </summary>
		public virtual void OnMousesMoving(DrawArea drawArea, MouseEventArgs e)
		{
		}

		public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
		}

		public virtual void OnMouseWheel(DrawArea drawArea, MouseEventArgs e)
		{
		}

		public virtual void OnKeyPress(DrawArea drawArea, KeyPressEventArgs e)
		{
		}
	}

	public class DrawOption : OptionObject
	{
	}
}
