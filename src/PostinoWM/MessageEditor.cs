/*
 * Lets the user edit the card's message in a multiline box and copies the text back into
 * config.CardConfig only when the dialog closes with OK. Load fills the box from the stored
 * message. Save and Cancel only set DialogResult, which closes the modal form. Closing then
 * decides whether to write the text back and turns the soft keyboard off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PostinoWM
{
	public class MessageEditor : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbMessage;
		private Microsoft.WindowsCE.Forms.InputPanel keyboard;
		private System.Windows.Forms.MainMenu mmMessageEditor;
		private System.Windows.Forms.MenuItem miMessage;
		private System.Windows.Forms.MenuItem miSave;
		private System.Windows.Forms.MenuItem miCancel;

		/// <summary>
		/// The caller sees the edited message through this same object, and nothing here saves it
		/// to disk.
		/// </summary>
		public AppConfig config;

		/// <summary>
		/// components is never assigned in this class, so the null check keeps Dispose from
		/// throwing, and base.Dispose still disposes the child controls.
		/// </summary>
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
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.keyboard = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mmMessageEditor = new System.Windows.Forms.MainMenu();
            this.miMessage = new System.Windows.Forms.MenuItem();
            this.miSave = new System.Windows.Forms.MenuItem();
            this.miCancel = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // tbMessage
            // 
            this.tbMessage.Location = new System.Drawing.Point(3, 3);
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(234, 176);
            this.tbMessage.TabIndex = 0;
            // 
            // keyboard
            // 
            this.keyboard.Enabled = true;
            // 
            // mmMessageEditor
            // 
            this.mmMessageEditor.MenuItems.Add(this.miMessage);
            // 
            // miMessage
            // 
            this.miMessage.MenuItems.Add(this.miSave);
            this.miMessage.MenuItems.Add(this.miCancel);
            this.miMessage.Text = "Message";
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
            // MessageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tbMessage);
            this.Menu = this.mmMessageEditor;
            this.Name = "MessageEditor";
            this.Text = "Set message";
            this.Load += new System.EventHandler(this.MessageEditor_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MessageEditor_Closing);
            this.ResumeLayout(false);

		}

		public MessageEditor()
		{
			InitializeComponent();
		}

		private void MessageEditor_Load(object sender, System.EventArgs e)
		{
			// config and its CardConfig must be set before the form loads.
			this.tbMessage.Text = config.CardConfig.Message;
		}

		private void MessageEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only Save copies the text back. Cancel or any other close leaves the stored message
			// unchanged.
			if (DialogResult == DialogResult.OK)
			{
				config.CardConfig.Message = tbMessage.Text;
			}
			// The panel is enabled at creation, and turning it off on every close path, Cancel
			// included, keeps the soft keyboard from outliving the form.
			keyboard.Enabled = false;	
		}

		private void miSave_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void miCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
