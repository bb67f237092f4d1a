namespace PostinoWM
{
	/// <summary>
	/// The values are sent to the server as the "ecard" field.
	/// </summary>
	public enum CardType
	{
		Physical = 0,
		Ecard = 1
	}

	/// <summary>
	/// The four parts of a card, as indexes of Postino.status.
	/// </summary>
	public enum CardElement
	{
		Photo = 0,
		Message = 1,
		Signature = 2,
		Address = 3
	}

	/// <summary>
	/// The card being made: its photo placement and frame, message, signature and recipient.
	/// </summary>
	public class Card
	{
		public CardType Type = CardType.Ecard;
		public string Message;
		public bool PhotoExists;
		public bool SignatureExists;
		public bool AddressExists;
		public int FrameIndex;
		/// <summary>
		/// A percentage, from 100 to 300.
		/// </summary>
		public int Zoom = 100;
		public int PosX;
		public int PosY;
		public bool IsLandscape;
		public string ImageFilePath;
		public string FirstName;
		public string LastName;
		public string Address;
		public string Zip;
		public string City;
		public string State;
		public string Country;
		public string Email1;
		public string Email2;
		public string Email3;
		public string Email4;
	}
}
