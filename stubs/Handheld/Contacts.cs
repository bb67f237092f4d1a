// Stand-ins for the Windows Mobile contact store and its contact chooser. The contacts are the ones
// in Contacts.xml beside the exe.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Microsoft.WindowsMobile.PocketOutlook
{
	public enum ContactProperty
	{
		Email1Address
	}

	public class Contact
	{
		public string FirstName;
		public string LastName;
		public string Email1Address;
		public string Email2Address;
		public string Email3Address;
		public string HomeAddressStreet;
		public string HomeAddressPostalCode;
		public string HomeAddressCity;
		public string HomeAddressState;
		public string HomeAddressCountry;
		public string BusinessAddressStreet;
		public string BusinessAddressPostalCode;
		public string BusinessAddressCity;
		public string BusinessAddressState;
		public string BusinessAddressCountry;
		public string OtherAddressStreet;
		public string OtherAddressPostalCode;
		public string OtherAddressCity;
		public string OtherAddressState;
		public string OtherAddressCountry;

		public override string ToString()
		{
			return FirstName + " " + LastName;
		}
	}
}

namespace Microsoft.WindowsMobile.Forms
{
	/// <summary>Lists the contacts that have every one of RequiredProperties, and lets the user pick one.</summary>
	public class ChooseContactDialog : System.ComponentModel.Component
	{
		public string Title;
		/// <summary>
		/// This stub ignores ChoosePropertyOnly and ChooseContactOnly and always lists whole
		/// contacts. On Windows Mobile, these settings decide whether the user picks a contact, one
		/// of its properties, or either.
		/// </summary>
		public bool ChoosePropertyOnly;
		public bool ChooseContactOnly;
		public ContactProperty[] RequiredProperties = new ContactProperty[0];
		public Contact SelectedContact;

		public DialogResult ShowDialog()
		{
			List<Contact> contacts;
			using (StreamReader reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Contacts.xml")))
			{
				contacts = (List<Contact>)new XmlSerializer(typeof(List<Contact>), new XmlRootAttribute("Contacts")).Deserialize(reader);
			}

			using (Form form = new Form())
			{
				ListBox list = new ListBox();
				list.Dock = DockStyle.Fill;
				foreach (Contact contact in contacts)
				{
					if (Array.TrueForAll(RequiredProperties, p => !String.IsNullOrEmpty((string)typeof(Contact).GetField(p.ToString()).GetValue(contact))))
						list.Items.Add(contact);
				}
				MainMenu menu = new MainMenu();
				menu.MenuItems.Add("Select", delegate
				{
					if (list.SelectedItem != null)
						form.DialogResult = DialogResult.OK;
				});
				menu.MenuItems.Add("Cancel", delegate { form.DialogResult = DialogResult.Cancel; });
				form.Text = Title;
				form.ClientSize = new System.Drawing.Size(240, 268);
				form.Menu = menu;
				form.Controls.Add(list);
				DialogResult result = form.ShowDialog();
				SelectedContact = list.SelectedItem as Contact;
				return result;
			}
		}
	}
}
