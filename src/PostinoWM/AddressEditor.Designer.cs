namespace PostinoWM
{
    partial class AddressEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TabControl tcAddressType;
        private System.Windows.Forms.TabPage tpEmail;
        private System.Windows.Forms.TabPage tpPhysical;
        private PostinoTextBox tbEmail1;
        private PostinoTextBox tbEmail2;
        private PostinoTextBox tbEmail4;
        private PostinoTextBox tbEmail3;
        private PostinoTextBox tbFirstName;
        private PostinoTextBox tbLastName;
        private PostinoTextBox tbState;
        private PostinoTextBox tbCity;
        private PostinoTextBox tbZip;
        private PostinoTextBox tbAddress;
        private PostinoTextBox tbCountry;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.MenuItem miRecipients;
        private System.Windows.Forms.MenuItem miSave;
        private System.Windows.Forms.MenuItem miCancel;
		private System.Windows.Forms.MenuItem miSelectFromAddressBook;
		private System.Windows.Forms.MenuItem menuItem2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.miRecipients = new System.Windows.Forms.MenuItem();
			this.miSelectFromAddressBook = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miSave = new System.Windows.Forms.MenuItem();
			this.miCancel = new System.Windows.Forms.MenuItem();
			this.tcAddressType = new System.Windows.Forms.TabControl();
			this.tpEmail = new System.Windows.Forms.TabPage();
			this.tbEmail4 = new PostinoWM.PostinoTextBox();
			this.tbEmail3 = new PostinoWM.PostinoTextBox();
			this.tbEmail2 = new PostinoWM.PostinoTextBox();
			this.tbEmail1 = new PostinoWM.PostinoTextBox();
			this.tpPhysical = new System.Windows.Forms.TabPage();
			this.tbCountry = new PostinoWM.PostinoTextBox();
			this.tbState = new PostinoWM.PostinoTextBox();
			this.tbCity = new PostinoWM.PostinoTextBox();
			this.tbZip = new PostinoWM.PostinoTextBox();
			this.tbAddress = new PostinoWM.PostinoTextBox();
			this.tbLastName = new PostinoWM.PostinoTextBox();
			this.tbFirstName = new PostinoWM.PostinoTextBox();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.tcAddressType.SuspendLayout();
			this.tpEmail.SuspendLayout();
			this.tpPhysical.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.miRecipients);
			// 
			// miRecipients
			// 
			this.miRecipients.MenuItems.Add(this.miSelectFromAddressBook);
			this.miRecipients.MenuItems.Add(this.menuItem2);
			this.miRecipients.MenuItems.Add(this.miSave);
			this.miRecipients.MenuItems.Add(this.miCancel);
			this.miRecipients.Text = "Recipients";
			this.miRecipients.Popup += new System.EventHandler(this.miRecipients_Popup);
			// 
			// miSelectFromAddressBook
			// 
			this.miSelectFromAddressBook.Text = "Select from Address Book";
			this.miSelectFromAddressBook.Click += new System.EventHandler(this.miSelectFromAddressBook_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "-";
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
			// tcAddressType
			// 
            this.tcAddressType.Controls.Add(this.tpEmail);
            this.tcAddressType.Controls.Add(this.tpPhysical);
            this.tcAddressType.Dock = System.Windows.Forms.DockStyle.None;
            this.tcAddressType.Location = new System.Drawing.Point(0, 0);
            this.tcAddressType.Name = "tcAddressType";
            this.tcAddressType.SelectedIndex = 0;
            this.tcAddressType.Size = new System.Drawing.Size(240, 185);
            this.tcAddressType.TabIndex = 0;
            this.tcAddressType.TabStop = false;
            this.tcAddressType.SelectedIndexChanged += new System.EventHandler(this.tcAddressType_SelectedIndexChanged);
            // 
            // tpEmail
            // 
            this.tpEmail.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(203)))), ((System.Int32)(((System.Byte)(210)))), ((System.Int32)(((System.Byte)(216)))));
            this.tpEmail.Controls.Add(this.tbEmail4);
            this.tpEmail.Controls.Add(this.tbEmail3);
            this.tpEmail.Controls.Add(this.tbEmail2);
            this.tpEmail.Controls.Add(this.tbEmail1);
			this.tpEmail.Location = new System.Drawing.Point(0, 0);
			this.tpEmail.Name = "tpEmail";
			this.tpEmail.Size = new System.Drawing.Size(240, 162);
			this.tpEmail.Text = "E-mail";
			// 
			// tbEmail4
			// 
			this.tbEmail4.Label = "E-mail address";
			this.tbEmail4.LabelColor = System.Drawing.Color.Silver;
			this.tbEmail4.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbEmail4.Location = new System.Drawing.Point(7, 88);
			this.tbEmail4.Name = "tbEmail4";
			this.tbEmail4.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbEmail4.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbEmail4.Size = new System.Drawing.Size(226, 20);
			this.tbEmail4.TabIndex = 4;
			// 
			// tbEmail3
			// 
			this.tbEmail3.Label = "E-mail address";
			this.tbEmail3.LabelColor = System.Drawing.Color.Silver;
			this.tbEmail3.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbEmail3.Location = new System.Drawing.Point(7, 62);
			this.tbEmail3.Name = "tbEmail3";
			this.tbEmail3.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbEmail3.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbEmail3.Size = new System.Drawing.Size(226, 20);
			this.tbEmail3.TabIndex = 3;
			// 
			// tbEmail2
			// 
			this.tbEmail2.Label = "E-mail address";
			this.tbEmail2.LabelColor = System.Drawing.Color.Silver;
			this.tbEmail2.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbEmail2.Location = new System.Drawing.Point(7, 35);
			this.tbEmail2.Name = "tbEmail2";
			this.tbEmail2.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbEmail2.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbEmail2.Size = new System.Drawing.Size(226, 20);
			this.tbEmail2.TabIndex = 2;
			// 
			// tbEmail1
			// 
			this.tbEmail1.Label = "E-mail address";
			this.tbEmail1.LabelColor = System.Drawing.Color.Silver;
			this.tbEmail1.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbEmail1.Location = new System.Drawing.Point(7, 8);
			this.tbEmail1.Name = "tbEmail1";
			this.tbEmail1.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbEmail1.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbEmail1.Size = new System.Drawing.Size(226, 20);
			this.tbEmail1.TabIndex = 1;
			// 
			// tpPhysical
			// 
			this.tpPhysical.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(203)))), ((System.Int32)(((System.Byte)(210)))), ((System.Int32)(((System.Byte)(216)))));
			this.tpPhysical.Controls.Add(this.tbCountry);
			this.tpPhysical.Controls.Add(this.tbState);
			this.tpPhysical.Controls.Add(this.tbCity);
			this.tpPhysical.Controls.Add(this.tbZip);
			this.tpPhysical.Controls.Add(this.tbAddress);
			this.tpPhysical.Controls.Add(this.tbLastName);
			this.tpPhysical.Controls.Add(this.tbFirstName);
			this.tpPhysical.Location = new System.Drawing.Point(0, 0);
			this.tpPhysical.Name = "tpPhysical";
			this.tpPhysical.Size = new System.Drawing.Size(240, 162);
			this.tpPhysical.Text = "Physical Address";
			// 
			// tbCountry
			// 
			this.tbCountry.Label = "Country";
			this.tbCountry.LabelColor = System.Drawing.Color.Silver;
			this.tbCountry.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbCountry.Location = new System.Drawing.Point(115, 89);
			this.tbCountry.Name = "tbCountry";
			this.tbCountry.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbCountry.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbCountry.Size = new System.Drawing.Size(118, 20);
			this.tbCountry.TabIndex = 11;
			// 
			// tbState
			// 
			this.tbState.Label = "State";
			this.tbState.LabelColor = System.Drawing.Color.Silver;
			this.tbState.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbState.Location = new System.Drawing.Point(7, 89);
			this.tbState.Name = "tbState";
			this.tbState.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbState.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbState.Size = new System.Drawing.Size(102, 20);
			this.tbState.TabIndex = 10;
			// 
			// tbCity
			// 
			this.tbCity.Label = "City";
			this.tbCity.LabelColor = System.Drawing.Color.Silver;
			this.tbCity.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbCity.Location = new System.Drawing.Point(87, 62);
			this.tbCity.Name = "tbCity";
			this.tbCity.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbCity.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbCity.Size = new System.Drawing.Size(146, 20);
			this.tbCity.TabIndex = 9;
			// 
			// tbZip
			// 
			this.tbZip.Label = "Zip";
			this.tbZip.LabelColor = System.Drawing.Color.Silver;
			this.tbZip.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbZip.Location = new System.Drawing.Point(7, 62);
			this.tbZip.Name = "tbZip";
			this.tbZip.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbZip.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbZip.Size = new System.Drawing.Size(74, 20);
			this.tbZip.TabIndex = 8;
			// 
			// tbAddress
			// 
			this.tbAddress.Label = "Address";
			this.tbAddress.LabelColor = System.Drawing.Color.Silver;
			this.tbAddress.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbAddress.Location = new System.Drawing.Point(7, 34);
			this.tbAddress.Name = "tbAddress";
			this.tbAddress.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbAddress.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbAddress.Size = new System.Drawing.Size(226, 20);
			this.tbAddress.TabIndex = 7;
			// 
			// tbLastName
			// 
			this.tbLastName.Label = "Last name";
			this.tbLastName.LabelColor = System.Drawing.Color.Silver;
			this.tbLastName.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbLastName.Location = new System.Drawing.Point(115, 8);
			this.tbLastName.Name = "tbLastName";
			this.tbLastName.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbLastName.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbLastName.Size = new System.Drawing.Size(118, 20);
			this.tbLastName.TabIndex = 6;
			// 
			// tbFirstName
			// 
			this.tbFirstName.Label = "First name";
			this.tbFirstName.LabelColor = System.Drawing.Color.Silver;
			this.tbFirstName.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.tbFirstName.Location = new System.Drawing.Point(7, 8);
			this.tbFirstName.Name = "tbFirstName";
			this.tbFirstName.RegularColor = System.Drawing.SystemColors.WindowText;
			this.tbFirstName.RegularFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tbFirstName.Size = new System.Drawing.Size(102, 20);
			this.tbFirstName.TabIndex = 5;
			// 
			// inputPanel1
			// 
			this.inputPanel1.Enabled = true;
			// 
			// AddressEditor
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(203, 210, 216);
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tcAddressType);
			this.Menu = this.mainMenu1;
			this.Name = "AddressEditor";
			this.Text = "Recipients";
			this.Load += new System.EventHandler(this.AddressEditor_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AddressEditor_Closing);
			this.tcAddressType.ResumeLayout(false);
			this.tpEmail.ResumeLayout(false);
			this.tpPhysical.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
