using System.Drawing;
using System.Globalization;
using System.IO;
using Rallevia.Vehicle;
using Xunit;

namespace BrasarelTool.Tests
{
    public class FileTests
    {
        private static string write(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void PerformanceTableGivesOneTablePerValueColumn()
        {
            string path = write("Brasarel Vehicle Performance Table", "# speed,notch 1,notch 2", "0,30000,60000", "80,15000,30000");
            double[][,] table = OpenFile.CsvFileParser(path);
            File.Delete(path);

            Assert.Equal(2, table.Length);
            Assert.Equal(new double[,] { { 0, 30000 }, { 80, 15000 } }, table[0]);
            Assert.Equal(new double[,] { { 0, 60000 }, { 80, 30000 } }, table[1]);

            // 320 px for 160 km/h and 400 px for 80000 N: 80 km/h at column 160, 30000 N at 150.
            DrawGraph graph = new DrawGraph(new Bitmap(320, 400));
            graph.YMax = 80000;
            Point[][] points = graph.CalcPoints(table, DrawGraph.ValueType.Force, false);
            Assert.Equal(3, points.Length);
            Assert.Equal(new Point(160, 150), points[2][1]);

            // A later notch with a single row draws nothing rather than throwing.
            graph.MaxNotch = 2;
            graph.DrawCurves(graph.SetPenColor(0, false, 0.5), graph.CalcPoints(new[] { table[0], new double[,] { { 0, 30000 } } }, DrawGraph.ValueType.Force, false), 0);
        }

        [Fact]
        public void ParametersFileSetsTheDynamics()
        {
            Parameters.Dynamics.Initialize();
            string path = write("Brasarel Vehicle Parameters", "[Dynamics]", "MotorcarWeight = 40000", "MotorcarCount = 4",
                "TrailerWeight = 32000", "TrailerCount = 6", "MotorcarInertiaFactor = 0.12", "TrailerInertiaFactor = 0.06");
            // A culture with a decimal comma still reads the file's decimal points.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            OpenFile.OpenText(path);
            CultureInfo.CurrentCulture = culture;
            File.Delete(path);

            Assert.Equal(40000.0, Parameters.Dynamics.MotorcarWeight);
            Assert.Equal(4.0, Parameters.Dynamics.MotorcarCount);
            Assert.Equal(32000.0, Parameters.Dynamics.TrailerWeight);
            Assert.Equal(6.0, Parameters.Dynamics.TrailerCount);
            Assert.Equal(0.12, Parameters.Dynamics.MotorcarInertiaFactor);
            Assert.Equal(0.06, Parameters.Dynamics.TrailerInertiaFactor);
        }

        [Fact]
        public void IniReaderSkipsCommentsAndKeysOutsideTheSectionTakesTheLastKeyAndDefaultsABadValue()
        {
            Parameters.Dynamics.Initialize();
            string path = write("Brasarel Vehicle Parameters", "MotorcarWeight = 9", "[Dynamics]", "; TrailerWeight = 1",
                "# MotorcarInertiaFactor = 1", "MotorcarCount = 3", "MotorcarCount = 4", "TrailerCount = abc");
            IniReader.IniParser(path);
            File.Delete(path);

            Assert.Equal(35000.0, Parameters.Dynamics.MotorcarWeight);
            Assert.Equal(30000.0, Parameters.Dynamics.TrailerWeight);
            Assert.Equal(0.1, Parameters.Dynamics.MotorcarInertiaFactor);
            Assert.Equal(4.0, Parameters.Dynamics.MotorcarCount);
            Assert.Equal(5.0, Parameters.Dynamics.TrailerCount);
        }
    }
}
