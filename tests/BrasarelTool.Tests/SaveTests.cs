using System.IO;
using BrasarelToolApi;
using OldBrasarel.TrainDat;
using Xunit;

namespace BrasarelTool.Tests
{
    public class SaveTests
    {
        [Fact]
        public void SavedForceTableOpensAgainWithTheSameSpeedsAndValues()
        {
            Acceleration[] acp = TrainDatTests.ImportTrainDat();
            double[,] force = OrigMath.CreateForceTable(acp, 5, 160);
            string path = Path.GetTempFileName();
            File.Delete(path);
            Assert.True(SaveFile.SaveText(SaveFile.CreateCsv("Brasarel Vehicle Performance Table", force), path));
            double[][,] table = OpenFile.CsvFileParser(path);
            File.Delete(path);

            Assert.Equal(8, table.Length);
            for (int notch = 0; notch < 8; notch++)
            {
                for (int v = 0; v <= 32; v++)
                {
                    Assert.Equal(v * 5, table[notch][v, 0]);
                    Assert.Equal((int)force[notch + 1, v], table[notch][v, 1]);
                }
            }
        }

        [Fact]
        public void MaxCurrentTableKeepsItsSpeeds()
        {
            Acceleration[] acp = TrainDatTests.ImportTrainDat();
            double[,] force = OrigMath.CreateForceTable(acp, 5, 160);
            double[,] maxForce = OrigMath.CreateMaxForceTable(acp, 5, 160);
            double[,] current = OrigMath.CreateCurrentTable(acp, 5, 160, 3.0);
            double[,] maxCurrent = OrigMath.CreateMaxCurrentTable(current, force, maxForce);

            for (int v = 0; v <= 32; v++)
            {
                Assert.Equal(v * 5.0, maxCurrent[0, v]);
            }
            // The notches carry the load: max force over force times the current.
            Assert.True(maxCurrent[8, 0] > current[8, 0]);
        }
    }
}
