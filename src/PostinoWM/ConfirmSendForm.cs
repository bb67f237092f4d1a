/*
 * Shows a confirmation before a physical card is sent: on load it fills a label with the stamp
 * cost and the recipient's address from config, and the OK and Cancel menu items set the matching
 * DialogResult for the caller to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace PostinoWM
{
	public class ConfirmSendForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mmConfirm;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Label lbSend;
		
		/// <summary>
		/// Must be assigned before the form loads, because the Load handler reads CardConfig from
		/// it.
		/// </summary>
		public AppConfig config;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mmConfirm = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.lbSend = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mmConfirm
			// 
			this.mmConfirm.MenuItems.Add(this.menuItem1);
			this.mmConfirm.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "OK";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// lbSend
			// 
			this.lbSend.Location = new System.Drawing.Point(0, 15);
			this.lbSend.Name = "lbSend";
			this.lbSend.Size = new System.Drawing.Size(237, 170);
			this.lbSend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ConfirmSendForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(210)), ((System.Byte)(216)));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.lbSend);
			this.Menu = this.mmConfirm;
			this.Name = "ConfirmSendForm";
			this.Text = "Confirm";
			this.Load += new System.EventHandler(this.ConfirmSendForm_Load);
			this.ResumeLayout(false);

		}

		#endregion
		
		public ConfirmSendForm()
		{
			InitializeComponent();
		}

		private void ConfirmSendForm_Load(object sender, System.EventArgs e)
		{
			// Placeholders 0 to 6 follow the argument order below, so the address prints as name,
			// street, zip and city, then state and country.
			lbSend.Text = String.Format("You are going to send a physical card, and this will cost you 1 stamp. Please double check the destination address:\n\n{0} {1}\n{2}\n{3}, {4}\n{5}, {6}\n\nIf everything is correct tap OK to proceed.", 
				config.CardConfig.FirstName, 
				config.CardConfig.LastName, 
				config.CardConfig.Address, 
				config.CardConfig.Zip, 
				config.CardConfig.City, 
				config.CardConfig.State, 
				config.CardConfig.Country);
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
