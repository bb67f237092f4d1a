using OpenNETCF;
using OpenNETCF.Drawing;
using OpenNETCF.Drawing.Imaging;

namespace OpenNETCF.GDIPlus
{
	/// <summary>
	/// CustomLineCap
	/// </summary>
	public class CustomLineCap
	{
		internal GpCustomLineCap nativeCap;
		internal GpStatus lastResult;

		/// <summary>
		/// public class constructor
		/// </summary>
		/// <param name="nativeCap">native GpCustomLineCap</param>
		/// <param name="status">GpStatus</param>
		public CustomLineCap(GpCustomLineCap nativeCap, GpStatus status)
		{
			lastResult = status;
			SetNativeCap(nativeCap);
		}

		/// <summary>
		/// public class constructor
		/// </summary>
		public CustomLineCap()
		{
			lastResult = GpStatus.Ok;
		}

		/// <summary>
		/// SetNativeCap
		/// </summary>
		/// <param name="nativeCap">native GpCustomLineCap</param>
		private void SetNativeCap(GpCustomLineCap nativeCap)
		{
			this.nativeCap = nativeCap;
		}

		/// <summary>
		/// SetStatus
		/// </summary>
		/// <param name="status">GpStatus</param>
		/// <returns>GpStatus</returns>
		private GpStatus SetStatus(GpStatus status)
		{
			// Only a failure overwrites lastResult, so it keeps the latest error until another
			// error replaces it. The status passed in is always returned.
			return (status != GpStatus.Ok)? this.lastResult = status: status;
		}

		/// <summary>
		/// CustomLineCap
		/// </summary>
		/// <param name="fillPath">GraphicsPath</param>
		/// <param name="baseCap">LineCap</param>
		/// <param name="baseInset">float</param>
		/// <param name="strokePath">GraphicsPath</param>
		public CustomLineCap(GraphicsPath fillPath, GraphicsPath strokePath, LineCap baseCap, float baseInset)
		{
			this.nativeCap  = new GpCustomLineCap();
			GpPath nativeFillPath      = default(GpPath);
			GpPath nativeStrokePath      = default(GpPath);
			
			if (fillPath != null) 
			{
				nativeFillPath = fillPath.nativePath;
			}
			if (strokePath != null) 
			{
				nativeStrokePath = strokePath.nativePath;
			}
			
			// Either path may be null and is then passed as a default native path. lastResult
			// holds the creation status, and nativeCap is whatever the native call writes out.
			lastResult = NativeMethods.GdipCreateCustomLineCap(nativeFillPath, nativeStrokePath, baseCap, baseInset, out this.nativeCap);
		}

		/// <summary>
		/// ~CustomLineCap
		/// </summary>
		~CustomLineCap()
		{
			NativeMethods.GdipDeleteCustomLineCap(this.nativeCap);
		}

		/// <summary>
		/// SetStrokeCaps
		/// </summary>
		/// <param name="startCap">GpLineCap</param>
		/// <param name="endCap">GpLineCap</param>
		/// <returns>GpStatus</returns>
		public GpStatus SetStrokeCaps(GpLineCap startCap, GpLineCap endCap)
		{
			// The result is also kept in lastResult when it is not Ok.
			return SetStatus(NativeMethods.GdipSetCustomLineCapStrokeCaps(this.nativeCap, startCap, endCap));		}
	}
}
