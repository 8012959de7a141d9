/*
 * Wraps an options control, built around the drawing area, as a tool. It exposes that control
 * through Options and passes reload requests on to it; the name is fixed and the tooltip text is
 * empty.
 */
using ZenneVio.RenmeVex.DrawEngine;
using System.Windows.Forms;

using ZenneVio.RenmeVex.ImageLib;

namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    public class OpenPrjPhotoTool : BaseTool
    {
        private OpenPrjPhotoControl _options;

        public override string Name
        {
            get { return "OpenPrjPhotoTool"; }
        }

        public override string ToolTips
        {
            get { return ""; }
        }

        public override OptionsControl Options
        {
            get { return _options; }
        }

        public OpenPrjPhotoTool(Control parent, DrawArea drawArea)
            : base(parent, drawArea)
        {
            // The options control is created once here, and Options returns this same instance for
            // the tool's whole life.
            _options = new OpenPrjPhotoControl(drawArea);
        }

        public void ReloadPhoto()
        {
            _options.ReloadPhoto();
        }
    }
}
