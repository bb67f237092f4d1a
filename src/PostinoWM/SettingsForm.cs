/*
 * Edits the user's name, e-mail address and the reset-after-sending option held in config. Load
 * copies these values into two PostinoTextBox controls and a check box, calling UpdateStyle after
 * each text so the box matches the loaded value. Closing copies them back on every close and
 * forces DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PostinoWM
{
	public class SettingsForm : Form
	{
		/// <summary>
		/// Must be set before the form loads, and changes go only into this object, not to disk.
		/// </summary>
		public AppConfig config;

		private System.ComponentModel.IContainer components;
		private PostinoTextBox tbName;
		private PostinoTextBox tbEmail;
		private Microsoft.WindowsCE.Forms.InputPanel SettingsInputPanel;
		private CheckBox cbResetCard;
		/// <summary>
		/// This menu gets no items, so closing the form is the only way out, and that always saves.
		/// </summary>
		private MainMenu SettingsMainMenu;

		public SettingsForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Every close of this form saves, since it has no cancel path. A box in LabelMode is saved
		/// as an empty string, not its Text.
		/// </summary>
		private void SettingsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Save configuration
			config.UserName = (tbName.LabelMode) ? "" : tbName.Text;
			config.UserEmail = (tbEmail.LabelMode) ? "" : tbEmail.Text;
			config.ResetCardConfigAfterSending = cbResetCard.Checked;
			// Closing the form from its title bar would return Cancel, and the caller saves on OK.
			this.DialogResult = DialogResult.OK;
			// The input panel is enabled at creation. Disabling it here keeps the soft keyboard
			// from staying up after the form closes.
			SettingsInputPanel.Enabled = false;
		}

		private void SettingsForm_Load(object sender, System.EventArgs e)
		{
			// Load configuration
			this.tbName.Text = config.UserName;
			// Called after Text is set, so the style follows the loaded value rather than the
			// designer's empty text.
			this.tbName.UpdateStyle();			
			this.tbEmail.Text = config.UserEmail;
			this.tbEmail.UpdateStyle();
			this.cbResetCard.Checked = config.ResetCardConfigAfterSending;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.tbName = new PostinoTextBox();
            this.tbEmail = new PostinoTextBox();
            this.SettingsInputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.cbResetCard = new System.Windows.Forms.CheckBox();
            this.SettingsMainMenu = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Label = "Your name";
            this.tbName.LabelColor = System.Drawing.Color.Silver;
            this.tbName.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this.tbName.Location = new System.Drawing.Point(3, 13);
            this.tbName.Name = "tbName";
            this.tbName.RegularColor = System.Drawing.SystemColors.WindowText;
            this.tbName.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.tbName.Size = new System.Drawing.Size(234, 20);
            this.tbName.TabIndex = 1;
            // 
            // tbEmail
            // 
            this.tbEmail.Label = "Your e-mail address";
            this.tbEmail.LabelColor = System.Drawing.Color.Silver;
            this.tbEmail.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this.tbEmail.Location = new System.Drawing.Point(3, 39);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.RegularColor = System.Drawing.SystemColors.WindowText;
            this.tbEmail.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.tbEmail.Size = new System.Drawing.Size(234, 20);
            this.tbEmail.TabIndex = 2;
            // 
            // SettingsInputPanel
            // 
            this.SettingsInputPanel.Enabled = true;
            // 
            // cbResetCard
            // 
            this.cbResetCard.Location = new System.Drawing.Point(3, 65);
            this.cbResetCard.Name = "cbResetCard";
            this.cbResetCard.Size = new System.Drawing.Size(234, 20);
            this.cbResetCard.TabIndex = 3;
            this.cbResetCard.Text = "Reset card data after sending";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.cbResetCard);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbName);
            this.Menu = this.SettingsMainMenu;
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SettingsForm_Closing);
            this.ResumeLayout(false);

		}
	}
}
