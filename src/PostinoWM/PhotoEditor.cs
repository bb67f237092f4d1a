/*
 * A postcard photo editor form: the user takes or picks a photo, pans it by dragging, zooms it,
 * and picks a decorative frame, then saves or cancels. LoadImage (or LoadTempImage, when reopening
 * a saved card) builds postCardThumb, the working bitmap, and sets the shared posX, posY, zoom and
 * isLandscape fields. DrawPostCard crops and scales the thumbnail into picPhoto.Image from those
 * fields, then SetFrame paints the frame PNG over it. On Save, Closing writes the thumbnail as a
 * JPEG to the temp folder and copies the settings back to config.CardConfig.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;using Microsoft.WindowsMobile;
using Microsoft.WindowsMobile.Forms;
using OpenNETCF.Drawing.Imaging;
using System.IO;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using OpenNETCF.WindowsCE.Forms;
namespace PostinoWM
{
	/// <summary>
	/// Summary description for PhotoEditor.
	/// </summary>
	public class PhotoEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned by the caller before the form loads: Load reads CardConfig from it and
		/// Closing writes back to it.
		/// </summary>
		public  AppConfig			config;
		/// <summary>
		/// True when the photo is wider than tall. It picks the "l" or "p" frame files and means
		/// postCardThumb is held turned 90 degrees clockwise.
		/// </summary>
		public  bool				isLandscape;
		private Image				postCardThumb;
		private bool				dragging;
		private int					prevPosX;
		private int					prevPosY;

		/// <summary>
		/// Index of the frame; the arrow buttons wrap it through 0 to FrameCount - 1.
		/// </summary>
		private int					frameIndex;
		/// <summary>
		/// Zoom in percent; the buttons keep it between 100 and 300 in steps of 25.
		/// </summary>
		private int					zoom;
		/// <summary>
		/// Pan offset of the photo: LoadImage sets it to a centring offset, and dragging adds
		/// screen-pixel deltas.
		/// </summary>
		private int					posX;
		private int					posY;
		private string				imageFilePath;
		/// <summary>
		/// Set while LoadImage runs so zoom clicks are ignored.
		/// </summary>
		private bool				loadingPhoto;
		private double				shrinkRatio;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox picPhoto;
		private OpenNETCF.Windows.Forms.Button2 btLeft;
		private System.Windows.Forms.ImageList imgList;
		private OpenNETCF.Windows.Forms.Button2 btRight;
		private System.Windows.Forms.MainMenu mmPhotoEditor;
		private System.Windows.Forms.MenuItem miPhoto;
		private System.Windows.Forms.MenuItem miSnapPhoto;
		private System.Windows.Forms.MenuItem miSelectFromMyDocuments;
		private System.Windows.Forms.MenuItem miSelectFrame;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miSave;
		private System.Windows.Forms.MenuItem miCancel;
		private OpenNETCF.Windows.Forms.Button2 btnZoomIn;
		private OpenNETCF.Windows.Forms.Button2 btnZoomOut;
		private System.Windows.Forms.Label lbZoom;

		public PhotoEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		private void PhotoEditor_Load(object sender, System.EventArgs e)
		{

			this.zoom		= config.CardConfig.Zoom ;
			this.frameIndex = config.CardConfig.FrameIndex;
			this.posX		= config.CardConfig.PosX;
			this.posY		= config.CardConfig.PosY;
			this.isLandscape= config.CardConfig.IsLandscape;
			this.imageFilePath = config.CardConfig.ImageFilePath;
			this.loadingPhoto = false;
			// The image list order is fixed: 0 left, 1 right, 2 zoom in, 3 zoom out.
			this.btLeft.BackgroundImage = imgList.Images[0];
			this.btRight.BackgroundImage = imgList.Images[1];
			this.btnZoomIn.BackgroundImage = imgList.Images[2];
			this.btnZoomOut.BackgroundImage = imgList.Images[3];

			// DrawPostCard and SetFrame draw into this bitmap, so it must exist before the first
			// DrawPostCard.
			this.picPhoto.Image = new Bitmap(picPhoto.Width, picPhoto.Height);
			GC.Collect();
			
			// The saved photo is reused only when the flag is set and the temp file exists.
			// Otherwise a blank white thumbnail is used and zoom stays disabled until a photo is
			// loaded.
			if(config.CardConfig.PhotoExists
				&& File.Exists(Path.Combine(config.TempPath, config.TempPhotoFileName)))
			{
				LoadTempImage();
			}

			else
			{
				postCardThumb = new Bitmap(picPhoto.Width, picPhoto.Height);
				using(Graphics g = Graphics.FromImage(postCardThumb))
				{
						g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, postCardThumb.Width,postCardThumb.Height));
				}
				this.btnZoomIn.Enabled = false;
				this.btnZoomOut.Enabled = false;
			}

			lbZoom.Text = this.zoom.ToString() + "%";
			DrawPostCard();

		}

		private void miSelectFromMyDocuments_Click(object sender, System.EventArgs e)
		{
			SelectPictureDialog f = new SelectPictureDialog();
			f.Filter = "JPEG Photos|*.jpg";
			f.Title = "Select a photo";
			f.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			DialogResult dr = f.ShowDialog();
			
			if( dr == DialogResult.OK)
			{
				LoadImage(f.FileName);
				GC.Collect();
				DrawPostCard();
		
			}

			f.Dispose();
		}

		private void miSnapPhoto_Click(object sender, System.EventArgs e)
		{
			CameraCaptureDialog f = new CameraCaptureDialog();
			f.Mode = CameraCaptureMode.Still;
			f.StillQuality = CameraCaptureStillQuality.High;
			f.Title = "Snap a photo";
			DialogResult dr = f.ShowDialog();
			if( dr == DialogResult.OK)
			{
				LoadImage(f.FileName);
				GC.Collect();
				DrawPostCard();
				
			}

			f.Dispose();
		}

		private void miSelectFrame_Click(object sender, System.EventArgs e)
		{
			SelectPictureDialog f = new SelectPictureDialog();
			// Only thumbnails matching the current orientation are offered.
			string framePattern = isLandscape ? "*l_thumb.png" : "*p_thumb.png";
			f.Filter = "Postcard frames|" + framePattern;
			f.Title = "Pick a frame";
			f.InitialDirectory = config.FramePath;
			f.LockDirectory = true;
			f.CameraAccess = false;
			DialogResult dr = f.ShowDialog();
			
			if( dr == DialogResult.OK)
			{
				try
				{
					string fn = f.FileName;
					//check that thumbnail is properly named
					Regex r = new Regex(@"frame([0-9]+)._thumb\.png", RegexOptions.IgnoreCase);
					// The pattern needs "frame", digits, any one character, then "_thumb.png",
					// ignoring case. For example, "Frame3p_thumb.png" gives group 1 = "3". A
					// failed match or parse ends in the catch below.
					Match m = r.Match(Path.GetFileName(fn));
					if(!m.Success)
						throw new ApplicationException("Invalid frame selected");

					// SetFrame draws nothing if no frame file exists for this index.
					frameIndex = Int32.Parse(m.Groups[1].Value);
					DrawPostCard();
				}

				catch
				{
					MessageBox.Show(
										"Invalid frame selected.",
										"Error",
											MessageBoxButtons.OK,
												MessageBoxIcon.Exclamation,
													MessageBoxDefaultButton.Button1);
				}
				
				
		
			}

			f.Dispose();
		}

		/// <summary>
		/// Resets zoom and pan, then stretches the whole photo to the postcard's aspect ratio from
		/// config rather than the photo's own ratio. Example with CardLongSide 150, CardShortSide
		/// 100, PhotoThumbLongSide 300 and PhotoThumbShortSide 210 for a landscape photo: ratio
		/// 1.5, aw 300, ah 200. Since 200 &lt; 210, ah becomes 210 and aw becomes 315, so posX =
		/// -(15 / 2.0) = -7 and posY = 0.
		/// </summary>
		private void LoadImage(string path)
		{

			try 
			{

				Cursor.Current		= Cursors.WaitCursor;
				Cursor.Show();
				loadingPhoto = true;

				imageFilePath		= path;
				zoom = 100;

				lbZoom.Text = "100%";

				this.btnZoomIn.Enabled = true;
				this.btnZoomOut.Enabled = true;

				posX = 0;
				posY = 0;

				Image img			= new Bitmap(path);
				// A square photo counts as portrait.
				isLandscape			= img.Width > img.Height;

				int longSide		= isLandscape ? config.CardLongSide : config.CardShortSide;
				int shortSide		= isLandscape ? config.CardShortSide : config.CardLongSide;
				double ratio		= (double)longSide / shortSide;
			
				int aw				= isLandscape ? config.PhotoThumbLongSide : config.PhotoThumbShortSide;
				int ah				= isLandscape ? config.PhotoThumbShortSide : config.PhotoThumbLongSide;

				ah					= (int)(aw / ratio) ;
				shrinkRatio			= (double)img.Width / aw;


				if ( (isLandscape && ah < config.PhotoThumbShortSide)
					|| (!isLandscape && ah < config.PhotoThumbLongSide) )
				{
					//enlarge
					ah			= isLandscape ? config.PhotoThumbShortSide : config.PhotoThumbLongSide;
					aw			= isLandscape ? config.PhotoThumbLongSide : config.PhotoThumbShortSide;
					aw			= (int)(ah * ratio);
					shrinkRatio =  (double)img.Height / ah;
				}

				// The new thumbnail is created before the old one is disposed, so postCardThumb
				// never points at a disposed bitmap mid-swap.
				Image oldThumb		= this.postCardThumb;
				postCardThumb		= new Bitmap(aw, ah, PixelFormat.Format24bppRgb); 
				if(oldThumb != null)
					oldThumb.Dispose();


				using(Graphics g = Graphics.FromImage(postCardThumb))
				{
					g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, postCardThumb.Width,postCardThumb.Height));

					//if landscape center altezza, tronca larghezza
					if(isLandscape)
					{
						posY		= (int)(-((ah - config.PhotoThumbShortSide) / 2.0));
						posX		= (int)(-((aw - config.PhotoThumbLongSide) / 2.0));
					}
					else
					{
						posY		= (int)(-((ah - config.PhotoThumbLongSide) / 2.0));
						posX		= (int)(-((aw - config.PhotoThumbShortSide) / 2.0));
                   
					}
					g.DrawImage(
						img,
						new Rectangle(posX, posY, postCardThumb.Width, postCardThumb.Height),
						new Rectangle(0, 0, img.Width, img.Height),
						GraphicsUnit.Pixel);

				}
				img.Dispose();
				
				// Turned so a landscape thumbnail fills the portrait picture box; Closing turns it
				// back before saving.
				if(isLandscape)
				{
					Image unrotatedThumb = postCardThumb;
					postCardThumb	= OpenNETCF.Drawing.Imaging.ImageUtils.RotateFlip( (Bitmap)postCardThumb, OpenNETCF.Drawing.RotationAngle.Clockwise90, OpenNETCF.Drawing.FlipAxis.None);
					unrotatedThumb.Dispose();
				}

				Cursor.Current		= Cursors.Default;
				Cursor.Hide();
				
				loadingPhoto = false;
			}

			// Mono's GDI+ throws ArgumentException for image data it can't read, where the device's
			// throws OutOfMemoryException.
			catch(Exception exc) when (exc is OutOfMemoryException || exc is ArgumentException)
			{
				// Restores the cursor and the flag. Fields set before the failure (path, zoom,
				// pan, orientation) keep their new values.
				Cursor.Current		= Cursors.Default;
				Cursor.Hide();
				loadingPhoto = false;
				MessageBox.Show("Your device has run out of memory. Close some app and try again.", "Out of memory", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		private void LoadTempImage()
		{
			// A saved photo exists, so zooming is allowed.
			this.btnZoomIn.Enabled = true;
			this.btnZoomOut.Enabled = true;			

			if(this.postCardThumb != null)
				this.postCardThumb.Dispose();
			
			// Reloads the JPEG that was saved when the user last closed the editor with Save. A copy
			// is kept, so the file is not held open when Save writes it again.
			using(Bitmap tempPhoto = new Bitmap(Path.Combine(config.TempPath, config.TempPhotoFileName)))
			{
				this.postCardThumb = new Bitmap(tempPhoto);
			}
			// The saved JPEG is upright, so its shape gives the orientation; then it is turned for
			// display as in LoadImage.
			isLandscape = (postCardThumb.Width > postCardThumb.Height);

			if(isLandscape)
			{
				Image unrotatedThumb = postCardThumb;
				postCardThumb = OpenNETCF.Drawing.Imaging.ImageUtils.RotateFlip((Bitmap)postCardThumb, OpenNETCF.Drawing.RotationAngle.Clockwise90, OpenNETCF.Drawing.FlipAxis.None);
				unrotatedThumb.Dispose();
			}

		}

		/// <summary>
		/// Picks a source window of the thumbnail and stretches it over the box. With a box width
		/// equal to PhotoThumbShortSide, sratio is 1. At zoom 200 and posX -20, px = 10 and ps =
		/// short side / 2, so half the width from x = 10 fills the box at double size.
		/// </summary>
		private void DrawPostCard()
		{
			double sratio = (double)picPhoto.Width / config.PhotoThumbShortSide;

			int px = (int)(-(posX / (zoom / 100.0)) / sratio);
			int py = (int)(-(posY / (zoom / 100.0)) / sratio);

			int ps = (int)(config.PhotoThumbShortSide / (zoom / 100.0));
			int pl = (int)(config.PhotoThumbLongSide / (zoom / 100.0));


			//paint photo
			using(Graphics g = Graphics.FromImage(picPhoto.Image))
			using(SolidBrush white = new SolidBrush(Color.White))
			{
				g.FillRectangle(white, new Rectangle(0, 0, picPhoto.Width, picPhoto.Height));
				g.DrawImage(
					postCardThumb,
					new Rectangle(0, 0, picPhoto.Width, picPhoto.Height),
					new Rectangle(px, py, ps, pl),
					GraphicsUnit.Pixel);
			}
			//paint frame
			SetFrame();
			
		}

		/// <summary>
		/// Wraps past the last frame back to 0.
		/// </summary>
		private void btRight_Click(object sender, System.EventArgs e)
		{
			frameIndex++;
			if(frameIndex > config.FrameCount - 1)
				frameIndex = 0;

			DrawPostCard();
		}

		/// <summary>
		/// Wraps below 0 to the last frame.
		/// </summary>
		private void btLeft_Click(object sender, System.EventArgs e)
		{
			frameIndex--;
			if(frameIndex < 0)
				frameIndex = config.FrameCount - 1;

			DrawPostCard();
		}

		private void SetFrame()
		{
			
			// For example, index 3 in landscape gives "Frame3l.png".
			string frameFile = string.Format(										"Frame{0}{1}.png",
										frameIndex.ToString(),
										isLandscape ? "l" : "p"
										);
			string framePath = Path.Combine(
												config.FramePath,
												frameFile);
			
			// The box is refreshed only when the frame file exists.
			if(File.Exists(framePath) )
			{
				using(Graphics g = Graphics.FromImage(picPhoto.Image))
				{

					
					// The frame is drawn through the imaging factory onto the bitmap's device
					// context, stretched to the box. The Graphics must not be used until
					// ReleaseHdc is called.
					IntPtr hdc					= g.GetHdc();
					IImage frameImage;
					IImagingFactory imagingFactory = (IImagingFactory)new ImagingFactoryClass();
					imagingFactory.CreateImageFromFile(framePath, out frameImage);
					OpenNETCF.Drawing.Imaging.ImageInfo info = new OpenNETCF.Drawing.Imaging.ImageInfo();
					frameImage.GetImageInfo(out info);
					RECT imgRect	= RECT.FromXYWH(0, 0, picPhoto.Width, picPhoto.Height);
					frameImage.Draw(hdc, imgRect, null);
					g.ReleaseHdc(hdc);

				}

				picPhoto.Refresh();
			}




		}

		/// <summary>
		/// Remembers the touch point so MouseMove can add only the change since the last event.
		/// </summary>
		private void picPhoto_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragging = true;
			prevPosX = e.X;
			prevPosY = e.Y;

		}

		private void picPhoto_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragging = false;
		}

		private void picPhoto_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(dragging)
			{
				// The screen delta goes straight into posX and posY. DrawPostCard divides by zoom
				// and sratio, so at 200% a 10-pixel drag moves the window 5 source pixels, which
				// shows as 10 on screen and keeps the photo under the stylus.
				this.posX = posX + (e.X - prevPosX);
				this.posY = posY + (e.Y - prevPosY);
				prevPosX = e.X;
				prevPosY = e.Y;
				DrawPostCard();

			}
		}

		/// <summary>
		/// Ends a drag if focus leaves before MouseUp arrives.
		/// </summary>
		private void picPhoto_LostFocus(object sender, System.EventArgs e)
		{
			dragging = false;
		}

		private void miSave_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal form, and Closing then saves.
			this.DialogResult = DialogResult.OK;
		}

		private void miCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Only Save persists anything; Cancel leaves the temp file and CardConfig as they were.
		/// </summary>
		private void PhotoEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.DialogResult == DialogResult.OK)
			{
				// A landscape thumbnail is shown turned; it is saved upright, as LoadTempImage reads it.
				if(isLandscape)
				{
					Image shownThumb = postCardThumb;
					postCardThumb = OpenNETCF.Drawing.Imaging.ImageUtils.RotateFlip((Bitmap)postCardThumb, OpenNETCF.Drawing.RotationAngle.Clockwise270, OpenNETCF.Drawing.FlipAxis.None);
					shownThumb.Dispose();
				}
				// This JPEG is what LoadTempImage reloads next time.
				postCardThumb.Save(Path.Combine(config.TempPath, config.TempPhotoFileName), ImageFormat.Jpeg);
				this.postCardThumb.Dispose();
				config.CardConfig.PhotoExists = true;
				config.CardConfig.PosX = this.posX;
				config.CardConfig.PosY = this.posY;
				config.CardConfig.FrameIndex = this.frameIndex;
				config.CardConfig.Zoom = this.zoom;
				config.CardConfig.IsLandscape = this.isLandscape;
				config.CardConfig.ImageFilePath = this.imageFilePath;
			}
		}

		private void btnZoomIn_Click(object sender, System.EventArgs e)
		{
			// For example, 275 becomes 300; at 300 the click does nothing.
			if(!this.loadingPhoto && this.zoom < 300)
			{
				this.zoom = this.zoom + 25;
				if(this.zoom > 300)
					this.zoom = 300;
	
				lbZoom.Text = this.zoom.ToString() + "%";
				DrawPostCard();
			}
		}

		private void btnZoomOut_Click(object sender, System.EventArgs e)
		{
			// Mirrors zoom in: 125 becomes 100, and at 100 the click does nothing.
			if(!this.loadingPhoto && this.zoom > 100)
			{
				this.zoom = this.zoom - 25;
				if(this.zoom < 100)
					this.zoom = 100;
				lbZoom.Text = this.zoom.ToString() + "%";
				DrawPostCard();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The thumbnail and the drawing surface are freed whether the editor was saved or not.
				if(postCardThumb != null)
					postCardThumb.Dispose();
				// The drawing surface created in Load is owned by the form, so it is freed here.
				if(picPhoto.Image != null)
					picPhoto.Image.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoEditor));
			this.btLeft = new OpenNETCF.Windows.Forms.Button2();
			this.imgList = new System.Windows.Forms.ImageList();
			this.btRight = new OpenNETCF.Windows.Forms.Button2();
			this.mmPhotoEditor = new System.Windows.Forms.MainMenu();
			this.miPhoto = new System.Windows.Forms.MenuItem();
			this.miSnapPhoto = new System.Windows.Forms.MenuItem();
			this.miSelectFromMyDocuments = new System.Windows.Forms.MenuItem();
			this.miSelectFrame = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miSave = new System.Windows.Forms.MenuItem();
			this.miCancel = new System.Windows.Forms.MenuItem();
			this.picPhoto = new System.Windows.Forms.PictureBox();
			this.btnZoomIn = new OpenNETCF.Windows.Forms.Button2();
			this.btnZoomOut = new OpenNETCF.Windows.Forms.Button2();
			this.lbZoom = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btLeft
			// 
			this.btLeft.ActiveBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btLeft.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btLeft.DisabledBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btLeft.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btLeft.ImageAlign = OpenNETCF.Drawing.ContentAlignment2.TopLeft;
			this.btLeft.Location = new System.Drawing.Point(3, 130);
			this.btLeft.Name = "btLeft";
			this.btLeft.Size = new System.Drawing.Size(24, 24);
			this.btLeft.TabIndex = 4;
			this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
			// 
			// imgList
			// 
			this.imgList.ImageSize = new System.Drawing.Size(24, 24);
			this.imgList.Images.Clear();
			this.imgList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imgList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imgList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imgList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			// 
			// btRight
			// 
			this.btRight.ActiveBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btRight.ActiveForeColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btRight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btRight.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btRight.DisabledBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btRight.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btRight.ImageAlign = OpenNETCF.Drawing.ContentAlignment2.TopLeft;
			this.btRight.Location = new System.Drawing.Point(213, 130);
			this.btRight.Name = "btRight";
			this.btRight.Size = new System.Drawing.Size(24, 24);
			this.btRight.TabIndex = 8;
			this.btRight.Click += new System.EventHandler(this.btRight_Click);
			// 
			// mmPhotoEditor
			// 
			this.mmPhotoEditor.MenuItems.Add(this.miPhoto);
			// 
			// miPhoto
			// 
			this.miPhoto.MenuItems.Add(this.miSnapPhoto);
			this.miPhoto.MenuItems.Add(this.miSelectFromMyDocuments);
			this.miPhoto.MenuItems.Add(this.miSelectFrame);
			this.miPhoto.MenuItems.Add(this.menuItem1);
			this.miPhoto.MenuItems.Add(this.miSave);
			this.miPhoto.MenuItems.Add(this.miCancel);
			this.miPhoto.Text = "Photo";
			// 
			// miSnapPhoto
			// 
			this.miSnapPhoto.Text = "Snap a photo";
			this.miSnapPhoto.Click += new System.EventHandler(this.miSnapPhoto_Click);
			// 
			// miSelectFromMyDocuments
			// 
			this.miSelectFromMyDocuments.Text = "Select from My Documents";
			this.miSelectFromMyDocuments.Click += new System.EventHandler(this.miSelectFromMyDocuments_Click);
			// 
			// miSelectFrame
			// 
			this.miSelectFrame.Text = "Select frame from list";
			this.miSelectFrame.Click += new System.EventHandler(this.miSelectFrame_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// miSave
			// 
			this.miSave.Text = "Save";
			this.miSave.Click += new System.EventHandler(this.miSave_Click);
			// 
			// miCancel
			// 
			this.miCancel.Text = "Cancel";
			this.miCancel.Click += new System.EventHandler(this.miCancel_Click);
			// 
			// picPhoto
			// 
			this.picPhoto.BackColor = System.Drawing.Color.White;
			this.picPhoto.Location = new System.Drawing.Point(31, 25);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(176, 242);
			this.picPhoto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPhoto_MouseMove);
			this.picPhoto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPhoto_MouseDown);
			this.picPhoto.LostFocus += new System.EventHandler(this.picPhoto_LostFocus);
			this.picPhoto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPhoto_MouseUp);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomIn.ActiveBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomIn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomIn.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnZoomIn.DisabledBackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomIn.DisabledBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomIn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZoomIn.Location = new System.Drawing.Point(156, 1);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new System.Drawing.Size(24, 24);
			this.btnZoomIn.TabIndex = 11;
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomOut.ActiveBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomOut.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomOut.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnZoomOut.DisabledBackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomOut.DisabledBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.btnZoomOut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZoomOut.Location = new System.Drawing.Point(60, 1);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new System.Drawing.Size(24, 24);
			this.btnZoomOut.TabIndex = 12;
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// lbZoom
			// 
			this.lbZoom.Location = new System.Drawing.Point(98, 4);
			this.lbZoom.Name = "lbZoom";
			this.lbZoom.Size = new System.Drawing.Size(44, 20);
			this.lbZoom.Text = "100%";
			this.lbZoom.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// PhotoEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lbZoom);
			this.Controls.Add(this.btnZoomOut);
			this.Controls.Add(this.btnZoomIn);
			this.Controls.Add(this.btRight);
			this.Controls.Add(this.btLeft);
			this.Controls.Add(this.picPhoto);
			this.Menu = this.mmPhotoEditor;
			this.Name = "PhotoEditor";
			this.Text = "Place and Zoom";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PhotoEditor_Closing);
			this.Load += new System.EventHandler(this.PhotoEditor_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
