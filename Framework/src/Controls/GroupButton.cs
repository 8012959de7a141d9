/*
 * A group of bitmap buttons of which one is active: a click on one makes it the active one.
 */
using System;
using System.Collections.Generic;

namespace ZenneVio.RenmeVex.Controls
{
	public class GroupButton
	{
		private readonly List<BitmapButton> _buttons = new List<BitmapButton>();

		public void AddButton(BitmapButton button)
		{
			_buttons.Add(button);
			button.Click += new EventHandler(Button_Click);
		}

		private void Button_Click(object sender, EventArgs e)
		{
			foreach (BitmapButton button in _buttons)
				button.Active = button == sender;
		}
	}
}
