// Stand-in for the Windows CE soft keyboard: there is none here, so only its Enabled setting is kept.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled;
	}
}
