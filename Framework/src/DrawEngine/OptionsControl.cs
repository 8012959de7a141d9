/*
 * The options panel of a tool. Active, run when its tool is chosen, makes DefaultOption the draw
 * area's active option; OnOptionSelect hands the draw area any other option.
 */
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.DrawEngine
{
	public class OptionsControl : UserControl
	{
		public OptionsControl()
		{
		}

		public OptionsControl(DrawArea drawArea)
		{
			DrawArea = drawArea;
		}

		public DrawArea DrawArea { get; private set; }

		public virtual OptionObject DefaultOption
		{
			get { return null; }
		}

		public virtual void Active()
		{
			OnOptionSelect(DefaultOption);
		}

		protected void OnOptionSelect(OptionObject option)
		{
			DrawArea.ActiveOption = option;
		}
	}
}
