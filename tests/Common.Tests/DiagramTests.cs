/*
 * Checks that a diagram with two plots and a fixed 0..1 range is widened by AutoScale to cover the
 * data of both plots. It also checks that once auto-scaling has run, data newly set on a plot
 * widens the range again without another AutoScale call.
 */
using Gigasoft.ProEssentials;
using SELDAVIK.Common.GraphImp.ProEssentials;
using Xunit;

namespace Common.Tests
{
    public class DiagramTests
    {
        [Fact]
        public void AutoScaleTakesInTheDataOfAllPlotsAndFollowsNewData()
        {
            Pesgo chart = new Pesgo();
            Diagram diagram = new Diagram(ref chart);
            diagram.init(2, 10);
            diagram.SetRangeX(0, 1);
            diagram.SetRangeY(0, 1);
            float[] x0 = { 0f, 10f };
            float[] y0 = { 2f, 3f };
            float[] x1 = { -5f, 3f };
            float[] y1 = { -4f, 20f };
            diagram.Plots[0].SetData(ref x0, ref y0);
            diagram.Plots[1].SetData(ref x1, ref y1);
            // SetData alone leaves the manually set 0..1 range as it was until AutoScale runs.
            Assert.Equal(1, diagram.XRangeMax);

            diagram.AutoScale();

            Assert.True(diagram.XRangeMin <= -5 && diagram.XRangeMax >= 10);
            Assert.True(chart.YMin <= -4 && chart.YMax >= 20);

            float[] x2 = { 50f };
            float[] y2 = { 0f };
            diagram.Plots[0].SetData(ref x2, ref y2);
            // The lower end must still reach -5 from plot 1 after plot 0's data is replaced by the
            // single point x = 50.
            Assert.True(diagram.XRangeMin <= -5 && diagram.XRangeMax >= 50);
        }
    }
}
