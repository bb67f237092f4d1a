/*
 * Lets the user pick one of a Pocket Outlook contact's e-mail addresses or postal addresses and
 * hands the pick back through public fields. Load uses type to choose between e-mail and postal
 * entries and builds a display text and a string array for each filled entry. AddAddress places
 * them on the three hidden buttons in order, storing each array in the button's Tag. A button
 * click passes its Tag to AssignVal, which copies the array into Email or into the five address
 * fields and then closes the dialog with OK.
 */
using System;
using System.Drawing;
using Microsoft.WindowsMobile.PocketOutlook;
using System.Windows.Forms;

namespace PostinoWM
{
	/// <summary>
	/// Lists up to three e-mail or postal entries of the contact and returns the chosen one in the
	/// public fields. Set type and contact before showing the form, because Load reads them.
	/// </summary>
	public class SelectContactForm : Form
	{
		/// <summary>
		/// Load uses this to decide which entries to list, and AssignVal uses it to decide how to
		/// read the array, so it must not change between Load and a click.
		/// </summary>
		public CardType type;
		public Contact contact;
		/// <summary>
		/// Set only for an e-card, and the five address fields then stay null.
		/// </summary>
		public string Email;
		/// <summary>
		/// Set only for a postal card, and only the street is guaranteed non-empty, so Zip, City,
		/// State and Country may be null.
		/// </summary>
		public string Address;
		public string Zip;
		public string City;
		public string State;
		public string Country;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem miCancel;
		private OpenNETCF.Windows.Forms.Button2 btnAddress3;
		private OpenNETCF.Windows.Forms.Button2 btnAddress1;
		private OpenNETCF.Windows.Forms.Button2 btnAddress2;
		/// <summary>
		/// Both images come from resources in InitializeComponent, and the list's ImageSize equals
		/// the button size, so the backgrounds fill the buttons exactly.
		/// </summary>
		private System.Windows.Forms.ImageList ilButtons;

		public SelectContactForm()
		{
			InitializeComponent();
		}

		private void SelectContactForm_Load(object sender, System.EventArgs e)
		{
			// Image 0 is the normal background and image 1 the pressed one.
			this.btnAddress1.BackgroundImage = this.ilButtons.Images[0];
			this.btnAddress1.ActiveBackgroundImage = this.ilButtons.Images[1];
			this.btnAddress2.BackgroundImage = this.ilButtons.Images[0];
			this.btnAddress2.ActiveBackgroundImage = this.ilButtons.Images[1];
			this.btnAddress3.BackgroundImage = this.ilButtons.Images[0];
			this.btnAddress3.ActiveBackgroundImage = this.ilButtons.Images[1];

			// A field that is null or empty adds no button. A contact with no usable data leaves
			// every button hidden, and only Cancel remains.
			if (this.type == CardType.Ecard)
			{
				// Populate emails
				if (!string.IsNullOrEmpty(this.contact.Email1Address))
				{
					string text = contact.Email1Address;
					// A one-element array gives every Tag the same type, string[], which the click
					// handlers cast back.
					object value = new string[]{contact.Email1Address};
					AddAddress(text, value);
				}
			
				// Each filled address takes the next free button, so with Email1 empty and Email2
				// set, Email2 goes on btnAddress1.
				if (!string.IsNullOrEmpty(this.contact.Email2Address))
				{
					string text = contact.Email2Address;
					object value = new string[]{contact.Email2Address};
					AddAddress(text, value);
				}
			
				if (!string.IsNullOrEmpty(this.contact.Email3Address))
				{
					string text = contact.Email3Address;
					object value = new string[]{contact.Email3Address};
					AddAddress(text, value);
				}
			}
			else
			{
				// A postal entry needs only a street. Other null parts concatenate as empty, e.g.
				// "HOME\n1 Main St\n12345 Springfield IL\nUSA".
				if (!string.IsNullOrEmpty(this.contact.HomeAddressStreet))
				{
					string text = "HOME\n" + contact.HomeAddressStreet + "\n" + contact.HomeAddressPostalCode + " "
						+ contact.HomeAddressCity + " " + contact.HomeAddressState + "\n" + contact.HomeAddressCountry;
					// AssignVal reads this array by index, so keep the order: street, postal code,
					// city, state, country.
					object value = new string[]{contact.HomeAddressStreet, contact.HomeAddressPostalCode, contact.HomeAddressCity,
												   contact.HomeAddressState, contact.HomeAddressCountry};
					AddAddress(text, value);
				}
			
				if (!string.IsNullOrEmpty(this.contact.BusinessAddressStreet))
				{
					string text = "WORK\n" + contact.BusinessAddressStreet + "\n" + contact.BusinessAddressPostalCode + " "
									  + contact.BusinessAddressCity + " " + contact.BusinessAddressState + "\n" + contact.BusinessAddressCountry;
					// The same five-part order as the home array, which AssignVal relies on.
					object value = new string[]{contact.BusinessAddressStreet, contact.BusinessAddressPostalCode, contact.BusinessAddressCity,
												   contact.BusinessAddressState, contact.BusinessAddressCountry};
					AddAddress(text, value);
				}
			
				if (!string.IsNullOrEmpty(this.contact.OtherAddressStreet))
				{
					string text = "OTHER\n" + contact.OtherAddressStreet + "\n" + contact.OtherAddressPostalCode + " "
									  + contact.OtherAddressCity + " " + contact.OtherAddressState + "\n" + contact.OtherAddressCountry;
					object value = new string[]{contact.OtherAddressStreet, contact.OtherAddressPostalCode, contact.OtherAddressCity,
					                               contact.OtherAddressState, contact.OtherAddressCountry};
					AddAddress(text, value);
				}
			}
		}

