/*
 * Registers the photo stamp as a drawing tool. It creates one OpenPhotoControl options panel for
 * the draw area and raises that panel's SelectPhotoChanged again with the tool as sender, so
 * listeners subscribe to the tool and not to the panel. ReloadPhoto simply forwards to the panel.
 */
using System;
using ZenneVio.RenmeVex.DrawEngine;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    public class OpeningPhotoTool : BaseTool
    {
        public event EventHandler SelectPhotoChanged;   
        private OpenPhotoControl _options;
        public override string Name
        {
            get
            {
                return "OpeningPhotoTool";
            }
        }        
        public override string ToolTips
        {
            get
            {
                return "";
            }
        }

        public override OptionsControl Options
        {
            get
            {
                return _options;
            }
        }

        public OpeningPhotoTool(Control parent, DrawArea drawArea)
            : base(parent, drawArea)
        {            
            // The panel is created once per tool and is the same instance Options returns.
            _options = new OpenPhotoControl(drawArea);
            _options.SelectPhotoChanged += new EventHandler(_options_SelectPhotoChanged);
        }

        void _options_SelectPhotoChanged(object sender, EventArgs e)
        {
            // The event is raised only when a handler is attached.
            if (SelectPhotoChanged != null)
            {
                SelectPhotoChanged(this, new EventArgs());
            }
        }

        public void ReloadPhoto()
        {
            _options.ReloadPhoto();
        }
    }
}
