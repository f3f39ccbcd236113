using System.Drawing;
using BrasarelTool;
using Xunit;

// Parameters.Dynamics is static: the tests that set it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrasarelTool.Tests
{
    public class DrawGraphTests
    {
        [Fact]
        public void DrawBaseFillsTheBackgroundAndDrawsTheGridAndPointsMapBack()
        {
            Bitmap bitmap = new Bitmap(320, 200);
            DrawGraph graph = new DrawGraph(bitmap);
            graph.BackGroundColor = Color.Black;
            graph.SizeChanged(bitmap);
            graph.DrawBase(bitmap);

            // Speed lines every 20 px (10 km/h), value lines every 50 px (1 km/h/s).
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), bitmap.GetPixel(30, 25).ToArgb());
            Assert.Equal(Color.FromArgb(64, 64, 64).ToArgb(), bitmap.GetPixel(20, 75).ToArgb());
            Assert.Equal(Color.FromArgb(64, 64, 64).ToArgb(), bitmap.GetPixel(30, 100).ToArgb());

            Assert.Equal(80.0, graph.PointX(160));
            Assert.Equal(0.0, graph.PointY(199));
            Assert.Equal(1.0, graph.PointY(149));
        }
    }
}
