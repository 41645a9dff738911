/*
 * Modal dialog that draws a min/max waveform of the loaded samples. The user types start and end
 * times in seconds, and on OK they are written back to the owning mainscreen. The constructor
 * prefills the range with 0 and the full recording time and draws the waveform once. Validation
 * happens only in okButton_Click, so the form stays open until the input passes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// 読み込んだ録音の波形を見ながら、解析する区間（開始・終了の秒）を指定する
    /// </summary>
    public class analysisTermIndicationScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox wavePictureBox;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label rangeLabel;
        private System.Windows.Forms.TextBox startTimeTextBox;
        private System.Windows.Forms.TextBox endTimeTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        private mainscreen m_frm;
        /// <summary>
        /// Parallel lists: m_time[i] is the time of amplitude m_wave[i].
        /// </summary>
        private ArrayList m_time;
        private ArrayList m_wave;
        /// <summary>
        /// m_xValue sets the width of the drawn time axis, while m_recordTime bounds the accepted
        /// end time.
        /// </summary>
        private double m_xValue;
        private double m_recordTime;

        public analysisTermIndicationScreen(mainscreen frm, ArrayList time, ArrayList wave, double xValue, double recordTime)
        {
            InitializeComponent();
            m_frm = frm;
            m_time = time;
            m_wave = wave;
            m_xValue = xValue;
            m_recordTime = recordTime;

            startTimeTextBox.Text = "0";
            endTimeTextBox.Text = Convert.ToString(recordTime);
            rangeLabel.Text = "録音時間 " + Convert.ToString(Math.Round(recordTime, 2)) + " 秒";
            waveDraw();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Enter triggers okButton through AcceptButton, but okButton has no DialogResult, so the
        /// dialog closes only when its handler sets one. Esc and cancelButton close it with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.wavePictureBox = new System.Windows.Forms.PictureBox();
            this.startLabel = new System.Windows.Forms.Label();
            this.endLabel = new System.Windows.Forms.Label();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.startTimeTextBox = new System.Windows.Forms.TextBox();
            this.endTimeTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.wavePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // wavePictureBox
            // 
            this.wavePictureBox.BackColor = System.Drawing.Color.Black;
            this.wavePictureBox.Location = new System.Drawing.Point(12, 12);
            this.wavePictureBox.Name = "wavePictureBox";
            this.wavePictureBox.Size = new System.Drawing.Size(600, 150);
            // 
            // rangeLabel
            // 
            this.rangeLabel.BackColor = System.Drawing.Color.Transparent;
            this.rangeLabel.Location = new System.Drawing.Point(12, 172);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(200, 18);
            // 
            // startLabel
            // 
            this.startLabel.BackColor = System.Drawing.Color.Transparent;
            this.startLabel.Location = new System.Drawing.Point(12, 200);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(90, 18);
            this.startLabel.Text = "開始時刻 [秒]";
            // 
            // startTimeTextBox
            // 
            this.startTimeTextBox.Location = new System.Drawing.Point(105, 197);
            this.startTimeTextBox.Name = "startTimeTextBox";
            this.startTimeTextBox.Size = new System.Drawing.Size(80, 19);
            // 
            // endLabel
            // 
            this.endLabel.BackColor = System.Drawing.Color.Transparent;
            this.endLabel.Location = new System.Drawing.Point(210, 200);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(90, 18);
            this.endLabel.Text = "終了時刻 [秒]";
            // 
            // endTimeTextBox
            // 
            this.endTimeTextBox.Location = new System.Drawing.Point(303, 197);
            this.endTimeTextBox.Name = "endTimeTextBox";
            this.endTimeTextBox.Size = new System.Drawing.Size(80, 19);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(456, 195);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(537, 195);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // analysisTermIndicationScreen
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(624, 230);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.endTimeTextBox);
            this.Controls.Add(this.endLabel);
            this.Controls.Add(this.startTimeTextBox);
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.rangeLabel);
            this.Controls.Add(this.wavePictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "analysisTermIndicationScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "解析区間の指定";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.analysisTermIndicationScreen_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.wavePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //0～xValue 秒の波形を描く
        private void waveDraw()
        {
            int width = wavePictureBox.Width;
            int height = wavePictureBox.Height;
            wavePictureBox.Image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(wavePictureBox.Image))
            {
                g.Clear(Color.Black);
                // Starting at 1 avoids dividing by zero on silence and leaves peaks below 1
                // unscaled. A peak of 16384 maps the samples into -1..1.
                double maxAmp = 1;
                for (int i = 0; i < m_wave.Count; i++)
                {
                    maxAmp = Math.Max(maxAmp, Math.Abs(Convert.ToDouble(m_wave[i])));
                }

                //1ピクセルごとに最大・最小を縦線で描く
                Pen wavePen = new Pen(Color.LightGreen);
                // A non-positive xValue falls back to a one-second axis.
                double xRange = m_xValue > 0 ? m_xValue : 1;
                // hi and lo start at 0, so every column's line includes the centre row, and a
                // column with no samples collapses to it.
                double[] hi = new double[width];
                double[] lo = new double[width];
                for (int i = 0; i < m_wave.Count && i < m_time.Count; i++)
                {
                    // Example: width 600 and xRange 10 put a sample at 2.5 s in column (int)(0.25
                    // × 599) = 149. Samples past xRange fall outside and are skipped.
                    int x = (int)(Convert.ToDouble(m_time[i]) / xRange * (width - 1));
                    if (x < 0 || x >= width) continue;
                    double v = Convert.ToDouble(m_wave[i]) / maxAmp;
                    hi[x] = Math.Max(hi[x], v);
                    lo[x] = Math.Min(lo[x], v);
                }
                for (int x = 0; x < width; x++)
                {
                    // A 2-pixel margin is left: with height 150, v = 1 reaches y = 2 and v = -1
                    // reaches y = 148.
                    g.DrawLine(wavePen, x, (int)(height / 2 - hi[x] * (height / 2 - 2)), x, (int)(height / 2 - lo[x] * (height / 2 - 2)));
                }
                wavePen.Dispose();

                //1秒ごとの目盛り
                Font font = new Font("Arial", 7);
                // One tick is drawn per whole second from 0 through (int)xRange, labelled just
                // above the bottom edge.
                for (int s = 0; s <= (int)xRange; s++)
                {
                    int x = (int)(s / xRange * (width - 1));
                    g.DrawLine(Pens.Gray, x, height - 8, x, height);
                    g.DrawString(Convert.ToString(s), font, Brushes.White, x + 1, height - 12);
                }
                font.Dispose();
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double start, end;
            // Only 0 ≤ start < end ≤ m_recordTime is accepted. For example, with 12.3 s recorded,
            // 5 to 13 is rejected and nothing is written back.
            if (!double.TryParse(startTimeTextBox.Text, out start) || !double.TryParse(endTimeTextBox.Text, out end)
                || start < 0 || end <= start || end > m_recordTime)
            {
                MessageBox.Show("0 ～ " + Convert.ToString(m_recordTime) + " 秒の範囲で、開始時刻 < 終了時刻 となるように指定して下さい。", "注意");
                return;
            }
            m_frm.AnalysisStartTime = start;
            m_frm.AnalysisEndTime = end;
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void analysisTermIndicationScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // A maroon-to-white gradient fills the background behind the controls, and the labels'
            // transparent backgrounds let it show through.
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Maroon, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
