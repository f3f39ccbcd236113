using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using BrasarelToolApi;
using OldBrasarel.TrainDat;
using Rallevia.Vehicle;
using Xunit;

namespace BrasarelTool.Tests
{
    public class TrainDatTests
    {
        /// <summary>
        /// Writes a Train.dat in the layout ImportTrainDat reads: notch k (1 to 8) accelerates at
        /// 0.35k + 0.2 km/h/s up to 10 + 5k km/h; five 31.5 t motor cars and five 30 t trailers.
        /// </summary>
        internal static Acceleration[] ImportTrainDat()
        {
            string[] notches = Enumerable.Range(1, 8).Select(k => string.Format(CultureInfo.InvariantCulture, "{0},{0},{1},{2},2", 0.35 * k + 0.2, 10 + 5 * k, 40 + 5 * k)).ToArray();
            string[] lines = new[] { "BVE2000000", "#ACCELERATION" }.Concat(notches)
                .Concat(Enumerable.Repeat("0", 36)).Concat(new[] { "31.5", "5", "30", "5" })
                .Concat(Enumerable.Repeat("0", 9)).Concat(new[] { "2" }).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);

            Parameters.Dynamics.Initialize();
            Acceleration[] acp = new Acceleration[8];
            // A culture with a decimal comma still reads the file's decimal points.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            OpenFile.ImportTrainDat(path, acp);
            CultureInfo.CurrentCulture = culture;
            OrigMath.CalcRunningResistanceFactor();
            File.Delete(path);
            return acp;
        }

        [Fact]
        public void ImportedTrainDatDrawsItsNotchesAndSetsTheCars()
        {
            Acceleration[] acp = ImportTrainDat();
            Assert.Equal(31500.0, Parameters.Dynamics.MotorcarWeight);
            Assert.Equal(5.0, Parameters.Dynamics.MotorcarCount);
            Assert.Equal(30000.0, Parameters.Dynamics.TrailerWeight);
            Assert.Equal(5.0, Parameters.Dynamics.TrailerCount);
            Assert.Equal(2.0, Parameters.Original.LoadCompensating);
            Assert.Equal(3.0, acp[7].MaxAcceleration, 6);

            // 320 px for 160 km/h and 400 px for 4 km/h/s: column 100 is 50 km/h.
            DrawGraph graph = new DrawGraph(new Bitmap(320, 400));
            Point[][] points = graph.CalcPoints(acp, DrawGraph.ValueType.Acceleration, false);
            Assert.Equal(9, points.Length);
            Assert.Equal((int)(OrigMath.CalcAccelerationCurve(acp[7], 50.0) * 100), points[8][100].Y);
            Assert.Equal((int)(OrigMath.RunningResistanceAcceleration(50.0) * 100), points[0][100].Y);
        }

        [Fact]
        public void AccelerationCurveHasThreeRegions()
        {
            Acceleration acp = new Acceleration(3.0, 2.0, 30.0, 60.0, 2.0);
            // Linear from ConstAccelerationStart to ConstAccelerationEnd, then constant power,
            // then falling with the characteristic curve's degree.
            Assert.Equal(2.5, OrigMath.CalcAccelerationCurve(acp, 15.0), 3);
            Assert.Equal(2.0 * 30.0 / 40.001, OrigMath.CalcAccelerationCurve(acp, 40.0), 9);
            Assert.Equal(60.0 * 60.001 / (120.001 * 120.001), OrigMath.CalcAccelerationCurve(acp, 120.0), 9);
        }

        [Fact]
        public void SubtractingTheResistanceZeroesLineZeroAndLowersTheNotches()
        {
            Acceleration[] acp = ImportTrainDat();
            DrawGraph graph = new DrawGraph(new Bitmap(320, 400));
            foreach (DrawGraph.ValueType type in new[] { DrawGraph.ValueType.Acceleration, DrawGraph.ValueType.Force })
            {
                Point[][] gross = graph.CalcPoints(acp, type, false);
                Point[][] net = graph.CalcPoints(acp, type, true);
                Assert.All(net[0], p => Assert.Equal(0, p.Y));
                Assert.True(gross[0][200].Y > 0);
                Assert.True(net[8][200].Y < gross[8][200].Y);
            }
        }

        [Fact]
        public void SelectedNotchKeepsItsColourAndTheOthersAreDimmed()
        {
            DrawGraph graph = new DrawGraph(new Bitmap(10, 10));
            Pen[] pens = graph.SetPenColor(2, false, 0.5);
            Assert.Equal(9, pens.Length);
            Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), pens[0].Color.ToArgb());
            Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), pens[3].Color.ToArgb());
            Assert.Equal(Color.FromArgb(127, 0, 0).ToArgb(), pens[1].Color.ToArgb());
            Assert.Equal(0, graph.SetPenColor(2, true, 0.5)[0].Color.A);
        }
    }
}
