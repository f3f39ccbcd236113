/*
 * Reads three kinds of input and writes text back out, reporting the failures it handles through
 * warning message boxes instead of exceptions. CsvFileParser turns a performance-table CSV into
 * one two-column array per data column. OpenText checks a parameters header and hands the file to
 * IniReader.IniParser. ImportTrainDat reads fixed line positions of a Train.dat into an
 * Acceleration array and shared vehicle parameters. CreateCsv builds transposed table text, and
 * SaveText writes text after an overwrite prompt.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace BrasarelTool {
    /// <summary>
    /// File processing class.
    /// </summary>
    class OpenFile {
        /// <summary>
        /// Parse Csv file, convert line charts.
        /// </summary>
        /// <param name="filepath">File path.</param>
        /// <returns>Return line chart collection. (force, amout of force is defalt)</returns>
        public static double[][,] CsvFileParser(string filepath) {
            // Rows are kept as raw strings until the whole file is read, because the output arrays
            // need the widest row's column count first.
            List<string[]> fields = new List<string[]>();
            int maxcolumn = 0;

            try {
                System.IO.FileInfo info = new System.IO.FileInfo(filepath);
                // An empty file is rejected before parsing, with its own message.
                if (info.Length == 0) {
                    emptyOpenedDialog();
                    return null;
                }
                using (Microsoft.VisualBasic.FileIO.TextFieldParser csvParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(filepath)) {
                    csvParser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                    csvParser.SetDelimiters(new string[] { "," });

                    string[] check = csvParser.ReadFields();
                    // The first line is only a header; its first field must contain the table
                    // title, compared case-insensitively, or nothing is parsed.
                    if (check[0].ToLowerInvariant().Contains("brasarel vehicle performance table") == false) {
                        invalidFiletypeDialog(filepath, "性能曲線データ");
                        return null;
                    }
                    while (!csvParser.EndOfData) {
                        string[] readFields = csvParser.ReadFields();
                        // Rows whose first field starts with '#' are comments and count neither
                        // toward maxcolumn nor the output.
                        if (readFields[0].StartsWith("#")) continue;
                        // Column 0 is the shared x value and each further column becomes one
                        // curve, so the widest row sets the curve count.
                        if (maxcolumn < readFields.Length) maxcolumn = readFields.Length;
                        fields.Add(readFields);
                    }
                }
                // One curve per column after the first: rows like "speed,a,b" give maxcolumn 3 and
                // two arrays of [rowCount, 2]. With no data rows maxcolumn is 0, the size -1
                // throws, and the outer catch shows the read-failed dialog.
                double[][,] fieldsrel = new double[maxcolumn - 1][,];
                for (int s = 0; s < maxcolumn - 1; s++) {
                    fieldsrel[s] = new double[fields.Count, 2];

                    for (int i = 0; i < fields.Count; i++) {
                        double x;
                        // TryParse sets x to 0 when the field does not parse, so an unreadable x
                        // value becomes 0 without any message.
                        double.TryParse(fields[i][0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x);
                        fieldsrel[s][i, 0] = x;

                        try {
                            double y;
                            // A row shorter than maxcolumn has no field s + 1; the index exception
                            // is caught here and the whole parse returns null rather than a partly
                            // filled result.
                            double.TryParse(fields[i][s + 1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out y);
                            fieldsrel[s][i, 1] = y;
                        }
                        catch {
                            readFailedDialog();
                            return null;
                        }
                    }
                }
                return fieldsrel;
            }
            catch {
                readFailedDialog();
                return null;
            }
        }

        /// <summary>
        /// Parse like INI file.
        /// </summary>
        /// <param name="filepath">File Path.</param>
        public static void OpenText(string filepath) {
            string check;
            // Only the first line is read, and the reader is closed before IniParser opens the
            // same file again.
            using (System.IO.StreamReader reader = new System.IO.StreamReader(filepath)) {
                // An empty file reads as an empty first line, which is not a parameters header.
                check = (reader.ReadLine() ?? string.Empty).ToLowerInvariant();
            }
            if (check.Contains("brasarel vehicle parameters")) {
                IniReader.IniParser(filepath);
            }
            else {
                invalidFiletypeDialog(filepath, "車両パラメーターファイル");
            }
        }

        /// <summary>
        /// Processing of Train.dat file.
        /// </summary>
        /// <param name="filepath">Train.dat file path.</param>
        /// <param name="acp">An array of Acceleration.</param>
        public static void ImportTrainDat(string filepath, OldBrasarel.TrainDat.Acceleration[] acp) {
            try {
                using (Microsoft.VisualBasic.FileIO.TextFieldParser csvParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(filepath)) {
                    csvParser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                    csvParser.SetDelimiters(new string[] { "," });
                    string[] data = csvParser.ReadFields();
                    // The first line must contain "BVE2", compared case-sensitively, or the import
                    // stops with a warning.
                    if (data[0].Contains("BVE2") == false) {
                        MessageBox.Show(filepath + "は有効なTrain.datではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The second line is read and discarded.
                    data = csvParser.ReadFields();
                    // Eight rows fill acp[0] through acp[7], so acp needs at least eight elements;
                    // assigning through acp[i] changes the array's struct elements in place. The
                    // ConstPowerStart and ConstPowerEnd setters clamp negative values to 0.
                    for (int i = 0; i < 8; i++) {
                        data = csvParser.ReadFields();
                        acp[i].ConstAccelerationStart = double.Parse(data[0], CultureInfo.InvariantCulture);
                        acp[i].ConstAccelerationEnd = double.Parse(data[1], CultureInfo.InvariantCulture);
                        acp[i].ConstPowerStart = double.Parse(data[2], CultureInfo.InvariantCulture);
                        acp[i].ConstPowerEnd = double.Parse(data[3], CultureInfo.InvariantCulture);
                        acp[i].CharacteristicCurveDegree = double.Parse(data[4], CultureInfo.InvariantCulture);
                    }
                    // The next 36 lines are skipped, leaving the motor car weight line next.
                    for (int i = 0; i < 36; i++) {
                        data = csvParser.ReadFields();
                    }
                    data = csvParser.ReadFields();
                    // Weights are scaled by 1000, e.g. 31.5 in the file becomes 31500.
                    Rallevia.Vehicle.Parameters.Dynamics.MotorcarWeight = double.Parse(data[0], CultureInfo.InvariantCulture) * 1000d;
                    data = csvParser.ReadFields();
                    Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount = double.Parse(data[0], CultureInfo.InvariantCulture);
                    data = csvParser.ReadFields();
                    Rallevia.Vehicle.Parameters.Dynamics.TrailerWeight = double.Parse(data[0], CultureInfo.InvariantCulture) * 1000d;
                    data = csvParser.ReadFields();
                    Rallevia.Vehicle.Parameters.Dynamics.TrailerCount = double.Parse(data[0], CultureInfo.InvariantCulture);
                    // Nine more lines are skipped before the load compensating value.
                    for (int i = 0; i < 9; i++) {
                        data = csvParser.ReadFields();
                    }
                    data = csvParser.ReadFields();
                    Rallevia.Vehicle.Parameters.Original.LoadCompensating = double.Parse(data[0], CultureInfo.InvariantCulture);
                }
            }
            catch {
                // A parse or index failure stops the import here, but values already assigned to
                // acp and the shared parameters stay changed.
                MessageBox.Show("ファイルの読み込みに失敗しました。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Display error messagebox if the opened file is empty.
        /// </summary>
        private static void emptyOpenedDialog() {
            MessageBox.Show("ファイルが空です。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void readFailedDialog() {
            MessageBox.Show("ファイルの読み込みに失敗しました。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void invalidFiletypeDialog(string filepath, string filetype) {
            MessageBox.Show(filepath + "は有効な" + filetype + "ではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// File save class.
    /// </summary>
    class SaveFile {
        /// <summary>
        /// Create CSV writer from two dimensional array.
        /// </summary>
        /// <param name="header">CSV text header.</param>
        /// <param name="table">Two dimensional array.</param>
        /// <returns></returns>
        public static string CreateCsv(string header, double[,] table) {
            // Each data line is preceded by a line break, so the text has no trailing one; a table
            // with 2 rows and 3 columns yields the header plus three lines of two values.
            string csv = header;
            int rows = table.GetLength(0);
            int columns = table.GetLength(1);

            // The table is transposed: each output line holds one speed column across all rows,
            // and values are truncated to int.
            for (int column = 0; column < columns; column++) {
                csv += "\r\n";
                for (int row = 0; row < rows; row++) {
                    if (row > 0) csv += ",";
                    // The int cast truncates toward zero, e.g. 12.9 gives 12 and -2.7 gives -2.
                    csv += ((int)table[row, column]).ToString();
                }
            }
            return csv;
        }

        /// <summary>
        /// Save file processing.
        /// </summary>
        /// <param name="text">Text editor's string.</param>
        /// <param name="filepath">The open file path.</param>
        public static bool SaveText(string text, string filepath) {
            // writer stays null when nothing is opened, so finally closes only a writer that was
            // created.
            System.IO.StreamWriter writer = null;
            try {
                if (System.IO.File.Exists(filepath)) {
                    // Button2 ("No") is the default. "No" writes nothing but still returns true;
                    // only Cancel and an access error return false.
                    DialogResult dialogResult = MessageBox.Show(filepath + "は既に存在します。上書きしますか？", "ファイルの上書き確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                    switch (dialogResult) {
                        case DialogResult.Yes:
                            // The file is overwritten, not appended, using Encoding.UTF8, which
                            // StreamWriter writes with a byte order mark.
                            writer = new System.IO.StreamWriter(filepath, false, Encoding.UTF8);
                            writer.Write(text);
                            break;
                        case DialogResult.Cancel:
                            return false;
                    }
                }
                else {
                    writer = new System.IO.StreamWriter(filepath, false, Encoding.UTF8);
                    writer.Write(text);
                }
            }
            catch (System.UnauthorizedAccessException) {
                MessageBox.Show(filepath + "へのアクセス許可がありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally {
                if (writer != null) {
                    writer.Close();
                }
            }
            return true;
        }
    }
}
