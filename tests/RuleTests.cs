/*
 * The rules the jobs rest on: colour maths, the red-eye rule, the canvas mapping, the frames
 * config and paging, and an empty photos folder.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZenneVio.RenmeVex.Controls;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.FrameTool;
using ZenneVio.RenmeVex.ImageFilter;
using ZenneVio.RenmeVex.ImageFilter.Filters;
using ZenneVio.RenmeVex.ImageLib;
using ZenneVio.RenmeVex.Utils;
using static ZenneVio.RenmeVex.Tests.TestKit;

namespace ZenneVio.RenmeVex.Tests
{
	public class RuleTests
	{
		[Fact]
		public void ColourMatrixScalesThenShiftsAndDesaturatesToLuminance()
		{
			QColorMatrix matrix = new QColorMatrix();
			matrix.ScaleColors(1.5f, QColorMatrix.MatrixOrder.MatrixOrderPrepend);
			matrix.TranslateColors(0.1f, QColorMatrix.MatrixOrder.MatrixOrderAppend);
			Color shifted = Pixel(matrix.Adjust(Picture(2, 2, Color.FromArgb(100, 50, 20)), 1), 0, 0);
			Assert.InRange(shifted.R, 174, 177);
			Assert.InRange(shifted.G, 99, 102);
			Assert.InRange(shifted.B, 54, 57);

			QColorMatrix grey = new QColorMatrix();
			grey.SetSaturation(0f, QColorMatrix.MatrixOrder.MatrixOrderAppend);
			Color result = Pixel(grey.Adjust(Picture(2, 2, Color.FromArgb(200, 100, 0)), 1), 0, 0);
			Assert.InRange(result.R, 121, 124);
			Assert.Equal(result.R, result.G);
			Assert.Equal(result.R, result.B);
		}

		[Fact]
		public void RedEyeFilterLowersOnlyPixelsWhereRedDominates()
		{
			Bitmap picture = Picture(2, 1, Color.FromArgb(200, 40, 60));
			picture.SetPixel(1, 0, Color.FromArgb(140, 100, 90));
			Bitmap result = new RedEyeRemoval().Apply(picture);
			Assert.Equal(Color.FromArgb(50, 40, 60).ToArgb(), result.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.FromArgb(140, 100, 90).ToArgb(), result.GetPixel(1, 0).ToArgb());
		}

		[Fact]
		public void RedEyeClickWhoseBoxRunsPastThePictureEdgeChangesNothing()
		{
			string[] paths = Photos("red", Picture(400, 300, Color.Red));
			using (MainForm form = Start())
			{
				DrawArea canvas = Canvas(form);
				canvas.FilePath = paths[0];
				ChooseTool(form, 1);
				Find<BitmapButton>(form, "btnRedRemoval").PerformClick();
				ClickPicture(canvas, new Point(2, 150));
				Assert.Equal(Color.Red.ToArgb(), Pixel(canvas.BackImage, 2, 150).ToArgb());
				ClickPicture(canvas, new Point(20, 150));
				Assert.NotEqual(Color.Red.ToArgb(), Pixel(canvas.BackImage, 20, 150).ToArgb());
			}
		}

		[Fact]
		public void CanvasMapsItsLetterboxedWorkAreaToPicturePixels()
		{
			using (DrawArea canvas = new DrawArea())
			{
				canvas.Size = new Size(400, 300);
				canvas.BackImage = Picture(800, 300, Color.White);
				Assert.Equal(new Rectangle(0, 75, 400, 150), canvas.WorkArea);
				Assert.Equal(new Point(10, 25), canvas.TraceDrawAreaPoint(new Point(10, 100)));
				Assert.Equal(new Rectangle(20, 50, 40, 40), canvas.GetOrgRectangle(new Rectangle(10, 25, 20, 20)));
				canvas.Graphics.FillRectangle(Brushes.Black, 10, 25, 1, 1);
				Assert.Equal(Color.Black.ToArgb(), Pixel(canvas.BackImage, 21, 51).ToArgb());
				Assert.Equal(Color.White.ToArgb(), Pixel(canvas.BackImage, 10, 25).ToArgb());
			}
		}

		[Fact]
		public void FramesConfigSortsFramesAndSkipsMissingFiles()
		{
			string config = Folder.GetFramesConfigFile();
			string shipped = File.ReadAllText(config);
			string noThumb = Path.Combine(Folder.GetFrameFolder(), "nothumb.png");
			try
			{
				File.Copy(Path.Combine(Folder.GetFrameFolder(), "border1.png"), noThumb, true);
				File.WriteAllText(config, "<Frames><Frame Name=\"border1.png\" ProjectOnly=\"Yes\"/>"
					+ "<Frame Name=\"border2.png\" ProjectOnly=\"yes\"/><Frame Name=\"border9.png\" OverLay=\"Yes\"/>"
					+ "<Frame Name=\"border9.png\"/><Frame Name=\"nothumb.png\"/></Frames>");
				FrameItem.LoadFrames();
				Assert.Equal(new[] { "border1.png", "border2.png", "border9.png" }, FrameItem.ProjectFrames.ConvertAll(f => Path.GetFileName(f.FullPath)));
				Assert.Equal(new[] { "border2.png", "border9.png" }, FrameItem.PhotoFrames.ConvertAll(f => Path.GetFileName(f.FullPath)));
				Assert.Equal(Path.Combine(Folder.GetOverlalyFrameFolder(), "border9.png"), FrameItem.PhotoFrames[1].FullPath);

				File.Delete(config);
				FrameItem.LoadFrames();
				Assert.Empty(FrameItem.ProjectFrames);
			}
			finally
			{
				File.WriteAllText(config, shipped);
				File.Delete(noThumb);
				FrameItem.LoadFrames();
			}
		}

		[Fact]
		public void FrameListPagesByEightAndSelectsOnTheShownPage()
		{
			Photos();
			using (MainForm form = Start())
			{
				ChooseTool(form, 3);
				FrameListView list = Find<FrameListView>(form, "frameListView");
				Find<BitmapButton>(form, "btnNext").PerformClick();
				Find<BitmapButton>(form, "btnNext").PerformClick();
				Mouse(list, "OnMouseClick", MouseButtons.Left, new Point(50, 40));
				Assert.EndsWith("border9.png", list.SelectedFrame.FullPath);
				Mouse(list, "OnMouseClick", MouseButtons.Left, new Point(150, 40));
				Assert.EndsWith("border9.png", list.SelectedFrame.FullPath);
				Find<BitmapButton>(form, "btnPre").PerformClick();
				Mouse(list, "OnMouseClick", MouseButtons.Left, new Point(150, 120));
				Assert.EndsWith("border4.png", list.SelectedFrame.FullPath);
			}
		}

		[Fact]
		public void EmptyPhotosFolderLeavesTheGridEmptyAndNoStampActive()
		{
			Photos();
			using (MainForm form = Start())
			{
				Assert.Empty(Find<PhotoViewer2>(form, "m_PhotoViewer2").GetAllFiles());
				ChooseTool(form, 2);
				Assert.Null(Canvas(form).ActiveOption);
				ChooseTool(form, 0);
				Assert.Null(Canvas(form).BackImage);
			}
		}
	}
}
