using System;
using System.Drawing;
using System.Windows.Forms;
using BrasarelTool;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Value axis per DrawGraph.ValueType: km/h/s, N per motor car, % of the highest current.
        /// </summary>
        private static readonly double[] yMax = { 4.0, 80000.0, 120.0 };
        private static readonly double[] yInterval = { 1.0, 10000.0, 20.0 };
        /// <summary>
        /// Speed step (km/h) of the saved tables, which run up to the speed axis' XMax.
        /// </summary>
        private const int speedStep = 5;

        private Bitmap bitmap;
        private DrawGraph graph;
        private OldBrasarel.TrainDat.Acceleration[] acp = new OldBrasarel.TrainDat.Acceleration[8];
        /// <summary>
        /// The opened performance table, one (speed, value) table per notch; null while the
        /// Train.dat's notches are drawn.
        /// </summary>
        private double[][,] table;

        public Form1()
        {
            this.InitializeComponent();
            this.bitmap = this.createBitmap();
            this.graph = new DrawGraph(this.bitmap);
            this.graph.BackGroundColor = Color.Black;
            this.comboBox1.SelectedIndex = (int)DrawGraph.ValueType.Acceleration;
        }

        private Bitmap createBitmap()
        {
            return new Bitmap(Math.Max(1, this.pictureBox1.Width), Math.Max(1, this.pictureBox1.Height));
        }

        /// <summary>
        /// DrawBase toggles the flip of the Graphics object, so SizeChanged comes before each one.
        /// Line 0 is the running resistance, the others the notches of the table or the
        /// Train.dat; until either is loaded every notch is 0 and only the grid is drawn.
        /// </summary>
        private void redraw()
        {
            this.graph.SizeChanged(this.bitmap);
            this.graph.DrawBase(this.bitmap);
            DrawGraph.ValueType type = (DrawGraph.ValueType)this.comboBox1.SelectedIndex;
            bool subResistance = this.checkBox1.Checked;
            int index = (int)this.numericUpDown1.Value - 1;
            // DrawCurves draws nothing while points stays null.
            Point[][] points = null;
            if (this.table != null)
            {
                points = this.graph.CalcPoints(this.table, type, subResistance);
            }
            else if (this.graph.MaxAcceleration(this.acp) > 0)
            {
                points = this.graph.CalcPoints(this.acp, type, subResistance);
            }
            Pen[] pens = this.graph.SetPenColor(index, subResistance, 0.5);
            this.graph.DrawCurves(pens, points, index);
            foreach (Pen pen in pens)
            {
                pen.Dispose();
            }
            this.pictureBox1.Image = this.bitmap;
            this.pictureBox1.Invalidate();
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            if (this.graph == null)
            {
                return;
            }
            Bitmap old = this.bitmap;
            this.bitmap = this.createBitmap();
            this.redraw();
            old.Dispose();
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            this.toolStripStatusLabel1.Text = string.Format("速度: {0:0.0} km/h　{1}: {2:0.##}", this.graph.PointX(e.X), this.comboBox1.Text, this.graph.PointY(e.Y));
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.graph.YMax = yMax[this.comboBox1.SelectedIndex];
            this.graph.YInterval = yInterval[this.comboBox1.SelectedIndex];
            this.redraw();
        }

        private void control_Changed(object sender, EventArgs e)
        {
            this.redraw();
        }

        private void trainDatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A file without "BVE2" writes nothing, so its notches stay 0 and the window keeps
            // what it had.
            OldBrasarel.TrainDat.Acceleration[] read = new OldBrasarel.TrainDat.Acceleration[8];
            OpenFile.ImportTrainDat(this.openFileDialog1.FileName, read);
            if (this.graph.MaxAcceleration(read) > 0)
            {
                this.acp = read;
                this.table = null;
                this.setMaxNotch(read.Length);
                this.saveToolStripMenuItem.Enabled = true;
                BrasarelToolApi.OrigMath.CalcRunningResistanceFactor();
                this.redraw();
            }
        }

        private void tableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog2.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A null result has shown its warning and leaves the graph as it was; CalcPoints needs
            // at least one table.
            double[][,] read = OpenFile.CsvFileParser(this.openFileDialog2.FileName);
            if (read != null && read.Length > 0)
            {
                this.table = read;
                this.setMaxNotch(read.Length);
                this.redraw();
            }
        }

        private void parametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog3.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            OpenFile.OpenText(this.openFileDialog3.FileName);
            BrasarelToolApi.OrigMath.CalcRunningResistanceFactor();
            this.redraw();
        }

        private void forceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.save(BrasarelToolApi.OrigMath.CreateForceTable(this.acp, speedStep, (int)this.graph.XMax));
        }

        private void maxForceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.save(BrasarelToolApi.OrigMath.CreateMaxForceTable(this.acp, speedStep, (int)this.graph.XMax));
        }

        private void currentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.save(this.createCurrentTable());
        }

        private void maxCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double[,] force = BrasarelToolApi.OrigMath.CreateForceTable(this.acp, speedStep, (int)this.graph.XMax);
            double[,] maxForce = BrasarelToolApi.OrigMath.CreateMaxForceTable(this.acp, speedStep, (int)this.graph.XMax);
            this.save(BrasarelToolApi.OrigMath.CreateMaxCurrentTable(this.createCurrentTable(), force, maxForce));
        }

        private double[,] createCurrentTable()
        {
            return BrasarelToolApi.OrigMath.CreateCurrentTable(this.acp, speedStep, (int)this.graph.XMax, this.graph.MaxAcceleration(this.acp));
        }

        /// <summary>
        /// Writes the table with the header CsvFileParser checks; SaveText asks before it
        /// overwrites a file.
        /// </summary>
        private void save(double[,] table)
        {
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SaveFile.SaveText(SaveFile.CreateCsv("Brasarel Vehicle Performance Table", table), this.saveFileDialog1.FileName);
        }

        /// <summary>
        /// Pens and lines pair up only when MaxNotch is the number of notches drawn.
        /// </summary>
        private void setMaxNotch(int maxNotch)
        {
            this.graph.MaxNotch = maxNotch;
            this.numericUpDown1.Maximum = maxNotch;
        }
    }
}
