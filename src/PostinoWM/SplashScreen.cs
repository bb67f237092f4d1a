/*
 * Builds a borderless, centred 240×268 form with a bold "Postino" title above a "Loading..."
 * label, and has no behaviour beyond building these controls.
 */
using System;
using System.Windows.Forms;

namespace PostinoWM
{
	/// <summary>
	/// Shown by the main form while it starts, and disposed at the end of its Load.
	/// </summary>
	public class SplashScreen : Form
	{
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lbLoading;

		public SplashScreen()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lbTitle = new System.Windows.Forms.Label();
			this.lbLoading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbTitle
			// 
			this.lbTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.lbTitle.ForeColor = System.Drawing.Color.Maroon;
			this.lbTitle.Location = new System.Drawing.Point(0, 90);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(240, 40);
			this.lbTitle.Text = "Postino";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbLoading
			// 
			this.lbLoading.Location = new System.Drawing.Point(0, 140);
			this.lbLoading.Name = "lbLoading";
			this.lbLoading.Size = new System.Drawing.Size(240, 20);
			this.lbLoading.Text = "Loading...";
			this.lbLoading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// SplashScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.lbLoading);
			this.Controls.Add(this.lbTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Postino";
			this.ResumeLayout(false);
		}
	}
}
