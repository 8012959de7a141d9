/*
 * Shows a thumbnail grid of the user's photos in a bordered panel and keeps one PhotoOption that
 * the shape, size and rotation buttons edit. Picking a single thumbnail hands that PhotoOption to
 * the DrawArea as its active option, with its angle reset and the chosen file path. The
 * constructor lays out the controls, binds and shows the photos, creates the PhotoOption and
 * groups the buttons, in that order. OnLoad then sets localized tooltips, and Active, run when the
 * tool is chosen, either clears the active option or makes sure a photo is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenneVio.RenmeVex.ImageLib;
using ZenneVio.RenmeVex.Controls;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.Utils;
using ZenneVio.RenmeVex.Utils.Common;

namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    /// <summary>
    /// 插入照片控制类
    /// </summary>
    public class OpenPrjPhotoControl : OptionsControl
    {
        #region 成员变量
        private System.ComponentModel.IContainer components;
        private BitmapButton btnHear;
        private BitmapButton btnOval;
        private BitmapButton btnSquare;
        private BitmapButton btnSmall;
        private BitmapButton btnMiddle;
        private BitmapButton btnBig;
        private BitmapButton btnLeft;
        private BitmapButton btnRight;
        private BorderPanel m_PhotoViewerPanel;
        private BitmapButton btnScrollUp;
        private BitmapButton btnScrollDown;
        private ToolTip toolTip1;
        private BitmapButton btnRect;
        private PhotoViewer2 photoViewer2;

        /// <summary>
        /// 照片
        /// </summary>
        private PhotoOption _photo;
        #endregion

        #region 属性
        /// <summary>
        /// 绘制对象
        /// </summary>
        public override OptionObject DefaultOption { get { return _photo; } }
        #endregion
        #region 初始化
        /// <summary>
        /// 构造方法
        /// </summary>
        public OpenPrjPhotoControl(DrawArea drawArea)
            : base(drawArea)
        {

            // 初始化设计器组件
            InitializeComponent();
            LoadPhotos();
            _photo = new PhotoOption();

            // These groups are field initializers, so they already exist here even though they are
            // declared at the end of the class.
            _sizeGroup.AddButton( this.btnSmall );
            _sizeGroup.AddButton( btnMiddle );
            _sizeGroup.AddButton( btnBig );
            // Middle size and rectangle shape are the choices marked when the panel opens.
            btnMiddle.Active = true;

            _shapeGroup.AddButton( btnHear );
            _shapeGroup.AddButton( btnOval );
            _shapeGroup.AddButton( btnSquare );
            _shapeGroup.AddButton( btnRect );
            btnRect.Active = true;

            // Runs after InitializeComponent, so this replaces the sound name set there for the
            // two rotate buttons only.
            this.btnLeft.CustomMouseDownSFX = "SFX011";
            this.btnRight.CustomMouseDownSFX = "SFX011";
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns toolTip1, so disposing it releases the tooltip as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PhotoViewerPanel = new BorderPanel();
            this.btnScrollDown = new BitmapButton();
            this.btnScrollUp = new BitmapButton();
            this.btnSquare = new BitmapButton();
            this.btnOval = new BitmapButton();
            this.btnHear = new BitmapButton();
            this.btnRight = new BitmapButton();
            this.btnLeft = new BitmapButton();
            this.btnBig = new BitmapButton();
            this.btnMiddle = new BitmapButton();
            this.btnSmall = new BitmapButton();
            this.toolTip1 = new ToolTip(this.components);
            this.btnRect = new BitmapButton();
            this.photoViewer2 = new PhotoViewer2();
            this.m_PhotoViewerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PhotoViewerPanel
            // 
            this.m_PhotoViewerPanel.BackColor = Color.White;
            this.m_PhotoViewerPanel.BorderColor = Color.FromArgb(164, 75, 7);
            this.m_PhotoViewerPanel.BorderStyle = BorderStyle.FixedSingle;
            this.m_PhotoViewerPanel.Controls.Add(this.photoViewer2);
            this.m_PhotoViewerPanel.Location = new Point(13, 50);
            this.m_PhotoViewerPanel.Name = "m_PhotoViewerPanel";
            this.m_PhotoViewerPanel.Size = new Size(216, 322);
            this.m_PhotoViewerPanel.TabIndex = 32;
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.Active = false;
            this.btnScrollDown.BorderColor = Color.DarkBlue;
            this.btnScrollDown.ButtonBorder = false;
            this.btnScrollDown.CustomMouseDownSFX = "SFX003";
            this.btnScrollDown.FocusRectangleEnabled = true;
            this.btnScrollDown.Image = null;
            this.btnScrollDown.ImageBorderColor = Color.Chocolate;
            this.btnScrollDown.ImageBorderEnabled = true;
            this.btnScrollDown.ImageDropShadow = true;
            this.btnScrollDown.ImageFocused = Properties.Resources.prj_down_s;
            this.btnScrollDown.ImageInactive = null;
            this.btnScrollDown.ImageMouseOver = Properties.Resources.prj_down_s;
            this.btnScrollDown.ImageNormal = Properties.Resources.prj_down;
            this.btnScrollDown.ImagePressed = null;
            this.btnScrollDown.InnerBorderColor = Color.LightGray;
            this.btnScrollDown.InnerBorderColor_Focus = Color.LightBlue;
            this.btnScrollDown.InnerBorderColor_MouseOver = Color.Gold;
            this.btnScrollDown.Location = new Point(98, 377);
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.OffsetPressedContent = true;
            this.btnScrollDown.Size = new Size(45, 35);
            this.btnScrollDown.StretchImage = false;
            this.btnScrollDown.TabIndex = 26;
            this.btnScrollDown.Text = "1";
            this.btnScrollDown.TextDropShadow = true;
            this.btnScrollDown.UseVisualStyleBackColor = true;
            this.btnScrollDown.Click += new EventHandler(this.btnScrollDown_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.Active = false;
            this.btnScrollUp.BorderColor = Color.DarkBlue;
            this.btnScrollUp.ButtonBorder = false;
            this.btnScrollUp.CustomMouseDownSFX = "SFX003";
            this.btnScrollUp.FocusRectangleEnabled = true;
            this.btnScrollUp.Image = null;
            this.btnScrollUp.ImageBorderColor = Color.Chocolate;
            this.btnScrollUp.ImageBorderEnabled = true;
            this.btnScrollUp.ImageDropShadow = true;
            this.btnScrollUp.ImageFocused = Properties.Resources.prj_up_s;
            this.btnScrollUp.ImageInactive = null;
            this.btnScrollUp.ImageMouseOver = Properties.Resources.prj_up_s;
            this.btnScrollUp.ImageNormal = Properties.Resources.prj_up;
            this.btnScrollUp.ImagePressed = null;
            this.btnScrollUp.InnerBorderColor = Color.LightGray;
            this.btnScrollUp.InnerBorderColor_Focus = Color.LightBlue;
            this.btnScrollUp.InnerBorderColor_MouseOver = Color.Gold;
            this.btnScrollUp.Location = new Point(98, 10);
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.OffsetPressedContent = true;
            this.btnScrollUp.Size = new Size(45, 35);
            this.btnScrollUp.StretchImage = false;
            this.btnScrollUp.TabIndex = 25;
            this.btnScrollUp.Text = "1";
            this.btnScrollUp.TextDropShadow = true;
            this.btnScrollUp.UseVisualStyleBackColor = true;
            this.btnScrollUp.Click += new EventHandler(this.btnScrollUp_Click);
            // 
            // btnSquare
            // 
            this.btnSquare.Active = false;
            this.btnSquare.BorderColor = Color.DarkBlue;
            this.btnSquare.ButtonBorder = false;
            this.btnSquare.CustomMouseDownSFX = "SFX003";
            this.btnSquare.FocusRectangleEnabled = true;
            this.btnSquare.Image = null;
            this.btnSquare.ImageBorderColor = Color.Chocolate;
            this.btnSquare.ImageBorderEnabled = true;
            this.btnSquare.ImageDropShadow = true;
            this.btnSquare.ImageFocused = Properties.Resources.sequre_s;
            this.btnSquare.ImageInactive = null;
            this.btnSquare.ImageMouseOver = Properties.Resources.sequre_s;
            this.btnSquare.ImageNormal = Properties.Resources.sequre_03;
            this.btnSquare.ImagePressed = null;
            this.btnSquare.InnerBorderColor = Color.LightGray;
            this.btnSquare.InnerBorderColor_Focus = Color.LightBlue;
            this.btnSquare.InnerBorderColor_MouseOver = Color.Gold;
            this.btnSquare.Location = new Point(71, 424);
            this.btnSquare.Name = "btnSquare";
            this.btnSquare.OffsetPressedContent = true;
            this.btnSquare.Size = new Size(45, 40);
            this.btnSquare.StretchImage = true;
            this.btnSquare.TabIndex = 31;
            this.btnSquare.Text = "<-";
            this.btnSquare.TextDropShadow = true;
            this.btnSquare.UseVisualStyleBackColor = true;
            this.btnSquare.Click += new EventHandler(this.btnSquare_Click);
            // 
            // btnOval
            // 
            this.btnOval.Active = false;
            this.btnOval.BorderColor = Color.DarkBlue;
            this.btnOval.ButtonBorder = false;
            this.btnOval.CustomMouseDownSFX = "SFX003";
            this.btnOval.FocusRectangleEnabled = true;
            this.btnOval.Image = null;
            this.btnOval.ImageBorderColor = Color.Chocolate;
            this.btnOval.ImageBorderEnabled = true;
            this.btnOval.ImageDropShadow = true;
            this.btnOval.ImageFocused = Properties.Resources.oval_s;
            this.btnOval.ImageInactive = null;
            this.btnOval.ImageMouseOver = Properties.Resources.oval_s;
            this.btnOval.ImageNormal = Properties.Resources.oval1;
            this.btnOval.ImagePressed = null;
            this.btnOval.InnerBorderColor = Color.LightGray;
            this.btnOval.InnerBorderColor_Focus = Color.LightBlue;
            this.btnOval.InnerBorderColor_MouseOver = Color.Gold;
            this.btnOval.Location = new Point(24, 424);
            this.btnOval.Name = "btnOval";
            this.btnOval.OffsetPressedContent = true;
            this.btnOval.Size = new Size(45, 40);
            this.btnOval.StretchImage = true;
            this.btnOval.TabIndex = 30;
            this.btnOval.Text = "<-";
            this.btnOval.TextDropShadow = true;
            this.btnOval.UseVisualStyleBackColor = true;
            this.btnOval.Click += new EventHandler(this.btnOval_Click);
            // 
            // btnHear
            // 
            this.btnHear.Active = false;
            this.btnHear.BorderColor = Color.DarkBlue;
            this.btnHear.ButtonBorder = false;
            this.btnHear.CustomMouseDownSFX = "SFX003";
            this.btnHear.FocusRectangleEnabled = true;
            this.btnHear.Image = null;
            this.btnHear.ImageBorderColor = Color.Chocolate;
            this.btnHear.ImageBorderEnabled = true;
            this.btnHear.ImageDropShadow = true;
            this.btnHear.ImageFocused = Properties.Resources.heart_s;
            this.btnHear.ImageInactive = null;
            this.btnHear.ImageMouseOver = Properties.Resources.heart_s;
            this.btnHear.ImageNormal = Properties.Resources.heart;
            this.btnHear.ImagePressed = null;
            this.btnHear.InnerBorderColor = Color.LightGray;
            this.btnHear.InnerBorderColor_Focus = Color.LightBlue;
            this.btnHear.InnerBorderColor_MouseOver = Color.Gold;
            this.btnHear.Location = new Point(172, 424);
            this.btnHear.Name = "btnHear";
            this.btnHear.OffsetPressedContent = true;
            this.btnHear.Size = new Size(45, 40);
            this.btnHear.StretchImage = true;
            this.btnHear.TabIndex = 29;
            this.btnHear.Text = "<-";
            this.btnHear.TextDropShadow = true;
            this.btnHear.UseVisualStyleBackColor = true;
            this.btnHear.Click += new EventHandler(this.btnHear_Click);
            // 
            // btnRight
            // 
            this.btnRight.Active = false;
            this.btnRight.BorderColor = Color.DarkBlue;
            this.btnRight.ButtonBorder = false;
            this.btnRight.CustomMouseDownSFX = "SFX003";
            this.btnRight.FocusRectangleEnabled = true;
            this.btnRight.Image = null;
            this.btnRight.ImageBorderColor = Color.Chocolate;
            this.btnRight.ImageBorderEnabled = true;
            this.btnRight.ImageDropShadow = true;
            this.btnRight.ImageFocused = Properties.Resources.prj_rotateRight_btn_s;
            this.btnRight.ImageInactive = null;
            this.btnRight.ImageMouseOver = Properties.Resources.prj_rotateRight_btn_s;
            this.btnRight.ImageNormal = Properties.Resources.prj_rotateRight_btn;
            this.btnRight.ImagePressed = null;
            this.btnRight.InnerBorderColor = Color.LightGray;
            this.btnRight.InnerBorderColor_Focus = Color.LightBlue;
            this.btnRight.InnerBorderColor_MouseOver = Color.Gold;
            this.btnRight.Location = new Point(143, 515);
            this.btnRight.Name = "btnRight";
            this.btnRight.OffsetPressedContent = true;
            this.btnRight.Size = new Size(75, 62);
            this.btnRight.StretchImage = false;
            this.btnRight.TabIndex = 28;
            this.btnRight.Text = "->";
            this.btnRight.TextDropShadow = true;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Active = false;
            this.btnLeft.BorderColor = Color.DarkBlue;
            this.btnLeft.ButtonBorder = false;
            this.btnLeft.CustomMouseDownSFX = "SFX003";
            this.btnLeft.FocusRectangleEnabled = true;
            this.btnLeft.Image = null;
            this.btnLeft.ImageBorderColor = Color.Chocolate;
            this.btnLeft.ImageBorderEnabled = true;
            this.btnLeft.ImageDropShadow = true;
            this.btnLeft.ImageFocused = Properties.Resources.prj_rotateLeft_btn_s;
            this.btnLeft.ImageInactive = null;
            this.btnLeft.ImageMouseOver = Properties.Resources.prj_rotateLeft_btn_s;
            this.btnLeft.ImageNormal = Properties.Resources.prj_rotateLeft_btn;
            this.btnLeft.ImagePressed = null;
            this.btnLeft.InnerBorderColor = Color.LightGray;
            this.btnLeft.InnerBorderColor_Focus = Color.LightBlue;
            this.btnLeft.InnerBorderColor_MouseOver = Color.Gold;
            this.btnLeft.Location = new Point(24, 515);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.OffsetPressedContent = true;
            this.btnLeft.Size = new Size(75, 62);
            this.btnLeft.StretchImage = false;
            this.btnLeft.TabIndex = 27;
            this.btnLeft.Text = "<-";
            this.btnLeft.TextDropShadow = true;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new EventHandler(this.btnLeft_Click);
            // 
            // btnBig
            // 
            this.btnBig.Active = false;
            this.btnBig.BorderColor = Color.DarkBlue;
            this.btnBig.ButtonBorder = false;
            this.btnBig.CustomMouseDownSFX = "SFX003";
            this.btnBig.FocusRectangleEnabled = true;
            this.btnBig.Image = null;
            this.btnBig.ImageBorderColor = Color.Chocolate;
            this.btnBig.ImageBorderEnabled = true;
            this.btnBig.ImageDropShadow = true;
            this.btnBig.ImageFocused = Properties.Resources.prj_largeSize_btn_s;
            this.btnBig.ImageInactive = null;
            this.btnBig.ImageMouseOver = Properties.Resources.prj_largeSize_btn_s;
            this.btnBig.ImageNormal = Properties.Resources.prj_largeSize_btn;
            this.btnBig.ImagePressed = null;
            this.btnBig.InnerBorderColor = Color.LightGray;
            this.btnBig.InnerBorderColor_Focus = Color.LightBlue;
            this.btnBig.InnerBorderColor_MouseOver = Color.Gold;
            this.btnBig.Location = new Point(172, 470);
            this.btnBig.Name = "btnBig";
            this.btnBig.OffsetPressedContent = true;
            this.btnBig.Size = new Size(45, 40);
            this.btnBig.StretchImage = false;
            this.btnBig.TabIndex = 26;
            this.btnBig.Text = "3";
            this.btnBig.TextDropShadow = true;
            this.btnBig.UseVisualStyleBackColor = true;
            this.btnBig.Click += new EventHandler(this.btnBig_Click);
            // 
            // btnMiddle
            // 
            this.btnMiddle.Active = false;
            this.btnMiddle.BorderColor = Color.DarkBlue;
            this.btnMiddle.ButtonBorder = false;
            this.btnMiddle.CustomMouseDownSFX = "SFX003";
            this.btnMiddle.FocusRectangleEnabled = true;
            this.btnMiddle.Image = null;
            this.btnMiddle.ImageBorderColor = Color.Chocolate;
            this.btnMiddle.ImageBorderEnabled = true;
            this.btnMiddle.ImageDropShadow = true;
            this.btnMiddle.ImageFocused = Properties.Resources.prj_mediumSize_btn_s;
            this.btnMiddle.ImageInactive = null;
            this.btnMiddle.ImageMouseOver = Properties.Resources.prj_mediumSize_btn_s;
            this.btnMiddle.ImageNormal = Properties.Resources.prj_mediumSize_btn;
            this.btnMiddle.ImagePressed = null;
            this.btnMiddle.InnerBorderColor = Color.LightGray;
            this.btnMiddle.InnerBorderColor_Focus = Color.LightBlue;
            this.btnMiddle.InnerBorderColor_MouseOver = Color.Gold;
            this.btnMiddle.Location = new Point(98, 470);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.OffsetPressedContent = true;
            this.btnMiddle.Size = new Size(45, 40);
            this.btnMiddle.StretchImage = false;
            this.btnMiddle.TabIndex = 25;
            this.btnMiddle.Text = "2";
            this.btnMiddle.TextDropShadow = true;
            this.btnMiddle.UseVisualStyleBackColor = true;
            this.btnMiddle.Click += new EventHandler(this.btnMiddle_Click);
            // 
            // btnSmall
            // 
            this.btnSmall.Active = false;
            this.btnSmall.BorderColor = Color.DarkBlue;
            this.btnSmall.ButtonBorder = false;
            this.btnSmall.CustomMouseDownSFX = "SFX003";
            this.btnSmall.FocusRectangleEnabled = true;
            this.btnSmall.Image = null;
            this.btnSmall.ImageBorderColor = Color.Chocolate;
            this.btnSmall.ImageBorderEnabled = true;
            this.btnSmall.ImageDropShadow = true;
            this.btnSmall.ImageFocused = Properties.Resources.prj_smallSize_btn_s;
            this.btnSmall.ImageInactive = null;
            this.btnSmall.ImageMouseOver = Properties.Resources.prj_smallSize_btn_s;
            this.btnSmall.ImageNormal = Properties.Resources.prj_smallSize_btn;
            this.btnSmall.ImagePressed = null;
            this.btnSmall.InnerBorderColor = Color.LightGray;
            this.btnSmall.InnerBorderColor_Focus = Color.LightBlue;
            this.btnSmall.InnerBorderColor_MouseOver = Color.Gold;
            this.btnSmall.Location = new Point(24, 470);
            this.btnSmall.Name = "btnSmall";
            this.btnSmall.OffsetPressedContent = true;
            this.btnSmall.Size = new Size(45, 40);
            this.btnSmall.StretchImage = false;
            this.btnSmall.TabIndex = 24;
            this.btnSmall.Text = "1";
            this.btnSmall.TextDropShadow = true;
            this.btnSmall.UseVisualStyleBackColor = true;
            this.btnSmall.Click += new EventHandler(this.btnSmall_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // btnRect
            // 
            this.btnRect.Active = false;
            this.btnRect.BorderColor = Color.DarkBlue;
            this.btnRect.ButtonBorder = false;
            this.btnRect.CustomMouseDownSFX = "SFX003";
            this.btnRect.FocusRectangleEnabled = true;
            this.btnRect.Image = null;
            this.btnRect.ImageBorderColor = Color.Chocolate;
            this.btnRect.ImageBorderEnabled = true;
            this.btnRect.ImageDropShadow = true;
            this.btnRect.ImageFocused = Properties.Resources.rect_s;
            this.btnRect.ImageInactive = null;
            this.btnRect.ImageMouseOver = Properties.Resources.rect_s;
            this.btnRect.ImageNormal = Properties.Resources.rect;
            this.btnRect.ImagePressed = null;
            this.btnRect.InnerBorderColor = Color.LightGray;
            this.btnRect.InnerBorderColor_Focus = Color.LightBlue;
            this.btnRect.InnerBorderColor_MouseOver = Color.Gold;
            this.btnRect.Location = new Point(122, 424);
            this.btnRect.Name = "btnRect";
            this.btnRect.OffsetPressedContent = true;
            this.btnRect.Size = new Size(45, 40);
            this.btnRect.StretchImage = true;
            this.btnRect.TabIndex = 33;
            this.btnRect.Text = "<-";
            this.btnRect.TextDropShadow = true;
            this.btnRect.UseVisualStyleBackColor = true;
            this.btnRect.Click += new EventHandler(this.btnRect_Click);
            // 
            // photoViewer2
            // 
            this.photoViewer2.AutoScroll = true;
            this.photoViewer2.AutoValidate = AutoValidate.Disable;
            this.photoViewer2.BackColor = Color.White;
            this.photoViewer2.ColumCount = 2;
            this.photoViewer2.ConnectionString = null;
            this.photoViewer2.DirectoryFilter = "*.*";
            this.photoViewer2.EnableMouseWheel = false;
            this.photoViewer2.EnableMultiSelect = false;
            this.photoViewer2.FilterEdit = false;
            this.photoViewer2.FilterImport = false;
            this.photoViewer2.FilterNotFavorite = false;
            this.photoViewer2.FilterPhoto = false;
            this.photoViewer2.FilterProject = true;
            this.photoViewer2.FilterVideo = true;
            this.photoViewer2.FixedThumbnailSize = true;
            this.photoViewer2.HeaderBackColor = Color.White;
            this.photoViewer2.HighLightColor = Color.White;
            this.photoViewer2.Location = new Point(0, 0);
            this.photoViewer2.Name = "photoViewer2";
            this.photoViewer2.NormalColor = Color.White;
            this.photoViewer2.PhotoAnchor = AnchorStyles.None;
            this.photoViewer2.RowCount = 4;
            this.photoViewer2.SearchMode = true;
            this.photoViewer2.ShadowWidth = 0;
            this.photoViewer2.ShowExtendDir = false;
            this.photoViewer2.ShowFavoriteIcon = false;
            this.photoViewer2.ShowHeader = false;
            this.photoViewer2.ShowShadow = false;
            this.photoViewer2.Size = new Size(222, 320);
            this.photoViewer2.TabIndex = 34;
            this.photoViewer2.ThumbBackColor = Color.White;
            this.photoViewer2.ThumbFrameColor = Color.FromArgb(164, 75, 7);
            this.photoViewer2.ThumbMargin = new Padding(0);
            this.photoViewer2.ThumbnailSize = new Size(160, 120);
            this.photoViewer2.FileSelectChange += new FileEventHandler(this.photoViewer_FileSelect);
            this.photoViewer2.ClientSizeChanged += new EventHandler(this.photoViewer_ClientSizeChanged);
            // 
            // OpenPrjPhotoControl
            // 
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Properties.Resources.prj_openphoto_bg;
            this.Controls.Add(this.btnRect);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.m_PhotoViewerPanel);
            this.Controls.Add(this.btnScrollUp);
            this.Controls.Add(this.btnSquare);
            this.Controls.Add(this.btnOval);
            this.Controls.Add(this.btnHear);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnBig);
            this.Controls.Add(this.btnMiddle);
            this.Controls.Add(this.btnSmall);
            this.DoubleBuffered = true;
            this.Name = "OpenPrjPhotoControl";
            this.Size = new Size(241, 584);
            this.m_PhotoViewerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加载数据文件
        /// </summary>
        private void LoadPhotos()
        {
            // The viewer is fitted to the bordered panel's client area before BindData and
            // ShowSearch fill it.
            photoViewer2.Left = 0;
            photoViewer2.Top = 0;
            photoViewer2.Size = new Size(this.m_PhotoViewerPanel.ClientSize.Width, this.m_PhotoViewerPanel.ClientSize.Height);

            photoViewer2.BindData();
            photoViewer2.ShowSearch();
        }

        /// <summary>
        /// Only ShowSearch is repeated here; BindData is not called again.
        /// </summary>
        public void ReloadPhoto()
        {
            this.photoViewer2.ShowSearch();
        }

        /// <summary>
        /// 加载获取资源
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Tooltips are assigned at load, after the base class has handled the event.
            base.OnLoad(e);
            GetResources();
        }
        #endregion

        #region 事件处理
        private void photoViewer_ClientSizeChanged(object sender, EventArgs e)
        {
            // Keeps the viewer's client width equal to the panel's client width. For example, if
            // the panel's client width is 214 and a vertical scrollbar of 17 shrinks the viewer's
            // client width to 197, the Width grows by 214 - 197 = 17. The scrollbar then sits past
            // the panel's visible edge. The resize raises this event again, but the widths now
            // match and neither branch runs. If the client area is wider than the panel, the
            // viewer is cut back to the panel width.
            if (photoViewer2.ClientSize.Width < m_PhotoViewerPanel.ClientSize.Width)
            {
                photoViewer2.Width += photoViewer2.Width - photoViewer2.ClientSize.Width;
            }
            else if (photoViewer2.ClientSize.Width > m_PhotoViewerPanel.ClientSize.Width)
            {
                photoViewer2.Width = m_PhotoViewerPanel.ClientSize.Width;
            }
        }

        /// <summary>
        /// 爱心
        /// </summary>
        private void btnHear_Click(object sender, EventArgs e)
        {
            _photo.PhotoShape = PhotoShape.Heart;
        }

        /// <summary>
        /// 橄榄
        /// </summary>
        private void btnOval_Click(object sender, EventArgs e)
        {
            _photo.PhotoShape = PhotoShape.Oval;
        }

        /// <summary>
        /// 方形
        /// </summary>
        private void btnSquare_Click(object sender, EventArgs e)
        {
            _photo.PhotoShape = PhotoShape.Sequare;
        }

        /// <summary>
        /// 小
        /// </summary>
        private void btnSmall_Click(object sender, EventArgs e)
        {
            _photo.PhotoSize = PhotoSize.Small;
        }

        /// <summary>
        /// 中
        /// </summary>
        private void btnMiddle_Click(object sender, EventArgs e)
        {
            _photo.PhotoSize = PhotoSize.Middle;
        }

        /// <summary>
        /// 大
        /// </summary>
        private void btnBig_Click(object sender, EventArgs e)
        {
            _photo.PhotoSize = PhotoSize.Big;
        }

        /// <summary>
        /// 向左旋转
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Each click turns 15 degrees; from 0 one click gives -15, and no wrapping is done
            // here.
            _photo.Angle = _photo.Angle - 15;
        }

        /// <summary>
        /// 向右旋转
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            _photo.Angle = _photo.Angle + 15;
        }

        /// <summary>
        /// 选中文件
        /// </summary>
        private void photoViewer_FileSelect(object sender, FileEventArgs e)
        {
            // Only a selection of exactly one file activates the photo. A new pick always starts
            // at angle 0 with the new path, while the shape and size choices carry over.
            List<MediaFile> files = photoViewer2.GetSelectedFiles();
            if (files.Count == 1)
            {
                this.DrawArea.ActiveOption = _photo;
                _photo.Angle = 0;
                _photo.BitmapFilePath = e.FilePath;
            }
        }

        /// <summary>
        /// 向上
        /// </summary>
        private void btnScrollUp_Click(object sender, System.EventArgs e)
        {
            // Scrolling is left to the viewer; both scroll buttons only forward the click.
            photoViewer2.ScrollUp();

        }

        private void btnScrollDown_Click(object sender, System.EventArgs e)
        {
            photoViewer2.ScrollDown();

        }


        #endregion
        #region 设置资源
        private void GetResources()
        {
            // Culture is a static property of the generated Strings class, so setting it here also
            // changes the language for any later reads of Resources.Strings elsewhere.
            ResourceCulture cul = new ResourceCulture();
            Resources.Strings.Culture = cul.CI;

            toolTip1.SetToolTip(this.btnScrollDown, Resources.Strings.Next);
            toolTip1.SetToolTip(this.btnScrollUp, Resources.Strings.Previous);

            toolTip1.SetToolTip(this.btnSmall, Resources.Strings.Small);
            toolTip1.SetToolTip(this.btnMiddle, Resources.Strings.Medium);
            toolTip1.SetToolTip(this.btnLeft, Resources.Strings.Left);
            toolTip1.SetToolTip(this.btnRight, Resources.Strings.Right);
            toolTip1.SetToolTip(this.btnBig, Resources.Strings.Large);

            toolTip1.SetToolTip(this.btnOval, Resources.Strings.Oval);
            toolTip1.SetToolTip(this.btnSquare, Resources.Strings.Square);
            toolTip1.SetToolTip(this.btnHear, Resources.Strings.Heart);
            toolTip1.SetToolTip(this.btnRect, Resources.Strings.Retangle);
        }
        #endregion

        #region 点击工具栏按钮
        /// <summary>
        /// 激活插入图片
        /// </summary>
        public override void Active()
        {
            // With no photos at all, nothing can be inserted, so the active option is cleared and
            // the method stops.
            base.Active();
            if (photoViewer2.GetAllFiles().Count <= 0)
            {
                this.DrawArea.ActiveOption = null;
                return;
            }

            // With photos but no selection, the first file is selected so that there is a default
            // photo. Activation goes through photoViewer_FileSelect only if SelectFirstFile raises
            // FileSelectChange.
            if (photoViewer2.GetSelectedFiles().Count == 0)
            {
                photoViewer2.SelectFirstFile();
            }
        }
        #endregion

        GroupButton _sizeGroup = new GroupButton();
        GroupButton _shapeGroup = new GroupButton();

        private void btnRect_Click( object sender, EventArgs e )
        {
            // Rectangle is the shape marked active by the constructor.
            _photo.PhotoShape = PhotoShape.Rectangle;
        }
    }
}
