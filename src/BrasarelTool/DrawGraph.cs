/*
 * Draws a performance-graph bitmap through one Graphics object: a background, a grid, axis
 * numbers, and one curve per notch plus a resistance or zero curve in row 0. Speeds map to pixel
 * columns through XMax and width, and values map to pixel rows through YMax and height. The y axis
 * is flipped so that values grow upward from the bottom row. The Graphics and the cached size are
 * shared by every method, so the constructor or SizeChanged must run first, then DrawBase. After
 * that, CalcPoints and SetPenColor build matching arrays of MaxNotch+1 or table.Length+1 entries,
 * which DrawCurves draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrasarelToolApi;

namespace BrasarelTool {
	public class DrawGraph {
		
		/// <summary>
		/// One RGB row per notch colour. Notches past the last row reuse the rows cyclically.
		/// </summary>
		int[,] penColor = new int[,]
        {
            {255,0,0},
            {255,128,0},
            {255,255,0},
            {0,255,0},
            {0,255,255},
            {0,0,255},
            {128,0,255},
            {255,0,255}
        };
        
		/// <summary>
		/// Drawing target for every method. It is bound to the bitmap given to the constructor or
		/// to SizeChanged, and it keeps whatever transform the last call left on it.
		/// </summary>
		private Graphics g;
		
		/// <summary>
		/// Cached bitmap size, used by all pixel conversions. It goes stale if the bitmap is
		/// replaced without calling SizeChanged.
		/// </summary>
		private int width;
        private int height;
        
        private Color[] colorList;
        private int penWidth;
        private Point[] points;
        private Brush bgBrush;
        
        #region Property
        
        private int maxNotch;
        
        public int MaxNotch
        {
            get { return this.maxNotch; }
            set { this.maxNotch = value; }
        }
        
        private double xMax;
        
        public double XMax
        {
            get { return this.xMax; }
            set { this.xMax = value; }
        }
        
        private double yMax;
        
        public double YMax
        {
            get { return this.yMax; }
            set { this.yMax = value; }
        }
        
        private double xInterval;
        
        public double XInterval
        {
            get { return this.xInterval; }
            set { this.xInterval = value; }
        }
        
        private double yInterval;
        
        public double YInterval
        {
            get { return this.yInterval; }
            set { this.yInterval = value; }
        }
        
        private double yRatio;
        
        public double YRatio
        {
            get { return this.yRatio; }
            set { this.yRatio = value; }
        }

        private Color backGroundColor;
        
        public Color BackGroundColor
        {
            get { return this.backGroundColor; }
            set { this.backGroundColor = value; }
        }
        
		private Color lineColor;
		
		public Color LineColor
		{
		    get { return this.lineColor; }
		    set { this.lineColor = value; }
		}
		
		private Color fontColor;
		
		public Color FontColor
		{
		    get { return this.fontColor; }
		    set { this.fontColor = value; }
		}
        
        #endregion Property
        
        #region Initial
        public DrawGraph(Bitmap bitmap)
        {
            // Defaults: 8 notches, speed 0 to 160 with a grid every 10, value 0 to 4 with a grid
            // every 1.
            this.g = Graphics.FromImage(bitmap);
            
            this.width = bitmap.Width;
            this.height = bitmap.Height;

            this.MaxNotch = 8;
            
            this.XMax = 160.0;
            this.YMax = 4.0;
            this.XInterval = 10.0;
            this.YInterval = 1.0;
            
            this.YRatio = 0.8;
        }
		
		public void SizeChanged(Bitmap bitmap)
		{
		    // The old Graphics is disposed before the new one is bound. Any transform is lost with
		    // it, so DrawBase must run again before curves are drawn.
		    this.g.Dispose();
		    this.g = Graphics.FromImage(bitmap);
		    this.width = bitmap.Width;
		    this.height = bitmap.Height;
		}

		/// <summary>
		/// Transforms are prepended, so a point is translated and then mirrored, and y becomes
		/// h-1-y. With h=400, y=0 lands on bottom row 399 and y=399 lands on row 0.
		/// </summary>
		private void graphicsTransform(Graphics g, int h)
        {
        	g.ScaleTransform(1,-1);
        	g.TranslateTransform(0, -h + 1);
        }
		
		private void drawGrid(Graphics g, Bitmap bitmap, Pen pen)
        {
		    // The step is truncated to whole pixels. With width 320, XMax 160 and XInterval 10,
		    // the step is (int)20.0 = 20, giving 17 lines at x = 0, 20, …, 320. With width 500 the
		    // step is (int)31.25 = 31, so the last line sits at 496.
		    for (int x = 0; x <= this.XMax / this.XInterval; x++)
	        {
		        g.DrawLine(pen, x * (int)(width / this.XMax * this.XInterval),
		                   0, x * (int)(width / this.XMax * this.XInterval),
		                   height - 1);
	        }
		    
		    for (int y = 0; y <= this.YMax / this.YInterval; y++)
		    {
		    	g.DrawLine(pen, 0, y * (int)(height / this.YMax * this.YInterval),
		                   width-1, y * (int)(height / this.YMax * this.YInterval));
		    }
        }
        
        private void drawNumber(Graphics g, Bitmap bitmap, Font font, Brush brush)
        {
		    for (int x = 0; x <= this.XMax / this.XInterval; x++)
	        {
		    	// The transform is reset before each label so the text is not drawn mirrored.
		    	// Labels are placed in device pixels, with x labels 12 pixels above the bottom
		    	// edge.
		    	g.ResetTransform();
		        // Labels of 100 or more have three digits, so they are shifted 10 pixels left
		        // instead of 7 to stay centred on their grid line.
		        if (x * this.XInterval < 100.0)
		        {
		            g.DrawString(Convert.ToString(x * this.XInterval), font, brush, x * (int)(width / this.XMax * this.XInterval) - 7, height - 12);
		        }
		        else
		        {
		            g.DrawString(Convert.ToString(x * this.XInterval), font, brush, x * (int)(width / this.XMax * this.XInterval) - 10, bitmap.Height - 12);
		        }
		        
		        graphicsTransform(g, bitmap.Height);
	        }
		    
		    for (int y = 0; y <= this.YMax / this.YInterval; y++)
		    {
		    	g.ResetTransform();
		        // Row height - y*step puts the label for value y beside its grid line as seen
		        // after the flip. With height 400, YMax 4 and YInterval 1, the label "2" is drawn
		        // at device row 200.
		        g.DrawString(Convert.ToString(y * this.YInterval), font, brush, -1, height - y * (int)(height / this.YMax * this.YInterval));
		
		        // Each loop ends by reapplying a single flip, so the Graphics leaves drawNumber
		        // flipped once whatever state it entered with. Curves drawn afterwards therefore
		        // use upward y.
		        graphicsTransform(g, height);
		    }
        }
        #endregion Initial
		
		public void DrawBase(Bitmap bitmap)
        {
            graphicsTransform(g, height);
            
            Pen pen = new Pen(Color.FromArgb(64, 64, 64));
            Brush brush = new SolidBrush(Color.FromArgb(96, 96, 96));
            Font font = new Font("MS UI Gothic", 9.0f);
            
            this.bgBrush = new SolidBrush(BackGroundColor);
            // Fills the visible clip bounds in the current coordinate space, so the whole bitmap
            // is covered regardless of the flip.
            g.FillRectangle(bgBrush, g.VisibleClipBounds);
            
            graphicsTransform(g, bitmap.Height);
            
            this.drawGrid(g, bitmap, pen);
            
            this.drawNumber(g, bitmap, font, brush);
            
            pen.Dispose();
            brush.Dispose();
            font.Dispose();
            this.bgBrush.Dispose();
        }
        
        #region 曲線作成
		/// <summary>
		/// Row 0 is the resistance curve, or zero, and row i uses acp[i-1], so acp needs at least
		/// MaxNotch entries. Each row has one point per pixel column, and the speed for column j is
		/// fromPixel(j).
		/// </summary>
		public Point[][] CalcPoints(OldBrasarel.TrainDat.Acceleration[] acp, ValueType type, bool subResistance)
        {
        	Point[][] points = new Point[this.MaxNotch + 1][];
			
			for (int i = 0; i < this.MaxNotch + 1; i++)
            {
                points[i] = new Point[this.width];
                for (int j = 0; j < this.width; j++)
                {
                	points[i][j].X = j;
                	
                	if (subResistance)
                	{
		                if (i == 0)
		                {
		            		points[i][j].Y = 0;
		                }
		                else
		                {
		                	switch (type)
		                	{
		                		case ValueType.Acceleration:
			                		// With subResistance, each notch curve is reduced by the
			                		// running resistance at that speed, and row 0 stays flat at 0.
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.CalcAccelerationCurve(acp[i - 1], this.fromPixel(j)) - BrasarelToolApi.OrigMath.RunningResistanceAcceleration(this.fromPixel(j)));
			                		break;
		                		case ValueType.Force:
			                		// Resistance force is divided by MotorcarCount before it is
			                		// subtracted. Row 0 of the plain force case divides by it in
			                		// the same way.
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.ForceFromAcceleration(BrasarelToolApi.OrigMath.CalcAccelerationCurve(acp[i - 1], this.fromPixel(j))) - BrasarelToolApi.OrigMath.RunningResistanceForce(this.fromPixel(j)) / Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount);
			                		break;
		                		case ValueType.Current:
			                		// The current value is scaled by 100 / MaxAcceleration(acp)
			                		// before conversion, which rescans acp for every point.
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.CalcCurrentCurve(acp[i - 1], this.fromPixel(j)) / this.MaxAcceleration(acp) * 100);
			                		break;
		                	}
		                }
                	}
                	else
                	{
                		if (i == 0)
		                {
		                	switch (type)
		                	{
		                		case ValueType.Acceleration:
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.RunningResistanceAcceleration(this.fromPixel(j)));
					                    break;
		                		case ValueType.Force:
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.RunningResistanceForce(this.fromPixel(j)) / Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount);
			                		break;
		                		case ValueType.Current:
			                		points[i][j].Y = 0;
			                		break;
		                	}
		                }
		                else
		                {
		                	switch (type)
		                	{
		                		case ValueType.Acceleration:
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.CalcAccelerationCurve(acp[i - 1], this.fromPixel(j)));
					                    break;
		                		case ValueType.Force:
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.ForceFromAcceleration(BrasarelToolApi.OrigMath.CalcAccelerationCurve(acp[i - 1], this.fromPixel(j))));
			                		break;
		                		case ValueType.Current:
			                		points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.CalcCurrentCurve(acp[i - 1], this.fromPixel(j)) / this.MaxAcceleration(acp) * 100);
			                		break;
		                	}
		                }
                	}
                }
            }
            
            return points;
        }
		
		/// <summary>
		/// Each table[k] holds rows of (speed, value) in columns 0 and 1 and drives notch k+1. Row
		/// 0 reuses table[0]'s speeds, so an empty table throws when it reaches table[0].
		/// </summary>
		public Point[][] CalcPoints(double[][,] table, ValueType type, bool subResistance)
		{
			Point[][] points = new Point[table.Length + 1][];
			
			for (int i = 0; i < table.Length + 1; i++)
			{
				int count;
				if (i == 0)
				{
					count = table[i].GetLength(0);
				}
				else
				{
					count = table[i - 1].GetLength(0);
				}
				
				points[i] = new Point[count];
				for (int j = 0; j < count; j++)
				{
					double speed;
					if (i == 0)
					{
						speed = table[i][j, 0];
					}
					else
					{
						speed = table[i - 1][j, 0];
					}
					
					// Speed maps straight to a column: speed 40 with width 320 and XMax 160 gives
					// (int)(40*2.0) = 80. Unlike the other overload, point counts follow the table
					// rows, not the bitmap width.
					points[i][j].X = (int)(speed * (this.width / this.XMax));
					
					if (subResistance)
					{
						if (i == 0)
						{
							points[i][j].Y = 0;
						}
						else
						{
							switch (type)
							{
								case ValueType.Acceleration:
									// Table values are forces. For the acceleration view they are
									// converted with MinAccelerationFromForce before any
									// resistance is subtracted.
									points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.MinAccelerationFromForce(table[i - 1][j, 1]) - BrasarelToolApi.OrigMath.RunningResistanceAcceleration(speed));
									break;
								case ValueType.Force:
									points[i][j].Y = this.toPixel(table[i - 1][j, 1] - BrasarelToolApi.OrigMath.RunningResistanceForce(speed) / Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount);
									break;
								case ValueType.Current:
									// For current, subtracting resistance has no effect, so the
									// table value is plotted as it is.
									points[i][j].Y = this.toPixel(table[i - 1][j, 1]);
									break;
							}
						}
					}
					else
					{
						if (i == 0)
						{
							switch (type)
							{
								case ValueType.Acceleration:
									points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.RunningResistanceAcceleration(speed));
									break;
								case ValueType.Force:
									points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.RunningResistanceForce(speed) / Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount);
									break;
								case ValueType.Current:
									points[i][j].Y = 0;
									break;
							}
						}
						else
						{
							switch (type)
							{
								case ValueType.Acceleration:
									points[i][j].Y = this.toPixel(BrasarelToolApi.OrigMath.MinAccelerationFromForce(table[i - 1][j, 1]));
									break;
								case ValueType.Force:
									points[i][j].Y = this.toPixel(table[i - 1][j, 1]);
									break;
								case ValueType.Current:
									points[i][j].Y = this.toPixel(table[i - 1][j, 1]);
									break;
							}
						}
					}
				}
			}
			
			return points;
		}

        public double MaxAcceleration(OldBrasarel.TrainDat.Acceleration[] acp)
        {
            // An empty array throws here. The loop compares indices 1 through Length-1 against the
            // running maximum.
            double maxAcceleration = acp[0].MaxAcceleration;
            for (int i = 0; i < acp.Length - 1; i++)
            {
                if (maxAcceleration < acp[i + 1].MaxAcceleration)
                {
                    maxAcceleration = acp[i + 1].MaxAcceleration;
                }
            }
            return maxAcceleration;
        }
        #endregion 曲線作成
        
		/// <summary>
		/// Pen 0 is fully transparent when resistance is subtracted, which hides the zero line.
		/// Only the notch equal to index gets its full colour. The others are passed through
		/// NonselectedIndexColor with rate.
		/// </summary>
		public Pen[] SetPenColor(int index, bool subResistance, double rate)
        {
	        Pen[] pen = new Pen[this.MaxNotch + 1];
                if (subResistance)
                {
                    pen[0] = new Pen(Color.FromArgb(0, 0, 0, 0));
                }
                else
                {
                    pen[0] = new Pen(Color.FromArgb(128, 128, 128));
                }
                for (int i = 0; i < this.MaxNotch; i++)
                {
                    // Colours wrap around the eight palette rows, so with MaxNotch 10, notch index
                    // 8 uses row 0 again. An index outside 0 to MaxNotch-1 leaves every notch
                    // dimmed.
                    int j = i % this.penColor.GetLength(0);
                    if (i == index)
                    {
                        pen[i + 1] = new Pen(Color.FromArgb(penColor[j, 0], penColor[j, 1], penColor[j, 2]));
                    }
                    else
                    {
                        pen[i + 1] = new Pen(BrasarelToolApi.OrigMath.NonselectedIndexColor(Color.FromArgb(penColor[j, 0], penColor[j, 1], penColor[j, 2]), rate));
                    }
                }
            // The pens are created here and returned, and the caller disposes of them.
            return pen;
        }
        
        private double fromPixel(int p)
        {
            // Pixel column to speed: with width 320 and XMax 160, column 100 gives 50.0.
            return (double)p / width * this.XMax;
        }
        
        private int toPixel(double y)
        {
            // Value to pixel row in flipped coordinates, truncated toward zero. With YMax 4 and
            // height 400, 1.5 gives 150, and negative values give negative rows below the bottom.
            return (int)(y / this.YMax * height);
        }

        #region DrawCurve
        /// <summary>
        /// Skips drawing when any line has fewer than two points, on which DrawLines would throw,
        /// or when pens and lines do not pair up. The selected line is drawn a second time so it
        /// ends up on top.
        /// index must be between 0 and MaxNotch-1.
        /// </summary>
        public void DrawCurves(Pen[] pen, Point[][] point, int index)
        {
	        if (pen == null || point == null)
	        {
		        return;
	        }
	        
	        if (Array.Exists(point, line => line.Length < 2))
	        {
	        	return;
	        }
	        if (point.Length != pen.Length)
	        {
	        	return;
	        }
	        
            for (int i = 0; i < point.Length; i++)
            {
                g.DrawLines(pen[i], point[i]);
            }
            // Index is offset by one because row 0 is the resistance curve.
            g.DrawLines(pen[index + 1], point[index + 1]);
        }
        
        /// <summary>
        /// This overload does no checks. Both arrays must be the same length and each line needs at
        /// least two points, or DrawLines throws.
        /// </summary>
        public void DrawCurves(Pen[] pen, PointF[][] point, int index)
        {
            for(int i = 0; i < point.Length; i++)
            {
                g.DrawLines(pen[i], point[i]);
            }
            g.DrawLines(pen[index + 1], point[index + 1]);
        }
        #endregion DrawCurve
        
        /// <summary>
        /// Inverse of the column mapping, for turning a device x, such as a mouse position, into a
        /// speed.
        /// </summary>
        public double PointX(double x)
        {
            return x / width * XMax;
        }
        
        public double PointY(double y)
        {
            // Undoes the flip: device row 0 is the top edge. With height 400 and YMax 4, y = 199
            // gives (400-1-199)/400*4 = 2.0.
            return (this.height - 1 - y) / this.height * YMax;
        }
        
        //参考:力行別引張力曲線
		//http://ja.wikipedia.org/wiki/%E5%8A%9B%E8%A1%8C_(%E9%89%84%E9%81%93)
        public double CalcNotchCurve(OldBrasarel.TrainDat.Acceleration acp, double x, int width, int height)
        {
        	// The width and height parameters shadow the fields, so the curve is sized for the
        	// caller's surface and not for the bitmap.
        	double t = x / width * this.XMax;

			//x=0->ConstPowerStart 加速度から求める
			//ConstPowerStart->ConstPowerEnd P一定領域
			//ConstPowerEnd-> 引張力曲線の次数に応じて変える
			
			double yCurve;
			
            if (t < acp.ConstPowerStart)
            {
                // Below ConstPowerStart, the value comes from LinearInterpolation, given 0.001,
                // ConstAccelerationStart, ConstPowerStart and ConstAccelerationEnd.
                yCurve = BrasarelToolApi.OrigMath.LinearInterpolation(t, 0.001, acp.ConstAccelerationStart, acp.ConstPowerStart, acp.ConstAccelerationEnd);
            }
            else if (t < acp.ConstPowerEnd)
            {
                // Constant-power region: acceleration falls as 1/t. At t = ConstPowerStart it is
                // about ConstAccelerationEnd, which keeps the curve continuous. The 0.001 avoids
                // dividing by zero.
                yCurve = (acp.ConstAccelerationEnd * acp.ConstPowerStart) / (t + 0.001);
            }
            else
            {
                // Past ConstPowerEnd, the value at ConstPowerEnd falls off with the power
                // CharacteristicCurveDegree. With ConstAccelerationEnd 3, ConstPowerStart 40,
                // ConstPowerEnd 80, degree 2 and t = 160, this gives about 1.5 × 0.25 = 0.375.
                yCurve = (acp.ConstAccelerationEnd * acp.ConstPowerStart) / (acp.ConstPowerEnd + 0.001) * Math.Pow((acp.ConstPowerEnd + 0.001) / (t + 0.001), acp.CharacteristicCurveDegree);
            }
            // Converts to a device row measured from the top. With height 400 and YMax 4, a value
            // of 1.5 gives 400 - (1 + 150) = 249.
            return height - (1 + yCurve * height / this.YMax);
        }

		/// <summary>
		/// Chooses the quantity that CalcPoints plots. Its switches have no default branch, so any
		/// other value leaves Y at the zero that new Point arrays start with.
		/// </summary>
		public enum ValueType
        {
            Acceleration = 0,
            Force = 1,
            Current = 2
        }
	}
}
