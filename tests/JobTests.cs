/*
 * One test a job, each run through the main window as a user runs it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenneVio.RenmeVex.Controls;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.FrameTool;
using ZenneVio.RenmeVex.ImageLib;
using ZenneVio.RenmeVex.OpenPhotoTool;
using ZenneVio.RenmeVex.Utils;
using static ZenneVio.RenmeVex.Tests.TestKit;

namespace ZenneVio.RenmeVex.Tests
{
	public class JobTests
	{
		[Fact]
		public void ClickingAThumbnailOpensThatPhotoOnTheCanvas()
		{
			string[] paths = Photos("a", Picture(40, 30, Color.Red), "b", Picture(60, 20, Color.Blue), "c", Picture(30, 30, Color.Green));
			using (MainForm form = Start())
			{
				PhotoViewer2 viewer = Find<PhotoViewer2>(form, "m_PhotoViewer2");
				Assert.Equal(3, viewer.GetAllFiles().Count);
				Mouse(viewer, "OnMouseClick", MouseButtons.Left, new Point(viewer.ClientSize.Width * 3 / 4, 10));
				Assert.Equal(paths[1], Canvas(form).FilePath);
				Assert.Equal(new Size(60, 20), Canvas(form).BackImage.Size);

				File.WriteAllText(paths[0], "not a picture");
				Mouse(viewer, "OnMouseClick", MouseButtons.Left, new Point(10, 10));
				Assert.Equal(paths[1], Canvas(form).FilePath);
			}
		}

		[Fact]
		public void TouchUpSlidersPreviewAndApplyChangeThePhoto()
		{
			string[] paths = Photos("grey", Picture(80, 60, Color.FromArgb(100, 100, 100)));
			using (MainForm form = Start())
			{
				Canvas(form).FilePath = paths[0];
				ChooseTool(form, 1);
				ColorSlider brightness = Find<ColorSlider>(form, "csBrightness");
				PictureBox preview = Find<PictureBox>(form, "picPreview");
				Mouse(brightness, "OnMouseDown", MouseButtons.None, Point.Empty);
				brightness.Value = 200;
				Assert.InRange(Pixel(preview.Image, 5, 5).R, 149, 153);
				Assert.Equal(100, Pixel(Canvas(form).BackImage, 5, 5).R);

				Find<BitmapButton>(form, "btnApply").PerformClick();
				Assert.InRange(Pixel(Canvas(form).BackImage, 5, 5).R, 149, 153);
				Assert.Equal(0, brightness.Value);
				Assert.InRange(Pixel(preview.Image, 5, 5).R, 149, 153);
			}
		}

		[Fact]
		public void RotateAndFlipButtonsTurnTheCanvasPhoto()
		{
			Bitmap picture = Picture(40, 20, Color.White);
			picture.SetPixel(0, 0, Color.Red);
			string[] paths = Photos("p", picture);
			using (MainForm form = Start())
			{
				DrawArea canvas = Canvas(form);
				canvas.FilePath = paths[0];
				ChooseTool(form, 1);
				Find<BitmapButton>(form, "btnRotateRight").PerformClick();
				Assert.Equal(new Size(20, 40), canvas.BackImage.Size);
				Assert.Equal(Color.Red.ToArgb(), Pixel(canvas.BackImage, 19, 0).ToArgb());
				Find<BitmapButton>(form, "btnRotateLeft").PerformClick();
				Find<BitmapButton>(form, "btnFlipY").PerformClick();
				Assert.Equal(Color.Red.ToArgb(), Pixel(canvas.BackImage, 39, 0).ToArgb());
				Find<BitmapButton>(form, "btnFlipX").PerformClick();
				Assert.Equal(Color.Red.ToArgb(), Pixel(canvas.BackImage, 39, 19).ToArgb());
			}
		}

		[Fact]
		public void RedEyeClickTakesTheRedOutOfThatSpotAndASliderAppliedAfterKeepsIt()
		{
			Bitmap picture = Picture(400, 300, Color.FromArgb(90, 140, 200));
			using (Graphics g = Graphics.FromImage(picture))
				g.FillEllipse(Brushes.Red, 190, 140, 20, 20);
			string[] paths = Photos("eyes", picture);
			using (MainForm form = Start())
			{
				DrawArea canvas = Canvas(form);
				canvas.FilePath = paths[0];
				ChooseTool(form, 1);
				Find<BitmapButton>(form, "btnRedRemoval").PerformClick();
				for (int i = 0; i < 4; i++)
					Mouse(canvas, "OnMouseWheel", MouseButtons.None, Point.Empty, 120);
				ClickPicture(canvas, new Point(200, 150));
				foreach (Point spot in new[] { new Point(200, 150), new Point(194, 146), new Point(206, 154) })
					Assert.True(Pixel(canvas.BackImage, spot.X, spot.Y).R < 10, spot.ToString());
				Assert.Equal(Color.FromArgb(90, 140, 200).ToArgb(), Pixel(canvas.BackImage, 190, 140).ToArgb());

				ColorSlider brightness = Find<ColorSlider>(form, "csBrightness");
				Mouse(brightness, "OnMouseDown", MouseButtons.None, Point.Empty);
				brightness.Value = 200;
				Find<BitmapButton>(form, "btnApply").PerformClick();
				Color spotAfter = Pixel(canvas.BackImage, 200, 150);
				Assert.True(spotAfter.R < spotAfter.G + 10, spotAfter.ToString());
			}
		}

		[Fact]
		public void ProjectPhotoStampsTheChosenShapeAndSizeAtTheClick()
		{
			string[] paths = Photos("a_blue", Picture(300, 300, Color.Blue), "b_white", Picture(800, 600, Color.White));
			File.WriteAllText(Path.Combine(Folder.GetPhotoFolder(), "c_broken.png"), "not a picture");
			using (MainForm form = Start())
			{
				DrawArea canvas = Canvas(form);
				canvas.FilePath = paths[1];
				ChooseTool(form, 2);
				Assert.IsType<PhotoOption>(canvas.ActiveOption);
				Find<BitmapButton>(form, "btnHear").PerformClick();
				Find<BitmapButton>(form, "btnBig").PerformClick();
				ClickPicture(canvas, new Point(400, 300));
				int side = 300 * canvas.BackImage.Width / canvas.WorkArea.Width;
				Assert.Equal(Color.Blue.ToArgb(), Pixel(canvas.BackImage, 400, 300).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), Pixel(canvas.BackImage, 400, 300 + side * 2 / 5).ToArgb());
				Assert.Equal(Color.White.ToArgb(), Pixel(canvas.BackImage, 400 - side * 2 / 5, 300 + side * 2 / 5).ToArgb());
				Assert.Equal(Color.White.ToArgb(), Pixel(canvas.BackImage, 400, 300 + side * 3 / 5).ToArgb());

				PhotoViewer2 viewer = Find<PhotoViewer2>(form, "photoViewer2");
				Mouse(viewer, "OnMouseClick", MouseButtons.Left, new Point(10, viewer.ClientSize.Height * 3 / 8));
				ClickPicture(canvas, new Point(100, 100));
				Assert.Equal(Color.White.ToArgb(), Pixel(canvas.BackImage, 100, 100).ToArgb());
				ChooseTool(form, 0);
			}
		}

		[Fact]
		public void FrameToolStampsAShippedFrameAtTheChosenSize()
		{
			string[] paths = Photos("white", Picture(800, 600, Color.White));
			string companion = Path.Combine(Folder.GetFrameFolder(), "border1_M.png");
			Picture(100, 100, Color.Lime).Save(companion, ImageFormat.Png);
			using (MainForm form = Start())
			try
			{
				DrawArea canvas = Canvas(form);
				canvas.FilePath = paths[0];
				ChooseTool(form, 3);
				FrameListView list = Find<FrameListView>(form, "frameListView");
				Assert.Equal(9, list.Frames.Count);
				Assert.EndsWith("border1.png", list.SelectedFrame.FullPath);
				Find<BitmapButton>(form, "btnBig").PerformClick();
				ClickPicture(canvas, new Point(400, 300));
				int half = 150 * canvas.BackImage.Width / canvas.WorkArea.Width;
				Assert.Equal(Color.White.ToArgb(), Pixel(canvas.BackImage, 400, 300).ToArgb());
				Color border = Pixel(canvas.BackImage, 400 - half + half / 10, 300);
				Assert.True(border.R > 150 && border.G < 60, border.ToString());
				Assert.Equal(Color.White.ToArgb(), Pixel(canvas.BackImage, 400 - half - 3, 300).ToArgb());

				Find<BitmapButton>(form, "btnSmall").PerformClick();
				ClickPicture(canvas, new Point(100, 100));
				Assert.Equal(Color.Lime.ToArgb(), Pixel(canvas.BackImage, 100, 100).ToArgb());
				PrjFrameOption option = (PrjFrameOption)canvas.ActiveOption;
				option.Bitmap = null;
				Assert.Equal(Cursors.Cross, option.Cursor);
			}
			finally
			{
				File.Delete(companion);
			}
		}

		[Fact]
		public void EveryPanelShowsItsTooltipsFromTheResources()
		{
			Photos("a", Picture(30, 30, Color.Red));
			using (MainForm form = Start())
			{
				Assert.Equal("Next photos", Tooltip(form, "btnScrollDown"));
				ChooseTool(form, 1);
				Assert.Equal("Brightness", Tooltip(form, "csBrightness"));
				ChooseTool(form, 2);
				Assert.Equal("Heart", Tooltip(form, "btnHear"));
				ChooseTool(form, 3);
				Assert.Equal("Next page", Tooltip(form, "btnNext"));
				Assert.NotNull(Find<BitmapButton>(form, "btnBig").ImageNormal);
			}
		}

		private static string Tooltip(MainForm form, string name)
		{
			Control control = Find<Control>(form, name);
			Control panel = control.Parent;
			while (!(panel is OptionsControl))
				panel = panel.Parent;
			FieldInfo field = panel.GetType().GetField("toolTip1", BindingFlags.Instance | BindingFlags.NonPublic);
			return ((ToolTip)field.GetValue(panel)).GetToolTip(control);
		}
	}
}
