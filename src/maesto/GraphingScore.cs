/*
 * Draws a sequence of detected pitches as note heads on a five-line staff, in a fixed-size bitmap
 * assigned to a PictureBox. Each note entry is an index into a table of staff rows. Each row is an
 * ArrayList holding a vertical position at [0] and a sharp flag at [1], and it decides the head
 * position, any ledger lines and an optional sharp sign.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace maesto
{
    /// <summary>
    /// 解析した音を楽譜（五線）の上に描く
    /// </summary>
    class GraphingScore
    {
        public GraphingScore(mainscreen frm)
        {
        }

        public void DrawGraphMain(PictureBox pictureBoxName, ArrayList targetNotePoint, ArrayList staffCharacter, double splitTime, double xLangeMaxTotal, int echoFlag)
        {
            // A new bitmap replaces the image on every call, so earlier drawings are not kept.
            pictureBoxName.Image = new Bitmap(786, 82);
            using (Graphics g = Graphics.FromImage(pictureBoxName.Image))
            {
                Pen penBlack = new Pen(Color.Black);
                Pen penGray = new Pen(Color.Gray);

                // 五線
                for (int y = 44; y <= 60; y += 4)
                {
                    // Staff lines fall at y = 44, 48, 52, 56 and 60.
                    g.DrawLine(penBlack, 5, y, 765, y);
                }

                for (int i = 0; i < targetNotePoint.Count; i++)
                {
                    int point = Convert.ToInt32(targetNotePoint[i]);
                    // 10000 はノイズ
                    if (point == 10000)
                    {
                        continue;
                    }

                    // Note i is placed at the end time of its segment, scaled onto pixels 29 to
                    // 747. Example: splitTime 0.1, xLangeMaxTotal 10 and i = 49 give 29 + 71.8 × 5
                    // = 388.
                    double x = 29 + (718 / xLangeMaxTotal) * (splitTime * (i + 1));
                    double yY = Convert.ToDouble(((ArrayList)staffCharacter[point])[0]);
                    g.DrawEllipse(penBlack, Convert.ToInt32(x - 2), (int)Math.Round(yY - 2), 4, 4);

                    // 加線
                    if (yY < 44)
                    {
                        // The first ledger line lands on the top staff line at 44. Example: yY =
                        // 36 gives floor(8 / 4) + 1 = 3 lines, at 44, 40 and 36.
                        int exStaffCountLow = (int)Math.Floor((44 - yY) / 4) + 1;
                        for (int k = 0; k < exStaffCountLow; k++)
                        {
                            g.DrawLine(penBlack, Convert.ToInt32(x - 3), 44 - k * 4, Convert.ToInt32(x + 3), 44 - k * 4);
                        }
                    }
                    if (yY > 60)
                    {
                        // Below the staff the same count is drawn from 60 downward.
                        int exStaffCountHigh = (int)Math.Floor((yY - 60) / 4) + 1;
                        for (int k = 0; k < exStaffCountHigh; k++)
                        {
                            g.DrawLine(penBlack, Convert.ToInt32(x - 3), 60 + k * 4, Convert.ToInt32(x + 3), 60 + k * 4);
                        }
                    }

                    // 嬰記号
                    if (Convert.ToInt16(((ArrayList)staffCharacter[point])[1]) == 1)
                    {
                        // The sharp sits 6 pixels left of the head, drawn in gray as two slanted
                        // bars and two verticals.
                        int wrkX = Convert.ToInt32(x - 6);
                        int wrkY = (int)yY;
                        g.DrawLine(penGray, wrkX - 2, wrkY + 2, wrkX + 2, wrkY + 1);
                        g.DrawLine(penGray, wrkX - 2, wrkY - 2, wrkX + 2, wrkY - 3);
                        g.DrawLine(penGray, wrkX - 1, wrkY - 3, wrkX - 1, wrkY + 4);
                        g.DrawLine(penGray, wrkX + 1, wrkY - 4, wrkX + 1, wrkY + 3);
                    }
                }
                penBlack.Dispose();
                penGray.Dispose();
                pictureBoxName.Invalidate();
            }
        }
    }
}
