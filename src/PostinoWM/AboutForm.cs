/*
 * Shows a fixed title and description in a modal dialog, and its only menu item, OK, closes the
 * dialog by setting DialogResult.
 */
using System;
using System.Windows.Forms;

namespace PostinoWM
{
	public class AboutForm : Form
	{
		private System.Windows.Forms.MainMenu mmAbout;
		private System.Windows.Forms.MenuItem miOK;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lbAbout;

		public AboutForm()
		{
			InitializeComponent();
		}

		private void miOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.mmAbout = new System.Windows.Forms.MainMenu();
			this.miOK = new System.Windows.Forms.MenuItem();
			this.lbTitle = new System.Windows.Forms.Label();
			this.lbAbout = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mmAbout
			// 
			this.mmAbout.MenuItems.Add(this.miOK);
			// 
			// miOK
			// 
			this.miOK.Text = "OK";
			this.miOK.Click += new System.EventHandler(this.miOK_Click);
			// 
			// lbTitle
			// 
			this.lbTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.lbTitle.ForeColor = System.Drawing.Color.Maroon;
			this.lbTitle.Location = new System.Drawing.Point(0, 24);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(240, 40);
			this.lbTitle.Text = "Postino";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbAbout
			// 
			this.lbAbout.Location = new System.Drawing.Point(13, 80);
			this.lbAbout.Name = "lbAbout";
			this.lbAbout.Size = new System.Drawing.Size(214, 120);
			this.lbAbout.Text = "Make a postcard from your own photo, message and signature, and send it as a free e-card or as a printed card for one stamp.";
			this.lbAbout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lbAbout);
			this.Controls.Add(this.lbTitle);
			this.Menu = this.mmAbout;
			this.Name = "AboutForm";
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
