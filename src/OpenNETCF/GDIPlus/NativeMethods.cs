/*
 * Declares the GDI+ flat API entry points this library calls, and starts GDI+ once in the static
 * constructor, which the runtime runs before the first call to any of them. The constructor fills
 * the startup structure with version 1 and passes it to GdiplusStartup, keeping the returned token
 * only in a local. The exported calls cover creating a path, creating and deleting a custom line
 * cap, and setting its stroke caps.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace OpenNETCF.GDIPlus
{
	/// <summary>
	/// The GDI+ flat API calls this library makes.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Sequential layout keeps the fields in declaration order, the order the native structure
		/// expects.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct GdiplusStartupInput
		{
			public int GdiplusVersion;
			public IntPtr DebugEventCallback;
			/// <summary>
			/// A bool field marshals by default as a four-byte Win32 BOOL.
			/// </summary>
			public bool SuppressBackgroundThread;
			public bool SuppressExternalCodecs;
		}

		/// <summary>
		/// GDI+ answers no call before it has been started.
		/// </summary>
		static NativeMethods()
		{
			// The fields left at their defaults mean no debug callback, and the background thread
			// and external codecs are not suppressed.
			GdiplusStartupInput input = new GdiplusStartupInput();
			input.GdiplusVersion = 1;
			IntPtr token;
			GdiplusStartup(out token, ref input, IntPtr.Zero);
		}

		[DllImport("gdiplus")]
		private static extern GpStatus GdiplusStartup(out IntPtr token, ref GdiplusStartupInput input, IntPtr output);

		[DllImport("gdiplus")]
		internal static extern GpStatus GdipCreatePath(FillMode brushMode, out GpPath path);

		[DllImport("gdiplus")]
		internal static extern GpStatus GdipCreateCustomLineCap(GpPath fillPath, GpPath strokePath, LineCap baseCap, float baseInset, out GpCustomLineCap customCap);

		[DllImport("gdiplus")]
		internal static extern GpStatus GdipDeleteCustomLineCap(GpCustomLineCap customCap);

		[DllImport("gdiplus")]
		internal static extern GpStatus GdipSetCustomLineCapStrokeCaps(GpCustomLineCap customCap, GpLineCap startCap, GpLineCap endCap);
	}
}
