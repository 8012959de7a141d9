/*
 * Starts the program: the main window with the drawing tools.
 */
using System;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
