/*
 * Tests the device ID and the stamp count. The ID is checked against the machine ID with its first
 * byte groups reversed. Stamps are checked once with the test server reachable and once with an
 * address nothing answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PostinoWM.Tests
{
	public class ServerTests : TestBase
	{
		[Fact]
		public void DeviceId_IsMadeFromThisMachinesId()
		{
			string machineId = File.ReadAllText("/etc/machine-id").Trim().ToUpperInvariant();
			// Takes the i-th two-character pair: for an ID starting "0123456789AB",
			// b(3)b(2)b(1)b(0) is "67452301" and b(5)b(4) is "AB89".
			Func<int, string> b = i => machineId.Substring(2 * i, 2);
			string expected = string.Format("wm_{0}{1}{2}{3}-{4}{5}-{6}{7}-{8}{9}-{10}",
				b(3), b(2), b(1), b(0), b(5), b(4), b(7), b(6), b(9), b(8), machineId.Substring(20));

			Assert.Equal(expected, Utility.GetDeviceID());
		}

		[Fact]
		public void Stamps_ShowsTheServersCount_OrQuestionMarksWithoutServer()
		{
			string device = Utility.GetDeviceID();
			// Sets the server balance to exactly 3 before the form reads it.
			Server.GiveStamps(device, 3 - Server.Stamps(device));
			WriteConfig();
			Postino postino = Start();
			string shown = null;
			ui.When<StampsForm>(stamps => { shown = Field<Label>(stamps, "lbStamps").Text; stamps.Close(); });
			Ui.Menu(postino, "Stamps");
			Assert.Equal("3 stamps", shown);
			Assert.Equal(3, ReadConfig().Stamps);

			WriteConfig(c => c.PostinoServer = "http://localhost:1/");
			postino = Start();
			ui.When<StampsForm>(stamps => { shown = Field<Label>(stamps, "lbStamps").Text; stamps.Close(); });
			Ui.Menu(postino, "Stamps");
			Assert.Equal("? Stamps", shown);
			Assert.StartsWith("Errore: Unable to reach the server.", ui.Messages.Single());
			// After the failed query, the saved stamp count is 0.
			Assert.Equal(0, ReadConfig().Stamps);
		}
	}
}
