// Stand-ins for the Windows Mobile picture picker and camera dialogs. The picker is a file dialog;
// there is no camera here, so the picture file the user picks stands for the shot.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
	public enum CameraCaptureMode
	{
		Still
	}

	public enum CameraCaptureStillQuality
	{
		High
	}

	public class SelectPictureDialog : IDisposable
	{
		private readonly OpenFileDialog dialog = new OpenFileDialog();
		public string Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
		public string Title;
		public string InitialDirectory;
		public bool LockDirectory;
		public bool CameraAccess = true;

		public string FileName
		{
			get { return dialog.FileName; }
		}

		public DialogResult ShowDialog()
		{
			dialog.Filter = Filter;
			dialog.Title = Title;
			dialog.InitialDirectory = InitialDirectory;
			return dialog.ShowDialog();
		}

		public void Dispose()
		{
			dialog.Dispose();
		}
	}

	public class CameraCaptureDialog : SelectPictureDialog
	{
		public CameraCaptureMode Mode;
		public CameraCaptureStillQuality StillQuality;
	}
}
