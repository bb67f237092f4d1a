using System;

namespace OpenNETCF.GDIPlus
{
	/// <summary>
	/// Status that every GDI+ call returns.
	/// </summary>
	public enum GpStatus
	{
		Ok = 0,
		GenericError = 1,
		InvalidParameter = 2,
		OutOfMemory = 3,
		ObjectBusy = 4,
		InsufficientBuffer = 5,
		NotImplemented = 6,
		Win32Error = 7,
		WrongState = 8,
		Aborted = 9,
		FileNotFound = 10,
		ValueOverflow = 11,
		AccessDenied = 12,
		UnknownImageFormat = 13,
		FontFamilyNotFound = 14,
		FontStyleNotFound = 15,
		NotTrueTypeFont = 16,
		UnsupportedGdiplusVersion = 17,
		GdiplusNotInitialized = 18,
		PropertyNotFound = 19,
		PropertyNotSupported = 20
	}

	/// <summary>
	/// Line cap as the GDI+ flat API names it.
	/// </summary>
	public enum GpLineCap
	{
		LineCapFlat = 0,
		LineCapSquare = 1,
		LineCapRound = 2,
		LineCapTriangle = 3,
		LineCapNoAnchor = 0x10,
		LineCapSquareAnchor = 0x11,
		LineCapRoundAnchor = 0x12,
		LineCapDiamondAnchor = 0x13,
		LineCapArrowAnchor = 0x14,
		LineCapCustom = 0xff
	}

	public enum LineCap
	{
		Flat = 0,
		Square = 1,
		Round = 2,
		Triangle = 3,
		NoAnchor = 0x10,
		SquareAnchor = 0x11,
		RoundAnchor = 0x12,
		DiamondAnchor = 0x13,
		ArrowAnchor = 0x14,
		Custom = 0xff
	}

	/// <summary>
	/// Handle of a native GDI+ custom line cap.
	/// </summary>
	public struct GpCustomLineCap
	{
		internal IntPtr handle;
	}

	/// <summary>
	/// Handle of a native GDI+ path.
	/// </summary>
	public struct GpPath
	{
		internal IntPtr handle;
	}

	/// <summary>
	/// Handle of a native GDI+ font family.
	/// </summary>
	public struct GpFontFamily
	{
		internal IntPtr handle;
	}
}
