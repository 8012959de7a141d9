/*
 * Registers the touch-up tool under the fixed name "touchingup" with an empty tooltip. It gives
 * the drawing framework a touch-up options panel built for the given draw area.
 */
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.Utils;
using Control = System.Windows.Forms.Control;

namespace ZenneVio.RenmeVex.TouchupTool
{
	public class TouchingTool : BaseTool
	{
		ResourceCulture rc = new ResourceCulture();

		OptionsControl _options;

		public TouchingTool(Control parent, DrawArea drawArea) : base(parent, drawArea)
		{
			_options = new TouchupOptionControl(drawArea);
		}

		public override string Name
		{
			get
			{
				return "touchingup";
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
	}
}
