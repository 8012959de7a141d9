/*
 * Runs a red-eye brush whose cursor size the mouse wheel changes. Releasing the mouse passes the
 * square area under that cursor through the RedEyeRemoval filter and writes the result into the
 * draw area's background image. Wheel events resize the cursor through CursorSize, which rebuilds
 * the shared cursor object. Mouse-up then takes a box of that same size centred on the click and
 * maps it to image coordinates. It filters a copy of the area and draws the copy back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.ImageFilter.Filters;
using ZenneVio.RenmeVex.Utils;

namespace ZenneVio.RenmeVex.TouchupTool
{
    internal class RedEyeRemovalOption : OptionObject
    {
        RedEyeRemoval filter = new RedEyeRemoval();
        Cursor m_Cursor;
        protected Size m_CursorSize = new Size(192, 192);
        public Size CursorSize
        {
            get
            {
                return m_CursorSize;
            }
            set
            {
                // Rebuilds only on a real change, and destroys the old cursor's handle first, so
                // each resize leaves a single live cursor.
                if (m_CursorSize != value)
                {
                    m_CursorSize = value;

                    if (m_Cursor != null)
                    {
                        CursorTool.DestroyIcon(m_Cursor.Handle);
                        m_Cursor = null;
                    }
                    m_Cursor = CursorTool.CreateCircleCursor(m_CursorSize);
                }
            }
        }
        public RedEyeRemovalOption()
        {
            // This size differs from the 192x192 field value, so the setter runs and the first
            // cursor is created here. Because 12 is below the wheel minimum of 16, the first wheel
            // step gives 22 going up or 16 going down.
            CursorSize = new Size(12, 12);
        }

        ~RedEyeRemovalOption()
        {
            if (m_Cursor != null)
            {
                m_Cursor.Dispose();
                m_Cursor = null;
            }
        }
        public override Layer Layer
        {
            get
            {
                return Layer.BridgeLayer;
            }
        }

        public override string SFX
        {
            get
            {
                return "SFX013";
            }
        }

        public override void OnKeyPress(DrawArea drawArea, System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress (drawArea, e);
        }

        public override void OnMouseWheel(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseWheel(drawArea, e);
            int max, min, size;
            // Steps are 10 pixels, capped at the smaller work-area side. For a 300x200 area, a
            // size of 195 steps up to 205 and is cut to 200.
            max = Math.Min(drawArea.WorkArea.Width, drawArea.WorkArea.Height);
            min = 16;
            size = m_CursorSize.Width;
            if (e.Delta > 0)
            {
                size += 10;
            }
            else
            {
                size -= 10;
            }
            if (size > max)
            {
                size = max;
            }
            // The lower bound is checked last, so on a work area under 16 pixels across the size
            // stays 16 even though it is larger than max.
            if (size < min)
            {
                size = min;
            }
            CursorSize = new Size(size, size);
            // Reassigning the cursor makes the draw area show the rebuilt cursor at once.
            drawArea.Cursor = m_Cursor;
        }

        public override void OnMouseUp(DrawArea drawArea, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(drawArea, e);
            Point pt = drawArea.TraceDrawAreaPoint(e.Location);
            Rectangle rectWorkArea = new Rectangle(0, 0, drawArea.WorkArea.Width, drawArea.WorkArea.Height);
            // The circle cursor's hotspot is its centre, so the click point is moved back by half
            // the cursor size to get the top-left of a box the size of the cursor.
            Rectangle selectRectangle = new Rectangle(pt.X - m_CursorSize.Width / 2, pt.Y - m_CursorSize.Height / 2, m_CursorSize.Width, m_CursorSize.Height);

            // A box that runs even partly past the work-area edge is ignored, so clicks too near
            // the border do nothing.
            if (!rectWorkArea.Contains(selectRectangle))
            {
                return;
            }
            // Maps the box from work-area coordinates to background-image coordinates before
            // editing.
            selectRectangle = drawArea.GetOrgRectangle(selectRectangle);
            RemoveSelectArea(drawArea.BackImage, selectRectangle);
        }

        public override Cursor Cursor
        {
            get
            {
                if (m_Cursor != null)
                {
                    return m_Cursor;
                }
                return base.Cursor;
            }
        }

        private void RemoveSelectArea(System.Drawing.Image image, Rectangle selectRectangle)
        {
            Graphics g = Graphics.FromImage(image);
            // The image must be a Bitmap. Only the clone of the box goes through the filter, and
            // the result is drawn back at the same rectangle.
            Bitmap temp = ((Bitmap)image).Clone(selectRectangle, image.PixelFormat);
            try
            {
                // Replace all red pixel by similar color.
                Bitmap filterTempImage = filter.Apply(temp);
                g.DrawImage(filterTempImage, selectRectangle);
                filterTempImage.Dispose();
            }
            catch (Exception)
            {
                // Do nothing.
            }
            temp.Dispose();
            g.Dispose();
        }
    }
}
