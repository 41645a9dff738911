/*
 * Draws a frequency-response style plot onto a WinForms PictureBox, with log-scaled horizontal
 * positions and a red arrow marker. DrawGraphMain stores its arguments in fields, replaces the
 * picture box image with a fresh 490x220 bitmap, lets drawMeasures paint the fixed background
 * grid, then draws the axes, the curve and the marker on top. Grid lines use hard-coded pixel
 * positions, while the curve and marker are scaled from the origin and length arguments.
 */
namespace maesto
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    internal class GraphingFreq
    {
        /// <summary>
        /// These fields are overwritten at the start of every DrawGraphMain call and only read
        /// during that call.
        /// </summary>
        private PictureBox pictureBoxName;
        private double graphOriginX;
        private double graphOriginY;
        private double graphLengthX;
        private double graphLengthY;
        /// <summary>
        /// X holds base-10 logarithms of frequencies, since the marker search raises 10 to each
        /// entry; Y holds the matching magnitudes, and both are read by the same index.
        /// </summary>
        private ArrayList X;
        private ArrayList Y;
        private double playerArrowPoint;

        /// <summary>
        /// gLX and gLY are absolute pixel coordinates of the axis ends, not lengths, because every
        /// scale factor subtracts the origin from them.
        /// </summary>
        public void DrawGraphMain(PictureBox pBN, double gOX, double gOY, double gLX, double gLY, ArrayList x, ArrayList y, double pAP)
        {
            this.pictureBoxName = pBN;
            this.graphOriginX = gOX;
            this.graphOriginY = gOY;
            this.graphLengthX = gLX;
            this.graphLengthY = gLY;
            this.X = x;
            this.Y = y;
            this.playerArrowPoint = pAP;
            // A new bitmap is created on each call, so earlier drawings are discarded rather than
            // painted over.
            this.pictureBoxName.Image = new Bitmap(490, 220);
            using (Graphics g = Graphics.FromImage(this.pictureBoxName.Image))
            {
                int i;
                int x1;
                int y1;
                int x2;
                int y2;
                int arrowX;
                Pen pen;
                Point[] points;
                // The grid is drawn first so the axes and curve end up on top of it.
                this.drawMeasures(g);
                Pen blackPen = new Pen(Color.Black);
                g.DrawLine(blackPen, (int) this.graphOriginX, (int) this.graphOriginY, (int) this.graphLengthX, (int) this.graphOriginY);
                g.DrawLine(blackPen, (int) this.graphOriginX, ((int) this.graphLengthY) - 2, (int) this.graphOriginX, (int) this.graphOriginY);
                double xMax = Math.Log10(20000.0);
                // Starting at 0.5 sets a floor on the vertical scale, so curves whose peak is
                // below 0.5 are not stretched to the full height.
                double yMax = 0.5;
                for (i = 0; i < this.X.Count; i++)
                {
                    yMax = Math.Max(Convert.ToDouble(this.Y[i]), yMax);
                }
                // Segments join point i to i+1, so only indices 12 through Count-13 are plotted;
                // with fewer than 26 points nothing is drawn.
                for (i = 12; i < (this.X.Count - 13); i++)
                {
                    // The horizontal scale maps a log value of 1 to the origin and log10(20000) to
                    // gLX; for example, with gOX 30 and gLX 430, an X of 2 lands about 30 +
                    // 400/3.301 ≈ 151 pixels in.
                    x1 = Convert.ToInt32(((this.graphLengthX - this.graphOriginX) / (xMax - Math.Log10(10.0))) * (Convert.ToDouble(this.X[i]) - Math.Log10(10.0)));
                    // Y is negated and later subtracted from the origin; with gOY 200 and gLY 30,
                    // a value equal to yMax gives 170, which is drawn at pixel 30.
                    y1 = Convert.ToInt32(-(this.graphLengthY - this.graphOriginY) / yMax * Convert.ToDouble(this.Y[i]));
                    x2 = Convert.ToInt32(((this.graphLengthX - this.graphOriginX) / (xMax - Math.Log10(10.0))) * (Convert.ToDouble(this.X[i + 1]) - Math.Log10(10.0)));
                    y2 = Convert.ToInt32(-(this.graphLengthY - this.graphOriginY) / yMax * Convert.ToDouble(this.Y[i + 1]));
                    pen = new Pen(Color.DarkBlue);
                    points = new Point[] { new Point(x1, y1), new Point(x2, y2) };
                    g.DrawLine(pen, points[1].X + ((int) this.graphOriginX), ((int) this.graphOriginY) - points[1].Y, points[0].X + ((int) this.graphOriginX), ((int) this.graphOriginY) - points[0].Y);
                }
                SeekingMin min = new SeekingMin();
                ArrayList nl = new ArrayList();
                for (i = 0; i < this.X.Count; i++)
                {
                    // Each entry is the distance in Hz between a data point's frequency and the
                    // requested marker frequency.
                    nl.Add(Math.Abs(Math.Pow(10.0, Convert.ToDouble(this.X[i])) - this.playerArrowPoint));
                }
                // The index returned here picks which data point receives the arrow, so it must be
                // within X and Y.
                int arrowPoint = min.minPoint(nl);
                Font font = new Font("Arial", 12f);
                arrowX = Convert.ToInt32(((this.graphLengthX - this.graphOriginX) / (xMax - Math.Log10(10.0))) * (Convert.ToDouble(this.X[arrowPoint]) - Math.Log10(10.0)));
                int arrowY = Convert.ToInt32(-(this.graphLengthY - this.graphOriginY) / yMax * Convert.ToDouble(this.Y[arrowPoint]));
                // The -7 and -20 offsets place the arrow glyph above the point, with its tip near
                // the curve.
                g.DrawString("↓", font, Brushes.Red, arrowX + (int) this.graphOriginX - 7, (int) this.graphOriginY - arrowY - 20f);
                blackPen.Dispose();
                font.Dispose();
            }
        }

        /// <summary>
        /// Paints a fixed grid in absolute pixels: four 133-pixel bands starting at x=30, each with
        /// a gray start line, eight inner light-gray lines and short black ticks along y 198 to
        /// 200.
        /// </summary>
        private void drawMeasures(Graphics g)
        {
            Pen pen = new Pen(Color.Black);
            Pen pen2 = new Pen(Color.LightGray);
            Pen pen3 = new Pen(Color.Gray);
            for (int i = 0; i < 4; i++)
            {
                // The inner offsets are fractions of the band width; for example, band 1 with
                // 0.301 gives 30 + 133 + 40.03, drawn at x 203.
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.301 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.301 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.477 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.477 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.60205 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.60205 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.69897 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.69897 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.7781 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.7781 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.845 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.845 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.903 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.903 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((30.0 + (i * 133.0)) + (0.9542 * 133.0)), 198, Convert.ToInt32((30.0 + (i * 133.0)) + (0.9542 * 133.0)), 200);
                g.DrawLine(pen, (int) (30.0 + (i * 133.0)), 198, (int) (30.0 + (i * 133.0)), 200);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.301 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.301 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.477 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.477 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.60205 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.60205 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.69897 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.69897 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.7781 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.7781 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.845 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.845 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.903 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.903 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((30.0 + (i * 133.0)) + (0.9542 * 133.0)), 200, Convert.ToInt32((30.0 + (i * 133.0)) + (0.9542 * 133.0)), 30);
                g.DrawLine(pen3, (int) (30.0 + (i * 133.0)), 23, (int) (30.0 + (i * 133.0)), 200);
            }
            // After the loop, one more tick and line are added at the first inner offset of the
            // last band, x ≈ 469, which is also where the horizontal lines end.
            g.DrawLine(pen, Convert.ToInt32((30.0 + (3.0 * 133.0)) + (0.301 * 133.0)), 198, Convert.ToInt32((30.0 + (3.0 * 133.0)) + (0.301 * 133.0)), 200);
            g.DrawLine(pen2, Convert.ToInt32((30.0 + (3.0 * 133.0)) + (0.301 * 133.0)), 30, Convert.ToInt32((30.0 + (3.0 * 133.0)) + (0.301 * 133.0)), 200);
            // The six horizontal lines fall every 30 pixels, from y 200 up to y 50.
            for (int j = 0; j < 6; j++)
            {
                g.DrawLine(pen2, 30, 200 - (30 * j), (int) ((30.0 + (3.0 * 133.0)) + (0.301 * 133.0)), 200 - (30 * j));
            }
        }
    }
}
