/*
 * Shows the wait cursor on a control until disposed, then puts its cursor back.
 */
using System;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.Utils
{
	public class WaitCursorChanger : IDisposable
	{
		private readonly Control _control;
		private readonly Cursor _cursor;

		public WaitCursorChanger(Control control)
		{
			_control = control;
			_cursor = control.Cursor;
			control.Cursor = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			_control.Cursor = _cursor;
		}
	}
}
