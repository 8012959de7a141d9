/*
 * Holds the stamp settings (file, size, shape and angle) and builds both the bitmap that a click
 * stamps and the see-through cursor that previews it. Every setter only marks the photo dirty. The
 * rebuild happens lazily in OnMousesMoving, which runs UpdatePhoto and then UpdateCursor, so a
 * change shows on the next pointer move. UpdatePhoto loads the file, scales it toward a size
 * profile, crops the centre, overlays a heart or oval mask when one is chosen, and rotates the
 * result. OnMouseDown draws that bitmap centred on the click; while _bitmap is null, clicks draw
 * nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.Utils;
using ZenneVio.RenmeVex.OpenPhotoTool.Properties;

namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    public class PhotoOption : OptionObject
    {
        /// <summary>
        /// Base profile: a rectangle is 120x90 and other shapes use a 100 side, multiplied by 1, 2
        /// or 3 for small, middle or big; for example, a middle rectangle is 240x180 and a big oval
        /// is 300x300.
        /// </summary>
        private const int _width = 120;
        private const int _height = 90;
        private const int _otherSize = 100;

        private Bitmap _bitmap;
        private Cursor _cursor;
        private string _filePath;
        /// <summary>
        /// Dirty flag, set by every setter even when the value is unchanged and cleared only at the
        /// end of a completed UpdatePhoto; a missing file or an exception leaves it set, so the
        /// rebuild is retried on the next move.
        /// </summary>
        private bool _bUpdatePhoto = false;
        private PhotoShape _shape = PhotoShape.Rectangle;
        private PhotoSize _size = PhotoSize.Middle;
        private float _angle = 0;
        
        public string BitmapFilePath
        {
            set
            {
                _filePath = value;
                _bUpdatePhoto = true;
            }
            get
            {
                return _filePath;
            }
        }

        public float Angle
        {
            get { return _angle; }
            set 
            { 
                _angle = value;
                _bUpdatePhoto = true;
            }
        }

        public PhotoSize PhotoSize
        {
            get { return _size; }
            set
            {
                _size = value;
                _bUpdatePhoto = true;
            }
        }
        public PhotoShape PhotoShape
        {
            get { return _shape; }
            set
            {
                _shape = value;
                _bUpdatePhoto = true;
            }
        }        
        
        /// <summary>
        /// Falls back to the base cursor until a preview cursor has been built.
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                if(_cursor!=null)
                    return _cursor;
                return base.Cursor;
            }
        }

        public PhotoOption()
        {
        }

        public PhotoOption(Bitmap bitmap):this()
        {
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {           
            // Converts the control-relative mouse position into canvas coordinates before centring
            // the stamp.
            Point point = drawArea.TraceDrawAreaPoint(e.Location);
            if (_bitmap != null)
            {
                // Centres the bitmap on the point, whatever size rotation produced; for example, a
                // 240x180 bitmap at (400,300) is drawn from (280,210).
                Rectangle rect = new Rectangle(point.X - _bitmap.Width/2, point.Y - _bitmap.Height/2, _bitmap.Width, _bitmap.Height);                
                drawArea.Graphics.DrawImage(_bitmap, rect);
                // The base handler runs only when something was stamped.
                base.OnMouseDown(drawArea, e);
            }
        }

        public override string SFX
        {
            get
            {
                return "SFX009";
            }
        }

        public override void OnMousesMoving(DrawArea drawArea, MouseEventArgs e)
        {
            // Rebuilding only when dirty lets ordinary moves reuse the existing bitmap and cursor.
            if (_bUpdatePhoto)
            {
                // Load or imaging failures are logged rather than thrown, so pointer handling
                // carries on.
                try
                {
                    UpdatePhoto();
                    // The cursor is made from the new _bitmap, so it must follow UpdatePhoto.
                    UpdateCursor(); 
                }
                catch (System.Exception exc)
                {
                    Trace.Error("Open Photo in project", exc);
                }
            }
            base.OnMousesMoving(drawArea, e);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseMove(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseUp(drawArea, e);
        }

        private void UpdatePhoto()
        {
            // With no file, the old bitmap and the dirty flag are both kept.
            if(!File.Exists(_filePath))
                return;
            if(_bitmap!=null)            
                _bitmap.Dispose();
            // Cleared at once, so a rebuild that fails below leaves no disposed bitmap to stamp.
            _bitmap = null;

            Size profile = new Size();
            switch (_size)
            {
                case PhotoSize.Small:
                    // Only Rectangle gets the 4:3 profile; Sequare, Heart and Oval all get a
                    // square of the shared side.
                    if (_shape == PhotoShape.Rectangle)
                    {
                        profile.Width = _width;
                        profile.Height = _height;
                    }
                    else                    
                        profile.Width = profile.Height = _otherSize;
                    break;
                case PhotoSize.Middle:
                    if (_shape == PhotoShape.Rectangle)
                    {
                        profile.Width = _width*2;
                        profile.Height = _height*2;
                    }
                    else
                        profile.Width = profile.Height = _otherSize * 2;
                    break;
                case PhotoSize.Big:
                    if (_shape == PhotoShape.Rectangle)
                    {
                        profile.Width = _width*3;
                        profile.Height = _height*3;
                    }
                    else
                        profile.Width = profile.Height = _otherSize * 3;
                    break;
            }
            

            Bitmap mask = null;

            System.Drawing.Bitmap bmp = (Bitmap)Image.FromFile(_filePath);
            Bitmap subBmp = null;
           
            Size size;
            // A photo narrower or shorter than the profile is first resized to the size GetFewSize
            // derives from its own size and the profile; a large enough photo is copied at full
            // size.
            if (bmp.Width-profile.Width<0 || bmp.Height-profile.Height<0)
            {
                MathAlgorithm.GetFewSize(new Size(bmp.Width,bmp.Height), out size,profile,true);                
                subBmp = new Bitmap(bmp, size);
            }
            else
            {
                subBmp = new Bitmap(bmp);
            }
            Size newSize;
            // The final scaled size comes from the intermediate bitmap, and the crop offsets below
            // are measured from it.
            MathAlgorithm.GetFewSize(new Size(subBmp.Width, subBmp.Height), out newSize, profile, true);
            Bitmap newBmp = new Bitmap(subBmp, newSize);
            // Rectangle and Sequare need no mask, while Heart and Oval take a resource image
            // stretched to exactly the profile so it lines up with the cropped photo.
            switch(_shape)
            {
                case PhotoShape.Rectangle:
                    mask = null;
                    break;
                case PhotoShape.Sequare:
                    mask = null;
                    break;
                case PhotoShape.Heart:
                    mask = new Bitmap(Properties.Resources.HeartStar, profile);
                    break;
                case PhotoShape.Oval:
                    mask = new Bitmap(Properties.Resources.oval, profile);
                    break;
            }

            // Centre crop: each offset is half the excess, so a 320x180 image cut to a 240x180
            // profile starts at x 40, y 0.
            Bitmap croppedNewBmp = BitmapHelper.Crop(newBmp, profile, (newBmp.Width - profile.Width) / 2, (newBmp.Height - profile.Height) / 2);
            newBmp.Dispose();
            
            if(mask!=null)
            {
                Bitmap maskedBmp = BitmapHelper.CombinateImage(croppedNewBmp, mask);
                croppedNewBmp.Dispose();
                croppedNewBmp = maskedBmp;
            }
            // Rotation comes last, so the mask turns together with the photo.
            _bitmap = BitmapHelper.RotateImage(croppedNewBmp, _angle); 
            
            bmp.Dispose();
            subBmp.Dispose();                        
            croppedNewBmp.Dispose();
            if(mask!=null)
                mask.Dispose();

            // Reached only when every step above completed.
            _bUpdatePhoto = false;
        }

     

        private void UpdateCursor()
        {
            if (_bitmap != null)
            {
                if (_cursor != null)
                {
                    // The previous cursor's native icon handle is destroyed before the managed
                    // cursor is disposed and replaced.
                    CursorTool.DestroyIcon(_cursor.Handle);
                    _cursor.Dispose();
                }
                // Built from the same bitmap that a click stamps, so the preview matches what will
                // be drawn.
                _cursor = CursorTool.CreateCenterTransparentCursor(_bitmap, 0.5f);
            }
        }

       

    }
}
