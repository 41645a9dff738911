/*
 * Plots up to four selected columns of a frequency table as curves on a log-frequency axis, and
 * can print or save them. Data comes from three sources: rows of m_fqf.FreqCompArray, the list of
 * selected items in m_freqcss, and the log10 frequencies in m_acs.Freq. Load centres the form,
 * paints the gradient background and renders the axes and curves into a bitmap held by pictureBox.
 * The Paint handler then draws the text labels over that bitmap on screen. The radio buttons
 * switch between linear and log intensity and redraw. Printing copies the on-screen pixels of
 * pictureBox, and saving writes the table as tab-separated text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace maesto
{
    public partial class freqComScreen : Form
    {
        //画面キャプチャ用
        private const int SRCCOPY = 0x00CC0020;

        /// <summary>
        /// CaptureControl uses this with SRCCOPY to copy pictureBox's on-screen pixels into a
        /// bitmap.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Supplies FreqCompArray. Rows 0 to 2 hold per-column heading fields and rows 3 onward
        /// hold the values.
        /// </summary>
        private freqform m_fqf;
        /// <summary>
        /// Freq is indexed like the value rows and holds log10 of each frequency, as the plotting
        /// and Math.Pow in the save path show.
        /// </summary>
        private analysisChartScreen m_acs;
        private freqCompSelectScreen m_freqcss;
        /// <summary>
        /// Set by PrintForm and disposed in printDocument_PrintPage, so a new capture is needed
        /// before every print.
        /// </summary>
        private Bitmap memoryImage;

        //対数目盛 (log10 2～9) の1桁分の位置
        private static readonly double[] logTickOffsets =
        {
            300 * 0.301, 300 * 0.477, 300 * 0.60205, 300 * 0.69897,
            300 * 0.7781, 300 * 0.845, 300 * 0.903, 300 * 0.9542
        };

        public freqComScreen(analysisChartScreen acs, freqform fqf, freqCompSelectScreen freqcss)
        {
            InitializeComponent();
            m_acs = acs;
            m_fqf = fqf;
            m_freqcss = freqcss;
        }

        private void freqComScreen_Load(object sender, EventArgs e)
        {
            //画面の中央に表示
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            // Centres on the primary screen using the outer window size, e.g. screen width 1920
            // and Width 1091 give Left 414.
            this.Left = (screenWidth - this.Width) / 2;
            this.Top = (screenHeight - this.Height) / 2;
            backgroundImageDraw();
            graphDraw();
        }

        private void backgroundImageDraw()
        {
            //背景をグラデーションで塗る
            this.BackgroundImage = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(this.BackgroundImage);
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Silver, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
            g.Dispose();
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            // The labels are drawn on each paint over the image rather than into it, so they
            // survive graphDraw replacing the bitmap.
            labelDraw(e);
        }

        private void labelDraw(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Font font = new Font("Arial", 9f);
            Font smallFont = new Font("Arial", 7f);

            for (int i = 0; i < 3; i++)
            {
                // Places "×5" beside each decade's log10(5) tick, e.g. decade 0: 40 + 209.7 ≈ 250,
                // 10 px left of the tick at 260.
                g.DrawString("×5", smallFont, Brushes.Black, new Point(Convert.ToInt32(40 + 300 * i + 300 * 0.69897), 274));
            }

            g.DrawString("Int.", font, Brushes.Black, new Point(25, 20));
            // Each "10" sits 7 px left of a decade line (50, 350, 650, 950). With the exponents
            // drawn below, these read 10, 10², 10³ and 10⁴ Hz.
            g.DrawString("10", font, Brushes.Black, new Point(43, 274));
            g.DrawString("10", font, Brushes.Black, new Point(343, 274));
            g.DrawString("10", font, Brushes.Black, new Point(643, 274));
            g.DrawString("10", font, Brushes.Black, new Point(943, 274));
            g.DrawString("[Hz］", font, Brushes.Black, new Point(970, 275));

            //指数
            Font exponentFont = new Font("Arial", 6f);
            g.DrawString("2", exponentFont, Brushes.Black, new Point(358, 274));
            g.DrawString("3", exponentFont, Brushes.Black, new Point(658, 274));
            g.DrawString("4", exponentFont, Brushes.Black, new Point(958, 274));
            font.Dispose();
            smallFont.Dispose();
            exponentFont.Dispose();
        }

        private string makeLegendText(int column)
        {
            // Joins heading rows 0, 1 and 2 of the column, adding "s" after the second field;
            // fields A, 2, B give "- A 2s B".
            return "- "
                + Convert.ToString(((ArrayList)m_fqf.FreqCompArray[0])[column])
                + " "
                + Convert.ToString(((ArrayList)m_fqf.FreqCompArray[1])[column])
                + "s "
                + Convert.ToString(((ArrayList)m_fqf.FreqCompArray[2])[column]);
        }

        private void graphDraw()
        {
            // Each call starts a fresh bitmap, so switching scale replaces the old curves instead
            // of drawing over them.
            pictureBox.Image = new Bitmap(pictureBox.Width, pictureBox.Height);
            Graphics g = Graphics.FromImage(pictureBox.Image);
            axisDraw(g);

            legendLabel1.Text = "";
            legendLabel2.Text = "";
            legendLabel3.Text = "";
            legendLabel4.Text = "";

            //選択されたデータの列番号
            ArrayList columns = new ArrayList();
            for (int i = 0; i < m_freqcss.ListBox2.Items.Count; i++)
            {
                string item = Convert.ToString(m_freqcss.ListBox2.Items[i]);
                // The column index is the item text's last character, so only columns 0 to 9 can
                // be addressed. A non-digit ending makes Convert.ToInt16 throw.
                columns.Add(Convert.ToInt16(item.Substring(item.Length - 1)));
            }

            // Right edge of the plot is 20 kHz, so log10 gives about 4.301.
            double maxLogFreq = Math.Log10(20000d);
            double maxValue = 0d;

            //縦軸の最大値を求める
            for (int i = 0; i < columns.Count; i++)
            {
                int column = Convert.ToInt32(columns[i]);
                ArrayList values = new ArrayList();
                if (linearRadioButton.Checked)
                {
                    for (int j = 0; j < m_fqf.FreqCompArray.Count - 3; j++)
                    {
                        values.Add(((ArrayList)m_fqf.FreqCompArray[3 + j])[column]);
                    }
                }
                else
                {
                    for (int j = 0; j < m_fqf.FreqCompArray.Count - 3; j++)
                    {
                        values.Add(Math.Log10(Convert.ToDouble(((ArrayList)m_fqf.FreqCompArray[3 + j])[column])));
                    }
                }

                SeekingMax seeker = new SeekingMax();
                // maxPoint's result is used as an index into values. maxValue becomes the largest
                // value over all selected columns, and it sets the vertical scale of every curve.
                if (Convert.ToDouble(values[seeker.maxPoint(values)]) > maxValue)
                {
                    maxValue = Convert.ToDouble(values[seeker.maxPoint(values)]);
                }
            }

            Pen blackPen = new Pen(Color.Black);
            Pen redPen = new Pen(Color.Red);
            Pen bluePen = new Pen(Color.Blue);
            Pen greenPen = new Pen(Color.DarkGreen);

            double left = 50d;
            // 50 + 300 × (4.30103 − 1) = 1040.3, so the plot is exactly 300 px per decade from 10
            // Hz to 20 kHz. Top 40 is where maxValue lands and 270 is the baseline.
            double right = 1040.3;
            double top = 40d;
            double bottom = 270d;

            for (int i = 0; i < columns.Count; i++)
            {
                int column = Convert.ToInt32(columns[i]);
                ArrayList values = new ArrayList();
                if (linearRadioButton.Checked)
                {
                    for (int j = 0; j < m_fqf.FreqCompArray.Count - 3; j++)
                    {
                        values.Add(((ArrayList)m_fqf.FreqCompArray[3 + j])[column]);
                    }
                }
                else
                {
                    for (int j = 0; j < m_fqf.FreqCompArray.Count - 3; j++)
                    {
                        // The cast requires the stored values to be boxed doubles. Zero or
                        // negative values are plotted as 0 so Log10 stays finite.
                        double value = (double)((ArrayList)m_fqf.FreqCompArray[3 + j])[column];
                        if (value <= 0d)
                        {
                            values.Add(0);
                        }
                        else
                        {
                            values.Add(Math.Log10(value));
                        }
                    }
                }

                // The first 15 samples are not drawn, so the column needs at least 15 value rows
                // or the array size is negative.
                Point[] points = new Point[values.Count - 15];
                try
                {
                    for (int x = 15; x < values.Count; x++)
                    {
                        // The factor reduces to 300 px per decade, e.g. Freq 3 (1000 Hz) gives 300
                        // × (3 − 1) = 600, landing on the 10³ line at x 650.
                        int px = Convert.ToInt32((right - left) / (maxLogFreq - Math.Log10(10d)) * (Convert.ToDouble(m_acs.Freq[x]) - Math.Log10(10d)));
                        // The height is scaled so maxValue reaches the top: a value of maxValue
                        // gives py 230 and y 40, and 0 gives y 270.
                        int py = Convert.ToInt32(-(top - bottom) / maxValue * Convert.ToDouble(values[x]));
                        points[x - 15] = new Point(px + (int)left, (int)bottom - py);
                    }
                }
                catch
                {
                }

                // Only the first four selections are drawn; each colour matches its legend label,
                // and further selections are skipped.
                switch (i)
                {
                    case 0:
                        g.DrawCurve(blackPen, points);
                        legendLabel1.Text = makeLegendText(column);
                        legendLabel1.ForeColor = Color.Black;
                        break;
                    case 1:
                        g.DrawCurve(redPen, points);
                        legendLabel2.Text = makeLegendText(column);
                        legendLabel2.ForeColor = Color.Red;
                        break;
                    case 2:
                        g.DrawCurve(bluePen, points);
                        legendLabel3.Text = makeLegendText(column);
                        legendLabel3.ForeColor = Color.Blue;
                        break;
                    case 3:
                        g.DrawCurve(greenPen, points);
                        legendLabel4.Text = makeLegendText(column);
                        legendLabel4.ForeColor = Color.DarkGreen;
                        break;
                }
            }

            //軸
            g.DrawLine(blackPen, 50, 270, 1040, 270);
            g.DrawLine(blackPen, 50, 30, 50, 270);
            g.Dispose();
            blackPen.Dispose();
            redPen.Dispose();
            bluePen.Dispose();
            greenPen.Dispose();
        }

        private void axisDraw(Graphics g)
        {
            Pen blackPen = new Pen(Color.Black);
            Pen lightGrayPen = new Pen(Color.LightGray);
            Pen grayPen = new Pen(Color.Gray);
            Font font = new Font("Arial", 7f);

            //横軸の目盛と補助線
            for (int i = 0; i < 3; i++)
            {
                foreach (double offset in logTickOffsets)
                {
                    int x = Convert.ToInt32(50 + 300 * i + offset);
                    g.DrawLine(blackPen, x, 268, x, 272);
                }
                foreach (double offset in logTickOffsets)
                {
                    int x = Convert.ToInt32(50 + 300 * i + offset);
                    g.DrawLine(lightGrayPen, x, 270, x, 30);
                }
            }

            //縦軸の補助線
            for (int i = 0; i < 9; i++)
            {
                g.DrawLine(lightGrayPen, 50, 270 - 30 * i, 1040, 270 - 30 * i);
            }

            // Decade lines at 10², 10³ and 10⁴ Hz use a darker gray than the minor grid. The line
            // at 1040 marks the 20 kHz edge.
            g.DrawLine(blackPen, 350, 268, 350, 272);
            g.DrawLine(grayPen, 350, 270, 350, 30);
            g.DrawLine(blackPen, 650, 268, 650, 272);
            g.DrawLine(grayPen, 650, 270, 650, 30);
            g.DrawLine(blackPen, 950, 268, 950, 272);
            g.DrawLine(grayPen, 950, 270, 950, 30);
            g.DrawLine(blackPen, Convert.ToInt32(1040.3), 268, Convert.ToInt32(1040.3), 272);
            g.DrawLine(lightGrayPen, Convert.ToInt32(1040.3), 270, Convert.ToInt32(1040.3), 30);
        }

        /// <summary>
        /// Only this button is wired, but its CheckedChanged fires on both check and uncheck, so
        /// choosing log also redraws.
        /// </summary>
        private void linearRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            graphDraw();
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // The capture must come before Print because printDocument_PrintPage draws
                // memoryImage and then disposes it.
                PrintForm(this);
                printDocument.Print();
            }
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(memoryImage, 0, 0);
            memoryImage.Dispose();
            // The capture always fits on one page.
            e.HasMorePages = false;
        }

        public void PrintForm(Form freqAnalysisScreen)
        {
            memoryImage = CaptureControl(freqAnalysisScreen);
        }

        public Bitmap CaptureControl(Control ctrl)
        {
            //グラフ部分をキャプチャする
            Graphics source = pictureBox.CreateGraphics();
            // Matches the client area and the screen's pixel format. BitBlt then copies whatever
            // is currently drawn there, including the Paint labels.
            Bitmap bitmap = new Bitmap(pictureBox.ClientRectangle.Width, pictureBox.ClientRectangle.Height, source);
            Graphics dest = Graphics.FromImage(bitmap);
            IntPtr sourceHdc = source.GetHdc();
            IntPtr destHdc = dest.GetHdc();
            BitBlt(destHdc, 0, 0, bitmap.Width, bitmap.Height, sourceHdc, 0, 0, SRCCOPY);
            // Each HDC is released before its Graphics is disposed, as GetHdc requires.
            source.ReleaseHdc(sourceHdc);
            dest.ReleaseHdc(destHdc);
            dest.Dispose();
            source.Dispose();
            return bitmap;
        }

        private void saveFileToolStripButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = "frequencies";
            string fileName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog.FileName;
            }
            else
            {
                return;
            }

            StreamWriter writer = new StreamWriter(fileName);
            writer.Write("Frequency[Hz]");
            writer.Write("\t");

            // The header has one field per column in row 0. Rows 3 to rowEnd − 1 become the data
            // lines.
            int columnCount = ((ArrayList)m_fqf.FreqCompArray[0]).Count;
            int rowEnd = m_fqf.FreqCompArray.Count;

            //見出し
            for (int f = 0; f < columnCount; f++)
            {
                // Headings use the same three-field format as the legend, without the leading
                // dash.
                writer.Write(((ArrayList)m_fqf.FreqCompArray[0])[f] + " " + ((ArrayList)m_fqf.FreqCompArray[1])[f] + "s " + ((ArrayList)m_fqf.FreqCompArray[2])[f]);
                writer.Write("\t");
            }
            writer.Write("\n");

            //データ
            for (int f = 3; f < rowEnd; f++)
            {
                if (f == 3)
                {
                    // Rows 3 and 4 write fixed frequency text. Later rows convert log10 back to
                    // Hz, e.g. Freq 3 gives 1000.
                    writer.Write("8.71896190801635E-07");
                }
                else if (f == 4)
                {
                    writer.Write("0.67291346944603");
                }
                else
                {
                    writer.Write(Math.Pow(10d, Convert.ToDouble(m_acs.Freq[f - 3])));
                }
                writer.Write("\t");

                for (int g = 0; g < columnCount; g++)
                {
                    writer.Write(((ArrayList)m_fqf.FreqCompArray[f])[g]);
                    writer.Write("\t");
                }
                // Every field, including the last, is followed by a tab, and lines end with "\n"
                // only.
                writer.Write("\n");
            }
            writer.Close();
        }
    }
}
