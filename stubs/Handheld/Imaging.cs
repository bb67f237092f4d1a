// Stand-ins for the OpenNETCF Smart Device Framework's imaging parts: ImageUtils.RotateFlip, and the
// imaging factory, which loads an image file and draws it, transparency kept, on a device context.
using System;
using System.Drawing;

namespace OpenNETCF.Drawing
{
	/// <summary>Values as in System.Drawing.RotateFlipType.</summary>
	public enum RotateFlipType
	{
		RotateNoneFlipXY = 2
	}

	public enum RotationAngle
	{
		Clockwise90 = 90,
		Clockwise270 = 270
	}

	public enum FlipAxis
	{
		None
	}
}

namespace OpenNETCF.WindowsCE.Forms
{
	public class RECT
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public static RECT FromXYWH(int x, int y, int width, int height)
		{
			RECT rect = new RECT();
			rect.Left = x;
			rect.Top = y;
			rect.Right = x + width;
			rect.Bottom = y + height;
			return rect;
		}
	}
}

namespace OpenNETCF.Drawing.Imaging
{
	using OpenNETCF.WindowsCE.Forms;

	public static class ImageUtils
	{
		/// <summary>Returns a rotated or flipped copy of the bitmap.</summary>
		public static Bitmap RotateFlip(Bitmap bitmap, RotateFlipType type)
		{
			return Turn(bitmap, (System.Drawing.RotateFlipType)type);
		}

		/// <summary>Returns a copy of the bitmap turned clockwise by the angle.</summary>
		public static Bitmap RotateFlip(Bitmap bitmap, RotationAngle angle, FlipAxis axis)
		{
			return Turn(bitmap, (System.Drawing.RotateFlipType)((int)angle / 90));
		}

		private static Bitmap Turn(Bitmap bitmap, System.Drawing.RotateFlipType type)
		{
			Bitmap result = new Bitmap(bitmap);
			result.RotateFlip(type);
			return result;
		}
	}

	public struct ImageInfo
	{
		public uint Width;
		public uint Height;
	}

	public interface IImage
	{
		void GetImageInfo(out ImageInfo info);
		/// <summary>Draws the whole image over dstRect of the device context; callers pass no srcRect.</summary>
		void Draw(IntPtr hdc, RECT dstRect, RECT srcRect);
	}

	public interface IImagingFactory
	{
		void CreateImageFromFile(string filename, out IImage image);
	}

	public class ImagingFactoryClass : IImagingFactory
	{
		public void CreateImageFromFile(string filename, out IImage image)
		{
			image = new FileImage(new Bitmap(filename));
		}

		private class FileImage : IImage
		{
			private readonly Bitmap bitmap;

			public FileImage(Bitmap bitmap)
			{
				this.bitmap = bitmap;
			}

			public void GetImageInfo(out ImageInfo info)
			{
				info.Width = (uint)bitmap.Width;
				info.Height = (uint)bitmap.Height;
			}

			public void Draw(IntPtr hdc, RECT dstRect, RECT srcRect)
			{
				using (Graphics g = Graphics.FromHdc(hdc))
				{
					g.DrawImage(bitmap, Rectangle.FromLTRB(dstRect.Left, dstRect.Top, dstRect.Right, dstRect.Bottom));
				}
			}
		}
	}
}
