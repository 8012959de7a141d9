/*
 * The frame stamp tool: wraps the frame option panel, built around the drawing area, as a tool.
 */
using System.Windows.Forms;
using ZenneVio.RenmeVex.DrawEngine;

namespace ZenneVio.RenmeVex.FrameTool
{
	public class PrjFrameTool : BaseTool
	{
		private PrjFrameOptionControl _options;

		public override string Name
		{
			get { return "PrjFrameTool"; }
		}

		public override string ToolTips
		{
			get { return ""; }
		}

		public override OptionsControl Options
		{
			get { return _options; }
		}

		public PrjFrameTool(Control parent, DrawArea drawArea)
			: base(parent, drawArea)
		{
			_options = new PrjFrameOptionControl(drawArea);
		}
	}
}
