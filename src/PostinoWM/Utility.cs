/*
 * Helpers for the app: it builds a device identifier from a kernel query, posts that identifier to
 * the server to refresh the stamp count in the config, and checks whether a card's physical or
 * email address is filled in enough to send, choosing the check by the card's type.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

namespace PostinoWM
{
	public static class Utility
	{
		//used for the Device ID
    	private static int FILE_DEVICE_HAL = 0x00000101; 
		private static int FILE_ANY_ACCESS = 0x00000000; 
		private static int METHOD_BUFFERED = 0x00000000;
		/// <summary>
		/// Packs the device type, access and method fields into one control code by shifting each
		/// into its bit position.
		/// </summary>
		private static int IOCTL_HAL_GET_DEVICEID = ((FILE_DEVICE_HAL) << 16) | ((FILE_ANY_ACCESS) << 14) | ((21)  << 2) | (METHOD_BUFFERED); 

		[DllImport("coredll.dll")] 
		private static extern int GetDeviceUniqueID([In, Out] byte[] appdata, int cbApplictionData, int dwDeviceIDVersion, [In, Out] byte[] deviceIDOuput, out uint pcbDeviceIDOutput);
 
	   	[DllImport("coredll.dll")]  
		private static extern bool KernelIoControl(int IoControlCode, IntPtr InputBuffer, int InputBufferSize, byte[] OutputBuffer, int OutputBufferSize, ref int BytesReturned);

		public static string GetDeviceID() {
	      	byte[] outBuff = new byte[256];  
	      	int outBuffSize = outBuff.Length;  
	      	int dwBytesReturned = 0;  

	      	bool bRet = KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outBuff, outBuffSize, ref dwBytesReturned);

	      	if (bRet == false) {  
	        	return null;  
	      	}


	      	// Header integers at bytes 4, 12 and 16 are used below as the offset of the first ID
	      	// part, and as the offset and length of the second, all within outBuff.
	      	int dwPresetIDOffset = BitConverter.ToInt32(outBuff,4);
	      	int dwPlatformIDOffset = BitConverter.ToInt32(outBuff,12);
	      	int dwPlatformIDSize = BitConverter.ToInt32(outBuff,16);
	      	StringBuilder hexIdString = new StringBuilder();

	      	// The first part is printed as 8-4-4-4 hex groups from one Int32 and three Int16
	      	// values; then each byte of the second part adds two hex digits, so bytes 0x0A 0xFF
	      	// add 0AFF.
	      	hexIdString.Append(String.Format("{0:X8}-{1:X4}-{2:X4}-{3:X4}-",
	         	BitConverter.ToInt32(outBuff, dwPresetIDOffset),
	         	BitConverter.ToInt16(outBuff, dwPresetIDOffset + 4),
	         	BitConverter.ToInt16(outBuff, dwPresetIDOffset + 6),
	         	BitConverter.ToInt16(outBuff, dwPresetIDOffset + 8)));

	      	for (var j = dwPlatformIDOffset; j < dwPlatformIDOffset + dwPlatformIDSize; j++) {  
	         	hexIdString.Append(String.Format("{0:X2}", outBuff[j]));
	      	}
			return "wm_" + hexIdString.ToString();
		}
		
		public static void UpdateStamps(AppConfig config) {
			WebResponse res = null;
			Stream stream = null;
			StreamReader input = null;
			
			try  
			{
				// The device ID is escaped for the form body; exceptions from the request, the
				// response or the parsing reach the caller after the finally block closes whatever
				// was opened.
				string data = String.Format("clientid={0}", Uri.EscapeDataString(GetDeviceID()));
			    Byte[] buffer = System.Text.Encoding.UTF8.GetBytes(data);
	
			    WebRequest req = WebRequest.Create(config.PostinoServer + "GetStamps_1_0.ashx");
		        req.ContentType = "application/x-www-form-urlencoded";
			    req.Method = "POST";
			    req.ContentLength = buffer.Length;
			    stream = req.GetRequestStream();
			    stream.Write(buffer, 0, buffer.Length);
		        stream.Close();
		        
				res = req.GetResponse();
		
				input = new StreamReader(res.GetResponseStream());
				String result = input.ReadToEnd();
	
				// The whole response body must be a plain integer; otherwise Int32.Parse throws
				// and Stamps keeps its old value.
				config.Stamps = Int32.Parse(result);			}
			finally {
				if (stream!=null) stream.Close();
				if (input!=null) input.Close();
				if (res!=null) res.Close();			
			}
		}
		
		public static bool PhysicalAddressIsComplete (Card c) {
			return !String.IsNullOrEmpty(c.FirstName) &&
					!String.IsNullOrEmpty(c.LastName) &&
					!String.IsNullOrEmpty(c.Address) &&
					!String.IsNullOrEmpty(c.Zip) &&
					!String.IsNullOrEmpty(c.City) &&
					!String.IsNullOrEmpty(c.State) &&
					!String.IsNullOrEmpty(c.Country);
		}
		
		public static bool EmailAddressIsComplete (Card c) {
			return (!String.IsNullOrEmpty(c.Email1) && EmailAddressIsValid(c.Email1)) ||
					(!String.IsNullOrEmpty(c.Email2) && EmailAddressIsValid(c.Email2)) ||
					(!String.IsNullOrEmpty(c.Email3) && EmailAddressIsValid(c.Email3)) ||
					(!String.IsNullOrEmpty(c.Email4) && EmailAddressIsValid(c.Email4));
		}
		
		/// <summary>
		/// A card of any type other than Physical or Ecard is never complete.
		/// </summary>
		public static bool AddressIsComplete (Card c) {
			return
				((c.Type == CardType.Physical) && PhysicalAddressIsComplete(c)) ||
				((c.Type == CardType.Ecard) && EmailAddressIsComplete(c));
		}
		
		public static bool EmailAddressIsValid (string email) {
			try {
		      	Regex regex = new Regex(@"[^@]+@(.+)\.(.+)");
		      	Match emailMatch =  regex.Match(email);

		      	return (emailMatch.Success && emailMatch.Groups[0].Value.Equals(email));
			}
			catch (Exception) {
				return false;
			}
		}
	}
}
