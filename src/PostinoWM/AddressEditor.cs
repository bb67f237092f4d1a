/*
 * Edits the card recipient stored in config.CardConfig. Load copies the stored fields into the
 * boxes and picks the tab from the card type, and switching tabs changes that type. Closing writes
 * the boxes back only when the dialog result is OK. The caller must set config before the form
 * loads, because both handlers use it directly. The address book item fills the boxes from a
 * contact, and it opens SelectContactForm when a contact has more than one usable entry.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PostinoWM
{
    public partial class AddressEditor : Form
    {
        /// <summary>
        /// Mirrors the selected tab. Load sets it from config, the tab handler updates it, Closing
        /// saves it, and the address book logic branches on it.
        /// </summary>
        private CardType type;
        /// <summary>
        /// Must be assigned before the form is shown, since Load reads config.CardConfig without a
        /// null check.
        /// </summary>
        public AppConfig config;

        public AddressEditor()
        {
            InitializeComponent();
        }

        void AddressEditor_Load(object sender, EventArgs e)
		{
			tbFirstName.Text = config.CardConfig.FirstName;
            // Each Text assignment is followed by UpdateStyle on the same box. Closing later
            // treats a box in LabelMode as empty.
            tbFirstName.UpdateStyle();
			tbLastName.Text = config.CardConfig.LastName;
            tbLastName.UpdateStyle();
			tbAddress.Text = config.CardConfig.Address;
            tbAddress.UpdateStyle();
			tbZip.Text = config.CardConfig.Zip;
            tbZip.UpdateStyle();
			tbCity.Text = config.CardConfig.City;
            tbCity.UpdateStyle();
			tbState.Text = config.CardConfig.State;
            tbState.UpdateStyle();
			tbCountry.Text = config.CardConfig.Country;
            tbCountry.UpdateStyle();
			tbEmail1.Text = config.CardConfig.Email1;
            tbEmail1.UpdateStyle();
			tbEmail2.Text = config.CardConfig.Email2;
            tbEmail2.UpdateStyle();
			tbEmail3.Text = config.CardConfig.Email3;
            tbEmail3.UpdateStyle();
			tbEmail4.Text = config.CardConfig.Email4;
            tbEmail4.UpdateStyle();
			type = config.CardConfig.Type;
			// Any type other than Ecard selects the second, Physical Address tab.
			if (type == CardType.Ecard)
			{
				tcAddressType.SelectedIndex = 0;
			}
			else
			{
				tcAddressType.SelectedIndex = 1;
			}
		}

		void AddressEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only OK, set by Save, copies the boxes back, and Cancel leaves CardConfig untouched.
			// A box in LabelMode is stored as an empty string. AddressExists becomes true even if
			// every box is empty.
			if (this.DialogResult == DialogResult.OK)
			{
				config.CardConfig.FirstName = tbFirstName.LabelMode ? "" : tbFirstName.Text;
				config.CardConfig.LastName = tbLastName.LabelMode ? "" : tbLastName.Text;
				config.CardConfig.Address = tbAddress.LabelMode ? "" : tbAddress.Text;
				config.CardConfig.Zip = tbZip.LabelMode ? "" : tbZip.Text;
				config.CardConfig.City = tbCity.LabelMode ? "" : tbCity.Text;
				config.CardConfig.State = tbState.LabelMode ? "" : tbState.Text;
				config.CardConfig.Country = tbCountry.LabelMode ? "" : tbCountry.Text;
				config.CardConfig.Email1 = tbEmail1.LabelMode ? "" : tbEmail1.Text;
				config.CardConfig.Email2 = tbEmail2.LabelMode ? "" : tbEmail2.Text;
				config.CardConfig.Email3 = tbEmail3.LabelMode ? "" : tbEmail3.Text;
				config.CardConfig.Email4 = tbEmail4.LabelMode ? "" : tbEmail4.Text;
				config.CardConfig.Type = type;
				config.CardConfig.AddressExists = true;
			}
			// Runs on every close, whatever the dialog result.
			inputPanel1.Enabled = false;
		}

		private void miSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void miCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void tcAddressType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is the E-mail tab, and every other index means Physical.
			if (tcAddressType.SelectedIndex == 0)
			{
				type = CardType.Ecard;
			}
			else
			{
				type = CardType.Physical;
			}
		}

		private void miSelectFromAddressBook_Click(object sender, EventArgs e)
		{
			Microsoft.WindowsMobile.Forms.ChooseContactDialog l_dlg = new Microsoft.WindowsMobile.Forms.ChooseContactDialog();
			l_dlg.Title = "Choose a contact";
			l_dlg.ChoosePropertyOnly = false;
			l_dlg.ChooseContactOnly = true;
			// Only e-cards require Email1Address in the chooser. Physical cards set no required
			// property, so a contact without any street can be picked.
			if (type == CardType.Ecard)
			{
				l_dlg.RequiredProperties = new Microsoft.WindowsMobile.PocketOutlook.ContactProperty[] { Microsoft.WindowsMobile.PocketOutlook.ContactProperty.Email1Address };
			}
			if (l_dlg.ShowDialog() == DialogResult.OK)
			{
				if (type == CardType.Ecard)
				{
					// Counts the contact's non-empty e-mail fields, and l_sEmail keeps the last
					// one found. Example: with Email1 and Email3 set, the count is 2, so
					// SelectContactForm lets the user choose. If that form is cancelled, l_sEmail
					// stays as Email3.
					int l_iCount = 0;
					string l_sEmail = "";
					if (!String.IsNullOrEmpty(l_dlg.SelectedContact.Email1Address))
					{
						l_sEmail = l_dlg.SelectedContact.Email1Address;
						++l_iCount;
					}
					if (!String.IsNullOrEmpty(l_dlg.SelectedContact.Email2Address))
					{
						l_sEmail = l_dlg.SelectedContact.Email2Address;
						++l_iCount;
					}
					if (!String.IsNullOrEmpty(l_dlg.SelectedContact.Email3Address))
					{
						l_sEmail = l_dlg.SelectedContact.Email3Address;
						++l_iCount;
					}
					if (l_iCount > 1)
					{
						SelectContactForm l_f = new SelectContactForm();
						l_f.type = this.type;
						l_f.contact = l_dlg.SelectedContact;
						if (l_f.ShowDialog() == DialogResult.OK)
						{
							l_sEmail = l_f.Email;
						}
						l_f.Dispose();
					}
					// With a count of 0, l_sEmail stays empty, so after the message nothing is
					// written.
					if (l_iCount == 0)
					{
						MessageBox.Show("Selected contact has not an e-mail address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}

					if (!string.IsNullOrEmpty(l_sEmail))
					{
						// Fills the first box that is in LabelMode or empty. If all four hold
						// text, the chosen address is dropped without notice, though
						// miRecipients_Popup normally disables the item in that state.
						if (tbEmail1.LabelMode || String.IsNullOrEmpty(tbEmail1.Text))
						{
							tbEmail1.Text = l_sEmail;
							tbEmail1.UpdateStyle();
						}
						else
						{
							if (tbEmail2.LabelMode || String.IsNullOrEmpty(tbEmail2.Text))
							{
								tbEmail2.Text = l_sEmail;
								tbEmail2.UpdateStyle();
							}
							else
							{
								if (tbEmail3.LabelMode || String.IsNullOrEmpty(tbEmail3.Text))
								{
									tbEmail3.Text = l_sEmail;
									tbEmail3.UpdateStyle();
								}
								else
								{
									if (tbEmail4.LabelMode || String.IsNullOrEmpty(tbEmail4.Text))
									{
										tbEmail4.Text = l_sEmail;
										tbEmail4.UpdateStyle();
									}
								}
							}
						}
					}
				}
				else
				{
					// Same pattern for postal addresses, checked in the order home, business,
					// other. The last non-empty street wins, together with its zip, city, state
					// and country.
					int l_iCount = 0;

					string l_sAddress = "";
					string l_sCity = "";
					string l_sZip = "";
					string l_sState = "";
					string l_sCountry = "";

					if (!String.IsNullOrEmpty(l_dlg.SelectedContact.HomeAddressStreet))
					{
						++l_iCount;
						l_sAddress = l_dlg.SelectedContact.HomeAddressStreet;
						l_sZip = l_dlg.SelectedContact.HomeAddressPostalCode;
						l_sCity = l_dlg.SelectedContact.HomeAddressCity;
						l_sState = l_dlg.SelectedContact.HomeAddressState;
						l_sCountry = l_dlg.SelectedContact.HomeAddressCountry;
					}

					if (!String.IsNullOrEmpty(l_dlg.SelectedContact.BusinessAddressStreet))
					{
						++l_iCount;
						l_sAddress = l_dlg.SelectedContact.BusinessAddressStreet;
						l_sZip = l_dlg.SelectedContact.BusinessAddressPostalCode;
						l_sCity = l_dlg.SelectedContact.BusinessAddressCity;
						l_sState = l_dlg.SelectedContact.BusinessAddressState;
						l_sCountry = l_dlg.SelectedContact.BusinessAddressCountry;
					}

					if (!String.IsNullOrEmpty(l_dlg.SelectedContact.OtherAddressStreet))
					{
						++l_iCount;
						l_sAddress = l_dlg.SelectedContact.OtherAddressStreet;
						l_sZip = l_dlg.SelectedContact.OtherAddressPostalCode;
						l_sCity = l_dlg.SelectedContact.OtherAddressCity;
						l_sState = l_dlg.SelectedContact.OtherAddressState;
						l_sCountry = l_dlg.SelectedContact.OtherAddressCountry;
					}

					if (l_iCount > 1)
					{
						SelectContactForm l_f = new SelectContactForm();
						l_f.type = this.type;
						l_f.contact = l_dlg.SelectedContact;
						if (l_f.ShowDialog() == DialogResult.OK)
						{
							l_sAddress = l_f.Address;
							l_sCity = l_f.City;
							l_sZip = l_f.Zip;
							l_sState = l_f.State;
							l_sCountry = l_f.Country;
						}
						l_f.Dispose();
					}
					if (l_iCount == 0)
					{
						MessageBox.Show("Selected contact has not a mail address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}

					// Only when a street was found or chosen are all seven boxes overwritten,
					// including first and last name taken from the contact.
					if (!String.IsNullOrEmpty(l_sAddress))
					{
						tbFirstName.Text = l_dlg.SelectedContact.FirstName;
						tbFirstName.UpdateStyle();
						tbLastName.Text = l_dlg.SelectedContact.LastName;
						tbLastName.UpdateStyle();
						tbAddress.Text = l_sAddress;
						tbAddress.UpdateStyle();
						tbZip.Text = l_sZip;
						tbZip.UpdateStyle();
						tbState.Text = l_sState;
						tbState.UpdateStyle();
						tbCity.Text = l_sCity;
						tbCity.UpdateStyle();
						tbCountry.Text = l_sCountry;
						tbCountry.UpdateStyle();
					}
				}
			}
			// Reached on every path once the chooser has been shown, whether or not a contact was
			// picked.
			l_dlg.Dispose();
		}

		private void miRecipients_Popup(object sender, EventArgs e)
		{
			// Disabled only for the e-card type when all four boxes hold real text, not in
			// LabelMode and not empty. For the physical type the item is always enabled, because
			// picking a contact simply overwrites the boxes.
			if (type == CardType.Ecard &&
				!tbEmail1.LabelMode && !String.IsNullOrEmpty(tbEmail1.Text) &&
				!tbEmail2.LabelMode && !String.IsNullOrEmpty(tbEmail2.Text) &&
				!tbEmail3.LabelMode && !String.IsNullOrEmpty(tbEmail3.Text) &&
				!tbEmail4.LabelMode && !String.IsNullOrEmpty(tbEmail4.Text))
			{
				miSelectFromAddressBook.Enabled = false;
			}
			else
			{
				miSelectFromAddressBook.Enabled = true;
			}
		}
    }
}
