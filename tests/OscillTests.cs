/*
 * Drives the oscillogram window through Form1's showData and resetGraphs, checking the chart's
 * legend, points and the window's visibility.
 */
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace arduino.Tests
{
    public class OscillTests
    {
        [Fact]
        public void OLinesFillTheOscillogram()
        {
            using (Ui ui = new Ui())
            {
                oscill window = ui.Get<oscill>("fOscill");
                Series series = Ui.Field<Chart>(window, "chart1").Series[0];
                ui.Call("showData", "#o,10,3,AKB pulse,255,0,0");
                ui.Call("showData", "##");
                Assert.True(window.Visible);
                Assert.Equal("AKB pulse", series.LegendText);

                // With the header's 10 and 3, four values yield three points spaced 10 apart on x,
                // and the fourth value is not plotted.
                ui.Call("showData", "13.12.2026 10|00|01:o:1.5:2.5:3.5:4.5");
                Assert.Equal(new[] { 1.5, 2.5, 3.5 }, series.Points.Select(p => p.YValues[0]));
                Assert.Equal(new object[] { 0.0, 10.0, 20.0 }, series.Points.Select(p => p.XValue));
                // A later data line replaces the earlier points instead of adding to them.
                ui.Call("showData", "13.12.2026 10|00|02:o:0.5");
                Assert.Equal(0.5, series.Points.Single().YValues[0]);

                window.Close();
                // Closing only hides the window, so it is still usable after the reset.
                Assert.False(window.IsDisposed);
                Assert.False(window.Visible);

                ui.Call("resetGraphs");
                Assert.Empty(series.Points);
                ui.Call("showData", "#o,10,3,AKB pulse,255,0,0");
                Assert.True(window.Visible);
            }
        }
    }
}
