/*
 * The main window: a tool bar with a button for each tool, the chosen tool's options panel on the
 * left and the canvas filling the rest. Choosing a tool shows its panel, has the photo tools
 * rescan the photos folder, and activates the panel's option on the canvas. The open-photo tool
 * is chosen at start.
 */
using System.Drawing;
using System.Windows.Forms;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.FrameTool;
using ZenneVio.RenmeVex.OpenPhotoTool;
using ZenneVio.RenmeVex.TouchupTool;

namespace ZenneVio.RenmeVex
{
	public class MainForm : Form
	{
		private readonly DrawArea _drawArea = new DrawArea();
		private readonly Panel _optionsPanel = new Panel();
		private readonly ToolStrip _toolBar = new ToolStrip();

		public MainForm()
		{
			Text = "ZenneVio RenmeVex";
			ClientSize = new Size(1000, 640);
			_drawArea.Dock = DockStyle.Fill;
			_optionsPanel.Dock = DockStyle.Left;
			_optionsPanel.Width = 245;
			Controls.Add(_drawArea);
			Controls.Add(_optionsPanel);
			Controls.Add(_toolBar);
			AddTool(new OpeningPhotoTool(this, _drawArea));
			AddTool(new TouchingTool(this, _drawArea));
			AddTool(new OpenPrjPhotoTool(this, _drawArea));
			AddTool(new PrjFrameTool(this, _drawArea));
			Shown += delegate { _toolBar.Items[0].PerformClick(); };
		}

		private void AddTool(BaseTool tool)
		{
			ToolStripButton button = new ToolStripButton(tool.Name);
			button.ToolTipText = tool.ToolTips;
			button.Click += delegate { ChooseTool(tool, button); };
			_toolBar.Items.Add(button);
		}

		private void ChooseTool(BaseTool tool, ToolStripButton button)
		{
			foreach (ToolStripButton item in _toolBar.Items)
				item.Checked = item == button;
			_optionsPanel.Controls.Clear();
			_optionsPanel.Controls.Add(tool.Options);
			if (tool is OpeningPhotoTool)
				((OpeningPhotoTool)tool).ReloadPhoto();
			if (tool is OpenPrjPhotoTool)
				((OpenPrjPhotoTool)tool).ReloadPhoto();
			tool.Options.Active();
		}
	}
}
