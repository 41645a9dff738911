/*
 * Holds the vibrato chart window, while the drawing itself is left to analysisChartScreen. The
 * chart, track bar, status labels and note label are exposed through read-only properties for that
 * code to fill. The chart has one area and three series: red points named "Points", an orange line
 * named "Line" and a thicker blue line named "LeastSquares". Moving the track bar calls back into
 * the analysis screen to redraw. The detail button opens a vibrateAnalysisSetting window owned by
 * this form's Owner.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace maesto
{
    /// <summary>
    /// ヴィブラート診断：解析時刻の音の音程ずれの揺れをグラフで示す
    /// </summary>
    public class vibrateAnalysisScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataVisualization.Charting.Chart vibrateChart;
        private System.Windows.Forms.TrackBar timeTrackBar;
        private System.Windows.Forms.Label spanLabel;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Button detailButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel targetToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel timeToolStripStatusLabel;

        private analysisChartScreen m_acs;

        public vibrateAnalysisScreen(analysisChartScreen acs)
        {
            InitializeComponent();
            m_acs = acs;
            // The status bar shows the analysis target selected when the window is created; it is
            // not refreshed here if the selection changes later.
            targetToolStripStatusLabel.Text = m_acs.AnalysisTargetComboBox.Text;
        }

        /// <summary>
        /// Gives outside code direct access to the chart so it can fill the three series.
        /// </summary>
        public Chart VibrateChart
        {
            get { return vibrateChart; }
        }

        public TrackBar TimeTrackBar
        {
            get { return timeTrackBar; }
        }

        public ToolStripStatusLabel TargetToolStripStatusLabel
        {
            get { return targetToolStripStatusLabel; }
        }

        public ToolStripStatusLabel TimeToolStripStatusLabel
        {
            get { return timeToolStripStatusLabel; }
        }

        public Label NoteLabel
        {
            get { return noteLabel; }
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.vibrateChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timeTrackBar = new System.Windows.Forms.TrackBar();
            this.spanLabel = new System.Windows.Forms.Label();
            this.noteLabel = new System.Windows.Forms.Label();
            this.detailButton = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.targetToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.vibrateChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeTrackBar)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // vibrateChart
            // 
            chartArea1.Name = "ChartArea1";
            this.vibrateChart.ChartAreas.Add(chartArea1);
            this.vibrateChart.Location = new System.Drawing.Point(12, 12);
            this.vibrateChart.Name = "vibrateChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Points";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.DarkOrange;
            series2.Name = "Line";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Blue;
            series3.BorderWidth = 2;
            series3.Name = "LeastSquares";
            this.vibrateChart.Series.Add(series1);
            this.vibrateChart.Series.Add(series2);
            this.vibrateChart.Series.Add(series3);
            this.vibrateChart.Size = new System.Drawing.Size(460, 280);
            // 
            // spanLabel
            // 
            this.spanLabel.BackColor = System.Drawing.Color.Transparent;
            this.spanLabel.Location = new System.Drawing.Point(12, 305);
            this.spanLabel.Name = "spanLabel";
            this.spanLabel.Size = new System.Drawing.Size(70, 18);
            this.spanLabel.Text = "表示幅";
            // 
            // timeTrackBar
            // 
            this.timeTrackBar.Location = new System.Drawing.Point(85, 298);
            this.timeTrackBar.Maximum = 40;
            this.timeTrackBar.Minimum = 2;
            this.timeTrackBar.Name = "timeTrackBar";
            this.timeTrackBar.Size = new System.Drawing.Size(200, 45);
            this.timeTrackBar.Value = 20;
            this.timeTrackBar.Scroll += new System.EventHandler(this.timeTrackBar_Scroll);
            // 
            // noteLabel
            // 
            this.noteLabel.BackColor = System.Drawing.Color.Transparent;
            this.noteLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.noteLabel.Location = new System.Drawing.Point(295, 300);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(80, 28);
            this.noteLabel.Text = "---";
            // 
            // detailButton
            // 
            this.detailButton.Location = new System.Drawing.Point(382, 302);
            this.detailButton.Name = "detailButton";
            this.detailButton.Size = new System.Drawing.Size(90, 23);
            this.detailButton.Text = "詳細解析...";
            this.detailButton.UseVisualStyleBackColor = true;
            this.detailButton.Click += new System.EventHandler(this.detailButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.targetToolStripStatusLabel,
            this.timeToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 340);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(484, 22);
            // 
            // targetToolStripStatusLabel
            // 
            this.targetToolStripStatusLabel.Name = "targetToolStripStatusLabel";
            this.targetToolStripStatusLabel.Size = new System.Drawing.Size(300, 17);
            this.targetToolStripStatusLabel.Spring = true;
            this.targetToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timeToolStripStatusLabel
            // 
            this.timeToolStripStatusLabel.Name = "timeToolStripStatusLabel";
            this.timeToolStripStatusLabel.Size = new System.Drawing.Size(100, 17);
            // 
            // vibrateAnalysisScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.detailButton);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.timeTrackBar);
            this.Controls.Add(this.spanLabel);
            this.Controls.Add(this.vibrateChart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "vibrateAnalysisScreen";
            this.Text = "ヴィブラート診断";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.vibrateAnalysisScreen_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.vibrateChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeTrackBar)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //表示幅の変更：x 軸は -Value/20 ～ +Value/20 秒
        private void timeTrackBar_Scroll(object sender, EventArgs e)
        {
            // The track bar ranges from 2 to 40 with a default of 20; redrawing is handed to the
            // analysis screen.
            m_acs.vibrateGraphDraw(0);
        }

        //ヴィブラートの詳細解析
        private void detailButton_Click(object sender, EventArgs e)
        {
            // Requires this form's Owner to be a mainscreen; the cast fails for any other owner,
            // and a null owner fails on the next line.
            vibrateAnalysisSetting vasw = new vibrateAnalysisSetting((mainscreen)this.Owner, m_acs);
            // The settings window is attached to the main screen rather than to this window, and
            // Show opens it without blocking.
            this.Owner.AddOwnedForm(vasw);
            vasw.Show();
        }

        private void vibrateAnalysisScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Orange, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
