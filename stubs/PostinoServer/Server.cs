// Stand-in for the Postino server: HTTP on localhost. It keeps each client's stamps (every client
// starts with none, and only a test's own call to GiveStamps adds some; none can be bought), stores
// every card it is sent in an outbox folder, one folder a card, and lists a client's cards.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace PostinoServer
{
	public class Server
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, int> stamps = new Dictionary<string, int>();
		private readonly string outbox;
		private long lastCard;

		public Server(int port, string outbox)
		{
			listener.Prefixes.Add("http://localhost:" + port + "/");
			this.outbox = outbox;
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8088;
			string outbox = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox");
			new Server(port, outbox).Start();
			Console.WriteLine("Postino server on http://localhost:{0}/, cards kept in {1}. Ctrl+C stops it.", port, outbox);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			Directory.CreateDirectory(outbox);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		public int Stamps(string clientId)
		{
			lock (stamps)
			{
				int count;
				stamps.TryGetValue(clientId, out count);
				return count;
			}
		}

		public void GiveStamps(string clientId, int count)
		{
			lock (stamps)
			{
				stamps[clientId] = Stamps(clientId) + count;
			}
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				try
				{
					HttpListenerContext context = listener.GetContext();
					ThreadPool.QueueUserWorkItem(delegate { Handle(context); });
				}
				catch (Exception)
				{
					// Stop closes the listener under GetContext.
				}
			}
		}

		private void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			HttpListenerResponse response = context.Response;
			Console.WriteLine("{0} {1}", request.HttpMethod, request.Url);
			string answer;
			try
			{
				byte[] body;
				using (MemoryStream memStream = new MemoryStream())
				{
					request.InputStream.CopyTo(memStream);
					body = memStream.ToArray();
				}
				switch (request.Url.AbsolutePath)
				{
					case "/GetStamps_1_0.ashx":
						answer = Stamps(Form(body)["clientid"]).ToString();
						break;
					case "/GetRecents_1_0.ashx":
						answer = Recents(Form(body)["clientid"]);
						break;
					case "/UploadAndSend_1_0.ashx":
						answer = Upload(response, request.ContentType, body);
						break;
					case "/BuyStamps_Mobile.aspx":
						response.ContentType = "text/html; charset=utf-8";
						answer = "<html><body><h1>Postino stamps</h1><p>Stamps can't be bought here.</p><p>Device: " +
							WebUtility.HtmlEncode(request.QueryString["clientid"]) + "</p></body></html>";
						break;
					default:
						response.StatusCode = 404;
						answer = "Not found";
						break;
				}
			}
			catch (Exception exc)
			{
				response.StatusCode = 400;
				answer = exc.Message;
			}
			Console.WriteLine("  {0} {1}", response.StatusCode, answer);
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(answer);
				response.ContentLength64 = bytes.Length;
				response.OutputStream.Write(bytes, 0, bytes.Length);
				response.Close();
			}
			catch (Exception exc)
			{
				// A client that canceled its upload has gone.
				Console.WriteLine("  " + exc.Message);
			}
		}

		private static NameValueCollection Form(byte[] body)
		{
			return HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
		}

		/// <summary>
		/// Reads the multipart card: percent-escaped text fields and the files Card.jpg and
		/// Signature.jpg. A printed card (ecard 0) spends one of the client's stamps and is refused
		/// without one.
		/// </summary>
		private string Upload(HttpListenerResponse response, string contentType, byte[] body)
		{
			byte[] delimiter = Encoding.ASCII.GetBytes("\r\n--" + contentType.Substring(contentType.IndexOf("boundary=") + 9));
			Dictionary<string, string> fields = new Dictionary<string, string>();
			Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
			for (int part = IndexOf(body, delimiter, 0); part >= 0; )
			{
				int start = part + delimiter.Length;
				part = IndexOf(body, delimiter, start);
				int end = part < 0 ? body.Length : part;
				int content = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start) + 4;
				if (content < 4 || content > end)
					continue;
				Match name = Regex.Match(Encoding.UTF8.GetString(body, start, content - start), "name=\"([^\"]*)\"(; filename=\"([^\"]*)\")?");
				if (!name.Success)
					continue;
				byte[] value = new byte[end - content];
				Array.Copy(body, content, value, 0, value.Length);
				if (name.Groups[3].Success)
					files[Path.GetFileName(name.Groups[3].Value)] = value;
				else
					fields[name.Groups[1].Value] = Uri.UnescapeDataString(Encoding.UTF8.GetString(value));
			}
			if (!files.ContainsKey("Card.jpg") || !files.ContainsKey("Signature.jpg"))
				throw new InvalidDataException("The card needs Card.jpg and Signature.jpg.");

			string clientId = fields["clientid"];
			if (fields["ecard"] == "0")
			{
				lock (stamps)
				{
					if (Stamps(clientId) < 1)
					{
						response.StatusCode = 402;
						return "No stamps left";
					}
					stamps[clientId]--;
				}
			}

			string folder;
			lock (stamps)
			{
				lastCard = Math.Max(lastCard + 1, DateTime.UtcNow.Ticks);
				folder = Path.Combine(outbox, lastCard.ToString());
			}
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "message.txt"), fields["message"]);
			fields.Remove("message");
			File.WriteAllLines(Path.Combine(folder, "fields.txt"), fields.Select(f => f.Key + "=" + f.Value));
			foreach (KeyValuePair<string, byte[]> file in files)
				File.WriteAllBytes(Path.Combine(folder, file.Key), file.Value);
			Console.WriteLine("  card stored in {0}: {1}", folder, string.Join(", ", fields.Select(f => f.Key + "=" + f.Value)));
			return "OK";
		}

		/// <summary>
		/// One line a card of the client, newest first: time, ecard and recipient, separated by tabs.
		/// </summary>
		private string Recents(string clientId)
		{
			StringBuilder list = new StringBuilder();
			foreach (string folder in Directory.GetDirectories(outbox).OrderByDescending(f => Path.GetFileName(f)))
			{
				Dictionary<string, string> fields = File.ReadAllLines(Path.Combine(folder, "fields.txt"))
					.Select(line => line.Split(new char[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]);
				if (fields["clientid"] == clientId)
					list.Append(fields["time"] + "\t" + fields["ecard"] + "\t" + fields["recipient"] + "\n");
			}
			return list.ToString();
		}

		private static int IndexOf(byte[] data, byte[] pattern, int start)
		{
			for (int i = start; i <= data.Length - pattern.Length; i++)
			{
				int j = 0;
				while (j < pattern.Length && data[i + j] == pattern[j])
					j++;
				if (j == pattern.Length)
					return i;
			}
			return -1;
		}
	}
}
