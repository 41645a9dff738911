/*
 * Finds the note nearest to a typed frequency and shows how far off it is. The frequency starts as
 * the analysis frequency of the analysisChartScreen. freqCorrection compares it against that
 * screen's NoteFrequencies, shows the matching NoteName, the note's frequency and the offset in
 * cents, then draws a -50 to +50 cent gauge. The owner can call strategyShow and conditionUpdate
 * to refresh the header labels. The constructor calls only conditionUpdate.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// 音程矯正：周波数に最も近い音と、そこからのずれ（セント）を示す
    /// </summary>
    public class noteGapInspecterScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label strategyLabel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Label freqLabel;
        private System.Windows.Forms.TextBox freqTextBox;
        private System.Windows.Forms.Button calcButton;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Label noteFreqLabel;
        private System.Windows.Forms.Label centLabel;
        private System.Windows.Forms.PictureBox gapPictureBox;

        private analysisChartScreen m_acs;

        public noteGapInspecterScreen(analysisChartScreen acs)
        {
            InitializeComponent();
            m_acs = acs;
            // The box is only prefilled here, and nothing is calculated until the button or Enter
            // runs freqCorrection.
            freqTextBox.Text = Convert.ToString(m_acs.AnalysisFrequency);
            conditionUpdate();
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
        private void InitializeComponent()
        {
            this.strategyLabel = new System.Windows.Forms.Label();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.freqLabel = new System.Windows.Forms.Label();
            this.freqTextBox = new System.Windows.Forms.TextBox();
            this.calcButton = new System.Windows.Forms.Button();
            this.noteLabel = new System.Windows.Forms.Label();
            this.noteFreqLabel = new System.Windows.Forms.Label();
            this.centLabel = new System.Windows.Forms.Label();
            this.gapPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gapPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // strategyLabel
            // 
            this.strategyLabel.BackColor = System.Drawing.Color.Transparent;
            this.strategyLabel.Location = new System.Drawing.Point(12, 10);
            this.strategyLabel.Name = "strategyLabel";
            this.strategyLabel.Size = new System.Drawing.Size(400, 18);
            // 
            // conditionLabel
            // 
            this.conditionLabel.BackColor = System.Drawing.Color.Transparent;
            this.conditionLabel.Location = new System.Drawing.Point(12, 30);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new System.Drawing.Size(400, 18);
            // 
            // freqLabel
            // 
            this.freqLabel.BackColor = System.Drawing.Color.Transparent;
            this.freqLabel.Location = new System.Drawing.Point(12, 58);
            this.freqLabel.Name = "freqLabel";
            this.freqLabel.Size = new System.Drawing.Size(80, 18);
            this.freqLabel.Text = "周波数 [Hz]";
            // 
            // freqTextBox
            // 
            this.freqTextBox.Location = new System.Drawing.Point(95, 55);
            this.freqTextBox.Name = "freqTextBox";
            this.freqTextBox.Size = new System.Drawing.Size(90, 19);
            // 
            // calcButton
            // 
            this.calcButton.Location = new System.Drawing.Point(195, 53);
            this.calcButton.Name = "calcButton";
            this.calcButton.Size = new System.Drawing.Size(75, 23);
            this.calcButton.Text = "計算";
            this.calcButton.UseVisualStyleBackColor = true;
            this.calcButton.Click += new System.EventHandler(this.calcButton_Click);
            // 
            // noteLabel
            // 
            this.noteLabel.BackColor = System.Drawing.Color.Transparent;
            this.noteLabel.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.noteLabel.Location = new System.Drawing.Point(12, 85);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(120, 36);
            this.noteLabel.Text = "---";
            // 
            // noteFreqLabel
            // 
            this.noteFreqLabel.BackColor = System.Drawing.Color.Transparent;
            this.noteFreqLabel.Location = new System.Drawing.Point(140, 97);
            this.noteFreqLabel.Name = "noteFreqLabel";
            this.noteFreqLabel.Size = new System.Drawing.Size(130, 18);
            // 
            // centLabel
            // 
            this.centLabel.BackColor = System.Drawing.Color.Transparent;
            this.centLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.centLabel.Location = new System.Drawing.Point(280, 90);
            this.centLabel.Name = "centLabel";
            this.centLabel.Size = new System.Drawing.Size(140, 28);
            // 
            // gapPictureBox
            // 
            this.gapPictureBox.BackColor = System.Drawing.Color.White;
            this.gapPictureBox.Location = new System.Drawing.Point(12, 128);
            this.gapPictureBox.Name = "gapPictureBox";
            this.gapPictureBox.Size = new System.Drawing.Size(410, 60);
            // 
            // noteGapInspecterScreen
            // 
            this.AcceptButton = this.calcButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 200);
            this.Controls.Add(this.gapPictureBox);
            this.Controls.Add(this.centLabel);
            this.Controls.Add(this.noteFreqLabel);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.calcButton);
            this.Controls.Add(this.freqTextBox);
            this.Controls.Add(this.freqLabel);
            this.Controls.Add(this.conditionLabel);
            this.Controls.Add(this.strategyLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "noteGapInspecterScreen";
            this.Text = "音程矯正";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.noteGapInspecterScreen_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.gapPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 解析ストラテジーと解析時刻の表示
        /// </summary>
        public void strategyShow()
        {
            strategyLabel.Text = "ストラテジー: " + m_acs.AnalysisTargetComboBox.Text + "   時刻: " + m_acs.TargetSecondText_Text + " 秒";
        }

        /// <summary>
        /// 現在のセンターAと音律を取り込む
        /// </summary>
        public void conditionUpdate()
        {
            conditionLabel.Text = "センターA: " + Convert.ToString(m_acs.CenterA) + " Hz   音律: " + configurationScreen.temperamentName(m_acs);
        }

        /// <summary>
        /// 最も近い音とずれ（セント）を求めて表示する
        /// </summary>
        public void freqCorrection()
        {
            double frequency;
            // Zero or negative input is rejected because the cent formula takes the logarithm of
            // frequency / noteFrequency.
            if (!double.TryParse(freqTextBox.Text, out frequency) || frequency <= 0)
            {
                MessageBox.Show("周波数を正しく入力して下さい。", "注意");
                return;
            }

            // Linear search starting from index 0, so NoteFrequencies must hold at least one
            // entry. The strict < keeps the lower index when two notes are equally close.
            int nearest = 0;
            for (int i = 1; i < m_acs.NoteFrequencies.Count; i++)
            {
                if (Math.Abs(Convert.ToDouble(m_acs.NoteFrequencies[i]) - frequency)
                    < Math.Abs(Convert.ToDouble(m_acs.NoteFrequencies[nearest]) - frequency))
                {
                    nearest = i;
                }
            }
            double noteFrequency = Convert.ToDouble(m_acs.NoteFrequencies[nearest]);
            // For example, 445 Hz against a 440 Hz note gives 1200 * log2(1.01136), about 19.6
            // cents.
            double cent = 1200 * Math.Log(frequency / noteFrequency, 2);

            // NoteName is read at the same index as NoteFrequencies, so the two lists must stay
            // parallel.
            noteLabel.Text = Convert.ToString(m_acs.NoteName[nearest]);
            noteFreqLabel.Text = "( " + Convert.ToString(Math.Round(noteFrequency, 2)) + " Hz )";
            // A plus sign is added for zero and positive offsets, while negative values already
            // carry their own minus sign.
            centLabel.Text = (cent >= 0 ? "+" : "") + Convert.ToString(Math.Round(cent, 1)) + " セント";
            gapDraw(cent);
        }

        //-50～+50 セントの目盛と指針
        private void gapDraw(double cent)
        {
            int width = gapPictureBox.Width;
            // A new bitmap is made on every call, sized to the picture box as it is at that
            // moment.
            gapPictureBox.Image = new Bitmap(width, gapPictureBox.Height);
            using (Graphics g = Graphics.FromImage(gapPictureBox.Image))
            {
                Font font = new Font("Arial", 7);
                g.DrawLine(Pens.Black, 15, 30, width - 15, 30);
                for (int c = -50; c <= 50; c += 10)
                {
                    // With a width of 410, the usable span is 380, so -50 maps to x = 15, 0 maps
                    // to x = 205 and +50 maps to x = 395. The zero tick starts higher, at 18
                    // instead of 25.
                    int x = 15 + (c + 50) * (width - 30) / 100;
                    g.DrawLine(Pens.Black, x, c == 0 ? 18 : 25, x, 35);
                    g.DrawString(Convert.ToString(c), font, Brushes.Black, x - 8, 38);
                }
                // The pointer is clamped to the scale, so +73 cents is drawn at +50 while
                // centLabel still shows +73.
                double shown = Math.Max(-50, Math.Min(50, cent));
                // The value is rounded rather than truncated, so 19.6 cents lands at x = 15 +
                // round(69.6 * 3.8) = 279.
                int px = 15 + (int)Math.Round((shown + 50) * (width - 30) / 100);
                Pen redPen = new Pen(Color.Red, 3);
                g.DrawLine(redPen, px, 5, px, 32);
                redPen.Dispose();
                font.Dispose();
            }
        }

        private void calcButton_Click(object sender, EventArgs e)
        {
            freqCorrection();
        }

        private void noteGapInspecterScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Brown, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
