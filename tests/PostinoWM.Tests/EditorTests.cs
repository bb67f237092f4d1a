/*
 * Drives the card's signature, address and address-book editors through the main window and checks
 * what each Save or Cancel leaves in the stored configuration, in the Temp folder and on the main
 * buttons. Each test hands ui.When what to do inside an editor before the click or menu item that
 * opens that editor. Choose does the same for the contact chooser, which lists the contacts of the
 * Contacts stub. The last test checks recipient completeness and e-mail validity directly on
 * Utility.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using Xunit;

namespace PostinoWM.Tests
{
	public class EditorTests : TestBase
	{
		[Fact]
		public void Signature_SaveWritesStrokesAndFlag_CancelWritesNothing()
		{
			WriteConfig();
			Postino postino = Start();
			string file = Path.Combine(Work, "Temp", "Signature.png");
			Sign(postino, 10, "Save");
			Assert.True(ReadConfig().CardConfig.SignatureExists);
			Assert.True(IsGreen(Field<Button2>(postino, "btnSignature").BackgroundImage));
			byte[] saved = File.ReadAllBytes(file);
			using (Bitmap signature = new Bitmap(file))
			{
				// Sign draws at y 10 from x 10 to x 50, so pixel (30, 10) lies on the stroke and
				// (30, 60) lies well off it.
				Assert.True(signature.GetPixel(30, 10).R < 100, "the stroke is in the file");
				Assert.True(signature.GetPixel(30, 60).R > 200);
			}

			// Records whether the editor, opened again, loads the saved stroke into picSignature.
			bool reopened = false;
			ui.When<SignatureEditor>(editor =>
			{
				reopened = ((Bitmap)Field<PictureBox>(editor, "picSignature").Image).GetPixel(30, 10).R < 100;
				Ui.Menu(editor, "Cancel");
			});
			Ui.Click(Field<Button2>(postino, "btnSignature"));
			Assert.True(reopened, "reopening shows the saved signature");

			// A new stroke at y 60 followed by Cancel must leave the file exactly as saved above,
			// compared byte for byte.
			Sign(postino, 60, "Cancel");
			Assert.Equal(saved, File.ReadAllBytes(file));
		}

		/// <summary>
		/// Draws one horizontal stroke from (10, y) to (50, y) by calling the canvas's protected
		/// mouse handlers, then picks the named menu item. The handler is registered before the
		/// btnSignature click that opens the editor.
		/// </summary>
		private void Sign(Postino postino, int y, string button)
		{
			ui.When<SignatureEditor>(editor =>
			{
				PictureBox canvas = Field<PictureBox>(editor, "picSignature");
				Ui.Call(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0));
				Ui.Call(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 50, y, 0));
				Ui.Call(canvas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 50, y, 0));
				Ui.Menu(editor, button);
			});
			Ui.Click(Field<Button2>(postino, "btnSignature"));
		}

		[Fact]
		public void Address_SaveKeepsRecipientAndTabType_CancelKeepsTheOld()
		{
			WriteConfig();
			Postino postino = Start();
			ui.When<AddressEditor>(editor =>
			{
				// Tab 1 goes with the Physical card type asserted below.
				Field<TabControl>(editor, "tcAddressType").SelectedIndex = 1;
				Type(Field<PostinoTextBox>(editor, "tbFirstName"), "Carla");
				Type(Field<PostinoTextBox>(editor, "tbCity"), "Torino");
				Ui.Menu(editor, "Save");
			});
			Ui.Click(Field<Button2>(postino, "btnAddress"));

			Card card = ReadConfig().CardConfig;
			Assert.Equal(CardType.Physical, card.Type);
			Assert.Equal("Carla", card.FirstName);
			Assert.Equal("Torino", card.City);
			Assert.True(card.AddressExists);
			// Only the first name and the city are filled, so the first message is headed
			// Incomplete address. The card is still saved, with AddressExists set.
			Assert.Equal("Incomplete address", ui.Messages[0].Split(':')[0]);

			// Going back to tab 0, typing a new name and then pressing Cancel must change neither
			// the type nor the name.
			ui.When<AddressEditor>(editor =>
			{
				Field<TabControl>(editor, "tcAddressType").SelectedIndex = 0;
				Type(Field<PostinoTextBox>(editor, "tbFirstName"), "Dario");
				Ui.Menu(editor, "Cancel");
			});
			Ui.Click(Field<Button2>(postino, "btnAddress"));
			card = ReadConfig().CardConfig;
			Assert.Equal(CardType.Physical, card.Type);
			Assert.Equal("Carla", card.FirstName);
		}

		[Fact]
		public void AddressBook_FillsTheChosenAddress_AsksWhenThereAreSeveral_SaysWhenThereIsNone()
		{
			WriteConfig();
			Postino postino = Start();
			// Holds tbAddress after the first Carla Verdi pick, before the second pick replaces
			// it.
			string home = null;
			ui.When<AddressEditor>(editor =>
			{
				Choose("Anna Rossi");
				Ui.Menu(editor, "Select from Address Book");
				Choose("Bruno Bianchi");
				ui.When<SelectContactForm>(select => Ui.Click(Field<Button2>(select, "btnAddress2")));
				Ui.Menu(editor, "Select from Address Book");

				Field<TabControl>(editor, "tcAddressType").SelectedIndex = 1;
				Choose("Dario Neri");
				Ui.Menu(editor, "Select from Address Book");
				// Carla Verdi is picked twice. With btnAddress1, Via Roma 1 goes into tbAddress;
				// with btnAddress3, it is replaced by Via Po 3, which Save stores.
				Choose("Carla Verdi");
				ui.When<SelectContactForm>(select => Ui.Click(Field<Button2>(select, "btnAddress1")));
				Ui.Menu(editor, "Select from Address Book");
				home = Field<PostinoTextBox>(editor, "tbAddress").Text;
				Choose("Carla Verdi");
				ui.When<SelectContactForm>(select =>
				{
					Ui.Click(Field<Button2>(select, "btnAddress3"));
					Assert.Equal(DialogResult.OK, select.DialogResult);
				});
				Ui.Menu(editor, "Select from Address Book");
				Ui.Menu(editor, "Save");
			});
			Ui.Click(Field<Button2>(postino, "btnAddress"));

			Card card = ReadConfig().CardConfig;
			Assert.Equal("anna.rossi@example.com", card.Email1);
			Assert.Equal("bruno.bianchi@example.org", card.Email2);
			Assert.Equal(new[] { "Error: Selected contact has not a mail address." }, ui.Messages);
			Assert.Equal("Via Roma 1", home);
			Assert.Equal("Via Po 3", card.Address);
			Assert.Equal("Carla", card.FirstName);
			Assert.Equal("10123", card.Zip);
			Assert.True(Utility.AddressIsComplete(card));
		}

		/// <summary>Picks the contact in the contact chooser that opens next.</summary>
		private void Choose(string name)
		{
			// Finds the chooser by its title; the list is its first control. FindStringExact
			// matches Contact.ToString, which gives the first and last name. A name that is not
			// listed leaves no selection, and Select then does nothing.
			ui.When(f => f.Text == "Choose a contact", chooser =>
			{
				ListBox list = (ListBox)chooser.Controls[0];
				list.SelectedIndex = list.FindStringExact(name);
				Ui.Menu(chooser, "Select");
			});
		}

		[Fact]
		public void Recipient_IsCompleteOnlyWithAFullPostalAddressOrOneValidEmail()
		{
			// A postal card needs all seven fields; emptying State alone makes it incomplete.
			Card postal = new Card();
			postal.Type = CardType.Physical;
			postal.FirstName = "Carla"; postal.LastName = "Verdi"; postal.Address = "Via Roma 1"; postal.Zip = "10100";
			postal.City = "Torino"; postal.State = "TO"; postal.Country = "Italy";
			Assert.True(Utility.AddressIsComplete(postal));
			postal.State = "";
			Assert.False(Utility.AddressIsComplete(postal));

			// An ecard is complete with one valid address in any e-mail field, here Email4. The
			// address anna@example is rejected, and the same card turned Physical is incomplete.
			Card ecard = new Card();
			ecard.Type = CardType.Ecard;
			Assert.False(Utility.AddressIsComplete(ecard));
			ecard.Email3 = "anna@example";
			Assert.False(Utility.AddressIsComplete(ecard));
			ecard.Email4 = "anna@example.com";
			Assert.True(Utility.AddressIsComplete(ecard));
			ecard.Type = CardType.Physical;
			Assert.False(Utility.AddressIsComplete(ecard));

			Assert.True(Utility.EmailAddressIsValid("anna.rossi@mail.example.com"));
			Assert.False(Utility.EmailAddressIsValid("anna.example.com"));
			Assert.False(Utility.EmailAddressIsValid("@example.com"));
			Assert.False(Utility.EmailAddressIsValid(null));
		}
	}
}