		/// <summary>
		/// Fills the first button whose Tag is still null and shows it. A fourth call changes
		/// nothing.
		/// </summary>
		private void AddAddress(string text, object value)
		{
			// A null Tag marks a free button, and Tags start null because InitializeComponent
			// never sets them. Load runs once, so no clearing is needed.
			if (this.btnAddress1.Tag == null)
			{
				// Buttons start hidden and disabled, so an unfilled button can never be tapped.
				this.btnAddress1.Text = text;
				this.btnAddress1.Tag = value;
				this.btnAddress1.Visible = true;
				this.btnAddress1.Enabled = true;
			}
			else if (this.btnAddress2.Tag == null)
			{
				this.btnAddress2.Text = text;
				this.btnAddress2.Tag = value;
				this.btnAddress2.Visible = true;				
				this.btnAddress2.Enabled = true;
			}
			else if (this.btnAddress3.Tag == null)
			{
				this.btnAddress3.Text = text;
				this.btnAddress3.Tag = value;
				this.btnAddress3.Visible = true;
				this.btnAddress3.Enabled = true;
			}
		}

		private void miCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// val holds one element for an e-card and five for a postal card, as built in
		/// SelectContactForm_Load.
		/// </summary>
		private void AssignVal(string[] val)
		{
			// The array shape must match type, since a one-element e-mail array read as postal
			// would throw at val[1].
			if (this.type == CardType.Ecard)
			{
				this.Email = val[0];
			}
			else
			{
				this.Address = val[0];
				this.Zip = val[1];
				this.City = val[2];
				this.State = val[3];
				this.Country = val[4];
			}
		}
		
		private void btnAddress1_Click(object sender, System.EventArgs e)
		{
			// Only AddAddress sets Tag, always to a string[], and only on a button it makes
			// visible, so the cast always finds an array.
			string[] val = (string[])this.btnAddress1.Tag;
			AssignVal(val);
			// Setting DialogResult closes the modal dialog. The caller reads the fields only on
			// OK.
			this.DialogResult = DialogResult.OK;
		}
		
		private void btnAddress2_Click(object sender, System.EventArgs e)
		{
			string[] val = (string[])this.btnAddress2.Tag;
			AssignVal(val);
			this.DialogResult = DialogResult.OK;
		}
		
		private void btnAddress3_Click(object sender, System.EventArgs e)
		{
			string[] val = (string[])this.btnAddress3.Tag;
			AssignVal(val);
			this.DialogResult = DialogResult.OK;
		}	
		
		/// <summary>
		/// components is never assigned in this class, so the null check keeps this from throwing.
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

		/// <summary>
		/// The three buttons stack at y 2, 90 and 178, each 234 by 89. They use the form's
		/// background colour in every state, so only their background images set them apart. The
		/// form scrolls if scaling pushes them past the bottom.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectContactForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miCancel = new System.Windows.Forms.MenuItem();
            this.btnAddress3 = new OpenNETCF.Windows.Forms.Button2();
            this.btnAddress1 = new OpenNETCF.Windows.Forms.Button2();
            this.btnAddress2 = new OpenNETCF.Windows.Forms.Button2();
            this.ilButtons = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miCancel);
            // 
            // miCancel
            // 
            this.miCancel.Text = "Cancel";
            this.miCancel.Click += new System.EventHandler(this.miCancel_Click);
            // 
            // btnAddress3
            // 
            this.btnAddress3.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress3.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAddress3.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress3.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress3.Enabled = false;
            this.btnAddress3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddress3.Location = new System.Drawing.Point(3, 178);
            this.btnAddress3.Name = "btnAddress3";
            this.btnAddress3.Size = new System.Drawing.Size(234, 89);
            this.btnAddress3.TabIndex = 9;
            this.btnAddress3.Visible = false;
            this.btnAddress3.Click += new System.EventHandler(this.btnAddress3_Click);
            // 
            // btnAddress1
            // 
            this.btnAddress1.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress1.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAddress1.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress1.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress1.Enabled = false;
            this.btnAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddress1.Location = new System.Drawing.Point(3, 2);
            this.btnAddress1.Name = "btnAddress1";
            this.btnAddress1.Size = new System.Drawing.Size(234, 89);
            this.btnAddress1.TabIndex = 10;
            this.btnAddress1.Visible = false;
            this.btnAddress1.Click += new System.EventHandler(this.btnAddress1_Click);
            // 
            // btnAddress2
            // 
            this.btnAddress2.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress2.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAddress2.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress2.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.btnAddress2.Enabled = false;
            this.btnAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddress2.Location = new System.Drawing.Point(3, 90);
            this.btnAddress2.Name = "btnAddress2";
            this.btnAddress2.Size = new System.Drawing.Size(234, 89);
            this.btnAddress2.TabIndex = 11;
            this.btnAddress2.Visible = false;
            this.btnAddress2.Click += new System.EventHandler(this.btnAddress2_Click);
            // 
            // ilButtons
            // 
            this.ilButtons.ImageSize = new System.Drawing.Size(234, 89);
            this.ilButtons.Images.Clear();
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // SelectContactForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnAddress2);
            this.Controls.Add(this.btnAddress1);
            this.Controls.Add(this.btnAddress3);
            this.Menu = this.mainMenu1;
            this.Name = "SelectContactForm";
            this.Text = "Select a contact";
            this.Load += new System.EventHandler(this.SelectContactForm_Load);
            this.ResumeLayout(false);

		}
	}
}
