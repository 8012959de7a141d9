/*
 * The frame list of the frame tool: a page of FixColumns by FixRows cells, each FrameWidth by
 * FrameHeight, showing the thumbnails of Frames. A click selects the frame under the mouse, which
 * is outlined in FrameColor; NextPage and PrePage turn the pages. Setting Frames shows the first
 * page and selects the first frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenneVio.RenmeVex.FrameTool
{
	public class FrameListView : Control
	{
		/// <summary>
		/// Null until Frames is set; painting and paging do nothing while it is null, and a click
		/// then selects nothing.
		/// </summary>
		private List<FrameItem> _frames;
		private int _page;
		/// <summary>
		/// An index into the whole list, not into the page; -1 means nothing is selected, and
		/// SelectedFrame then returns null.
		/// </summary>
		private int _selectedIndex = -1;

		public event EventHandler SelectedFrameChanged;

		public FrameListView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			FixColumns = 2;
			FixRows = 4;
			FrameWidth = 100;
			FrameHeight = 83;
			FrameColor = Color.Brown;
		}

		public int FixColumns { get; set; }
		public int FixRows { get; set; }
		public int FrameWidth { get; set; }
		public int FrameHeight { get; set; }
		public Color FrameColor { get; set; }

		public List<FrameItem> Frames
		{
			get { return _frames; }
			set
			{
				_frames = value;
				// Page and selection are reset first, so a new list never keeps the old list's
				// page or index; a null or empty list leaves nothing selected and raises no
				// SelectedFrameChanged.
				_page = 0;
				_selectedIndex = -1;
				if (_frames != null && _frames.Count > 0)
					Select(0);
				Invalidate();
			}
		}

		public FrameItem SelectedFrame
		{
			get { return _selectedIndex < 0 ? null : _frames[_selectedIndex]; }
		}

		private int PageSize
		{
			get { return FixColumns * FixRows; }
		}

		public void NextPage()
		{
			// Turns only while the next page starts inside the list: with 8 cells a page and 17
			// frames, pages 0 to 2 exist, and from page 2 the test 24 < 17 fails.
			if (_frames != null && (_page + 1) * PageSize < _frames.Count)
			{
				_page++;
				Invalidate();
			}
		}

		public void PrePage()
		{
			if (_page > 0)
			{
				_page--;
				Invalidate();
			}
		}

		private void Select(int index)
		{
			_selectedIndex = index;
			Invalidate();
			if (SelectedFrameChanged != null)
				SelectedFrameChanged(this, EventArgs.Empty);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// With 100 by 83 cells, a click at (150, 170) gives column 1 and row 2, so on page 1
			// the index is 8 + 2 * 2 + 1 = 13. Clicks right of or below the grid, or on an empty
			// cell of the last page, are ignored.
			int column = e.X / FrameWidth;
			int row = e.Y / FrameHeight;
			int index = _page * PageSize + row * FixColumns + column;
			if (_frames != null && column < FixColumns && row < FixRows && index < _frames.Count)
				Select(index);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_frames == null)
				return;
			for (int i = 0; i < PageSize && _page * PageSize + i < _frames.Count; i++)
			{
				int index = _page * PageSize + i;
				Rectangle cell = new Rectangle((i % FixColumns) * FrameWidth, (i / FixColumns) * FrameHeight, FrameWidth, FrameHeight);
				Image thumb = _frames[index].Thumbnail;
				// Each thumbnail is drawn as a centred square 8 pixels smaller than the shorter
				// cell side: a 100 by 83 cell gives 75 by 75 at offsets 12 and 4.
				int side = Math.Min(cell.Width, cell.Height) - 8;
				e.Graphics.DrawImage(thumb, cell.X + (cell.Width - side) / 2, cell.Y + (cell.Height - side) / 2, side, side);
				if (index == _selectedIndex)
				{
					// Inset by one pixel so the 3-pixel pen stays inside its own cell.
					using (Pen pen = new Pen(FrameColor, 3))
						e.Graphics.DrawRectangle(pen, cell.X + 1, cell.Y + 1, cell.Width - 3, cell.Height - 3);
				}
			}
		}
	}
}
