/*
 * Draws a data series as a smoothed green curve on a new 786×250 bitmap assigned to a PictureBox.
 * It fills a gradient background, scales each X/Y pair linearly into pixels between the origin and
 * max points, then draws the curve and invalidates the box.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections;

namespace maesto
{
    class GraphingCentGap
    {

        /// <summary>
        /// X and Y must have matching counts of values convertible to double; xLangeMaxTotal is the
        /// data value that maps onto maxPointX.
        /// </summary>
        public void DrawGraphMain(PictureBox pictureBoxName, double originX, double originY, double maxPointX, double maxPointY, ArrayList X, ArrayList Y, double xLangeMaxTotal)
        {
            // 在绘图板上创建一个图形，显示预先设定的图像
            pictureBoxName.Image = new Bitmap(786, 250);
            // 将绘图板的图形绘制到“Graphics”试图
            using (Graphics g = Graphics.FromImage(pictureBoxName.Image))
            {
                // 为图形创建一种从顶部的海贝色到底部的白色的渐变
                LinearGradientBrush myBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, 250), Color.SeaShell, Color.White);
                // 将图形背景颜色填充为刚设定的颜色
                g.FillRectangle(myBrush, 0, 0, 786, 250);
                myBrush.Dispose();
                // 设定绘图板Y轴显示的最大值
                double yLangeMaxTotal = 50;
                // 创建一个存储曲线点的数组
                Point[] pt = new Point[X.Count];
                // 定义划曲线的绿色笔
                Pen greenPen = new Pen(Color.Green);
                // 计算点x，y的坐标，并存入数组
                for (int i = 0; i < X.Count; i++)
                {
                    int a = Convert.ToInt32((maxPointX - originX) / xLangeMaxTotal * Convert.ToDouble(X[i]));
                    int b = Convert.ToInt32(-(maxPointY - originY) / yLangeMaxTotal * Convert.ToDouble(Y[i]));
                    // With originY 230, maxPointY 30 and Y 25, b is 100, so the point lands at
                    // pixel 130, halfway up.
                    pt[i] = new Point(a + (int)originX, (int)originY - b);
                }
                // 绘制曲线
                g.DrawCurve(greenPen, pt);
                greenPen.Dispose();
                pictureBoxName.Invalidate();
            }
        }
    }
}
