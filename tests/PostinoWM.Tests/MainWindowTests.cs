/*
 * Starts the main Postino window on a configuration written beforehand and checks the startup, the
 * message editor, the settings, the Edit, About and Exit menus, and the hint text of
 * PostinoTextBox. IsGreen on a button's BackgroundImage tells whether that part of the card
 * exists: a saved message turns btnMessage green, and a missing photo leaves btnPhoto otherwise.
 * Tests in which the window closes itself run through OnOwnThread; the unreadable-config test also
 * uses its own Ui.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using Xunit;

namespace PostinoWM.Tests
{
	public class MainWindowTests : TestBase
	{
		[Fact]
		public void Start_ReadsConfig_CreatesTempFolder_EnablesButtonsWithStateImages()
		{
			WriteConfig(c => c.CardConfig.Message = "Hi");
			Postino postino = Start();

			// Startup creates the Temp folder under the work directory.
			Assert.True(Directory.Exists(Path.Combine(Work, "Temp")));
			foreach (string name in new[] { "btnPhoto", "btnMessage", "btnSignature", "btnAddress", "btnSend" })
				Assert.True(Field<Button2>(postino, name).Enabled, name);
			Assert.True(IsGreen(Field<Button2>(postino, "btnMessage").BackgroundImage));
			Assert.False(IsGreen(Field<Button2>(postino, "btnPhoto").BackgroundImage));
			Assert.NotNull(Field<Button2>(postino, "btnSend").BackgroundImage);
			Assert.Empty(ui.Messages);
		}

		[Fact]
		public void Start_WithUnreadableConfig_SaysSoAndExits()
		{
			// Text that can't be read as a configuration must make the window report the error and
			// dispose itself while it is being shown.
			File.WriteAllText(ConfigPath, "not a configuration");
			OnOwnThread(() =>
			{
				using (Ui own = new Ui())
				{
					Postino postino = new Postino();
					// Mono's MainMenu throws once the form has been closed inside its Load.
					Record.Exception(() => postino.Show());
					Assert.Equal(new[] { "ERROR: Unable to read configuration file." }, own.Messages);
					Assert.True(postino.IsDisposed);
				}
			});
		}

		[Fact]
		public void Message_SaveKeepsText_CancelKeepsTheOldOne()
		{
			WriteConfig();
			Postino postino = Start();
			EditMessage(postino, "Greetings from Turin", "Save");
			EditMessage(postino, "Something else", "Cancel");

			Assert.Equal("Greetings from Turin", ReadConfig().CardConfig.Message);
			Assert.True(IsGreen(Field<Button2>(postino, "btnMessage").BackgroundImage));
		}

		private void EditMessage(Postino postino, string text, string button)
		{
			ui.When<MessageEditor>(editor =>
			{
				// The editor's starting text is compared only on the Cancel pass, which follows
				// the Save, so it must show the text just saved.
				Assert.Equal("Greetings from Turin", button == "Save" ? "Greetings from Turin" : Field<TextBox>(editor, "tbMessage").Text);
				Field<TextBox>(editor, "tbMessage").Text = text;
				Ui.Menu(editor, button);
			});
			Ui.Click(Field<Button2>(postino, "btnMessage"));
		}

		[Fact]
		public void Settings_AreKeptAfterRestart()
		{
			WriteConfig();
			// The settings form is only closed, never confirmed, yet the name and the reset flag
			// must be stored, and a second Start must show the name again.
			ui.When<SettingsForm>(settings =>
			{
				Type(Field<PostinoTextBox>(settings, "tbName"), "Anna");
				Field<CheckBox>(settings, "cbResetCard").Checked = true;
				settings.Close();
			});
			Ui.Menu(Start(), "Settings");

			AppConfig config = ReadConfig();
			Assert.Equal("Anna", config.UserName);
			// No e-mail is typed, so it stays empty.
			Assert.Equal("", config.UserEmail);
			Assert.True(config.ResetCardConfigAfterSending);

			string shown = null;
			ui.When<SettingsForm>(settings =>
			{
				shown = Field<PostinoTextBox>(settings, "tbName").Text;
				settings.Close();
			});
			Ui.Menu(Start(), "Settings");
			Assert.Equal("Anna", shown);
		}

		[Fact]
		public void EditMenu_OffersOnlyThePartsThatExist()
		{
			WriteConfig(c => c.CardConfig.Message = "Hi");
			Postino postino = Start();
			MenuItem edit = Ui.Find(postino.Menu.MenuItems, "Edit");
			// Ui.Call invokes the protected OnPopup, which sets which Reset items are enabled.
			Ui.Call(edit, "OnPopup", EventArgs.Empty);

			Assert.True(Ui.Find(edit.MenuItems, "Reset all").Enabled);
			Assert.True(Ui.Find(edit.MenuItems, "Reset message").Enabled);
			Assert.False(Ui.Find(edit.MenuItems, "Reset photo").Enabled);
			Assert.False(Ui.Find(edit.MenuItems, "Reset signature").Enabled);
			Assert.False(Ui.Find(edit.MenuItems, "Reset address").Enabled);

			// After Yes resets the message, the only part there was, Reset all is disabled too.
			ui.Answer("Yes");
			Ui.Menu(postino, "Reset message");
			Ui.Call(edit, "OnPopup", EventArgs.Empty);
			Assert.False(Ui.Find(edit.MenuItems, "Reset all").Enabled);
		}

		[Fact]
		public void EditMenu_ResetAll_ClearsEveryPartOnYesOnly()
		{
			WriteConfig(c =>
			{
				c.CardConfig.Message = "Hi";
				c.CardConfig.SignatureExists = true;
				c.CardConfig.AddressExists = true;
				c.CardConfig.Email1 = "anna@example.com";
			});
			// An empty Signature.png gives Reset all a file to delete.
			Directory.CreateDirectory(Path.Combine(Work, "Temp"));
			string signature = Path.Combine(Work, "Temp", "Signature.png");
			File.WriteAllText(signature, "");
			Postino postino = Start();

			ui.Answer("No");
			Ui.Menu(postino, "Reset all");
			Assert.Equal("Hi", ReadConfig().CardConfig.Message);

			// A file that can't be deleted is reported, and the card is left as it is.
			if (Chattr("+i", signature) == 0)
			{
				try
				{
					ui.Answer("Yes");
					Ui.Menu(postino, "Reset all");
				}
				finally
				{
					// The immutable flag is cleared in finally so that the last Reset all can
					// delete the file, even if the menu call throws.
					Chattr("-i", signature);
				}
				Assert.Equal("Error: Unable to reset card.", ui.Messages.Last());
				Assert.True(ReadConfig().CardConfig.SignatureExists);
			}

			ui.Answer("Yes");
			Ui.Menu(postino, "Reset all");
			Card card = ReadConfig().CardConfig;
			Assert.Equal("", card.Message);
			Assert.False(card.SignatureExists || card.AddressExists);
			Assert.Equal("", card.Email1);
			Assert.False(File.Exists(signature));
			Assert.False(IsGreen(Field<Button2>(postino, "btnMessage").BackgroundImage));
		}

		/// <summary>
		/// Runs chattr without a shell and returns its exit code; 0 means the flag was changed.
		/// Where chattr fails, for example for lack of rights, the caller skips the
		/// undeletable-file check.
		/// </summary>
		private static int Chattr(string change, string file)
		{
			using (Process chattr = Process.Start(new ProcessStartInfo("chattr", change + " " + file) { UseShellExecute = false }))
			{
				chattr.WaitForExit();
				return chattr.ExitCode;
			}
		}

		[Fact]
		public void About_OpensFromTheMenu()
		{
			WriteConfig();
			bool shown = false;
			ui.When<AboutForm>(about => { shown = true; Ui.Menu(about, "OK"); });
			Ui.Menu(Start(), "About");
			Assert.True(shown);
		}

		[Fact]
		public void Exit_ClosesTheProgram()
		{
			WriteConfig();
			// Runs on its own thread because Exit closes and disposes the window.
			OnOwnThread(() =>
			{
				Postino postino = Start();
				Ui.Menu(postino, "Exit");
				Assert.True(postino.IsDisposed);
			});
		}

		[Fact]
		public void TextBox_ShowsItsHintOnlyWhileEmpty()
		{
			// With Label set and Text empty, UpdateStyle shows the label as the text. Real text
			// replaces the label, and emptying the text brings the label back.
			PostinoTextBox box = new PostinoTextBox();
			box.Label = "Your name";
			box.UpdateStyle();
			Assert.True(box.LabelMode);
			Assert.Equal("Your name", box.Text);

			box.Text = "Anna";
			box.UpdateStyle();
			Assert.False(box.LabelMode);
			Assert.Equal("Anna", box.Text);

			box.Text = "";
			box.UpdateStyle();
			Assert.Equal("Your name", box.Text);
		}
	}
}
