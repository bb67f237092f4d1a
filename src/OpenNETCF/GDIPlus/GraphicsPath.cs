using System.Drawing.Drawing2D;

namespace OpenNETCF.GDIPlus
{
	/// <summary>
	/// GraphicsPath
	/// </summary>
	public class GraphicsPath
	{
		internal GpPath nativePath;

		/// <summary>
		/// Creates an empty native path that fills in alternate mode.
		/// </summary>
		public GraphicsPath()
		{
			NativeMethods.GdipCreatePath(FillMode.Alternate, out nativePath);
		}
	}
}
