/*
 * Drives TapTempo.Form without showing it. One tap is its protected OnKeyDown raised with Space,
 * and each reading is a label found by name. xUnit builds a new instance for each test, so each
 * test starts with a fresh form and no earlier taps.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
	public class TapTempoTests
	{
		private readonly TapTempo.Form form = new TapTempo.Form();

		private void Tap()
		{
			Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Space));
		}

		private string Reading(string label)
		{
			return Find<Label>(form, label).Text;
		}

		[Fact]
		public void TapsShowWaitingThenTheLastAndTheAverageBpm()
		{
			Tap();
			Assert.Equal("waiting", Reading("labelLastTapBPMValue"));
			Assert.Equal("waiting", Reading("labelAverageBPMValue"));
			Assert.Equal("1", Reading("labelTapCountValue"));

			// A 500 ms gap is 60000 / 500 = 120 BPM at most. The sleep can only run long, so the
			// lower bound leaves slack down to 100.
			Thread.Sleep(500);
			Tap();
			double first = double.Parse(Reading("labelLastTapBPMValue"));
			Assert.InRange(first, 100, 120.01);
			Assert.Equal(first.ToString(), Reading("labelAverageBPMValue"));

			Thread.Sleep(250);
			Tap();
			double second = double.Parse(Reading("labelLastTapBPMValue"));
			Assert.InRange(second, 200, 240.01);
			// The 0.011 tolerance allows for rounding in the shown values.
			Assert.Equal((first + second) / 2, double.Parse(Reading("labelAverageBPMValue")), 0.011);
			Assert.Equal("3", Reading("labelTapCountValue"));
		}

		[Fact]
		public void ResetSetsAllBackToZeroAndStartsANewSeries()
		{
			Tap();
			Thread.Sleep(100);
			Tap();

			// Reset is a Label, clicked by raising OnClick.
			Raise(Find<Label>(form, "labelButtonReset"), "OnClick", EventArgs.Empty);
			Assert.Equal("0", Reading("labelLastTapBPMValue"));
			Assert.Equal("0", Reading("labelAverageBPMValue"));
			Assert.Equal("0", Reading("labelTapCountValue"));

			// After the reset, the next tap starts a new series.
			Tap();
			Assert.Equal("waiting", Reading("labelAverageBPMValue"));
			Assert.Equal("1", Reading("labelTapCountValue"));
		}
	}
}
