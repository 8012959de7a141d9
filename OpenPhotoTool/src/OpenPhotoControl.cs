/*
 * Side panel that hosts a two-column thumbnail viewer inside a bordered panel, with up and down
 * buttons that scroll it. Both constructors size the viewer to the panel, then bind its data and
 * run its search, while ReloadPhoto reruns only the search. A single or double click on a
 * thumbnail raises SelectPhotoChanged if anyone is subscribed, then sets the drawing area's file
 * path, so listeners run before the path changes. Tooltip text is read from localized strings when
 * the control loads.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.ImageLib;
using ZenneVio.RenmeVex.Utils;
using ZenneVio.RenmeVex.Utils.Common;

using ZenneVio.RenmeVex.Controls;

namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    public partial class OpenPhotoControl : OptionsControl
    {
        public event EventHandler SelectPhotoChanged;

        public OpenPhotoControl()
        {
            InitializeComponent();
            LoadPhotos();
        }

		public OpenPhotoControl(DrawArea drawArea)
			:base(drawArea)
		{
			InitializeComponent();            
			LoadPhotos();            
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //载入多语言资源
            GetResources();
        }        
    

        private void LoadPhotos()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            m_PhotoViewer2.Left = 0;
			m_PhotoViewer2.Top = 0;
			// The viewer starts out filling the panel's client area, and the ClientSizeChanged
			// handler keeps its width in step afterwards.
			m_PhotoViewer2.Size = new Size(m_PhotoViewerPanel.ClientSize.Width, m_PhotoViewerPanel.ClientSize.Height);
			
            // Binding comes before the first search. ReloadPhoto skips the binding, so data is
            // bound only once per control.
            m_PhotoViewer2.BindData();
			m_PhotoViewer2.ShowSearch();
        }

        public void ReloadPhoto()
        {
            m_PhotoViewer2.ShowSearch();
        }

		#region Photo Viewer
        /// <summary>
        /// 自动调整位置
        /// </summary>
        private void m_PhotoViewer_ClientSizeChanged(object sender, EventArgs e)
        {
			// When a vertical scrollbar eats into the client width, the viewer is widened by that
			// amount. For example, a Width of 208 with a ClientSize.Width of 191 becomes 225.
			if (m_PhotoViewer2.ClientSize.Width < m_PhotoViewerPanel.ClientSize.Width)
			{
				m_PhotoViewer2.Width += m_PhotoViewer2.Width - m_PhotoViewer2.ClientSize.Width;                
				return;
			}

			// When the client width is larger than the panel's, the outer width is set back to the
			// panel's client width.
			if (m_PhotoViewer2.ClientSize.Width > m_PhotoViewerPanel.ClientSize.Width)
			{
				m_PhotoViewer2.Width = m_PhotoViewerPanel.ClientSize.Width;
			}
        }

        /// <summary>
        /// 处理缩略图双击事件
        /// </summary>        
        private void m_PhotoViewer_ThumbDoubleClick(object sender, FileEventArgs e)
        {           
            // The sound and the event only happen when there is a subscriber, but the file path
            // below is set either way.
            if (this.SelectPhotoChanged != null)
            {
                SfxSound.Play("SFX008");                
                this.SelectPhotoChanged(this, new EventArgs());
            }

            DrawArea.FilePath = e.FilePath;
        }

		#region Extend Dir
		/// <summary>
		/// 向上滚动
		/// </summary>        
		private void btnScrollUp_Click(object sender, EventArgs e)
		{
            m_PhotoViewer2.ScrollUp();
		}

		/// <summary>
		/// 向下滚动
		/// </summary>        
		private void btnScrollDown_Click(object sender, EventArgs e)
		{
            m_PhotoViewer2.ScrollDown();
		}
		#endregion

        #region 多语言
        private void GetResources()
        {
            ResourceCulture rc = new ResourceCulture();

            // The culture must be set before the strings are read, or the tooltips would use the
            // default language.
            Resources.Strings.Culture = rc.CI;

            toolTip1.SetToolTip(this.btnScrollDown, Resources.Strings.Next);
            toolTip1.SetToolTip(this.btnScrollUp, Resources.Strings.Previous);
        }
        #endregion

		private void m_PhotoViewer_FileSelectChange(object sender, FileEventArgs e)
		{
		}

		private void m_PhotoViewer_SelectedFileClick(object sender, FileEventArgs e)
		{
	        // Same as the double-click path, except that no sound is played.
	        if (this.SelectPhotoChanged != null)
	        {           
		        this.SelectPhotoChanged(this, new EventArgs());
	        }

	        DrawArea.FilePath = e.FilePath;
		}
		#endregion		
    }
}
