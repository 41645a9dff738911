namespace maesto
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    internal class GraphingFreq
    {
        private PictureBox pictureBoxName;
        private double graphOriginX;
        private double graphOriginY;
        private double graphLengthX;
        private double graphLengthY;
        private ArrayList X;
        private ArrayList Y;
        private double playerArrowPoint;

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
            this.pictureBoxName.Image = new Bitmap(490, 220);
            using (Graphics g = Graphics.FromImage(this.pictureBoxName.Image))
            {
                int i;
                int num2;
                int num3;
                int num4;
                int num5;
                int num6;
                Pen pen;
                Point[] pointArray;
                this.drawMeasures(g);
                Pen pen2 = new Pen(Color.Black);
                g.DrawLine(pen2, (int) this.graphOriginX, (int) this.graphOriginY, (int) this.graphLengthX, (int) this.graphOriginY);
                g.DrawLine(pen2, (int) this.graphOriginX, ((int) this.graphLengthY) - 2, (int) this.graphOriginX, (int) this.graphOriginY);
                double num = Math.Log10(20000.0);
                double num4x = 0.5;
                for (i = 0; i < this.X.Count; i++)
                {
                    num4x = Math.Max(Convert.ToDouble(this.Y[i]), num4x);
                }
                for (i = 12; i < (this.X.Count - 13); i++)
                {
                    num2 = Convert.ToInt32(((this.graphLengthX - this.graphOriginX) / (num - Math.Log10(10.0))) * (Convert.ToDouble(this.X[i]) - Math.Log10(10.0)));
                    num3 = Convert.ToInt32(-(this.graphLengthY - this.graphOriginY) / num4x * Convert.ToDouble(this.Y[i]));
                    num4 = Convert.ToInt32(((this.graphLengthX - this.graphOriginX) / (num - Math.Log10(10.0))) * (Convert.ToDouble(this.X[i + 1]) - Math.Log10(10.0)));
                    num5 = Convert.ToInt32(-(this.graphLengthY - this.graphOriginY) / num4x * Convert.ToDouble(this.Y[i + 1]));
                    pen = new Pen(Color.DarkBlue);
                    pointArray = new Point[] { new Point(num2, num3), new Point(num4, num5) };
                    g.DrawLine(pen, pointArray[1].X + ((int) this.graphOriginX), ((int) this.graphOriginY) - pointArray[1].Y, pointArray[0].X + ((int) this.graphOriginX), ((int) this.graphOriginY) - pointArray[0].Y);
                }
                SeekingMin min = new SeekingMin();
                ArrayList nl = new ArrayList();
                for (i = 0; i < this.X.Count; i++)
                {
                    nl.Add(Math.Abs((double) (Math.Pow(10.0, Convert.ToDouble(this.X[i])) - this.playerArrowPoint)));
                }
                int num7 = min.minPoint(nl);
                Font font = new Font("Arial", 12f);
                num6 = Convert.ToInt32(((this.graphLengthX - this.graphOriginX) / (num - Math.Log10(10.0))) * (Convert.ToDouble(this.X[num7]) - Math.Log10(10.0)));
                int num8 = Convert.ToInt32(-(this.graphLengthY - this.graphOriginY) / num4x * Convert.ToDouble(this.Y[num7]));
                g.DrawString("↓", font, Brushes.Red, (float) ((num6 + ((int) this.graphOriginX)) - 7), (float) (((int) this.graphOriginY) - num8) - 20f);
                pen2.Dispose();
                font.Dispose();
            }
        }

        private void drawMeasures(Graphics g)
        {
            Pen pen = new Pen(Color.Black);
            Pen pen2 = new Pen(Color.LightGray);
            Pen pen3 = new Pen(Color.Gray);
            for (int i = 0; i < 4; i++)
            {
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.30099999999999993 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.30099999999999993 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.4770000000000001 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.4770000000000001 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.60205 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.60205 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.6989700000000001 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.6989700000000001 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.7781 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.7781 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.845 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.845 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.903 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.903 * 133.0)), 200);
                g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.9541999999999999 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.9541999999999999 * 133.0)), 200);
                g.DrawLine(pen, (int) (30.0 + (i * 133.0)), 0xc6, (int) (30.0 + (i * 133.0)), 200);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.30099999999999993 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.30099999999999993 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.4770000000000001 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.4770000000000001 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.60205 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.60205 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.6989700000000001 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.6989700000000001 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.7781 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.7781 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.845 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.845 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.903 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.903 * 133.0)), 30);
                g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.9541999999999999 * 133.0)), 200, Convert.ToInt32((double) (30.0 + (i * 133.0)) + (0.9541999999999999 * 133.0)), 30);
                g.DrawLine(pen3, (int) (30.0 + (i * 133.0)), 0x17, (int) (30.0 + (i * 133.0)), 200);
            }
            g.DrawLine(pen, Convert.ToInt32((double) (30.0 + (3.0 * 133.0)) + (0.30099999999999993 * 133.0)), 0xc6, Convert.ToInt32((double) (30.0 + (3.0 * 133.0)) + (0.30099999999999993 * 133.0)), 200);
            g.DrawLine(pen2, Convert.ToInt32((double) (30.0 + (3.0 * 133.0)) + (0.30099999999999993 * 133.0)), 30, Convert.ToInt32((double) (30.0 + (3.0 * 133.0)) + (0.30099999999999993 * 133.0)), 200);
            for (int j = 0; j < 6; j++)
            {
                g.DrawLine(pen2, 30, 200 - (30 * j), (int) ((30.0 + (3.0 * 133.0)) + (0.30099999999999993 * 133.0)), 200 - (30 * j));
            }
        }
    }
}
