/*
 * Shows, for the analysis currently chosen in the owning analysisChartScreen, each note's average
 * sharp and flat deviation in cents, first as rows in a list and then as a bar graph drawn into a
 * bitmap. The constructor only stores the analysis screen, so nothing appears until strategyShow
 * is called. strategyShow pairs note names from ProblemNoteArray with the entry at the same index
 * in NoteGapScoreList, whose element 0 is the sharp value and element 1 the flat value. In both
 * the list and the graph, the text "---" marks a missing value. The Paint handler fills the form
 * behind the controls with a brown-to-white gradient.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// 音程ずれ分布：音ごとの平均のずれ（高め・低め）を表とグラフで示す
    /// </summary>
    public class problemNotesScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label strategyLabel;
        private System.Windows.Forms.ListView noteListView;
        private System.Windows.Forms.ColumnHeader noteColumnHeader;
        private System.Windows.Forms.ColumnHeader sharpColumnHeader;
        private System.Windows.Forms.ColumnHeader flatColumnHeader;
        private System.Windows.Forms.PictureBox graphPictureBox;

        /// <summary>
        /// Source of all displayed data, read afresh on each strategyShow call, so the screen
        /// reflects the analysis screen's state at that moment.
        /// </summary>
        private analysisChartScreen m_acs;

        public problemNotesScreen(analysisChartScreen acs)
        {
            InitializeComponent();
            m_acs = acs;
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
            this.noteListView = new System.Windows.Forms.ListView();
            this.noteColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.sharpColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.flatColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.graphPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.graphPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // strategyLabel
            // 
            this.strategyLabel.BackColor = System.Drawing.Color.Transparent;
            this.strategyLabel.Location = new System.Drawing.Point(12, 10);
            this.strategyLabel.Name = "strategyLabel";
            this.strategyLabel.Size = new System.Drawing.Size(560, 18);
            // 
            // noteListView
            // 
            this.noteListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.noteColumnHeader,
            this.sharpColumnHeader,
            this.flatColumnHeader});
            this.noteListView.FullRowSelect = true;
            this.noteListView.Location = new System.Drawing.Point(12, 32);
            this.noteListView.Name = "noteListView";
            this.noteListView.Size = new System.Drawing.Size(220, 260);
            this.noteListView.View = System.Windows.Forms.View.Details;
            // 
            // noteColumnHeader
            // 
            this.noteColumnHeader.Text = "音名";
            this.noteColumnHeader.Width = 60;
            // 
            // sharpColumnHeader
            // 
            this.sharpColumnHeader.Text = "高め [セント]";
            this.sharpColumnHeader.Width = 75;
            // 
            // flatColumnHeader
            // 
            this.flatColumnHeader.Text = "低め [セント]";
            this.flatColumnHeader.Width = 75;
            // 
            // graphPictureBox
            // 
            this.graphPictureBox.BackColor = System.Drawing.Color.White;
            this.graphPictureBox.Location = new System.Drawing.Point(242, 32);
            this.graphPictureBox.Name = "graphPictureBox";
            this.graphPictureBox.Size = new System.Drawing.Size(330, 260);
            // 
            // problemNotesScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 304);
            this.Controls.Add(this.graphPictureBox);
            this.Controls.Add(this.noteListView);
            this.Controls.Add(this.strategyLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "problemNotesScreen";
            this.Text = "音程ずれ分布";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.problemNotesScreen_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.graphPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private static string centText(object value)
        {
            return Convert.ToString(value) == "---" ? "---" : Convert.ToString(Math.Round(Convert.ToDouble(value), 1));
        }

        /// <summary>
        /// 解析ストラテジーの音ごとの平均ずれを表示する
        /// </summary>
        public void strategyShow()
        {
            strategyLabel.Text = "ストラテジー: " + m_acs.AnalysisTargetComboBox.Text;
            // Clearing first makes repeated calls replace the rows instead of appending to them.
            noteListView.Items.Clear();
            ArrayList notes = m_acs.ProblemNoteArray;
            for (int i = 0; i < notes.Count; i++)
            {
                // NoteGapScoreList must have at least notes.Count entries, each an ArrayList with
                // at least two elements, or the cast or indexing fails.
                ArrayList score = (ArrayList)m_acs.NoteGapScoreList[i];
                ListViewItem item = new ListViewItem(Convert.ToString(notes[i]));
                item.SubItems.Add(centText(score[0]));
                item.SubItems.Add(centText(score[1]));
                noteListView.Items.Add(item);
            }

            //棒グラフ：中央が0、上が高め、下が低め（±50セント）
            int width = graphPictureBox.Width;
            int height = graphPictureBox.Height;
            // A new bitmap the size of the picture box is created on every call and replaces the
            // previous image.
            graphPictureBox.Image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(graphPictureBox.Image))
            {
                Font font = new Font("Arial", 7);
                int zero = height / 2;
                // Pixels per cent, so that ±50 cents ends 20 px inside the top and bottom edges;
                // with height 260, zero is 130 and the scale is (130-20)/50 = 2.2, putting +50 at
                // y 20.
                double scale = (height / 2 - 20) / 50.0;
                g.DrawLine(Pens.Black, 30, zero, width - 5, zero);
                g.DrawString("+50", font, Brushes.Black, 2, zero - (int)(50 * scale) - 6);
                g.DrawString("0", font, Brushes.Black, 12, zero - 6);
                g.DrawString("-50", font, Brushes.Black, 4, zero + (int)(50 * scale) - 6);
                // With width 330 and 12 notes, (330-40)/12 = 24, minus the 4 px gap gives 20, then
                // clamped to 4..30; zero notes yields 0 and so avoids dividing by zero.
                int barWidth = notes.Count > 0 ? Math.Max(4, Math.Min(30, (width - 40) / notes.Count - 4)) : 0;
                for (int i = 0; i < notes.Count; i++)
                {
                    ArrayList score = (ArrayList)m_acs.NoteGapScoreList[i];
                    int x = 35 + i * (barWidth + 4);
                    if (Convert.ToString(score[0]) != "---")
                    {
                        // The absolute value is capped at 50 cents so the bar never passes the ±50
                        // marks; sharp bars grow upward from the zero line.
                        int h = (int)(Math.Min(50, Math.Abs(Convert.ToDouble(score[0]))) * scale);
                        g.FillRectangle(Brushes.OrangeRed, x, zero - h, barWidth, h);
                    }
                    if (Convert.ToString(score[1]) != "---")
                    {
                        int h = (int)(Math.Min(50, Math.Abs(Convert.ToDouble(score[1]))) * scale);
                        // Flat bars use the same cap but grow downward from the zero line.
                        g.FillRectangle(Brushes.RoyalBlue, x, zero, barWidth, h);
                    }
                    g.DrawString(Convert.ToString(notes[i]), font, Brushes.Black, x, height - 14);
                }
                // The font is outside the using block, so it is released by hand before the
                // Graphics is disposed.
                font.Dispose();
            }
        }

        private void problemNotesScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Brown, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
