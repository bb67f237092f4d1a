/*
 * Tests sending a card end to end: each test writes a config, starts Postino, presses Send with
 * queued message-box answers and then checks the message texts, the folder the test server writes
 * to the Outbox, and the saved config. CompleteCard builds a sendable e-card that a test can
 * tweak, and PostalAddress turns it into a printed card. Send waits on the count of shown
 * messages, so each test must pass exactly one answer per message box it expects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using Xunit;

namespace PostinoWM.Tests
{
	public class SendTests : TestBase
	{
		/// <summary>
		/// Read once and shared by all tests; it must match the clientid the app sends and the key
		/// that stamps are counted under.
		/// </summary>
		private static readonly string DeviceId = Utility.GetDeviceID();

		/// <summary>Writes a complete card: photo, message, signature and two e-mail recipients.</summary>
		private AppConfig CompleteCard(Action<AppConfig> change = null)
		{
			// A 300x400 picture is taller than it is wide, which is why the e-card test expects
			// orientation "p".
			string photo = Picture("photo.jpg", 300, 400, System.Drawing.Color.Orange);
			string signature = Picture(Path.Combine("Temp", "Signature.png"), 150, 50, System.Drawing.Color.White);
			return WriteConfig(c =>
			{
				// Email2 stays unset, so the joined recipient list holds only Email1 and Email3.
				c.CardConfig.PhotoExists = c.CardConfig.SignatureExists = c.CardConfig.AddressExists = true;
				c.CardConfig.ImageFilePath = photo;
				c.CardConfig.Message = "Greetings from Turin";
				c.CardConfig.Email1 = "anna@example.com";
				c.CardConfig.Email3 = "bruno@example.org";
				// Runs after the defaults, so a change can override any field set above.
				if (change != null)
					change(c);
			});
		}

		private static void PostalAddress(AppConfig c)
		{
			c.CardConfig.Type = CardType.Physical;
			c.CardConfig.FirstName = "Carla"; c.CardConfig.LastName = "Verdi"; c.CardConfig.Address = "Via Roma 1";
			c.CardConfig.Zip = "10100"; c.CardConfig.City = "Torino"; c.CardConfig.State = "TO"; c.CardConfig.Country = "Italy";
		}

		/// <summary>
		/// Sorted by name so that repeated calls list the Outbox cards in the same order.
		/// </summary>
		private string[] Cards()
		{
			return Directory.GetDirectories(Outbox).OrderBy(f => f).ToArray();
		}

		private static Dictionary<string, string> Fields(string card)
		{
			// Splits each line only at its first '=', so a value may itself contain '='; a
			// repeated key makes ToDictionary throw.
			return File.ReadAllLines(Path.Combine(card, "fields.txt")).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]);
		}

		/// <summary>Presses Send and waits for the message that ends the send.</summary>
		private Postino Send(params string[] answers)
		{
			Postino postino = Start();
			// Counts the messages already shown, so the wait below counts only those raised by
			// this press.
			int shown = ui.Messages.Count;
			ui.Answer(answers);
			Ui.Click(Field<Button2>(postino, "btnSend"));
			// Returns once one message per queued answer has appeared; a send that shows fewer
			// boxes keeps this waiting.
			ui.PumpUntil(() => ui.Messages.Count == shown + answers.Length);
			return postino;
		}

		[Fact]
		public void Ecard_ReachesTheServerWithItsFields_AndTheCardIsReset()
		{
			CompleteCard(c => c.ResetCardConfigAfterSending = true);
			int before = Cards().Length;
			Send("Yes", "OK");

			Assert.Equal(new[] { "Warning: Confirm send?", "Information: Postcard sent succesfully" }, ui.Messages);
			string card = Cards().Last();
			Assert.Equal(before + 1, Cards().Length);
			Dictionary<string, string> fields = Fields(card);
			// The recipients are joined with '§', skipping the unset Email2.
			Assert.Equal("anna@example.com§bruno@example.org", fields["recipient"]);
			Assert.Equal("1", fields["ecard"]);
			Assert.Equal(DeviceId, fields["clientid"]);
			Assert.Equal("p", fields["orientation"]);
			Assert.Equal("Greetings from Turin", File.ReadAllText(Path.Combine(card, "message.txt")));
			using (System.Drawing.Image photo = System.Drawing.Image.FromFile(Path.Combine(card, "Card.jpg")))
				Assert.Equal(300, photo.Width);
			// The source signature is 150 pixels wide, yet the sent copy is expected to be 300
			// wide.
			using (System.Drawing.Image signature = System.Drawing.Image.FromFile(Path.Combine(card, "Signature.jpg")))
				Assert.Equal(300, signature.Width);

			Card after = ReadConfig().CardConfig;
			Assert.False(after.PhotoExists || after.SignatureExists || after.AddressExists);
			Assert.Equal("", after.Message);
		}

		[Fact]
		public void PrintedCard_WithAStamp_ReachesTheServerAndSpendsIt()
		{
			CompleteCard(PostalAddress);
			// Adds the difference to the current count, leaving exactly one stamp: with 4 it adds
			// -3.
			Server.GiveStamps(DeviceId, 1 - Server.Stamps(DeviceId));
			// The confirm form is closed with its OK menu, so no "Confirm send?" box appears and
			// only one answer is queued.
			ui.When<ConfirmSendForm>(confirm => Ui.Menu(confirm, "OK"));
			Send("OK");

			Assert.Equal(new[] { "Information: Postcard sent succesfully" }, ui.Messages);
			Dictionary<string, string> fields = Fields(Cards().Last());
			Assert.Equal("0", fields["ecard"]);
			// A printed card sends its address fields joined with '|' in place of the e-mail list.
			Assert.Equal("Carla|Verdi|Via Roma 1|10100|Torino|TO|Italy", fields["recipient"]);
			Assert.Equal(0, Server.Stamps(DeviceId));
			Assert.Equal(0, ReadConfig().Stamps);
		}

		[Fact]
		public void Card_IsNotSent_WhenIncomplete_WithoutPostalAddress_WithoutStampsOrServer()
		{
			// Four sends in turn, each blocked for a different reason; each step keeps the state
			// the step before left.
			int before = Cards().Length;
			CompleteCard(c => c.CardConfig.SignatureExists = false);
			Send("OK");
			CompleteCard(c => c.CardConfig.Type = CardType.Physical);
			Send("OK");
			CompleteCard(PostalAddress);
			// Adding minus the current count leaves zero stamps.
			Server.GiveStamps(DeviceId, -Server.Stamps(DeviceId));
			Send("OK");
			AppConfig config = ReadConfig();
			// Nothing listens on port 1, so the fourth send fails to connect.
			config.PostinoServer = "http://localhost:1/";
			config.Save();
			Send("OK");

			Assert.Equal(new[] { "Card is incomplete", "Missing recipient", "Stamp not available", "Error" },
				ui.Messages.Select(m => m.Split(':')[0]).ToArray());
			Assert.StartsWith("Error: Unable to connect to server.", ui.Messages[3]);
			Assert.Equal(before, Cards().Length);
		}

		[Fact]
		public void Send_CanceledWhileUploading_SaysSoAndSendsNothing()
		{
			CompleteCard();
			// Two million random bytes (seed 1) replace the photo, so the upload lasts long enough
			// for the cancel button to show.
			byte[] big = new byte[2000000];
			new Random(1).NextBytes(big);
			File.WriteAllBytes(ReadConfig().CardConfig.ImageFilePath, big);
			int before = Cards().Length;
			Postino postino = Start();
			ui.Answer("Yes", "OK");
			Ui.Click(Field<Button2>(postino, "btnSend"));
			Button cancel = Field<Button>(postino, "btnCancelSend");
			ui.PumpUntil(() => cancel.Visible);
			cancel.PerformClick();
			// The second message is the one that reports the cancel; "OK" answers it.
			ui.PumpUntil(() => ui.Messages.Count == 2);

			Assert.Equal("Send: User canceled.", ui.Messages[1]);
			Assert.True(Field<Button2>(postino, "btnSend").Visible);
			Assert.Equal(before, Cards().Length);
		}

		[Fact]
		public void Recents_ListsTheCardsThisDeviceSent_NewestFirst()
		{
			CompleteCard(c => c.CardConfig.Email1 = "first@example.com");
			Send("Yes", "OK");
			CompleteCard(c => c.CardConfig.Email1 = "second@example.com");
			Postino postino = Send("Yes", "OK");
			string[][] shown = null;
			ui.When<RecentsForm>(recents =>
			{
				shown = Field<ListView>(recents, "lvRecents").Items.Cast<ListViewItem>()
					.Select(i => new[] { i.SubItems[1].Text, i.SubItems[2].Text }).ToArray();
				recents.Close();
			});
			Ui.Menu(postino, "Recents");

			// Row 0 is the later send: newest first.
			Assert.Equal(new[] { "E-card", "second@example.com§bruno@example.org" }, shown[0]);
			Assert.Equal(new[] { "E-card", "first@example.com§bruno@example.org" }, shown[1]);
		}
	}
}
