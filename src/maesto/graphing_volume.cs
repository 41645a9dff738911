/*
 * Draws paired X/Y samples as a gold curve in one PictureBox and a white numbered X scale in a
 * second, each on a new fixed-size bitmap. The X range runs from zero to the last X value rounded
 * up. That range is kept in a field so the curve and the ticks share it. Y is scaled by the
 * largest absolute Y, and only every hundredth sample is plotted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace maesto {
    class GraphingVolume{
        /// <summary>
        /// Ceiling of the last X entry, recomputed on each call.
        /// </summary>
        double xLangeMaxTotal;

        public void DrawGraphMain(PictureBox pictureBoxName ,PictureBox scalePictureBox,double originX, double originY,
                                  double maxPointX,double maxPointY,ArrayList X,ArrayList Y,double graphMulti){
        
            pictureBoxName.Image = new Bitmap(786,80);

            using (Graphics g = Graphics.FromImage(pictureBoxName.Image)) {

                LinearGradientBrush brush = new LinearGradientBrush(new Point(0,0),
                                                                    new Point(0,80),
                                                                    Color.LightGoldenrodYellow,
                                                                    Color.White);
                g.FillRectangle(brush,0,0,786,80);
                brush.Dispose();
                // Treats the last X as the maximum, so 17.3 gives a range of 18; an empty X throws
                // here.
                xLangeMaxTotal = Math.Ceiling (Convert.ToDouble(X[X.Count-1]));
                double yLangeMaxTotal = 0;

                for (var i = 0; i < X.Count; i++)
                {
                    // Y needs at least as many entries as X.
                    yLangeMaxTotal = Math.Max (Math.Abs(Convert.ToDouble(Y[i])),yLangeMaxTotal);
                }

                // One point per full 100 samples, so 250 samples give points from indices 0 and
                // 100.
                var point =
                    new Point[Convert.ToInt32 (Math.Floor (X.Count/100.0))];

                for (var i=0; i < Convert.ToInt32(Math.Floor(X.Count/100.0));i++){
                    try{
                        // Linear map of the sample onto the pixels from originX to maxPointX,
                        // later stretched by graphMulti.
                        int langeX   =
                            Convert.ToInt32((maxPointX - originX) / xLangeMaxTotal * Convert.ToDouble(X[i*100]));
                        int langeY   =
                            Convert.ToInt32(-(maxPointY - originY) / yLangeMaxTotal *Convert.ToDouble(Y[i*100]));

                        // The negation above and the subtraction here cancel, so pixel Y is
                        // originY plus the scaled sample.
                        point[i] = new Point(Convert.ToInt32(langeX * graphMulti)+ (int)originX,(int)originY - langeY);
                    }
                    catch{}
                }

                var drawPen = new Pen(Color.Gold);

                g.DrawCurve(drawPen,point);

                g.Dispose();
                drawPen.Dispose();
            }

            scalePictureBox.Image = new Bitmap(786,23);

            var graphGraphics = Graphics.FromImage(scalePictureBox.Image);
            var scaleSizePen = new Pen(Color.White);
            var scaleValueFont= new Font("Century",7);

            graphGraphics.DrawString("0",scaleValueFont,Brushes.White,new Point(25,5));

            xLangeMaxTotal = Math.Ceiling (Convert.ToDouble(X[X.Count-1]));
            graphGraphics.DrawLine(scaleSizePen,29,20,29,28);

            // Ticks span 718 pixels from x=29; a range of 18 spaces them about 39.9 apart, the
            // last at 747.
            for (int x = 0; x < xLangeMaxTotal;x++){
                graphGraphics.DrawLine(scaleSizePen,
                                       Convert.ToInt16 (29+(718.0/xLangeMaxTotal)*(x+1)),
                                       19,
                                       Convert.ToInt16 (29+(718.0/xLangeMaxTotal)*(x+1)),
                                       28);
            }
            // Labels every fifth unit, 4 pixels left of its tick; a range below 5 shows only "0".
            for(int i = 0; i < Convert.ToInt16(Math.Floor(xLangeMaxTotal/5));i++){
                graphGraphics.DrawString(Convert.ToString(5*(i+1)),
                                         scaleValueFont,Brushes.White,
                                         new Point(Convert.ToInt16 (29+(718.0/xLangeMaxTotal*5)*(i+1))-4, 5));
            }

            graphGraphics.Dispose();
            scaleValueFont.Dispose();
            scaleSizePen.Dispose();
        }

    }
}
