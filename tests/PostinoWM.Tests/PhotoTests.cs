/*
 * Drives the photo editor from the main window. It picks a broken file and then a real one, zooms,
 * moves to another frame and saves. It then checks the stored placement, the copied
 * Temp/Photo.jpg, the state image, and the rule for picking a frame from the list.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using Xunit;

namespace PostinoWM.Tests
{
	public class PhotoTests : TestBase
	{
		[Fact]
		public void Photo_SaveWritesPhotoAndPlacement_CancelLeavesThem()
		{
			WriteConfig();
			// 400 by 300, wider than tall, so the card must record it as landscape.
			string photo = Picture("landscape.jpg", 400, 300, Color.Red);
			string broken = Path.Combine(Work, "broken.jpg");
			File.WriteAllText(broken, "not a photo");
			Postino postino = Start();
			Color shown = Color.Empty, frame = Color.Empty;
			string zoomAfterBroken = null;
			ui.When<PhotoEditor>(editor =>
			{
				// The broken file is picked first. Its error is the first message, Out of memory,
				// and the zoom still steps to 125% while no photo is loaded.
				ui.PickFile(broken);
				Ui.Menu(editor, "Select from My Documents");
				Ui.Click(Field<Button2>(editor, "btnZoomIn"));
				zoomAfterBroken = Field<Label>(editor, "lbZoom").Text;
				ui.PickFile(photo);
				Ui.Menu(editor, "Select from My Documents");
				Ui.Click(Field<Button2>(editor, "btnZoomIn"));
				Ui.Click(Field<Button2>(editor, "btnZoomIn"));
				// btRight moves to frame 1. That frame's corner pixel is asserted dark red, (128,
				// 0, 0), while the red photo shows through the middle.
				Ui.Click(Field<Button2>(editor, "btRight"));
				Bitmap picture = (Bitmap)Field<PictureBox>(editor, "picPhoto").Image;
				shown = picture.GetPixel(picture.Width / 2, picture.Height / 2);
				frame = picture.GetPixel(1, 1);
				Ui.Menu(editor, "Save");
			});
			Ui.Click(Field<Button2>(postino, "btnPhoto"));

			Assert.Equal("Out of memory", ui.Messages[0].Split(':')[0]);
			Assert.Equal("125%", zoomAfterBroken);
			Assert.True(shown.R > 200 && shown.G < 60, "the photo shows through the frame: " + shown);
			Assert.Equal(Color.FromArgb(128, 0, 0).ToArgb(), frame.ToArgb());
			Card card = ReadConfig().CardConfig;
			Assert.True(card.PhotoExists && card.IsLandscape);
			Assert.Equal(150, card.Zoom);
			Assert.Equal(1, card.FrameIndex);
			Assert.Equal(photo, card.ImageFilePath);
			Assert.True(File.Exists(Path.Combine(Work, "Temp", "Photo.jpg")));
			Assert.True(IsGreen(Field<Button2>(postino, "btnPhoto").BackgroundImage));

			// A zoom step followed by Cancel must leave the stored zoom at 150.
			ui.When<PhotoEditor>(editor =>
			{
				Ui.Click(Field<Button2>(editor, "btnZoomIn"));
				Ui.Menu(editor, "Cancel");
			});
			Ui.Click(Field<Button2>(postino, "btnPhoto"));
			Assert.Equal(150, ReadConfig().CardConfig.Zoom);

			// Reopening and saving without changes keeps the landscape flag and the zoom.
			ui.When<PhotoEditor>(editor => Ui.Menu(editor, "Save"));
			Ui.Click(Field<Button2>(postino, "btnPhoto"));
			card = ReadConfig().CardConfig;
			Assert.True(card.IsLandscape, "reopened and saved, the photo stays landscape");
			Assert.Equal(150, card.Zoom);
		}

		[Fact]
		public void Photo_FrameFromList_TakesOnlyAThumbnailName()
		{
			AppConfig config = WriteConfig();
			Postino postino = Start();
			ui.When<PhotoEditor>(editor =>
			{
				// Frame1p.png is refused as not being a thumbnail. frame2p_thumb.png is accepted,
				// and its 2 becomes FrameIndex.
				ui.PickFile(Path.Combine(config.FramePath, "Frame1p.png"));
				Ui.Menu(editor, "Select frame from list");
				ui.PickFile(Path.Combine(config.FramePath, "frame2p_thumb.png"));
				Ui.Menu(editor, "Select frame from list");
				Ui.Menu(editor, "Save");
			});
			Ui.Click(Field<Button2>(postino, "btnPhoto"));

			Assert.Equal(new[] { "Error: Invalid frame selected." }, ui.Messages);
			Assert.Equal(2, ReadConfig().CardConfig.FrameIndex);
		}
	}
}
