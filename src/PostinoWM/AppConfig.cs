using System;
using System.IO;
using System.Xml.Serialization;

namespace PostinoWM
{
	/// <summary>
	/// The program's settings and the card being made, kept in AppConfig.xml. Relative folders are
	/// taken from the folder of that file.
	/// </summary>
	public class AppConfig
	{
		public Card CardConfig = new Card();
		/// <summary>
		/// Address of the Postino server. The page names are appended to it, so it ends with "/".
		/// </summary>
		public string PostinoServer;
		public string TempPath;
		public string TempPhotoFileName;
		public string TempSignatureFileName;
		public string FramePath;
		public int FrameCount;
		public int CardLongSide;
		public int CardShortSide;
		public int PhotoThumbLongSide;
		public int PhotoThumbShortSide;
		public int SignatureWidth;
		public int SignatureHeight;
		public int Stamps;
		public string UserName;
		public string UserEmail;
		public bool ResetCardConfigAfterSending;

		private string fileName;

		public static AppConfig LoadFromFile(string fileName)
		{
			AppConfig config;
			using (StreamReader reader = new StreamReader(fileName))
			{
				config = (AppConfig)new XmlSerializer(typeof(AppConfig)).Deserialize(reader);
			}
			config.fileName = fileName;
			string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
			config.TempPath = Path.Combine(folder, config.TempPath);
			config.FramePath = Path.Combine(folder, config.FramePath);
			return config;
		}

		public void Save()
		{
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				new XmlSerializer(typeof(AppConfig)).Serialize(writer, this);
			}
		}
	}
}
