/*
 * Captures a handwritten signature on a bitmap shown in a PictureBox and stores it as a PNG in the
 * temp folder. Load builds a white bitmap the size of the box and draws any saved signature onto
 * it. Mouse down, move and up then draw 2-pixel black segments between successive stylus points
 * onto that bitmap. Closing with OK writes the bitmap over the signature file, sets
 * SignatureExists and saves the configuration.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PostinoWM
{
	/// <summary>
	/// The user signs on a white canvas with the stylus. Save writes the canvas to the temp
	/// signature file and saves the configuration itself, since the caller only refreshes its icons.
	/// </summary>
	public class SignatureEditor : Form
	{
		public AppConfig config;

		/// <summary>
		/// True only between MouseDown and MouseUp, so moves outside a stroke draw nothing.
		/// </summary>
		private bool drawing;
		/// <summary>
		/// Each move draws from this point to the new one and then replaces it, so one stroke
		/// becomes a joined polyline.
		/// </summary>
		private Point prevPoint;
		private System.Windows.Forms.PictureBox picSignature;
		private System.Windows.Forms.MainMenu mmSignatureEditor;
		private System.Windows.Forms.MenuItem miSignature;
		private System.Windows.Forms.MenuItem miSave;
		private System.Windows.Forms.MenuItem miCancel;

		public SignatureEditor()
		{
			InitializeComponent();
		}

		private void SignatureEditor_Load(object sender, System.EventArgs e)
		{
			// Sized from the box at load time, so the saved PNG always has the box's size and a
			// larger saved image is clipped.
			Bitmap canvas = new Bitmap(picSignature.Width, picSignature.Height);
			string signaturePath = Path.Combine(config.TempPath, config.TempSignatureFileName);
			using (Graphics g = Graphics.FromImage(canvas))
			{
				g.Clear(Color.White);
				// The saved signature is copied, so that its file is not kept open.
				if (config.CardConfig.SignatureExists && File.Exists(signaturePath))
				{
					using (Image saved = new Bitmap(signaturePath))
					{
						// Drawn at its own size from the top-left corner, and any part beyond the
						// canvas is cut off.
						g.DrawImage(saved, 0, 0, saved.Width, saved.Height);
					}
				}
			}
			picSignature.Image = canvas;
		}

		private void picSignature_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			drawing = true;
			prevPoint = new Point(e.X, e.Y);
		}

		private void picSignature_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (drawing)
			{
				// Drawing into the bitmap itself, not onto the screen, keeps strokes through
				// repaints and puts them in the saved file. Refresh then shows them.
				using (Graphics g = Graphics.FromImage(picSignature.Image))
				using (Pen pen = new Pen(Color.Black, 2))
				{
					g.DrawLine(pen, prevPoint.X, prevPoint.Y, e.X, e.Y);
				}
				prevPoint = new Point(e.X, e.Y);
				picSignature.Refresh();
			}
		}

		private void picSignature_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			drawing = false;
		}

		private void miSave_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void miCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void SignatureEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only Save writes anything. Cancel leaves the file and the configuration untouched.
			if (this.DialogResult == DialogResult.OK)
			{
				// Writing over the same path works because Load disposed its copy of the old file.
				picSignature.Image.Save(Path.Combine(config.TempPath, config.TempSignatureFileName), ImageFormat.Png);
				config.CardConfig.SignatureExists = true;
				// Persists the whole configuration, including the flag set just above.
				config.Save();
			}
		}

		private void InitializeComponent()
		{
			this.picSignature = new System.Windows.Forms.PictureBox();
			this.mmSignatureEditor = new System.Windows.Forms.MainMenu();
			this.miSignature = new System.Windows.Forms.MenuItem();
			this.miSave = new System.Windows.Forms.MenuItem();
			this.miCancel = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// picSignature
			// 
			this.picSignature.BackColor = System.Drawing.Color.White;
			this.picSignature.Location = new System.Drawing.Point(3, 3);
			this.picSignature.Name = "picSignature";
			this.picSignature.Size = new System.Drawing.Size(234, 176);
			this.picSignature.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSignature_MouseDown);
			this.picSignature.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSignature_MouseMove);
			this.picSignature.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSignature_MouseUp);
			// 
			// mmSignatureEditor
			// 
			this.mmSignatureEditor.MenuItems.Add(this.miSignature);
			// 
			// miSignature
			// 
			this.miSignature.MenuItems.Add(this.miSave);
			this.miSignature.MenuItems.Add(this.miCancel);
			this.miSignature.Text = "Signature";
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
			// SignatureEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.picSignature);
			this.Menu = this.mmSignatureEditor;
			this.Name = "SignatureEditor";
			this.Text = "Sign the card";
			this.Load += new System.EventHandler(this.SignatureEditor_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SignatureEditor_Closing);
			this.ResumeLayout(false);
		}
	}
}
