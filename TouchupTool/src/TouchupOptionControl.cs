/*
 * A Windows Forms options panel that adjusts the draw area's background picture. Active and
 * drawArea_UndoChanged take a preview-sized thumbnail and a full clone of DrawArea.BackImage. Each
 * slider change runs DoEffect on the thumbnail for a live preview. Apply runs the same effect on
 * the clone and writes the result back into the draw area. The rotate and flip buttons call
 * DrawArea.RotateByAngle directly, and Reset returns the sliders to their neutral values after
 * every refresh or apply.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;

using ZenneVio.RenmeVex.Utils;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.ActiveDrawTool;
using ZenneVio.RenmeVex.Controls;
using ZenneVio.RenmeVex.ImageFilter;
using ZenneVio.RenmeVex.ImageFilter.Filters;

namespace ZenneVio.RenmeVex.TouchupTool
{
	public class TouchupOptionControl : ZenneVio.RenmeVex.DrawEngine.OptionsControl
	{
		private System.ComponentModel.IContainer components;
		private ZenneVio.RenmeVex.Controls.BitmapButton btnRedRemoval;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private ZenneVio.RenmeVex.Controls.ColorSlider csStaturation;
		private ZenneVio.RenmeVex.Controls.ColorSlider csBrightness;
		private ZenneVio.RenmeVex.Controls.ColorSlider csContrast;
		private System.Windows.Forms.ToolTip toolTip1;
		private ZenneVio.RenmeVex.Controls.BitmapButton btnApply;
		private ZenneVio.RenmeVex.Controls.BitmapButton btnRotateLeft;
		private ZenneVio.RenmeVex.Controls.BitmapButton btnRotateRight;
		private ZenneVio.RenmeVex.Controls.BitmapButton btnFlipX;
		private ZenneVio.RenmeVex.Controls.BitmapButton btnFlipY;
		private System.Windows.Forms.PictureBox picPreview;
		private ZenneVio.RenmeVex.Controls.BasePanel basePanel1;
		
		/// <summary>
		/// One instance is kept and handed to the draw area each time red-eye removal is chosen.
		/// </summary>
		RedEyeRemovalOption	m_RedEyeRemovalOption = new RedEyeRemovalOption();
		
		ContrastCorrection contrastFilter = new ContrastCorrection();
		BrightnessCorrection brightnessFilter = new BrightnessCorrection();	
		SaturationCorrection saturationFilter = new SaturationCorrection();	
		
        /// <summary>
        /// A preview-sized copy of the back image, used as the source for every preview, so the
        /// full picture is never re-filtered while dragging.
        /// </summary>
        Image	thumbnail;
        /// <summary>
        /// A full-size clone of the back image, taken by Active or an undo change, that Apply
        /// filters.
        /// </summary>
        Image	tmpBack;
        

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.csContrast = new ZenneVio.RenmeVex.Controls.ColorSlider();
			this.btnRedRemoval = new ZenneVio.RenmeVex.Controls.BitmapButton();
			this.csBrightness = new ZenneVio.RenmeVex.Controls.ColorSlider();
			this.csStaturation = new ZenneVio.RenmeVex.Controls.ColorSlider();
			this.basePanel1 = new ZenneVio.RenmeVex.Controls.BasePanel();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.btnFlipY = new ZenneVio.RenmeVex.Controls.BitmapButton();
			this.btnFlipX = new ZenneVio.RenmeVex.Controls.BitmapButton();
			this.btnRotateRight = new ZenneVio.RenmeVex.Controls.BitmapButton();
			this.btnRotateLeft = new ZenneVio.RenmeVex.Controls.BitmapButton();
			this.btnApply = new ZenneVio.RenmeVex.Controls.BitmapButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.basePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.pictureBox4.Image = Properties.Resources.saturation;
			this.pictureBox4.Location = new System.Drawing.Point(21, 120);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(55, 45);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 4;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.pictureBox3.Image = Properties.Resources.brightness;
			this.pictureBox3.Location = new System.Drawing.Point(21, 65);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(65, 48);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 3;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.pictureBox2.Image = Properties.Resources.constract;
			this.pictureBox2.Location = new System.Drawing.Point(21, 10);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(55, 45);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			// 
			// toolTip1
			// 
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ShowAlways = true;
			// 
			// csContrast
			// 
			this.csContrast.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.csContrast.BackImage = Properties.Resources.back;
			this.csContrast.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.csContrast.CustomMouseDownSFX = null;
			this.csContrast.LargeChange = ((System.UInt32)(5));
			this.csContrast.Location = new System.Drawing.Point(94, 16);
			this.csContrast.Maximum = 1000;
			this.csContrast.Name = "csContrast";
			this.csContrast.Size = new System.Drawing.Size(125, 32);
			this.csContrast.SmallChange = ((System.UInt32)(1));
			this.csContrast.Thumb = Properties.Resources.thumb;
			this.csContrast.ThumbInnerColor = System.Drawing.Color.ForestGreen;
			this.csContrast.ThumbOuterColor = System.Drawing.Color.DarkRed;
			this.csContrast.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.csContrast.UseImage = true;
			this.csContrast.TabIndex = 5;
			this.csContrast.ValidImage = Properties.Resources.value;
			this.csContrast.Value = 0;
			this.toolTip1.SetToolTip(this.csContrast, "Contrast");
			this.csContrast.ValueChanged += new System.EventHandler(this.PreviewImage);
			this.csContrast.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseDown);
			this.csContrast.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseUp);
			// 
			// btnRedRemoval
			// 
			this.btnRedRemoval.Active = false;
			this.btnRedRemoval.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.btnRedRemoval.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnRedRemoval.ButtonBorder = false;
			this.btnRedRemoval.CustomMouseDownSFX = "SFX003";
			this.btnRedRemoval.FocusRectangleEnabled = true;
			this.btnRedRemoval.Image = null;
			this.btnRedRemoval.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnRedRemoval.ImageBorderEnabled = true;
			this.btnRedRemoval.ImageDropShadow = true;
			this.btnRedRemoval.ImageFocused = Properties.Resources.redeye_s;
			this.btnRedRemoval.ImageInactive = Properties.Resources.redeye_d;
			this.btnRedRemoval.ImageMouseOver = Properties.Resources.redeye_s;
			this.btnRedRemoval.ImageNormal = Properties.Resources.redeye;
			this.btnRedRemoval.ImagePressed = null;
			this.btnRedRemoval.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnRedRemoval.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnRedRemoval.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnRedRemoval.Location = new System.Drawing.Point(33, 364);
			this.btnRedRemoval.Name = "btnRedRemoval";
			this.btnRedRemoval.OffsetPressedContent = true;
			this.btnRedRemoval.Size = new System.Drawing.Size(75, 62);
			this.btnRedRemoval.StretchImage = false;
			this.btnRedRemoval.TabIndex = 0;
			this.btnRedRemoval.Text = "Red eye removal ";
			this.btnRedRemoval.TextDropShadow = true;
			this.toolTip1.SetToolTip(this.btnRedRemoval, "Red eye removal");
			this.btnRedRemoval.UseVisualStyleBackColor = false;
			this.btnRedRemoval.Click += new System.EventHandler(this.btnRedRemoval_Click);
			// 
			// csBrightness
			// 
			this.csBrightness.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.csBrightness.BackImage = Properties.Resources.back;
			this.csBrightness.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.csBrightness.CustomMouseDownSFX = null;
			this.csBrightness.LargeChange = ((System.UInt32)(5));
			this.csBrightness.Location = new System.Drawing.Point(94, 72);
			this.csBrightness.Maximum = 1000;
			this.csBrightness.Minimum = -1000;
			this.csBrightness.Name = "csBrightness";
			this.csBrightness.Size = new System.Drawing.Size(125, 32);
			this.csBrightness.SmallChange = ((System.UInt32)(1));
			this.csBrightness.Thumb = Properties.Resources.thumb;
			this.csBrightness.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.csBrightness.UseImage = true;
			this.csBrightness.TabIndex = 6;
			this.csBrightness.ValidImage = Properties.Resources.value;
			this.csBrightness.Value = 0;
			this.toolTip1.SetToolTip(this.csBrightness, "Brightness");
			this.csBrightness.ValueChanged += new System.EventHandler(this.PreviewImage);
			this.csBrightness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseDown);
			this.csBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseUp);
			// 
			// csStaturation
			// 
			this.csStaturation.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.csStaturation.BackImage = Properties.Resources.back;
			this.csStaturation.BarInnerColor = System.Drawing.Color.White;
			this.csStaturation.BarOuterColor = System.Drawing.Color.White;
			this.csStaturation.BarPenColor = System.Drawing.Color.FromArgb(21, 58, 0);
			this.csStaturation.BorderRoundRectSize = new System.Drawing.Size(6, 6);
			this.csStaturation.CustomMouseDownSFX = null;
			this.csStaturation.ElapsedInnerColor = System.Drawing.Color.FromArgb(102, 153, 51);
			this.csStaturation.LargeChange = ((System.UInt32)(5));
			this.csStaturation.Location = new System.Drawing.Point(94, 128);
			this.csStaturation.Maximum = 1000;
			this.csStaturation.Name = "csStaturation";
			this.csStaturation.Size = new System.Drawing.Size(125, 32);
			this.csStaturation.SmallChange = ((System.UInt32)(1));
			this.csStaturation.Thumb = Properties.Resources.thumb;
			this.csStaturation.ThumbRoundRectSize = new System.Drawing.Size(6, 6);
			this.csStaturation.UseImage = true;
			this.csStaturation.TabIndex = 7;
			this.csStaturation.ValidImage = Properties.Resources.value;
			this.csStaturation.Value = 0;
			this.toolTip1.SetToolTip(this.csStaturation, "Saturation");
			this.csStaturation.ValueChanged += new System.EventHandler(this.PreviewImage);
			this.csStaturation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseDown);
			this.csStaturation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseUp);
			// 
			// basePanel1
			// 
			this.basePanel1.BackColor = System.Drawing.Color.Transparent;
			this.basePanel1.Controls.Add(this.picPreview);
			this.basePanel1.Location = new System.Drawing.Point(81, 175);
			this.basePanel1.Name = "basePanel1";
			this.basePanel1.Size = new System.Drawing.Size(145, 103);
			this.basePanel1.TabIndex = 12;
			// 
			// picPreview
			// 
			this.picPreview.BackColor = System.Drawing.Color.Transparent;
			this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picPreview.Location = new System.Drawing.Point(0, 0);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(145, 103);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			// 
			// btnFlipY
			// 
			this.btnFlipY.Active = false;
			this.btnFlipY.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.btnFlipY.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnFlipY.ButtonBorder = false;
			this.btnFlipY.CustomMouseDownSFX = "SFX012";
			this.btnFlipY.FocusRectangleEnabled = true;
			this.btnFlipY.Image = null;
			this.btnFlipY.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnFlipY.ImageBorderEnabled = true;
			this.btnFlipY.ImageDropShadow = true;
			this.btnFlipY.ImageFocused = Properties.Resources.flip_x_s;
			this.btnFlipY.ImageInactive = null;
			this.btnFlipY.ImageMouseOver = Properties.Resources.flip_x_s;
			this.btnFlipY.ImageNormal = Properties.Resources.flip_x;
			this.btnFlipY.ImagePressed = null;
			this.btnFlipY.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnFlipY.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnFlipY.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnFlipY.Location = new System.Drawing.Point(125, 507);
			this.btnFlipY.Name = "btnFlipY";
			this.btnFlipY.OffsetPressedContent = true;
			this.btnFlipY.Size = new System.Drawing.Size(75, 62);
			this.btnFlipY.StretchImage = false;
			this.btnFlipY.TabIndex = 11;
			this.btnFlipY.Text = "Apply";
			this.btnFlipY.TextDropShadow = true;
			this.btnFlipY.UseVisualStyleBackColor = false;
			this.btnFlipY.Click += new System.EventHandler(this.btnFlipY_Click);
			// 
			// btnFlipX
			// 
			this.btnFlipX.Active = false;
			this.btnFlipX.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.btnFlipX.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnFlipX.ButtonBorder = false;
			this.btnFlipX.CustomMouseDownSFX = "SFX012";
			this.btnFlipX.FocusRectangleEnabled = true;
			this.btnFlipX.Image = null;
			this.btnFlipX.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnFlipX.ImageBorderEnabled = true;
			this.btnFlipX.ImageDropShadow = true;
			this.btnFlipX.ImageFocused = Properties.Resources.fli_y_s;
			this.btnFlipX.ImageInactive = null;
			this.btnFlipX.ImageMouseOver = Properties.Resources.fli_y_s;
			this.btnFlipX.ImageNormal = Properties.Resources.flip_y;
			this.btnFlipX.ImagePressed = null;
			this.btnFlipX.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnFlipX.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnFlipX.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnFlipX.Location = new System.Drawing.Point(33, 507);
			this.btnFlipX.Name = "btnFlipX";
			this.btnFlipX.OffsetPressedContent = true;
			this.btnFlipX.Size = new System.Drawing.Size(75, 62);
			this.btnFlipX.StretchImage = false;
			this.btnFlipX.TabIndex = 10;
			this.btnFlipX.Text = "Apply";
			this.btnFlipX.TextDropShadow = true;
			this.btnFlipX.UseVisualStyleBackColor = false;
			this.btnFlipX.Click += new System.EventHandler(this.btnFlipX_Click);
			// 
			// btnRotateRight
			// 
			this.btnRotateRight.Active = false;
			this.btnRotateRight.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.btnRotateRight.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnRotateRight.ButtonBorder = false;
			this.btnRotateRight.CustomMouseDownSFX = "SFX012";
			this.btnRotateRight.FocusRectangleEnabled = true;
			this.btnRotateRight.Image = null;
			this.btnRotateRight.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnRotateRight.ImageBorderEnabled = true;
			this.btnRotateRight.ImageDropShadow = true;
			this.btnRotateRight.ImageFocused = Properties.Resources.rotate_right_s;
			this.btnRotateRight.ImageInactive = null;
			this.btnRotateRight.ImageMouseOver = Properties.Resources.rotate_right_s;
			this.btnRotateRight.ImageNormal = Properties.Resources.rotate_right;
			this.btnRotateRight.ImagePressed = null;
			this.btnRotateRight.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnRotateRight.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnRotateRight.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnRotateRight.Location = new System.Drawing.Point(125, 439);
			this.btnRotateRight.Name = "btnRotateRight";
			this.btnRotateRight.OffsetPressedContent = true;
			this.btnRotateRight.Size = new System.Drawing.Size(75, 62);
			this.btnRotateRight.StretchImage = false;
			this.btnRotateRight.TabIndex = 9;
			this.btnRotateRight.Text = "Apply";
			this.btnRotateRight.TextDropShadow = true;
			this.btnRotateRight.UseVisualStyleBackColor = false;
			this.btnRotateRight.Click += new System.EventHandler(this.btnRotateRight_Click);
			// 
			// btnRotateLeft
			// 
			this.btnRotateLeft.Active = false;
			this.btnRotateLeft.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.btnRotateLeft.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnRotateLeft.ButtonBorder = false;
			this.btnRotateLeft.CustomMouseDownSFX = "SFX012";
			this.btnRotateLeft.FocusRectangleEnabled = true;
			this.btnRotateLeft.Image = null;
			this.btnRotateLeft.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnRotateLeft.ImageBorderEnabled = true;
			this.btnRotateLeft.ImageDropShadow = true;
			this.btnRotateLeft.ImageFocused = Properties.Resources.rotate_left_s;
			this.btnRotateLeft.ImageInactive = null;
			this.btnRotateLeft.ImageMouseOver = Properties.Resources.rotate_left_s;
			this.btnRotateLeft.ImageNormal = Properties.Resources.rotate_left;
			this.btnRotateLeft.ImagePressed = null;
			this.btnRotateLeft.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnRotateLeft.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnRotateLeft.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnRotateLeft.Location = new System.Drawing.Point(33, 439);
			this.btnRotateLeft.Name = "btnRotateLeft";
			this.btnRotateLeft.OffsetPressedContent = true;
			this.btnRotateLeft.Size = new System.Drawing.Size(75, 62);
			this.btnRotateLeft.StretchImage = false;
			this.btnRotateLeft.TabIndex = 8;
			this.btnRotateLeft.Text = "Apply";
			this.btnRotateLeft.TextDropShadow = true;
			this.btnRotateLeft.UseVisualStyleBackColor = false;
			this.btnRotateLeft.Click += new System.EventHandler(this.btnRotateLeft_Click);
			// 
			// btnApply
			// 
			this.btnApply.Active = false;
			this.btnApply.BackColor = System.Drawing.Color.FromArgb(186, 231, 124);
			this.btnApply.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnApply.ButtonBorder = false;
			this.btnApply.CustomMouseDownSFX = "SFX003";
			this.btnApply.Enabled = false;
			this.btnApply.FocusRectangleEnabled = true;
			this.btnApply.Image = null;
			this.btnApply.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnApply.ImageBorderEnabled = true;
			this.btnApply.ImageDropShadow = true;
			this.btnApply.ImageFocused = Properties.Resources.apply_s;
			this.btnApply.ImageInactive = Properties.Resources.apply_d;
			this.btnApply.ImageMouseOver = Properties.Resources.apply_s;
			this.btnApply.ImageNormal = Properties.Resources.apply;
			this.btnApply.ImagePressed = null;
			this.btnApply.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnApply.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnApply.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnApply.Location = new System.Drawing.Point(125, 288);
			this.btnApply.Name = "btnApply";
			this.btnApply.OffsetPressedContent = true;
			this.btnApply.Size = new System.Drawing.Size(75, 62);
			this.btnApply.StretchImage = false;
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "Apply";
			this.btnApply.TextDropShadow = true;
			this.btnApply.UseVisualStyleBackColor = false;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// TouchupOptionControl
			// 
			this.BackColor = System.Drawing.Color.DimGray;
			this.BackgroundImage = Properties.Resources.photo_touchup_bg;
			this.Controls.Add(this.basePanel1);
			this.Controls.Add(this.btnFlipY);
			this.Controls.Add(this.btnFlipX);
			this.Controls.Add(this.btnRotateRight);
			this.Controls.Add(this.btnRotateLeft);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.csContrast);
			this.Controls.Add(this.btnRedRemoval);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.csBrightness);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.csStaturation);
			this.Controls.Add(this.pictureBox2);
			this.DoubleBuffered = true;
			this.Name = "TouchupOptionControl";
			this.Size = new System.Drawing.Size(241, 584);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.basePanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		
		/// <summary>
		/// InitializeComponent has to run before Reset, because Reset sets slider values and button
		/// states on the controls it creates. Reset runs before any picture is captured, so a
		/// preview raised during it finds thumbnail null and clears picPreview. GetResources then
		/// replaces the designer's fixed tooltip texts with localized ones.
		/// </summary>
		public TouchupOptionControl( DrawArea drawArea ):base( drawArea )
		{
			InitializeComponent();
			
			Reset();
			
			GetResources();
			
			// Keeps the thumbnail and clone in step whenever the draw area's undo state changes.
			drawArea.UndoChanged += new EventHandler(drawArea_UndoChanged);
		}

		
		/// <summary>
		/// Does the same refresh as Active, but also checks DrawArea for null. If there is no back
		/// image, the old thumbnail and clone are kept.
		/// </summary>
		private void drawArea_UndoChanged(object sender, EventArgs e)
		{
			if( DrawArea!=null && DrawArea.BackImage!=null)
			{	
				// GetThumbnailImage scales to exactly the preview box's width and height (145 by
				// 103 as laid out), so the preview is stretched to that box rather than keeping
				// the picture's proportions.
				thumbnail = DrawArea.BackImage.GetThumbnailImage( picPreview.Width, picPreview.Height, null, IntPtr.Zero);
				picPreview.Image = thumbnail;
				
				// Cloning keeps an unfiltered source, so Apply works from the picture as it was
				// captured rather than from a preview. The previous clone is released first.
				if( tmpBack!=null )
					tmpBack.Dispose();
				tmpBack = (Image)DrawArea.BackImage.Clone();
				
				Reset();
			}
		}

		private void btnRedRemoval_Click(object sender, System.EventArgs e)
		{
            // With no picture there is nothing to fix, so the red-eye option is never selected.
            if (DrawArea.BackImage == null)
			{
				return;
			}
			DrawArea.Focus();
			// The draw area gets focus first, so clicks for the red-eye option go to the canvas.
			OnOptionSelect( m_RedEyeRemovalOption );
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
            // The WaitCursorChanger is scoped by the using block, so it covers the whole apply,
            // including the rebuild of the thumbnail.
            using (new WaitCursorChanger(this))
			{
				OnOptionSelect( new BackGroundOption() );
				
				// The background change is wrapped in BeginCustomDraw/EndCustomDraw, with
				// BackGroundOption selected beforehand and cleared afterwards.
				DrawArea.BeginCustomDraw();
				// Filters the clone taken at the last refresh, not the current back image. The
				// cast requires the cloned back image to be a Bitmap. Apply is only enabled after
				// TrackBar_MouseDown found a back image.
				DrawArea.BackImage = DoEffect((Bitmap)tmpBack);
				// Reset comes after DoEffect because it rewrites the slider values that DoEffect
				// reads.
				Reset();
				DrawArea.EndCustomDraw( true );
				
				OnOptionSelect(null);
				// The thumbnail is rebuilt from the new back image so later previews start from
				// the applied result.
				thumbnail = DrawArea.BackImage.GetThumbnailImage( picPreview.Width, picPreview.Height, null, IntPtr.Zero);
				picPreview.Image = thumbnail;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Reset();
		}

		/// <summary>
		/// Neutral settings are contrast 500 and saturation 500, which give 500/500 = 1.0 in
		/// DoEffect, and brightness 0, which gives 0/1000 = 0. Apply stays disabled until a slider
		/// is pressed again.
		/// </summary>
		private void Reset()
		{
			// The neutral point comes from Maximum (1000/2 = 500), but DoEffect divides by a fixed
			// 500. Changing either Maximum or that divisor alone would shift the neutral look.
			csContrast.Value = csContrast.Maximum/2;
			csBrightness.Value = 0;
			csStaturation.Value = csStaturation.Maximum/2;
			
			csContrast.Enabled = true;
			csBrightness.Enabled = true;
			csStaturation.Enabled = true;
			btnRedRemoval.Enabled = true;
			
			btnApply.Enabled = false;
		}

		private void TrackBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Without a picture, pressing a slider leaves Apply disabled and red-eye removal
            // available.
            if ( DrawArea.BackImage == null)
			{
				return;
			}

			// Touching a slider enables Apply and locks red-eye removal until Reset, so the two
			// edits are not mixed.
			btnApply.Enabled = true;
			btnRedRemoval.Enabled = false;
		}

		/// <summary>
		/// Plays on every release, whether or not a picture is loaded.
		/// </summary>
		private void TrackBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//SFX
			SfxSound.Play( "SFX014" );
		}

		/// <summary>
		/// Wired to ValueChanged on all three sliders, so it also runs when Reset writes the
		/// neutral values.
		/// </summary>
		private void PreviewImage(object sender, EventArgs e)
		{			
			// Each value change filters the stored thumbnail rather than the last preview, so
			// adjustments do not stack. The last preview is released unless it is the thumbnail.
			Image lastPreview = picPreview.Image;
			picPreview.Image = DoEffect((Bitmap) thumbnail);
			if( lastPreview!=null && lastPreview!=thumbnail )
				lastPreview.Dispose();
		}

		/// <summary>
		/// Reads all three sliders each call, so the thumbnail and the full image get the same
		/// settings. For example, contrast 750, brightness 200 and saturation 500 give scale 1.5,
		/// shift 0.2 and saturation 1.0.
		/// </summary>
		private Bitmap DoEffect(Bitmap img)
		{
			// Before any picture is loaded, thumbnail is null, so the preview is cleared instead
			// of filtered.
			if(img == null)
			{
				return null;
			}
			//Do with colormatrix
			QColorMatrix matrix = new QColorMatrix();
			// Contrast 0..1000 maps to a scale of 0..2. For example, 750 gives 1.5.
			matrix.ScaleColors(csContrast.Value/500f, QColorMatrix.MatrixOrder.MatrixOrderPrepend);
			// Brightness -1000..1000 maps to a shift of -1..1 and is appended after the scale.
			matrix.TranslateColors(csBrightness.Value/1000f, QColorMatrix.MatrixOrder.MatrixOrderAppend);
			// Saturation 0..1000 maps to 0..2, where 0 gives grey and 500 leaves colours
			// unchanged.
			matrix.SetSaturation(csStaturation.Value/500f, QColorMatrix.MatrixOrder.MatrixOrderAppend);
			return matrix.Adjust(img, 1);			
		}

		/// <summary>
		/// Resources.Strings.Culture is static, so setting it here affects every later read of
		/// those strings. The rotate, flip and Apply buttons get tooltips only from this method,
		/// since the designer code sets none for them.
		/// </summary>
		private void GetResources()
		{
			ResourceCulture culture =  new ResourceCulture();			
			// Sets the culture before the tooltip strings below are read, so they load in that
			// culture.
			Resources.Strings.Culture = culture.CI;

			toolTip1.SetToolTip(csStaturation, Resources.Strings.Saturation);
			toolTip1.SetToolTip(csBrightness, Resources.Strings.Brightness);
			toolTip1.SetToolTip(csContrast, Resources.Strings.Contrast);
			toolTip1.SetToolTip(btnRedRemoval, Resources.Strings.Redeyeremoval);			
			toolTip1.SetToolTip(btnRotateLeft, Resources.Strings.RotateCC);
			toolTip1.SetToolTip(btnRotateRight, Resources.Strings.RotateC);
			toolTip1.SetToolTip(btnFlipX, Resources.Strings.FlipVertical);
			toolTip1.SetToolTip(btnFlipY, Resources.Strings.FlipHorizontal);
			toolTip1.SetToolTip(btnApply, Resources.Strings.OK);
		}

		/// <summary>
		/// Needs DrawArea to be non-null, since there is no check. With no back image, the previous
		/// thumbnail and clone stay in place. base.Active is called in either case, after the
		/// refresh.
		/// </summary>
		public override void Active()
		{
			if( DrawArea.BackImage!=null)
			{				
				thumbnail = DrawArea.BackImage.GetThumbnailImage( picPreview.Width, picPreview.Height, null, IntPtr.Zero);
				picPreview.Image = thumbnail;
				
				if( tmpBack!=null )
					tmpBack.Dispose();
				tmpBack = (Image) DrawArea.BackImage.Clone();
				
				Reset();
			}
			base.Active();
		}

		/// <summary>
		/// Rotation acts on the draw area's image at once, without Apply, and neither the sliders
		/// nor tmpBack are changed here. Invalidate only queues a repaint of the preview.
		/// </summary>
		private void btnRotateLeft_Click(object sender, System.EventArgs e)
		{
			// Rotate270 turns the picture a quarter turn counter-clockwise.
			DrawArea.RotateByAngle(RotateFlipType.Rotate270FlipNone);
			picPreview.Invalidate();
		}

		private void btnRotateRight_Click(object sender, System.EventArgs e)
		{
			// Rotate90 turns the picture a quarter turn clockwise. Refresh repaints the preview
			// straight away, unlike the Invalidate in the left rotation.
			DrawArea.RotateByAngle(RotateFlipType.Rotate90FlipNone);
			picPreview.Refresh();
		}

		private void btnFlipX_Click(object sender, System.EventArgs e)
		{
			// Rotate180FlipX gives the same result as a vertical flip, which matches this button's
			// FlipVertical tooltip.
			DrawArea.RotateByAngle(RotateFlipType.Rotate180FlipX);
			picPreview.Refresh();
		}

		private void btnFlipY_Click(object sender, System.EventArgs e)
		{
			// RotateNoneFlipX mirrors left to right, which matches this button's FlipHorizontal
			// tooltip.
			DrawArea.RotateByAngle(RotateFlipType.RotateNoneFlipX);
			picPreview.Refresh();
		}
	}
}
