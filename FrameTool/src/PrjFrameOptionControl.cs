/*
 * Lets the user pick a frame image from a paged list, choose one of three scales and rotate it.
 * The scaled and rotated bitmap is kept in a frame option that the panel exposes through
 * DefaultOption. Each size or rotate click, each new selection and each call to Active ends in
 * UpdateFrame, which rebuilds that bitmap from the current size, angle and selected frame.
 * FrameItem supplies the list: on first access to either static list it reads the frame config,
 * checks each frame and its thumbnail on disk, and fills the project and photo lists together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenneVio.RenmeVex.Controls;
using ZenneVio.RenmeVex.FrameTool.Properties;
using ZenneVio.RenmeVex.DrawEngine;
using ZenneVio.RenmeVex.Utils;

namespace ZenneVio.RenmeVex.FrameTool
{
	/// <summary>
	/// Frame option panel
	/// </summary>
	public class PrjFrameOptionControl: OptionsControl
	{
		/// <summary>
		/// Holds the rendered frame bitmap; UpdateFrame replaces its Bitmap, and DefaultOption
		/// returns this object.
		/// </summary>
		private PrjFrameOption _frameOption = new PrjFrameOption();

		enum FrameSize
		{
			Small,
			Middle,
			Big
		}

		/// <summary>
		/// Starts at Small, the enum's zero value, which matches btnSmall being marked active in
		/// the drawing-area constructor.
		/// </summary>
		private FrameSize _size;
		/// <summary>
		/// Base edge in pixels; Middle and Big multiply it by 2 and 3, giving 100, 200 or 300
		/// pixels per side.
		/// </summary>
		private int _sizeX = 100;
		private int _sizeY = 100;
		/// <summary>
		/// Rotation in degrees, changed by 15 per rotate click and never wrapped, so two right
		/// clicks then one left give 15; reset to 0 when another frame is selected.
		/// </summary>
		private float _angel = 0f;
		/// <summary>
		/// Full-size image of the selected frame, reloaded from disk on selection and on Active;
		/// UpdateFrame does nothing while it is null.
		/// </summary>
		private Bitmap _bitmap;

		private GroupButton _sizeGroup = new GroupButton();

		private System.ComponentModel.IContainer components;
		private FrameListView frameListView;
		private BitmapButton btnRight;
		private BitmapButton btnLeft;
		private BitmapButton btnBig;
		private BitmapButton btnMiddle;
		private BitmapButton btnSmall;
		private BitmapButton btnNext;
		private BitmapButton btnPre;
		private System.Windows.Forms.ToolTip toolTip1;

		public PrjFrameOptionControl()
		{
			InitializeComponent();
			ReplaceImage();
			GetResources();
		}

		/// <summary>
		/// Registers the three size buttons with _sizeGroup and marks Small active, so the buttons
		/// agree with the starting value of _size.
		/// </summary>
		public PrjFrameOptionControl(DrawArea drawArea) : base(drawArea)
		{
			InitializeComponent();
			this.ReplaceImage();
			_sizeGroup.AddButton(btnSmall);
			_sizeGroup.AddButton(btnMiddle);
			_sizeGroup.AddButton(btnBig);
			btnSmall.Active = true;
		}

		private void ReplaceImage()
		{
		}

		public override OptionObject DefaultOption	
		{
			get
			{
				return _frameOption;
			}
		}
		
		/// <summary>
		/// Frames are assigned here, so the first read of ProjectFrames, and with it the config and
		/// disk scan, happens when the panel loads.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			btnLeft.CustomMouseDownSFX = "SFX011";
			btnRight.CustomMouseDownSFX = "SFX011";
			frameListView.Frames = FrameItem.ProjectFrames;
			base.OnLoad(e);
			this.GetResources();
		}

		private void GetResources()
		{
			ResourceCulture rc = new ResourceCulture();
			// The culture is set before the tooltip strings are read so they come out in that
			// culture.
			ZenneVio.RenmeVex.FrameTool.Resources.Strings.Culture = rc.CI;
			toolTip1.SetToolTip(btnNext, ZenneVio.RenmeVex.FrameTool.Resources.Strings.Nextpage);
			toolTip1.SetToolTip(btnPre, ZenneVio.RenmeVex.FrameTool.Resources.Strings.PriviousPage);
			toolTip1.SetToolTip(btnMiddle, ZenneVio.RenmeVex.FrameTool.Resources.Strings.Medium);
			toolTip1.SetToolTip(btnSmall,  ZenneVio.RenmeVex.FrameTool.Resources.Strings.Small);
			toolTip1.SetToolTip(btnBig, ZenneVio.RenmeVex.FrameTool.Resources.Strings.Large);
			toolTip1.SetToolTip(btnLeft, ZenneVio.RenmeVex.FrameTool.Resources.Strings.Left);
			toolTip1.SetToolTip(btnRight, ZenneVio.RenmeVex.FrameTool.Resources.Strings.Right);
	}

		/// <summary>
		/// Each newly selected frame starts unrotated; reading Image opens the file afresh.
		/// </summary>
		private void frameListView_SelectedFrameChanged(object sender, EventArgs e)
		{
			_angel = 0f;
			LoadSelectedFrame();
			UpdateFrame();
		}

		/// <summary>
		/// Loads the selected frame's full-size image and then releases the one it replaces, so a
		/// load that fails keeps the old one.
		/// </summary>
		private void LoadSelectedFrame()
		{
			Bitmap previous = this._bitmap;
			this._bitmap = (Bitmap)this.frameListView.SelectedFrame.Image;
			if (previous != null)
				previous.Dispose();
		}

		private void btnSmall_Click(object sender, EventArgs e)
		{
			_size = FrameSize.Small;
			this.UpdateFrame();
		}

		private void btnMiddle_Click(object sender, EventArgs e)
		{
			_size = FrameSize.Middle;
			this.UpdateFrame();
		}

		private void btnBig_Click(object sender, EventArgs e)
		{
			_size = FrameSize.Big;
			this.UpdateFrame();
		}

		private void btnLeft_Click(object sender, EventArgs e)
		{
			_angel -= 15;
			this.UpdateFrame();
		}

		private void btnRight_Click(object sender, EventArgs e)
		{
			_angel += 15;
			this.UpdateFrame();
		}

		/// <summary>
		/// Scales the selected image to the chosen size, then rotates it by _angel; with no bitmap
		/// it returns and leaves the previous option bitmap as it was.
		/// </summary>
		private void UpdateFrame()
		{
			if(_bitmap == null || _frameOption == null)
				return;
			Size size = new Size();
			switch (_size)
			{
				case FrameSize.Small:
					size.Width = _sizeX;
					size.Height = _sizeY;
					break;
				case FrameSize.Middle:
					size.Width = 2 * _sizeX;
					size.Height = 2 * _sizeY;
					break;
				case FrameSize.Big:
					size.Width = 3 * _sizeX;
					size.Height = 3 * _sizeY;
					break;
			}
			// For Small, a companion file named from the frame path with _M added before the
			// extension is used instead of the selected image when it exists; otherwise, or when
			// the path has no dot, the selected image is scaled. Middle and Big always scale the
			// selected image.
			string fullPath = this.frameListView.SelectedFrame.FullPath;
			int idx = fullPath.LastIndexOf('.');
			switch (_size)
			{
				case FrameSize.Small:
					if (idx != -1)
					{
						string left = fullPath.Substring(0, idx).Trim();
						string right = fullPath.Substring(idx);
						string companionPath = string.Format("{0}_M{1}", left, right);
						if (System.IO.File.Exists(companionPath) )
						{
							using (Image companionImage = Image.FromFile(companionPath))
							using (Bitmap scaled = new Bitmap(companionImage, size))
								_frameOption.Bitmap = BitmapHelper.RotateImage(scaled, this._angel);
							return;
						}
					}
					_frameOption.Bitmap = BitmapHelper.RotateImage(new Bitmap(_bitmap, size), this._angel);
					break;
				case FrameSize.Middle:
					_frameOption.Bitmap = BitmapHelper.RotateImage(new Bitmap(_bitmap, size), this._angel);
					break;
				case FrameSize.Big:
					_frameOption.Bitmap = BitmapHelper.RotateImage(new Bitmap(_bitmap, size), this._angel);
					break;
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			this.frameListView.NextPage();
		}

		private void btnPre_Click(object sender, EventArgs e)
		{
			this.frameListView.PrePage();
		}

		/// <summary>
		/// Reloads the selected frame's image before rendering; when it is null the method returns
		/// before base.Active runs.
		/// </summary>
		public override void Active()
		{
			LoadSelectedFrame();
			if(_bitmap == null || _frameOption == null)
				return;
			this.UpdateFrame();
			base.Active();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnRight = new BitmapButton();
			this.btnLeft = new BitmapButton();
			this.btnBig = new BitmapButton();
			this.btnMiddle = new BitmapButton();
			this.btnSmall = new BitmapButton();
			this.btnNext = new BitmapButton();
			this.btnPre = new BitmapButton();
			this.frameListView = new FrameListView();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// btnRight
			// 
			this.btnRight.Active = false;
			this.btnRight.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnRight.ButtonBorder = false;
			this.btnRight.CustomMouseDownSFX = "SFX011";
			this.btnRight.FocusRectangleEnabled = true;
			this.btnRight.Image = null;
			this.btnRight.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnRight.ImageBorderEnabled = true;
			this.btnRight.ImageDropShadow = true;
			this.btnRight.ImageFocused = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_rotateRight_btn_s;
			this.btnRight.ImageInactive = null;
			this.btnRight.ImageMouseOver = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_rotateRight_btn_s;
			this.btnRight.ImageNormal = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_rotateRight_btn;
			this.btnRight.ImagePressed = null;
			this.btnRight.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnRight.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnRight.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnRight.Location = new System.Drawing.Point(143, 516);
			this.btnRight.Name = "btnRight";
			this.btnRight.OffsetPressedContent = true;
			this.btnRight.Size = new System.Drawing.Size(75, 62);
			this.btnRight.StretchImage = false;
			this.btnRight.TabIndex = 13;
			this.btnRight.Text = "->";
			this.btnRight.TextDropShadow = true;
			this.btnRight.UseVisualStyleBackColor = true;
			this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
			// 
			// btnLeft
			// 
			this.btnLeft.Active = false;
			this.btnLeft.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnLeft.ButtonBorder = false;
			this.btnLeft.CustomMouseDownSFX = "SFX011";
			this.btnLeft.FocusRectangleEnabled = true;
			this.btnLeft.Image = null;
			this.btnLeft.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnLeft.ImageBorderEnabled = true;
			this.btnLeft.ImageDropShadow = true;
			this.btnLeft.ImageFocused = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_rotateLeft_btn_s;
			this.btnLeft.ImageInactive = null;
			this.btnLeft.ImageMouseOver = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_rotateLeft_btn_s;
			this.btnLeft.ImageNormal = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_rotateLeft_btn;
			this.btnLeft.ImagePressed = null;
			this.btnLeft.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnLeft.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnLeft.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnLeft.Location = new System.Drawing.Point(24, 516);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.OffsetPressedContent = true;
			this.btnLeft.Size = new System.Drawing.Size(75, 62);
			this.btnLeft.StretchImage = false;
			this.btnLeft.TabIndex = 12;
			this.btnLeft.Text = "<-";
			this.btnLeft.TextDropShadow = true;
			this.btnLeft.UseVisualStyleBackColor = true;
			this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
			// 
			// btnBig
			// 
			this.btnBig.Active = false;
			this.btnBig.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnBig.ButtonBorder = false;
			this.btnBig.CustomMouseDownSFX = "SFX003";
			this.btnBig.FocusRectangleEnabled = true;
			this.btnBig.Image = null;
			this.btnBig.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnBig.ImageBorderEnabled = true;
			this.btnBig.ImageDropShadow = true;
			this.btnBig.ImageFocused = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_largeSize_btn_s;
			this.btnBig.ImageInactive = null;
			this.btnBig.ImageMouseOver = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_largeSize_btn_s;
			this.btnBig.ImageNormal = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_largeSize_btn;
			this.btnBig.ImagePressed = null;
			this.btnBig.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnBig.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnBig.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnBig.Location = new System.Drawing.Point(172, 470);
			this.btnBig.Name = "btnBig";
			this.btnBig.OffsetPressedContent = true;
			this.btnBig.Size = new System.Drawing.Size(45, 40);
			this.btnBig.StretchImage = false;
			this.btnBig.TabIndex = 11;
			this.btnBig.Text = "3";
			this.btnBig.TextDropShadow = true;
			this.btnBig.UseVisualStyleBackColor = true;
			this.btnBig.Click += new System.EventHandler(this.btnBig_Click);
			// 
			// btnMiddle
			// 
			this.btnMiddle.Active = false;
			this.btnMiddle.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnMiddle.ButtonBorder = false;
			this.btnMiddle.CustomMouseDownSFX = "SFX003";
			this.btnMiddle.FocusRectangleEnabled = true;
			this.btnMiddle.Image = null;
			this.btnMiddle.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnMiddle.ImageBorderEnabled = true;
			this.btnMiddle.ImageDropShadow = true;
			this.btnMiddle.ImageFocused = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_mediumSize_btn_s;
			this.btnMiddle.ImageInactive = null;
			this.btnMiddle.ImageMouseOver = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_mediumSize_btn_s;
			this.btnMiddle.ImageNormal = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_mediumSize_btn;
			this.btnMiddle.ImagePressed = null;
			this.btnMiddle.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnMiddle.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnMiddle.InnerBorderColor_MouseOver = System.Drawing.Color.Goldenrod;
			this.btnMiddle.Location = new System.Drawing.Point(98, 470);
			this.btnMiddle.Name = "btnMiddle";
			this.btnMiddle.OffsetPressedContent = true;
			this.btnMiddle.Size = new System.Drawing.Size(45, 40);
			this.btnMiddle.StretchImage = false;
			this.btnMiddle.TabIndex = 10;
			this.btnMiddle.Text = "2";
			this.btnMiddle.TextDropShadow = true;
			this.btnMiddle.UseVisualStyleBackColor = true;
			this.btnMiddle.Click += new System.EventHandler(this.btnMiddle_Click);
			// 
			// btnSmall
			// 
			this.btnSmall.Active = false;
			this.btnSmall.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnSmall.ButtonBorder = false;
			this.btnSmall.CustomMouseDownSFX = "SFX003";
			this.btnSmall.FocusRectangleEnabled = true;
			this.btnSmall.Image = null;
			this.btnSmall.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnSmall.ImageBorderEnabled = true;
			this.btnSmall.ImageDropShadow = true;
			this.btnSmall.ImageFocused = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_smallSize_btn_s;
			this.btnSmall.ImageInactive = null;
			this.btnSmall.ImageMouseOver = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_smallSize_btn_s;
			this.btnSmall.ImageNormal = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_smallSize_btn;
			this.btnSmall.ImagePressed = null;
			this.btnSmall.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnSmall.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnSmall.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnSmall.Location = new System.Drawing.Point(24, 470);
			this.btnSmall.Name = "btnSmall";
			this.btnSmall.OffsetPressedContent = true;
			this.btnSmall.Size = new System.Drawing.Size(45, 40);
			this.btnSmall.StretchImage = false;
			this.btnSmall.TabIndex = 9;
			this.btnSmall.Text = "1";
			this.btnSmall.TextDropShadow = true;
			this.btnSmall.UseVisualStyleBackColor = true;
			this.btnSmall.Click += new System.EventHandler(this.btnSmall_Click);
			// 
			// btnNext
			// 
			this.btnNext.Active = false;
			this.btnNext.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnNext.ButtonBorder = false;
			this.btnNext.CustomMouseDownSFX = "SFX003";
			this.btnNext.FocusRectangleEnabled = true;
			this.btnNext.Image = null;
			this.btnNext.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnNext.ImageBorderEnabled = true;
			this.btnNext.ImageDropShadow = true;
			this.btnNext.ImageFocused = null;
			this.btnNext.ImageInactive = null;
			this.btnNext.ImageMouseOver = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_down_s;
			this.btnNext.ImageNormal = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_down;
			this.btnNext.ImagePressed = null;
			this.btnNext.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnNext.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnNext.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnNext.Location = new System.Drawing.Point(98, 398);
			this.btnNext.Name = "btnNext";
			this.btnNext.OffsetPressedContent = true;
			this.btnNext.Size = new System.Drawing.Size(45, 35);
			this.btnNext.StretchImage = true;
			this.btnNext.TabIndex = 15;
			this.btnNext.Text = "btnNext";
			this.btnNext.TextDropShadow = true;
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnPre
			// 
			this.btnPre.Active = false;
			this.btnPre.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnPre.ButtonBorder = false;
			this.btnPre.CustomMouseDownSFX = "SFX003";
			this.btnPre.FocusRectangleEnabled = true;
			this.btnPre.Image = null;
			this.btnPre.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.btnPre.ImageBorderEnabled = false;
			this.btnPre.ImageDropShadow = false;
			this.btnPre.ImageFocused = null;
			this.btnPre.ImageInactive = null;
			this.btnPre.ImageMouseOver = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_up_s;
			this.btnPre.ImageNormal = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_up;
			this.btnPre.ImagePressed = null;
			this.btnPre.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnPre.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnPre.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnPre.Location = new System.Drawing.Point(98, 7);
			this.btnPre.Name = "btnPre";
			this.btnPre.OffsetPressedContent = true;
			this.btnPre.Size = new System.Drawing.Size(45, 35);
			this.btnPre.StretchImage = true;
			this.btnPre.TabIndex = 14;
			this.btnPre.Text = "btnNext";
			this.btnPre.TextDropShadow = true;
			this.btnPre.UseVisualStyleBackColor = true;
			this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
			// 
			// frameListView
			// 
			this.frameListView.BackColor = System.Drawing.Color.White;
			this.frameListView.FixColumns = 2;
			this.frameListView.FixRows = 4;
			this.frameListView.FrameColor = System.Drawing.Color.FromArgb(164, 75, 7);
			this.frameListView.FrameHeight = 83;
			this.frameListView.Frames = null;
			this.frameListView.FrameWidth = 100;
			this.frameListView.Location = new System.Drawing.Point(13, 43);
			this.frameListView.Name = "frameListView";
			this.frameListView.Size = new System.Drawing.Size(215, 349);
			this.frameListView.TabIndex = 0;
			this.frameListView.SelectedFrameChanged += new System.EventHandler(this.frameListView_SelectedFrameChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ShowAlways = true;
			// 
			// PrjFrameOptionControl
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = global::ZenneVio.RenmeVex.FrameTool.Properties.Resources.prj_stamper_frame_bg;
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPre);
			this.Controls.Add(this.frameListView);
			this.Controls.Add(this.btnRight);
			this.Controls.Add(this.btnLeft);
			this.Controls.Add(this.btnBig);
			this.Controls.Add(this.btnMiddle);
			this.Controls.Add(this.btnSmall);
			this.DoubleBuffered = true;
			this.Name = "PrjFrameOptionControl";
			this.Size = new System.Drawing.Size(241, 584);
			this.ResumeLayout(false);
		}
	}
	/// <summary>
	/// List item for a frame, it contains a thum.
	/// </summary>
	public class FrameItem
	{
		/// <summary>
		/// Full path of the frame image, under either the overlay folder or the normal frame
		/// folder.
		/// </summary>
		private string _filePath;
		private string _thumbName;
		private Image _thumbnail;
		private bool _overlay;
		/// <summary>
		/// Both lists are filled together by LoadFrames; an item not marked project-only is the
		/// same instance in both.
		/// </summary>
		private static List<FrameItem> _photoFrames;
		private static List<FrameItem> _projectFrames;
		
		/// <summary>
		/// Either getter runs LoadFrames when its list is null, and that call rebuilds both lists.
		/// </summary>
		public static List<FrameItem> PhotoFrames
		{
			get
			{
				if (_photoFrames == null)
					LoadFrames();
				return _photoFrames;
			}
		}

		public static List<FrameItem> ProjectFrames
		{
			get
			{
				if (_projectFrames == null)
					LoadFrames();
				return _projectFrames;
			}
		}

		public FrameItem(Image thumb, string thumbName, bool overlay)
		{
			_thumbName = thumbName;
			_thumbnail = thumb;
			_overlay = overlay;
			if (overlay)
				_filePath = Path.Combine(Folder.GetOverlalyFrameFolder(), thumbName);
			else
				_filePath = Path.Combine(Folder.GetFrameFolder(), thumbName);
		}

		public Image Thumbnail
		{
			get { return _thumbnail; }
		}

		/// <summary>
		/// Opens the file on each read, so every caller gets a new Image.
		/// </summary>
		public Image Image
		{
			get { return Image.FromFile(_filePath); }
		}

		public bool Valid
		{
			get { return File.Exists(_filePath); }
		}

		public string FullPath
		{
			get { return _filePath; }
		}

		public bool OverLayer
		{
			get { return _overlay; }
			set { _overlay = value; }
		}

		#region Load methods
		/// <summary>
		/// Load frame items which are defined in file
		/// </summary>
		public static void LoadFrames()
		{
			// The lists are replaced before loading, so a config that cannot be read leaves them
			// empty rather than null, and the getters don't load again.
			_photoFrames = new List<FrameItem>();
			_projectFrames = new List<FrameItem>();
			List<FrameInfo> frames = LoadConfig();
			try
			{
				foreach (FrameInfo fi in frames)
				{
					string path = Path.Combine(
						(fi.OverLay ? Folder.GetOverlalyFrameFolder() : Folder.GetFrameFolder()),
						fi.Name);

					if (!File.Exists(path))
					{
						Trace.Warning("Can not find frame {0}", fi.Name);
						continue;
					}

					string thumbName = fi.Name;
					// The thumbnail file name is the frame name with _T inserted before the
					// extension; a frame whose thumbnail is missing is skipped.
					thumbName = thumbName.Insert(thumbName.LastIndexOf("."), "_T");
					string thumbPath = Path.Combine(
						(fi.OverLay ? Folder.GetOverlalyFrameFolder() : Folder.GetFrameFolder()),
						thumbName);
					if (!File.Exists(thumbPath))
					{
						Trace.Warning("Can not find frame thumbnail {0}", fi.Name);
						continue;
					}
					
					Image thumb;
					try
					{
						thumb = Image.FromFile(thumbPath);
					}
					catch (Exception e)
					{
						// Only this frame is skipped; the loop goes on with the next one.
						Trace.Error("Can not load frame thumbnail " + fi.Name, e);
						continue;
					}
					// The thumbnail is reduced to 100 by 100, and the image loaded from the file
					// is disposed after the item is stored.
					FrameItem item = new FrameItem(thumb.GetThumbnailImage(100, 100, null, IntPtr.Zero), fi.Name, fi.OverLay);
					if (fi.OnlyProject)
					{
						_projectFrames.Add(item);
					}
					else
					{
						_projectFrames.Add(item);
						_photoFrames.Add(item);
					}
					thumb.Dispose();
				}
			}
			catch (Exception e)
			{
				// Any other exception ends the loop, so frames added before it stay in the lists.
				Trace.Error("Can not load frames ", e);
			}
			Trace.Information("End loading frame");
		}

		/// <summary>
		/// One Frame element of the config: the file name, which folder holds it, and whether it
		/// goes only into the project list.
		/// </summary>
		internal class FrameInfo
		{
			public string Name;
			public bool OverLay;
			public bool OnlyProject;
		}

		/// <summary>
		/// Reads each Frame child of the config root. OverLay and ProjectOnly count as true only
		/// when exactly Yes, and false when missing. An IOException is logged, and the entries read
		/// so far are returned.
		/// </summary>
		private static List<FrameInfo> LoadConfig()
		{
			List<FrameInfo> list = new List<FrameInfo>();
			try
			{
				System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument();
				// With no resolver, external resources referenced by the document are not fetched
				// during Load.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(Folder.GetFramesConfigFile());
				foreach (System.Xml.XmlNode node in xmlDoc.DocumentElement.SelectNodes("Frame"))
				{
					FrameInfo item = new FrameInfo();
					item.Name = node.Attributes["Name"].Value;
					if (node.Attributes["OverLay"] == null)
						item.OverLay = false;
					else
						item.OverLay = node.Attributes["OverLay"].Value == "Yes";
					if (node.Attributes["ProjectOnly"] == null)
						item.OnlyProject = false;
					else
						item.OnlyProject = node.Attributes["ProjectOnly"].Value == "Yes";
					list.Add(item);
				}
				
			}
			catch (IOException e)
			{
				Trace.Error("Can not open frame configure file", e);
			}
			return list;
		}
		#endregion

	}
}
