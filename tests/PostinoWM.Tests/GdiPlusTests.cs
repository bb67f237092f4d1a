/*
 * Checks that CustomLineCap reports GDI+ status codes. A constructor stores its result in
 * lastResult, and SetStrokeCaps returns its own status. lastResult keeps the most recent failure,
 * so a later success doesn't clear it.
 */
using OpenNETCF.GDIPlus;
using Xunit;

namespace PostinoWM.Tests
{
	public class GdiPlusTests
	{
		[Fact]
		public void CustomLineCap_FromAPath_IsMadeAndTakesStrokeCaps()
		{
			CustomLineCap cap = new CustomLineCap(new GraphicsPath(), null, LineCap.Flat, 0);

			Assert.Equal(GpStatus.Ok, cap.lastResult);
			Assert.Equal(GpStatus.Ok, cap.SetStrokeCaps(GpLineCap.LineCapRound, GpLineCap.LineCapTriangle));
		}

		[Fact]
		public void CustomLineCap_KeepsTheLatestFailure()
		{
			Assert.Equal(GpStatus.InvalidParameter, new CustomLineCap(null, null, LineCap.Flat, 0).lastResult);

			CustomLineCap empty = new CustomLineCap();
			Assert.Equal(GpStatus.InvalidParameter, empty.SetStrokeCaps(GpLineCap.LineCapRound, GpLineCap.LineCapRound));
			Assert.Equal(GpStatus.InvalidParameter, empty.lastResult);

			// When only a stroke path is given, an arrow-anchor start cap is refused and round
			// caps are accepted.
			CustomLineCap cap = new CustomLineCap(null, new GraphicsPath(), LineCap.Round, 1);
			Assert.Equal(GpStatus.InvalidParameter, cap.SetStrokeCaps(GpLineCap.LineCapArrowAnchor, GpLineCap.LineCapRound));
			Assert.Equal(GpStatus.Ok, cap.SetStrokeCaps(GpLineCap.LineCapRound, GpLineCap.LineCapRound));
			Assert.Equal(GpStatus.InvalidParameter, cap.lastResult);
		}
	}
}
