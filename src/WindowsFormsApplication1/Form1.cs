using System;
using System.Drawing;
using System.Windows.Forms;
using BrasarelTool;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private Bitmap bitmap;
        private DrawGraph graph;

        public Form1()
        {
            this.InitializeComponent();
            this.bitmap = this.createBitmap();
            this.graph = new DrawGraph(this.bitmap);
            this.graph.BackGroundColor = Color.Black;
            this.redraw();
        }

        private Bitmap createBitmap()
        {
            return new Bitmap(Math.Max(1, this.pictureBox1.Width), Math.Max(1, this.pictureBox1.Height));
        }

        /// <summary>
        /// DrawBase toggles the flip of the Graphics object, so SizeChanged comes before each one.
        /// </summary>
        private void redraw()
        {
            this.graph.SizeChanged(this.bitmap);
            this.graph.DrawBase(this.bitmap);
            this.pictureBox1.Image = this.bitmap;
            this.pictureBox1.Invalidate();
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            if (this.graph == null)
            {
                return;
            }
            this.bitmap = this.createBitmap();
            this.redraw();
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            this.toolStripStatusLabel1.Text = string.Format("速度: {0:0.0} km/h　値: {1:0.##}", this.graph.PointX(e.X), this.graph.PointY(e.Y));
        }
    }
}
