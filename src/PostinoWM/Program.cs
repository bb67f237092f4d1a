using System;
using System.Windows.Forms;

namespace PostinoWM
{
	/// <summary>
	/// Summary description for Program.
	/// </summary>
	static class Program
	{
		///<summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// Runs the message loop on the main form until it is closed.
			Application.Run( new Postino() );
		}
	}
}
