/*
 * Fetches this device's sent cards from the server when the form loads and lists them as time,
 * type and recipient rows. Load posts the device ID as the form field "clientid" to
 * GetRecents_1_0.ashx, decodes the UTF-8 reply, and splits it into lines and then tab-separated
 * fields. It adds one ListView row per line. If the server cannot be reached, it shows a message
 * and leaves the list empty.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PostinoWM
{
	/// <summary>
	/// Lists the cards this device has sent, newest first, as the server knows them.
	/// </summary>
	public class RecentsForm : Form
	{
		/// <summary>
		/// Must be set before the form loads, since Load asks the server it names.
		/// </summary>
		public AppConfig config;

		private System.Windows.Forms.ListView lvRecents;
		private System.Windows.Forms.ColumnHeader chTime;
		private System.Windows.Forms.ColumnHeader chType;
		private System.Windows.Forms.ColumnHeader chRecipient;

		public RecentsForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The server answers one line a card: time, "ecard" field and recipient, separated by tabs.
		/// </summary>
		private void RecentsForm_Load(object sender, System.EventArgs e)
		{
			string result;
			try
			{
				using (WebClient client = new WebClient())
				{
					NameValueCollection data = new NameValueCollection();
					data.Add("clientid", Utility.GetDeviceID());
					// The handler name is appended directly to PostinoServer, so that value must
					// end with '/' for the URL to join correctly.
					result = Encoding.UTF8.GetString(client.UploadValues(config.PostinoServer + "GetRecents_1_0.ashx", data));
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Unable to reach the server.\n" + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			// RemoveEmptyEntries skips blank lines and the empty piece after a final newline, so
			// an empty reply adds no rows.
			foreach (string line in result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Each line must carry at least three tab-separated fields, and any fields past
				// the third are ignored.
				string[] fields = line.Split('\t');
				// The type field is the enum's integer as decimal text, and any other value, an
				// unknown one included, is shown as Printed.
				string type = fields[1] == ((int)CardType.Ecard).ToString() ? "E-card" : "Printed";
				lvRecents.Items.Add(new ListViewItem(new string[] { fields[0], type, fields[2] }));
			}
		}

		private void InitializeComponent()
		{
			this.lvRecents = new System.Windows.Forms.ListView();
			this.chTime = new System.Windows.Forms.ColumnHeader();
			this.chType = new System.Windows.Forms.ColumnHeader();
			this.chRecipient = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lvRecents
			// 
			this.lvRecents.Columns.Add(this.chTime);
			this.lvRecents.Columns.Add(this.chType);
			this.lvRecents.Columns.Add(this.chRecipient);
			this.lvRecents.FullRowSelect = true;
			this.lvRecents.Location = new System.Drawing.Point(0, 0);
			this.lvRecents.Name = "lvRecents";
			this.lvRecents.Size = new System.Drawing.Size(240, 268);
			this.lvRecents.View = System.Windows.Forms.View.Details;
			// 
			// chTime
			// 
			this.chTime.Text = "Sent";
			this.chTime.Width = 120;
			// 
			// chType
			// 
			this.chType.Text = "Type";
			this.chType.Width = 60;
			// 
			// chRecipient
			// 
			this.chRecipient.Text = "Recipient";
			this.chRecipient.Width = 200;
			// 
			// RecentsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lvRecents);
			this.Name = "RecentsForm";
			this.Text = "Recents";
			this.Load += new System.EventHandler(this.RecentsForm_Load);
			this.ResumeLayout(false);
		}
	}
}
