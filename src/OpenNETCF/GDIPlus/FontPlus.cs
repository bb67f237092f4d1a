using System.Drawing.Imaging;
namespace OpenNETCF.GDIPlus
{
	/// <summary>
	/// Summary description for FontPlus.
	/// </summary>
	public class FontPlus
	{
		/// <summary>
		/// Empty constructor; the class holds no state of its own.
		/// </summary>
		public FontPlus()
		{
		}
	}

	
	/// <summary>
	/// Summary description for FontFamilyPlus.
	/// </summary>
	public class FontFamilyPlus
	{
		internal GpFontFamily nativeFamily;
		private GpStatus lastResult;

		public FontFamilyPlus()
		{
		}

	}
}
