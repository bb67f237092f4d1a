// Stand-in for the OpenNETCF Smart Device Framework's Button2: a button that paints its
// BackgroundImage, its ActiveBackgroundImage while it is pressed, and its Text.
using System.Drawing;
using System.Windows.Forms;

namespace OpenNETCF.Drawing
{
	public enum ContentAlignment2
	{
		TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
	}
}

namespace OpenNETCF.Windows.Forms
{
	public class Button2 : Control
	{
		private bool pressed;

		public Image ActiveBackgroundImage;
		public Color ActiveBackColor;
		public Color ActiveBorderColor;
		public Color ActiveForeColor;
		public Color BorderColor;
		public BorderStyle BorderStyle;
		public Color DisabledBackColor;
		public Color DisabledBorderColor;
		public OpenNETCF.Drawing.ContentAlignment2 ImageAlign;
		public ImageList ImageList;

		public Button2()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Color back = !Enabled ? DisabledBackColor : pressed ? ActiveBackColor : BackColor;
			Color border = !Enabled ? DisabledBorderColor : pressed ? ActiveBorderColor : BorderColor;
			Color fore = pressed && !ActiveForeColor.IsEmpty ? ActiveForeColor : ForeColor;
			Image image = pressed && ActiveBackgroundImage != null ? ActiveBackgroundImage : BackgroundImage;

			using (SolidBrush brush = new SolidBrush(back.IsEmpty ? BackColor : back))
			{
				g.FillRectangle(brush, ClientRectangle);
			}
			if (image != null)
			{
				g.DrawImage(image, ClientRectangle);
			}
			if (BorderStyle != BorderStyle.None)
			{
				using (Pen pen = new Pen(border))
				{
					g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
				}
			}
			TextRenderer.DrawText(g, Text, Font, ClientRectangle, fore,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}
	}
}
