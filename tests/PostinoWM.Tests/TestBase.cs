using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PostinoWM.Tests
{
	/// <summary>
	/// Each test gets the shipped AppConfig.xml beside PostinoWM.exe, a temp folder of its own, and
	/// the server stand-in, which all tests share.
	/// </summary>
	public abstract class TestBase : IDisposable
	{
		protected static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;
		protected static readonly string ConfigPath = Path.Combine(BinDir, "AppConfig.xml");
		protected static readonly int Port = FreePort();
		protected static readonly string Outbox = Path.Combine(Path.GetTempPath(), "postino-outbox-" + Port);
		protected static readonly PostinoServer.Server Server = StartServer();
		protected readonly string Work = Path.Combine(Path.GetTempPath(), "postino-test-" + Guid.NewGuid().ToString("N"));
		protected readonly Ui ui = new Ui();

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static PostinoServer.Server StartServer()
		{
			PostinoServer.Server server = new PostinoServer.Server(Port, Outbox);
			server.Start();
			return server;
		}

		/// <summary>Writes AppConfig.xml from the shipped one, pointed at this test's folder and the server.</summary>
		protected AppConfig WriteConfig(Action<AppConfig> change = null)
		{
			File.Copy(Path.Combine(BinDir, "Shipped", "AppConfig.xml"), ConfigPath, true);
			AppConfig config = AppConfig.LoadFromFile(ConfigPath);
			config.TempPath = Path.Combine(Work, "Temp");
			config.PostinoServer = "http://localhost:" + Port + "/";
			if (change != null)
				change(config);
			config.Save();
			return config;
		}

		protected static AppConfig ReadConfig()
		{
			return AppConfig.LoadFromFile(ConfigPath);
		}

		/// <summary>Starts the main window as the program does, and activates it.</summary>
		protected Postino Start()
		{
			Postino postino = new Postino();
			postino.Show();
			Ui.Call(postino, "OnActivated", EventArgs.Empty);
			return postino;
		}

		/// <summary>
		/// Runs a test that ends the program on a thread of its own, since Application.Exit leaves a
		/// quit message that would end the next modal loop.
		/// </summary>
		protected static void OnOwnThread(Action test)
		{
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				try { test(); }
				catch (Exception exc) { failure = exc; }
			});
			thread.Start();
			thread.Join();
			// Mono posts the quit message to the first thread that used Windows Forms: drop it.
			Application.DoEvents();
			if (failure != null)
				throw new Exception("Failed on its own thread", failure);
		}

		protected static T Field<T>(object form, string name)
		{
			return Ui.Get<T>(form, name);
		}

		/// <summary>Types into a box as a user does: focus, text, focus elsewhere.</summary>
		protected static void Type(TextBox box, string text)
		{
			Ui.Call(box, "OnGotFocus", EventArgs.Empty);
			box.Text = text;
			Ui.Call(box, "OnLostFocus", EventArgs.Empty);
		}

		/// <summary>A JPEG of one colour.</summary>
		protected string Picture(string name, int width, int height, Color color)
		{
			string path = Path.Combine(Work, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					g.Clear(color);
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		/// <summary>True when the colour is mostly green, as the "done" button images are.</summary>
		protected static bool IsGreen(Image image)
		{
			Color c = ((Bitmap)image).GetPixel(image.Width / 2, image.Height / 2);
			return c.G > c.R + 40 && c.G > c.B + 40;
		}

		public void Dispose()
		{
			ui.Dispose();
			foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				form.Dispose();
		}
	}
}
