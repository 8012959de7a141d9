/*
 * A drawing tool: a named button in the program's tool bar whose options panel works on the
 * shared draw area.
 */
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.DrawEngine
{
	public abstract class BaseTool
	{
		protected BaseTool(Control parent, DrawArea drawArea)
		{
			Parent = parent;
			DrawArea = drawArea;
		}

		public Control Parent { get; private set; }

		public DrawArea DrawArea { get; private set; }

		public abstract string Name { get; }

		public abstract string ToolTips { get; }

		public abstract OptionsControl Options { get; }
	}
}
