/*
 * Starts the program's main window on a photos folder of the test's own pictures, and works its
 * tool bar, panels and canvas as a user does.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.Utils;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenneVio.RenmeVex.Tests
{
	internal static class TestKit
	{
		public static Bitmap Picture(int width, int height, Color color)
		{
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.Clear(color);
			return bitmap;
		}

		/// <summary>Empties the photos folder and saves the given pictures in it as name.png.</summary>
		public static string[] Photos(params object[] nameAndPicture)
		{
			string folder = Folder.GetPhotoFolder();
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			string[] paths = new string[nameAndPicture.Length / 2];
			for (int i = 0; i < paths.Length; i++)
			{
				paths[i] = Path.Combine(folder, nameAndPicture[2 * i] + ".png");
				((Bitmap)nameAndPicture[2 * i + 1]).Save(paths[i], ImageFormat.Png);
			}
			return paths;
		}

		public static MainForm Start()
		{
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static void ChooseTool(MainForm form, int index)
		{
			form.Controls.OfType<ToolStrip>().Single().Items[index].PerformClick();
			Application.DoEvents();
		}

		public static DrawArea Canvas(MainForm form)
		{
			return form.Controls.OfType<DrawArea>().Single();
		}

		/// <summary>The control of that name in the panel of the chosen tool.</summary>
		public static T Find<T>(MainForm form, string name) where T : Control
		{
			Panel options = form.Controls.OfType<Panel>().Single();
			return (T)options.Controls.Find(name, true).Single();
		}

		public static void Mouse(Control control, string handler, MouseButtons button, Point at, int delta = 0)
		{
			MethodInfo method = typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
			method.Invoke(control, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, delta) });
			Application.DoEvents();
		}

		/// <summary>Clicks the canvas over the given pixel of its background picture.</summary>
		public static void ClickPicture(DrawArea canvas, Point pixel)
		{
			Point at = OverPicture(canvas, pixel);
			Mouse(canvas, "OnMouseMove", MouseButtons.None, at);
			Mouse(canvas, "OnMouseDown", MouseButtons.Left, at);
			Mouse(canvas, "OnMouseUp", MouseButtons.Left, at);
		}

		public static Point OverPicture(DrawArea canvas, Point pixel)
		{
			Rectangle work = canvas.WorkArea;
			return new Point(work.X + pixel.X * work.Width / canvas.BackImage.Width, work.Y + pixel.Y * work.Height / canvas.BackImage.Height);
		}

		public static Color Pixel(Image image, int x, int y)
		{
			return ((Bitmap)image).GetPixel(x, y);
		}
	}
}
