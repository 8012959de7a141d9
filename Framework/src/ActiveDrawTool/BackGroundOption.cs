/*
 * The option active while a tool rewrites the whole background: the canvas shows the wait
 * cursor and takes no drawing.
 */
using System.Windows.Forms;
using ZenneVio.RenmeVex.DrawEngine;

namespace ZenneVio.RenmeVex.ActiveDrawTool
{
	public class BackGroundOption : OptionObject
	{
		public override Cursor Cursor
		{
			get { return Cursors.WaitCursor; }
		}
	}
}
