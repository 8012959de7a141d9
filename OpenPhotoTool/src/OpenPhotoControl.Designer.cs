namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    partial class OpenPhotoControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnScrollDown = new ZenneVio.RenmeVex.Controls.BitmapButton();
            this.btnScrollUp = new ZenneVio.RenmeVex.Controls.BitmapButton();
            this.m_PhotoViewerPanel = new ZenneVio.RenmeVex.Controls.BorderPanel();
            this.m_PhotoViewer2 = new ZenneVio.RenmeVex.ImageLib.PhotoViewer2();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_PhotoViewerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.Active = false;
            this.btnScrollDown.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnScrollDown.ButtonBorder = false;
            this.btnScrollDown.CustomMouseDownSFX = "SFX003";
            this.btnScrollDown.FocusRectangleEnabled = true;
            this.btnScrollDown.Image = null;
            this.btnScrollDown.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.btnScrollDown.ImageBorderEnabled = true;
            this.btnScrollDown.ImageDropShadow = true;
            this.btnScrollDown.ImageFocused = global::ZenneVio.RenmeVex.OpenPhotoTool.Properties.Resources.arrowDown_btn_s;
            this.btnScrollDown.ImageInactive = null;
            this.btnScrollDown.ImageMouseOver = global::ZenneVio.RenmeVex.OpenPhotoTool.Properties.Resources.arrowDown_btn_s;
            this.btnScrollDown.ImageNormal = global::ZenneVio.RenmeVex.OpenPhotoTool.Properties.Resources.arrowDown_btn;
            this.btnScrollDown.ImagePressed = null;
            this.btnScrollDown.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnScrollDown.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnScrollDown.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnScrollDown.Location = new System.Drawing.Point(98, 538);
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.OffsetPressedContent = true;
            this.btnScrollDown.Size = new System.Drawing.Size(45, 35);
            this.btnScrollDown.StretchImage = false;
            this.btnScrollDown.TabIndex = 27;
            this.btnScrollDown.Text = "1";
            this.btnScrollDown.TextDropShadow = true;
            this.btnScrollDown.UseVisualStyleBackColor = true;
            this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.Active = false;
            this.btnScrollUp.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnScrollUp.ButtonBorder = false;
            this.btnScrollUp.CustomMouseDownSFX = "SFX003";
            this.btnScrollUp.FocusRectangleEnabled = true;
            this.btnScrollUp.Image = null;
            this.btnScrollUp.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.btnScrollUp.ImageBorderEnabled = true;
            this.btnScrollUp.ImageDropShadow = true;
            this.btnScrollUp.ImageFocused = global::ZenneVio.RenmeVex.OpenPhotoTool.Properties.Resources.arrowUp_btn_s;
            this.btnScrollUp.ImageInactive = null;
            this.btnScrollUp.ImageMouseOver = global::ZenneVio.RenmeVex.OpenPhotoTool.Properties.Resources.arrowUp_btn_s;
            this.btnScrollUp.ImageNormal = global::ZenneVio.RenmeVex.OpenPhotoTool.Properties.Resources.arrowUp_btn;
            this.btnScrollUp.ImagePressed = null;
            this.btnScrollUp.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnScrollUp.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnScrollUp.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnScrollUp.Location = new System.Drawing.Point(98, 10);
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.OffsetPressedContent = true;
            this.btnScrollUp.Size = new System.Drawing.Size(45, 35);
            this.btnScrollUp.StretchImage = false;
            this.btnScrollUp.TabIndex = 26;
            this.btnScrollUp.Text = "1";
            this.btnScrollUp.TextDropShadow = true;
            this.btnScrollUp.UseVisualStyleBackColor = true;
            this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
            // 
            // m_PhotoViewerPanel
            // 
            this.m_PhotoViewerPanel.BackColor = System.Drawing.Color.White;
            this.m_PhotoViewerPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(106)))), ((int)(((byte)(19)))));
            this.m_PhotoViewerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PhotoViewerPanel.Controls.Add(this.m_PhotoViewer2);
            this.m_PhotoViewerPanel.Location = new System.Drawing.Point(13, 50);
            this.m_PhotoViewerPanel.Name = "m_PhotoViewerPanel";
            this.m_PhotoViewerPanel.Size = new System.Drawing.Size(216, 482);
            this.m_PhotoViewerPanel.TabIndex = 28;
            // 
            // m_PhotoViewer2
            // 
            this.m_PhotoViewer2.AutoScroll = true;
            this.m_PhotoViewer2.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.m_PhotoViewer2.BackColor = System.Drawing.Color.White;
            this.m_PhotoViewer2.ColumCount = 2;
            this.m_PhotoViewer2.ConnectionString = null;
            this.m_PhotoViewer2.DirectoryFilter = "*.*";
            this.m_PhotoViewer2.EnableMouseWheel = false;
            this.m_PhotoViewer2.EnableMultiSelect = false;
            this.m_PhotoViewer2.FilterEdit = false;
            this.m_PhotoViewer2.FilterImport = false;
            this.m_PhotoViewer2.FilterNotFavorite = false;
            this.m_PhotoViewer2.FilterPhoto = false;
            this.m_PhotoViewer2.FilterProject = true;
            this.m_PhotoViewer2.FilterVideo = true;
            this.m_PhotoViewer2.FixedThumbnailSize = true;
            this.m_PhotoViewer2.HeaderBackColor = System.Drawing.Color.White;
            this.m_PhotoViewer2.HighLightColor = System.Drawing.Color.White;
            this.m_PhotoViewer2.Location = new System.Drawing.Point(3, 3);
            this.m_PhotoViewer2.Name = "m_PhotoViewer2";
            this.m_PhotoViewer2.NormalColor = System.Drawing.Color.White;
            this.m_PhotoViewer2.PhotoAnchor = System.Windows.Forms.AnchorStyles.None;
            this.m_PhotoViewer2.RowCount = 6;
            this.m_PhotoViewer2.SearchMode = true;
            this.m_PhotoViewer2.ShadowWidth = 0;
            this.m_PhotoViewer2.ShowExtendDir = false;
            this.m_PhotoViewer2.ShowFavoriteIcon = false;
            this.m_PhotoViewer2.ShowHeader = false;
            this.m_PhotoViewer2.ShowShadow = false;
            this.m_PhotoViewer2.Size = new System.Drawing.Size(208, 474);
            this.m_PhotoViewer2.TabIndex = 29;
            this.m_PhotoViewer2.ThumbBackColor = System.Drawing.Color.White;
            this.m_PhotoViewer2.ThumbFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(106)))), ((int)(((byte)(19)))));
            this.m_PhotoViewer2.ThumbMargin = new System.Windows.Forms.Padding(0);
            this.m_PhotoViewer2.ThumbnailSize = new System.Drawing.Size(160, 120);
            this.m_PhotoViewer2.SelectedFileClick += new ZenneVio.RenmeVex.Utils.Common.FileEventHandler(this.m_PhotoViewer_SelectedFileClick);
            this.m_PhotoViewer2.FileSelectChange += new ZenneVio.RenmeVex.Utils.Common.FileEventHandler(this.m_PhotoViewer_FileSelectChange);
            this.m_PhotoViewer2.FileDoubleClick += new ZenneVio.RenmeVex.Utils.Common.FileEventHandler(this.m_PhotoViewer_ThumbDoubleClick);
            this.m_PhotoViewer2.ClientSizeChanged += new System.EventHandler(this.m_PhotoViewer_ClientSizeChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // OpenPhotoControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::ZenneVio.RenmeVex.OpenPhotoTool.Properties.Resources.photo_option_bg;
            this.Controls.Add(this.m_PhotoViewerPanel);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.btnScrollUp);
            this.DoubleBuffered = true;
            this.Name = "OpenPhotoControl";
            this.Size = new System.Drawing.Size(241, 584);
            this.m_PhotoViewerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private global::ZenneVio.RenmeVex.ImageLib.PhotoViewer2 m_PhotoViewer2;
        private global::ZenneVio.RenmeVex.Controls.BitmapButton btnScrollUp;
        private global::ZenneVio.RenmeVex.Controls.BitmapButton btnScrollDown;
        private global::ZenneVio.RenmeVex.Controls.BorderPanel m_PhotoViewerPanel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
