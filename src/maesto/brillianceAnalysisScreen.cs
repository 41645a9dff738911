/*
 * Shows a brilliance analysis for one recording in three views: a staff with the detected note
 * onsets, a waveform strip coloured note by note, and one spectrum tile per note. All data comes
 * from the analysisChartScreen instance given to the constructor. Load first fixes the time-axis
 * length from the last Time value. It then runs scoreDrawing, which finds onsets in
 * TargetNotePoint, draws them and records each one in effectiveNoteArray. volumeDrawing and
 * frequencyDrawing only read that list, so that call order must be kept. Result tiles in pnlList
 * are found by the names "panel", "pictureBox" and the label prefixes plus a number, and
 * strategyShow clears the list, the axis length and the tiles before a redraw.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;


namespace maesto
{
    /// <summary>
    /// Each graph is drawn into a new Bitmap assigned to a PictureBox's Image rather than in a
    /// Paint handler, so the graphs change only when the drawing methods run again; the form's own
    /// Paint handler draws just the background.
    /// </summary>
    public class brillianceAnalysisScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// panel5/GraphVolume and panel6/GraphScore frame the two full-width strips. pnlList
        /// scrolls and starts with four designer tiles numbered 1 to 4, which use the same name
        /// pattern and the same positions that AddGroupBoxAndPictureBoxByNo gives later tiles, so
        /// the Find...ByNo lookups treat both alike.
        /// </summary>
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox GraphScore;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox GraphVolume;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label titleLabel4;
        private System.Windows.Forms.Label hzLabel4;
        private System.Windows.Forms.Label freqLabel4;
        private System.Windows.Forms.Label noteLabel4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label titleLabel3;
        private System.Windows.Forms.Label hzLabel3;
        private System.Windows.Forms.Label freqLabel3;
        private System.Windows.Forms.Label noteLabel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label titleLabel2;
        private System.Windows.Forms.Label hzLabel2;
        private System.Windows.Forms.Label freqLabel2;
        private System.Windows.Forms.Label noteLabel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label titleLabel1;
        private System.Windows.Forms.Label hzLabel1;
        private System.Windows.Forms.Label freqLabel1;
        private System.Windows.Forms.Label noteLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Its label text is replaced by strategyShow with the first entry of the current target's
        /// file path set.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel strategyToolStripStatusLabel;
        /// <summary>
        /// 必要なデザイナ変数です
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a disposing call releases the designer container; base.Dispose runs on both
            // paths.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(brillianceAnalysisScreen));
            this.panel6 = new System.Windows.Forms.Panel();
            this.GraphScore = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.GraphVolume = new System.Windows.Forms.PictureBox();
            this.pnlList = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.titleLabel4 = new System.Windows.Forms.Label();
            this.hzLabel4 = new System.Windows.Forms.Label();
            this.freqLabel4 = new System.Windows.Forms.Label();
            this.noteLabel4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.titleLabel3 = new System.Windows.Forms.Label();
            this.hzLabel3 = new System.Windows.Forms.Label();
            this.freqLabel3 = new System.Windows.Forms.Label();
            this.noteLabel3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.titleLabel2 = new System.Windows.Forms.Label();
            this.hzLabel2 = new System.Windows.Forms.Label();
            this.freqLabel2 = new System.Windows.Forms.Label();
            this.noteLabel2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.titleLabel1 = new System.Windows.Forms.Label();
            this.hzLabel1 = new System.Windows.Forms.Label();
            this.freqLabel1 = new System.Windows.Forms.Label();
            this.noteLabel1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.strategyToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphScore)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphVolume)).BeginInit();
            this.pnlList.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::maesto.Properties.Resources.piece;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.GraphScore);
            this.panel6.Location = new System.Drawing.Point(8, 120);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(815, 106);
            this.panel6.TabIndex = 12;
            // 
            // GraphScore
            // 
            this.GraphScore.BackColor = System.Drawing.SystemColors.Window;
            this.GraphScore.BackgroundImage = global::maesto.Properties.Resources.graphGosenfu1;
            this.GraphScore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GraphScore.Location = new System.Drawing.Point(12, 9);
            this.GraphScore.Name = "GraphScore";
            this.GraphScore.Size = new System.Drawing.Size(786, 82);
            this.GraphScore.TabIndex = 0;
            this.GraphScore.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::maesto.Properties.Resources.piece;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.GraphVolume);
            this.panel5.Location = new System.Drawing.Point(8, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(815, 106);
            this.panel5.TabIndex = 11;
            // 
            // GraphVolume
            // 
            this.GraphVolume.BackColor = System.Drawing.Color.White;
            this.GraphVolume.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GraphVolume.Location = new System.Drawing.Point(12, 8);
            this.GraphVolume.Name = "GraphVolume";
            this.GraphVolume.Size = new System.Drawing.Size(786, 85);
            this.GraphVolume.TabIndex = 0;
            this.GraphVolume.TabStop = false;
            // 
            // pnlList
            // 
            this.pnlList.AutoScroll = true;
            this.pnlList.BackColor = System.Drawing.Color.Gray;
            this.pnlList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlList.Controls.Add(this.panel4);
            this.pnlList.Controls.Add(this.panel3);
            this.pnlList.Controls.Add(this.panel2);
            this.pnlList.Controls.Add(this.panel1);
            this.pnlList.Location = new System.Drawing.Point(8, 240);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(815, 282);
            this.pnlList.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.titleLabel4);
            this.panel4.Controls.Add(this.hzLabel4);
            this.panel4.Controls.Add(this.freqLabel4);
            this.panel4.Controls.Add(this.noteLabel4);
            this.panel4.Controls.Add(this.pictureBox4);
            this.panel4.Location = new System.Drawing.Point(401, 142);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(384, 126);
            this.panel4.TabIndex = 47;
            // 
            // titleLabel4
            // 
            this.titleLabel4.AutoSize = true;
            this.titleLabel4.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel4.ForeColor = System.Drawing.Color.White;
            this.titleLabel4.Location = new System.Drawing.Point(13, 10);
            this.titleLabel4.Name = "titleLabel4";
            this.titleLabel4.Size = new System.Drawing.Size(41, 12);
            this.titleLabel4.TabIndex = 41;
            this.titleLabel4.Text = "周波数";
            // 
            // hzLabel4
            // 
            this.hzLabel4.AutoSize = true;
            this.hzLabel4.BackColor = System.Drawing.Color.White;
            this.hzLabel4.Location = new System.Drawing.Point(352, 52);
            this.hzLabel4.Name = "hzLabel4";
            this.hzLabel4.Size = new System.Drawing.Size(18, 12);
            this.hzLabel4.TabIndex = 40;
            this.hzLabel4.Text = "Hz";
            // 
            // freqLabel4
            // 
            this.freqLabel4.AutoSize = true;
            this.freqLabel4.BackColor = System.Drawing.SystemColors.Window;
            this.freqLabel4.Location = new System.Drawing.Point(326, 52);
            this.freqLabel4.Name = "freqLabel4";
            this.freqLabel4.Size = new System.Drawing.Size(23, 12);
            this.freqLabel4.TabIndex = 0;
            this.freqLabel4.Text = "---";
            this.freqLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // noteLabel4
            // 
            this.noteLabel4.AutoSize = true;
            this.noteLabel4.BackColor = System.Drawing.Color.White;
            this.noteLabel4.Location = new System.Drawing.Point(326, 38);
            this.noteLabel4.Name = "noteLabel4";
            this.noteLabel4.Size = new System.Drawing.Size(23, 12);
            this.noteLabel4.TabIndex = 25;
            this.noteLabel4.Tag = "noteText";
            this.noteLabel4.Text = "---";
            this.noteLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox4.Location = new System.Drawing.Point(4, 30);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(370, 86);
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.titleLabel3);
            this.panel3.Controls.Add(this.hzLabel3);
            this.panel3.Controls.Add(this.freqLabel3);
            this.panel3.Controls.Add(this.noteLabel3);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Location = new System.Drawing.Point(11, 142);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(384, 126);
            this.panel3.TabIndex = 46;
            // 
            // titleLabel3
            // 
            this.titleLabel3.AutoSize = true;
            this.titleLabel3.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel3.ForeColor = System.Drawing.Color.White;
            this.titleLabel3.Location = new System.Drawing.Point(13, 10);
            this.titleLabel3.Name = "titleLabel3";
            this.titleLabel3.Size = new System.Drawing.Size(41, 12);
            this.titleLabel3.TabIndex = 41;
            this.titleLabel3.Text = "周波数";
            // 
            // hzLabel3
            // 
            this.hzLabel3.AutoSize = true;
            this.hzLabel3.BackColor = System.Drawing.Color.White;
            this.hzLabel3.Location = new System.Drawing.Point(352, 52);
            this.hzLabel3.Name = "hzLabel3";
            this.hzLabel3.Size = new System.Drawing.Size(18, 12);
            this.hzLabel3.TabIndex = 40;
            this.hzLabel3.Text = "Hz";
            // 
            // freqLabel3
            // 
            this.freqLabel3.AutoSize = true;
            this.freqLabel3.BackColor = System.Drawing.SystemColors.Window;
            this.freqLabel3.Location = new System.Drawing.Point(326, 52);
            this.freqLabel3.Name = "freqLabel3";
            this.freqLabel3.Size = new System.Drawing.Size(23, 12);
            this.freqLabel3.TabIndex = 0;
            this.freqLabel3.Text = "---";
            this.freqLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // noteLabel3
            // 
            this.noteLabel3.AutoSize = true;
            this.noteLabel3.BackColor = System.Drawing.Color.White;
            this.noteLabel3.Location = new System.Drawing.Point(326, 38);
            this.noteLabel3.Name = "noteLabel3";
            this.noteLabel3.Size = new System.Drawing.Size(23, 12);
            this.noteLabel3.TabIndex = 25;
            this.noteLabel3.Tag = "noteText";
            this.noteLabel3.Text = "---";
            this.noteLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox3.Location = new System.Drawing.Point(4, 30);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(370, 86);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.titleLabel2);
            this.panel2.Controls.Add(this.hzLabel2);
            this.panel2.Controls.Add(this.freqLabel2);
            this.panel2.Controls.Add(this.noteLabel2);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Location = new System.Drawing.Point(401, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(384, 126);
            this.panel2.TabIndex = 45;
            // 
            // titleLabel2
            // 
            this.titleLabel2.AutoSize = true;
            this.titleLabel2.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel2.ForeColor = System.Drawing.Color.White;
            this.titleLabel2.Location = new System.Drawing.Point(13, 10);
            this.titleLabel2.Name = "titleLabel2";
            this.titleLabel2.Size = new System.Drawing.Size(41, 12);
            this.titleLabel2.TabIndex = 41;
            this.titleLabel2.Text = "周波数";
            // 
            // hzLabel2
            // 
            this.hzLabel2.AutoSize = true;
            this.hzLabel2.BackColor = System.Drawing.Color.White;
            this.hzLabel2.Location = new System.Drawing.Point(352, 52);
            this.hzLabel2.Name = "hzLabel2";
            this.hzLabel2.Size = new System.Drawing.Size(18, 12);
            this.hzLabel2.TabIndex = 40;
            this.hzLabel2.Text = "Hz";
            // 
            // freqLabel2
            // 
            this.freqLabel2.AutoSize = true;
            this.freqLabel2.BackColor = System.Drawing.SystemColors.Window;
            this.freqLabel2.Location = new System.Drawing.Point(326, 52);
            this.freqLabel2.Name = "freqLabel2";
            this.freqLabel2.Size = new System.Drawing.Size(23, 12);
            this.freqLabel2.TabIndex = 0;
            this.freqLabel2.Text = "---";
            this.freqLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // noteLabel2
            // 
            this.noteLabel2.AutoSize = true;
            this.noteLabel2.BackColor = System.Drawing.Color.White;
            this.noteLabel2.Location = new System.Drawing.Point(326, 38);
            this.noteLabel2.Name = "noteLabel2";
            this.noteLabel2.Size = new System.Drawing.Size(23, 12);
            this.noteLabel2.TabIndex = 25;
            this.noteLabel2.Tag = "noteText";
            this.noteLabel2.Text = "---";
            this.noteLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Location = new System.Drawing.Point(4, 30);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(370, 86);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.titleLabel1);
            this.panel1.Controls.Add(this.hzLabel1);
            this.panel1.Controls.Add(this.freqLabel1);
            this.panel1.Controls.Add(this.noteLabel1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(11, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 126);
            this.panel1.TabIndex = 44;
            // 
            // titleLabel1
            // 
            this.titleLabel1.AutoSize = true;
            this.titleLabel1.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel1.ForeColor = System.Drawing.Color.White;
            this.titleLabel1.Location = new System.Drawing.Point(13, 10);
            this.titleLabel1.Name = "titleLabel1";
            this.titleLabel1.Size = new System.Drawing.Size(41, 12);
            this.titleLabel1.TabIndex = 41;
            this.titleLabel1.Text = "周波数";
            // 
            // hzLabel1
            // 
            this.hzLabel1.AutoSize = true;
            this.hzLabel1.BackColor = System.Drawing.Color.White;
            this.hzLabel1.Location = new System.Drawing.Point(352, 52);
            this.hzLabel1.Name = "hzLabel1";
            this.hzLabel1.Size = new System.Drawing.Size(18, 12);
            this.hzLabel1.TabIndex = 40;
            this.hzLabel1.Text = "Hz";
            // 
            // freqLabel1
            // 
            this.freqLabel1.AutoSize = true;
            this.freqLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.freqLabel1.Location = new System.Drawing.Point(326, 52);
            this.freqLabel1.Name = "freqLabel1";
            this.freqLabel1.Size = new System.Drawing.Size(23, 12);
            this.freqLabel1.TabIndex = 0;
            this.freqLabel1.Text = "---";
            this.freqLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // noteLabel1
            // 
            this.noteLabel1.AutoSize = true;
            this.noteLabel1.BackColor = System.Drawing.Color.White;
            this.noteLabel1.Location = new System.Drawing.Point(326, 38);
            this.noteLabel1.Name = "noteLabel1";
            this.noteLabel1.Size = new System.Drawing.Size(23, 12);
            this.noteLabel1.TabIndex = 25;
            this.noteLabel1.Tag = "noteText";
            this.noteLabel1.Text = "---";
            this.noteLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(4, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(370, 86);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strategyToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 532);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(830, 23);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // strategyToolStripStatusLabel
            // 
            this.strategyToolStripStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.strategyToolStripStatusLabel.Name = "strategyToolStripStatusLabel";
            this.strategyToolStripStatusLabel.Size = new System.Drawing.Size(92, 18);
            this.strategyToolStripStatusLabel.Text = "strategyName";
            // 
            // brillianceAnalysisScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(830, 555);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pnlList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "brillianceAnalysisScreen";
            this.Text = "音のきらびやかさ解析（ブリリアンス）";
            this.Load += new System.EventHandler(this.brillianceAnalysisScreen_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.brillianceAnalysisScreen_Paint);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GraphScore)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GraphVolume)).EndInit();
            this.pnlList.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Each element is an ArrayList of two items: [0] the onset time as (index + 1) × SplitTime
        /// and [1] the TargetNotePoint value at that index. scoreDrawing appends to it;
        /// volumeDrawing and frequencyDrawing only read it.
        /// </summary>
        private ArrayList effectiveNoteArray = new ArrayList();   //有効な音高を格納するための配列
        /// <summary>
        /// Source of every data list read here (Time, WaveData, WaveNorm, Freq, TargetNotePoint,
        /// StaffCharacter and others); they must be filled before the form loads.
        /// </summary>
        private analysisChartScreen m_acs;     //他の画面のインスタンスを受け取るための変数

        /// <summary>
        /// Time-axis length in whole seconds, the last Time value rounded up, e.g. 7.3 gives 8.
        /// Every x position divides 718 pixels by it, so it must be set and non-zero before any
        /// drawing runs.
        /// </summary>
        double xLangeMaxTotal = 0;     //グラフのｘ軸最大値

        /// <summary>
        /// Vertical scale of the waveform strip; this value maps to 30 pixels above the zero line.
        /// </summary>
        private double maxY;           //音高の最大値（ｙ軸最大値）
        /// <summary>
        /// Spacing between successive Time entries, used to turn a time into a sample index; at
        /// 0.0001 spacing, 0.25 becomes index 2500.
        /// </summary>
        private double sampling;        //音声データのサンプリング周波数
        /// <summary>
        /// Target scroll offset as a positive pixel count, rebuilt from the panel's current
        /// position on every wheel event.
        /// </summary>
        int wheelMove = 0;            //マウスホイール移動量

        public brillianceAnalysisScreen(analysisChartScreen acs)
        {
            InitializeComponent();
            // Only the reference is kept here; nothing is read from it until Load.
            m_acs = acs;    //analysisChartScreenのインスタンスを受け取る
        }

        //brillianceAnalysisScreen画面がロードされたら実行される処理
        private void brillianceAnalysisScreen_Load(object sender, System.EventArgs e)
        {
            // プライマリ スクリーンのサイズを取得し、画面中央に表示 
            int displayWidth  = Screen.PrimaryScreen.Bounds.Width;      
            int displayHeight = Screen.PrimaryScreen.Bounds.Height;     
            // Uses the full form size, e.g. a 1920×1080 screen and an 850×590 form give Left 535
            // and Top 245.
            this.Left = (displayWidth  - this.Width)  / 2;              
            this.Top  = (displayHeight - this.Height) / 2;              

            // Must precede the drawing calls, which all divide by it; Time needs at least one
            // entry.
            xLangeMaxTotal = Math.Ceiling(Convert.ToDouble(m_acs.Time[m_acs.Time.Count -1]));

            // scoreDrawing must come first because it is the only method that fills
            // effectiveNoteArray, which the next two calls iterate.
            scoreDrawing();        //楽譜画像の表示の描画処理を実行

            volumeDrawing();       //音量解析のグラフ図の表示の描画処理を実行

            frequencyDrawing();    //帯域解析の表示の描画処理を実行
        }

        //解析対象の表示を初期化する処理
        public void strategyShow()
        {
            // Nothing here redraws; the views change only when scoreDrawing, volumeDrawing and
            // frequencyDrawing run again, in that order.
            mouseWheelInitialize();   //マウスホイールのスクロール処理を初期化

            //解析対象のファイル名をステータスバーに表示して設定する処理
            this.strategyToolStripStatusLabel.Text = Convert.ToString( ( ( ArrayList )m_acs.FilePathSet[m_acs.AnaTargetNum] )[0] );

            // Required because scoreDrawing appends and addresses each new entry by a counter that
            // starts at zero.
            effectiveNoteArray.Clear();
            xLangeMaxTotal = Math.Ceiling(Convert.ToDouble(m_acs.Time[m_acs.Time.Count -1]));
            // This also removes designer tiles 1 to 4, so frequencyDrawing then creates every tile
            // through AddGroupBoxAndPictureBoxByNo.
            pnlList.Controls.Clear();    //brillianceAnalysisScreen画面上に描画したコントロールをすべて削除する
        }

        //マウスホイールのスクロール処理を初期化
        private void mouseWheelInitialize()
        {
            // Removing before adding keeps exactly one subscription however often strategyShow
            // runs; removing a handler that is not attached has no effect.
            this.MouseWheel -=new MouseEventHandler(pnlList_MouseWheel);
            this.MouseWheel +=new MouseEventHandler(pnlList_MouseWheel);
            this.ResumeLayout(false);
        }

        //マウスホイールのスクロール処理のイベント発生時に実行
        private void pnlList_MouseWheel(object sender, MouseEventArgs e)
        {
            // The event is ignored when the form does not take focus.
            if( this.Focus() == true )
            {               
                //現在のスクロールバーの位置+ホイールの移動量
                //maximumを超えたとき　=　maximumに移動
                wheelMove = pnlList.AutoScrollPosition.Y * -1;
                // AutoScrollPosition reads back negative, hence the negation. Delta is divided by
                // 120 in integer arithmetic first, so one notch moves 15 pixels and a half notch
                // of 60 moves nothing; scrolling down (Delta −120) from offset 30 gives 45.
                wheelMove += Convert.ToInt16( e.Delta / 120 * 15 ) * -1;

                // An upward move larger than the current offset, e.g. −5 from offset 10, leaves
                // the position unchanged.
                if( wheelMove < 0 )
                {
                    return;
                }
                else
                {
                    // The setter takes a positive offset, and WinForms clamps it to the scrollable
                    // range.
                    pnlList.AutoScrollPosition = new Point(0,wheelMove);

                    Point scrollPoint = pnlList.AutoScrollPosition;
                    // If clamping stopped short of the target, wheelMove is pulled back to the
                    // bottom offset actually reached.
                    if( scrollPoint.Y * -1 < wheelMove )
                    {
                        wheelMove = scrollPoint.Y * -1;               //いちばん下まで到達したときのスクロール位置を格納
                    }
                }
            }
        }

        //結果一覧に表示するパネルを生成するメソッド
        public Panel CreatePanelInstance(int count)
        {
            // The name "panel" + count is the key every lookup uses; the size matches the designer
            // tiles and the caller sets the location.
            Panel pnl = new Panel();
            pnl.Name = "panel" + count;
            pnl.Text = "panel" + count;
            pnl.Size = new Size(384,126);
            return pnl;
        }
        //上記のメソッド内のパネル上に描画するピクチャボックスを作成するメソッド
        private PictureBox CreatePictureBoxInstance(int count)
        {
            // Named "pictureBox" + count so FindPictureBoxByNo can pair it with panel count; same
            // size as the designer boxes.
            PictureBox pictureBox = new PictureBox();
            pictureBox.Name = "pictureBox" + count;
            pictureBox.Size = new Size(370,86);
            return pictureBox;
        }
        //上記のメソッド内のピクチャボックス上に描画するラベルを作成するメソッド
        private Label[] CreateLabelInstance( int count )
        {
            // The index order is relied on by AddGroupBoxAndPictureBoxByNo: 0 note name, 1
            // frequency, 2 "Hz", 3 title. Indices 0 to 2 go into the picture box and 3 goes onto
            // the panel.
            Label[] labels = new Label[4];
            labels[0] = new Label();
            labels[0].Name = "noteLabel" + count;
            labels[0].Size = new Size( 23, 12);
            labels[0].Text = "---";

            labels[1] = new Label();
            labels[1].Name = "freqLabel" + count;
            labels[1].Size = new Size( 23, 12);
            labels[1].Text = "---";

            labels[2] = new Label();
            labels[2].Name = "hzLabel" + count;
            labels[2].Size = new Size( 18, 12);
            labels[2].Text = "Hz";

            labels[3] = new Label();
            labels[3].Name = "titleLabel" + count;
            labels[3].Size = new Size(100,12);
            labels[3].Text = "周波数";
            labels[3].ForeColor = Color.White;
            return labels;
        }

        private Panel FindPanelByNo(int boxNo)
        {
            // Scans only pnlList's direct children whose exact type is Panel and returns the one
            // named "panel" + boxNo, or null; resetting to null on a mismatch keeps a wrong panel
            // from being returned when the loop ends.
            Panel foundPanel = null;
            foreach(Control ctl in pnlList.Controls)
            {
                if( ctl.GetType() == typeof(Panel) )
                {
                    foundPanel = (Panel)ctl;
                    if( foundPanel.Name == "panel" + boxNo )
                    {
                        return foundPanel;
                    }
                    else
                    {
                        foundPanel = null;
                    }
                }
            }
            return foundPanel;
        }

        //ピクチャボックスを取得
        private PictureBox FindPictureBoxByNo(int pictureBoxNo)
        {
            // Two-level search: the panel named "panel" + n, then its direct PictureBox child
            // named "pictureBox" + n. It returns null if either is missing, and an exact type
            // match is required, so subclasses are skipped.
            PictureBox foundPictureBox = null;
            foreach( Control ctl in pnlList.Controls )
            {
                if( ctl.GetType() == typeof(Panel) )            //パネルが見つかったら
                {
                    Panel panel = (Panel) ctl;
                    if( panel.Name == "panel" + pictureBoxNo )  //パネルが見つかったら
                    {
                        foreach( Control ctl_in_panel in panel.Controls )   //そのパネル上に描画された
                        {
                            if( ctl_in_panel.GetType() == typeof(PictureBox))   //ピクチャボックスが見つけ出し
                            {
                                foundPictureBox = (PictureBox) ctl_in_panel;
                                if( foundPictureBox.Name == "pictureBox" + pictureBoxNo )
                                {
                                    return foundPictureBox;                     //ピクチャボックスを取得
                                }
                                else
                                {
                                    foundPictureBox = null;
                                }
                            }
                        }
                    }
                }
            }
            return foundPictureBox;
        }

        //新たなパネルとピクチャボックス、ノート情報表示用のラベルを生成して追加する処理
        private PictureBox AddGroupBoxAndPictureBoxByNo(int pictureBoxNo)
        {
            // Builds tile number pictureBoxNo and returns its picture box, already attached to
            // pnlList.
            Panel pnl = CreatePanelInstance(pictureBoxNo);       //パネルを生成
            PictureBox pictureBox = CreatePictureBoxInstance(pictureBoxNo);       //ピクチャボックスを生成
            Label[] noteLabel = CreateLabelInstance(pictureBoxNo);                //ラベルを生成

            // Odd numbers fill the left column and even numbers the right, two per row, 132 pixels
            // apart (126 panel height plus 6). So 1 goes to (11,10), 2 to (401,10), 3 to (11,142),
            // 4 to (401,142) and 5 to (11,274), matching the designer tiles.
            if( pictureBoxNo % 2 == 1 )
            {
                pnl.Location = new Point(11,pictureBoxNo / 2 * ( 132 ) + 10);
            }
            if( pictureBoxNo % 2 == 0 )
            {
                pnl.Location = new Point(401,( pictureBoxNo / 2 - 1) * 132 + 10);
            }

            pnl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;      //パネルの枠線をつける
            pnlList.Controls.Add(pnl);     //コントロールの設定

            pnl.Controls.Add(pictureBox);   //ピクチャボックスをパネル上に描画
            pictureBox.Location = new Point( 4, 30 );
            pictureBox.BackColor = Color.White;
            // Only the title sits on the panel itself; the other three labels become children of
            // the picture box, which is why FindLabelByNo also searches inside it.
            pnl.Controls.Add(noteLabel[3]);
            noteLabel[3].Location = new Point( 13, 10 );

            for(int i=0;i<3;i++)
            {
                pictureBox.Controls.Add(noteLabel[i]);    //ラベルをピクチャボックス上に描画
            }
            // These positions are relative to the picture box, while the designer tiles place the
            // same labels on the panel.
            noteLabel[0].Location = new Point( 320, 8 );      //音名表示用ラベルの描画する位置(x,y)
            noteLabel[1].Location = new Point( 320, 22);      //周波数表示用ラベルの描画する位置(x,y)
            noteLabel[2].Location = new Point( 346, 22 );      //Hz表示用ラベルの描画する位置(x,y)
            return pictureBox;
        }

        //音量(volume)の解析グラフを描画する処理
        public void volumeDrawing()
        {
            // A new bitmap replaces any earlier image on every call; in the drawing below x = 29
            // is time zero, 718 pixels span the whole axis and y = 40 is the zero line.
            GraphVolume.Image =  new System.Drawing.Bitmap(786, 82);
            Graphics g = Graphics.FromImage( GraphVolume.Image );
            Pen drawPen1 = new Pen(Color.Black);
            Pen drawPen2 = new Pen(Color.Gold);
            Pen drawPen3 = new Pen(Color.Gray);
            Pen drawPen5 = new Pen(Color.YellowGreen);
            Font font = new Font("Arial", 7);

            double noteLength = 0;  //同音連続した音の長さを示す変数

            // Assumes evenly spaced Time values with at least two entries.
            sampling = ((double)m_acs.Time[1] - (double)m_acs.Time[0]);

            //見つけたまとまった音の長さでもっとも長いものを算出する処理
            for(int count=0;count<effectiveNoteArray.Count-1;count++)
            {
                if(Convert.ToDouble( ((ArrayList)effectiveNoteArray[count+1])[0] ) - Convert.ToDouble( ((ArrayList)effectiveNoteArray[count])[0] ) > noteLength)
                    noteLength = Convert.ToDouble( ((ArrayList)effectiveNoteArray[count+1])[0] ) - Convert.ToDouble( ((ArrayList)effectiveNoteArray[count])[0] );
            }
            if(effectiveNoteArray.Count > 0 && Convert.ToDouble( m_acs.Time[m_acs.Time.Count-1] ) - Convert.ToDouble( ((ArrayList)effectiveNoteArray[effectiveNoteArray.Count-1])[0] ) > noteLength)
            {
                noteLength = Convert.ToDouble( m_acs.Time[m_acs.Time.Count-1] ) - Convert.ToDouble( ((ArrayList)effectiveNoteArray[effectiveNoteArray.Count-1])[0] );
            }
            noteLength = Math.Ceiling( noteLength );
            // Each note's segment runs from its onset sample up to the next onset's sample, and
            // the last note's segment runs up to floor(lastTime / sampling). Indices are
            // round(time / sampling), e.g. onsets 0.5 and 0.8 at 0.001 spacing give samples 500 to
            // 799, 300 points.
            for(int count2 = 0; count2 < effectiveNoteArray.Count; count2++)
            {
                // An exception while building or drawing one note is swallowed, so that note's
                // curve is missing and the loop moves on to the next note.
                try{
                    int pointCountMax;
                    if( count2 != effectiveNoteArray.Count - 1 )                                    //最後の音以外のとき
                    {
                        //音と音のある時間 = 音の次の音の開始時間点列の値 - 現在の音の開始時間点列の値
                        pointCountMax = Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2+1])[0] ) / sampling )  - Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2])[0] ) / sampling );

                        SeekingMax maxer = new SeekingMax();
                        //波形データの最大点を算出する処理
                        int maxPoint = maxer.maxPoint( m_acs.WaveData );
                        // maxY comes from the index maxPoint returns for the whole WaveData, not
                        // just this segment, so all notes share one vertical scale.
                        maxY = Convert.ToInt32( m_acs.WaveData[maxPoint] );

                        double buffer;
                        int y;
                        //点列の配列を作るための処理
                        System.Drawing.Point[] curvePoints = new System.Drawing.Point[pointCountMax];

                        //指定した領域の音の値をプロットする
                        System.Drawing.Point[] curvePoints1 = new System.Drawing.Point[(Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2+1])[0] ) / sampling ) )  - Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2])[0] )/ sampling )];

                        //音の値の点列を打つ処理
                        for(int count = Convert.ToInt32(Convert.ToDouble(((ArrayList)effectiveNoteArray[count2])[0])/sampling); count < Convert.ToInt32(Convert.ToDouble(((ArrayList)effectiveNoteArray[count2+1])[0])/sampling); count++)
                        {
                            // Maps seconds to pixels: with xLangeMaxTotal 10, a time of 2.5 gives
                            // 718 / 10 × 2.5 = 179.5, rounded to 180, and is plotted at 209 after
                            // the 29 offset.
                            buffer = Convert.ToInt32(718 / xLangeMaxTotal * Convert.ToDouble(m_acs.Time[count]));
                            // Scaled so maxY reaches 30 pixels; subtracting from 40 puts positive
                            // values above the zero line, e.g. half of maxY plots at y = 25.
                            y = Convert.ToInt32(30 / maxY * Convert.ToDouble(m_acs.WaveData[count]));
                            // The element index is the sample offset from the onset, so the first
                            // sample of the segment lands in element 0.
                            curvePoints1[ count - Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2])[0] ) /sampling ) ] = new Point( (int)buffer + 29, 40 - y );
                        }
                        // Alternating gold and light blue by note position makes neighbouring
                        // notes distinguishable.
                        if(count2 % 2 == 0)     //偶数のとき
                        {
                            Pen drawPen = new Pen(Color.Gold);
                            g.DrawCurve(drawPen, curvePoints1);   //有効な音（まとまった音）に対するグラフを描画して表示
                        }
                        else                    //奇数のとき
                        {
                            Pen lightBluePen = new Pen(Color.LightBlue);
                            g.DrawCurve(lightBluePen, curvePoints1);  //有効な音（まとまった音）に対するグラフを描画して表示
                        }

                    }
                    else                                                                            //最後の音のとき
                    {
                        //最後の音と全データ長の時間 = 全データ長の点列の値 - 最後の音の開始時間点列の値
                        pointCountMax = Convert.ToInt32( Math.Floor( Convert.ToDouble(m_acs.Time[m_acs.Time.Count-1]) / sampling ) )  - Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2])[0] ) / sampling );

                        SeekingMax maxer = new SeekingMax();
                        //波形データの最大点を算出する処理
                        int maxPoint = maxer.maxPoint( m_acs.WaveData );
                        maxY = Convert.ToInt32( m_acs.WaveData[maxPoint] );

                        double buffer;
                        int y;
                        //点列の配列を作るための処理
                        System.Drawing.Point[] curvePoints = new System.Drawing.Point[pointCountMax];

                        //指定した領域の音の値をプロットする
                        System.Drawing.Point[] curvePoints1 = new System.Drawing.Point[( Convert.ToInt32( Math.Floor( Convert.ToDouble(m_acs.Time[m_acs.Time.Count-1]) / sampling ) ) ) - Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2])[0] ) / sampling )];
                        //音の値の点列を打つ処理
                        for(int count = Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2])[0] ) / sampling ); count < Convert.ToInt32( Math.Floor( Convert.ToDouble(m_acs.Time[m_acs.Time.Count-1]) / sampling ) ); count++)
                        {
                            // Same mapping as for the other notes, applied to the last note's
                            // segment.
                            buffer = Convert.ToInt32( 718 / xLangeMaxTotal * Convert.ToDouble(m_acs.Time[count]));
                            y = Convert.ToInt32( 30 / maxY * Convert.ToDouble(m_acs.WaveData[count]));
                            curvePoints1[ count - Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count2])[0] ) / sampling ) ] = new Point( (int)buffer + 29, 40 - y );
                        }
                        if(count2 % 2 == 0)       //偶数のとき
                        {
                            Pen drawPen = new Pen(Color.Gold);
                            g.DrawCurve(drawPen, curvePoints1);   //有効な音（まとまった音）に対するグラフを描画して表示
                        }
                        else                    //奇数のとき
                        {
                            Pen lightBluePen = new Pen(Color.LightBlue);
                            g.DrawCurve(lightBluePen, curvePoints1);  //有効な音（まとまった音）に対するグラフを描画して表示
                        }
                    }
                }
                catch{}
            }

            // Time axis at y = 70 from x 29 to 760, intensity axis at x = 29 from y 10 to 70, and
            // one tick at the zero line y = 40.
            g.DrawLine(drawPen1, 29, 70   ,    760, 70);  //音量解析の折れ線グラフの横軸を引く
            g.DrawLine(drawPen1, 29, 10   ,    29, 70);   //音量解析の折れ線グラフの縦軸を引く
            g.DrawLine(drawPen1, 29, 40,   31, 40);       //音量解析の折れ線グラフの目盛りの線分を引く
            g.DrawString("[ 秒 ]", font, Brushes.Black, new Point(757, 70));    //音量解析の折れ線グラフの横軸の時間を表す文字列を表示
            Font font3 = new Font("Century", 7);
            g.DrawString( "0", font3, Brushes.Gray, new Point( 19, 35 ) );

            //ｘ軸の目盛りを作成
            for(int count1 = 0; count1 < xLangeMaxTotal; count1++)
            {
                // One tick per second: with xLangeMaxTotal 8 the ticks are 89.75 pixels apart, at
                // about 119, 208 and so on up to 747.
                g.DrawLine(drawPen1, Convert.ToInt16(29 + 718 / xLangeMaxTotal * (count1+1)), 68 , Convert.ToInt16(29 + 718 / xLangeMaxTotal * (count1+1)), 70);
            }
            // Numbers every 5 seconds, floor(xLangeMaxTotal / 5) of them, shifted 4 pixels left;
            // 12 seconds gives the labels 5 and 10.
            for(int count2 = 0; count2 < Convert.ToInt16(Math.Floor(xLangeMaxTotal/5)); count2++)
            {
                g.DrawString( Convert.ToString(5*(count2+1)), font, Brushes.Gray, new Point( Convert.ToInt16(29 + 718 / xLangeMaxTotal * 5 * (count2+1))-4, 70 ) );
            }
            g.DrawString( "0", font, Brushes.Gray, new Point( 26, 70 ) );

            // Drawn after the curves, so it lies on top of them.
            g.DrawLine(drawPen5, 29, 40, 760, 40);  //音量解析の折れ線グラフの基準線を引く
            g.Dispose();
            drawPen1.Dispose();
            drawPen2.Dispose();
            drawPen3.Dispose();
            drawPen5.Dispose();
            font.Dispose();
            font3.Dispose();
        }

        // 演奏の解析で結果としてスコアの描画処理（楽譜画像を表示する処理）
        public void scoreDrawing()
        {
            // Besides drawing on a new 786×82 bitmap, this appends one entry to effectiveNoteArray
            // for each detected onset.
            GraphScore.Image =  new System.Drawing.Bitmap(786, 82);
            Graphics g = Graphics.FromImage( GraphScore.Image );
            Pen drawPen1 = new Pen(Color.Black);          //音符イメージ線分色用(黒色)
            Pen drawPen2 = new Pen(Color.Gold);
            Pen drawPen3 = new Pen(Color.Gray);           //臨時記号イメージ線分色用(灰色)
            Pen drawPen5 = new Pen(Color.YellowGreen);

            // Staff lines lie 4 pixels apart from y = 44 at the top to 60 at the bottom; the
            // ledger-line tests below rely on these bounds.
            g.DrawLine( drawPen1 , 5, 60, 765, 60 );    //五線の線を引く
            g.DrawLine( drawPen1 , 5, 56, 765, 56 );    //五線の線を引く
            g.DrawLine( drawPen1 , 5, 52, 765, 52 );    //五線の線を引く
            g.DrawLine( drawPen1 , 5, 48, 765, 48 );    //五線の線を引く
            g.DrawLine( drawPen1 , 5, 44, 765, 44 );    //五線の線を引く

            //演奏者が演奏した音のノート情報(音高)のx座標（開始時間）をもとに、
            //目標楽譜画像上に丸を打って、見込んだ開始時間群のx座標に指定音高から換算したy座標を丸の中央にとって配置
            g.DrawEllipse( drawPen1, 25, (int)Math.Round( Convert.ToDouble(((ArrayList)m_acs.StaffCharacter[0])[0])), 4, 4 );
            // Points at the entry just appended, which holds only while the list started empty, as
            // strategyShow leaves it.
            int recordCounter = 0;

            //指定音高点列の配列の要素はじめから配列の長さ分
            for(int countStartTime = 3; countStartTime < m_acs.TargetNotePoint.Count; countStartTime++)
            {
                //直前の三つの値と異なり、かつ10000でない値（音の開始点）
                if( (int)m_acs.TargetNotePoint[countStartTime] != (int)m_acs.TargetNotePoint[countStartTime-1] && (int)m_acs.TargetNotePoint[countStartTime] != 10000
                    && (int)m_acs.TargetNotePoint[countStartTime] != (int)m_acs.TargetNotePoint[countStartTime-2] && (int)m_acs.TargetNotePoint[countStartTime] != 10000
                    && (int)m_acs.TargetNotePoint[countStartTime] != (int)m_acs.TargetNotePoint[countStartTime-3] && (int)m_acs.TargetNotePoint[countStartTime] != 10000)
                {
                    // An onset is an index from 3 on whose value differs from each of the three
                    // previous values and is not 10000. So 5,5,5,7 marks index 3, but 7,5,5,7 does
                    // not, because 7 equals the value three back. Its time is (index + 1) ×
                    // SplitTime, e.g. index 3 with SplitTime 0.05 gives 0.2.
                    effectiveNoteArray.Add(new ArrayList());
                    //開始時間の値を追加
                    ((ArrayList)effectiveNoteArray[recordCounter]).Add( ( countStartTime + 1 ) * m_acs.SplitTime );
                    //点列の値を追加
                    ((ArrayList)effectiveNoteArray[recordCounter]).Add( (int)m_acs.TargetNotePoint[countStartTime] );

                    //指定音高点列の値
                    int noteIndex = Convert.ToInt16( m_acs.TargetNotePoint[countStartTime] );
                    double pointTemp;   //楽譜上のy座標

                    // StaffCharacter is indexed by the note value: element [0] is used as the note
                    // head's y coordinate and element [1] as the accidental flag tested below.
                    pointTemp = Convert.ToDouble( ( (ArrayList)m_acs.StaffCharacter[noteIndex] )[ 0 ] );

                    //演奏者が演奏した音のノート情報(音高)のx座標（開始時間）をもとに、
                    //目標楽譜画像上に丸を打って、見込んだ開始時間群のx座標に指定音高から換算したy座標を丸の中央にとって配置
                    g.DrawEllipse( drawPen1, Convert.ToInt32( 29 + 718 / xLangeMaxTotal * m_acs.SplitTime * ( countStartTime + 1 ) -2), ( int )Math.Round( pointTemp - 2 ), 4, 4 );

                    // Above the staff, floor((44 − y) / 4) + 1 ledger lines go at 44, 40, 36 and
                    // so on, the first overlapping the top staff line; y = 36 gives three lines at
                    // 44, 40 and 36, each 6 pixels wide and centred on the note head.
                    if ( pointTemp < 44 )     //五線より上の場合の処理
                    {
                        int point2 = ( int )Math.Floor( ( 44 - pointTemp ) / 4 );

                        //加線を描画
                        for ( int count2 = 0; count2 < point2+1; count2++ )
                        {
                            g.DrawLine( drawPen1, Convert.ToInt32( 29 + 718 / xLangeMaxTotal * m_acs.SplitTime * ( countStartTime + 1 ) -2 + 2 - 3 ), 44 - count2 * 4, Convert.ToInt32( 29 + 718 / xLangeMaxTotal * m_acs.SplitTime * ( countStartTime + 1 ) -2 + 2 + 3 ), 44 - count2 * 4 );
                        }
                    }
                    // Below the staff the same count runs down from 60; y = 66 gives floor(6 / 4)
                    // + 1 = 2 lines at 60 and 64.
                    if ( pointTemp > 60 )     //五線より下の場合の処理
                    {
                        int point2 = ( int )Math.Floor( ( pointTemp - 60 ) / 4 );

                        //加線を描画
                        for ( int count3 = 0; count3 < point2+1; count3++ )
                        {
                            g.DrawLine( drawPen1, Convert.ToInt32( 29 + 718 / xLangeMaxTotal * m_acs.SplitTime * ( countStartTime + 1 ) -2 + 2 - 3 ), 60 + count3 * 4, Convert.ToInt32( 29 + 718 / xLangeMaxTotal * m_acs.SplitTime * ( countStartTime + 1 ) -2 + 2 + 3 ), 60 + count3 * 4 );
                        }
                    }
                    //臨時記号の指定がある場合、臨時記号を描画
                    if ( Convert.ToInt16( ( ( ArrayList )m_acs.StaffCharacter[noteIndex] )[1] ) == 1 )
                    {
                        // The sharp sign is centred 4 pixels left of the note head's left edge and
                        // built from two slanted bars and two vertical strokes.
                        int pointX = Convert.ToInt32( 29 + 718 / xLangeMaxTotal * m_acs.SplitTime * ( countStartTime + 1 ) -2 -4);
                        int pointY = ( int )pointTemp;

                        //#を描画
                        g.DrawLine( drawPen3, pointX - 2, pointY + 2, pointX + 2, pointY +1 );
                        g.DrawLine( drawPen3, pointX - 2, pointY - 2, pointX + 2, pointY -3 );
                        g.DrawLine( drawPen3, pointX - 1, pointY - 3, pointX - 1, pointY +4 );
                        g.DrawLine( drawPen3, pointX + 1, pointY - 4, pointX + 1, pointY +3 );
                    }
                    recordCounter++;        //音高の解析で楽譜図に表示した音符の数を数える変数
                }
            }
            g.Dispose();
            drawPen1.Dispose();
            drawPen2.Dispose();
            drawPen3.Dispose();
            drawPen5.Dispose();
        }

        //有効な音ごとに帯域解析のグラフとノート情報を表示する処理
        public void frequencyDrawing()
        {
            // Tile n shows entry n − 1 of effectiveNoteArray; an existing tile is reused and a
            // missing one is created.
            for(int count = 0; count < effectiveNoteArray.Count; count++)
            {   
                PictureBox pictureBox = FindPictureBoxByNo( count + 1 );        //音高の解析で見つけた音の数と対応する画像を見つけ出して処理する
                if( pictureBox == null )                                        //なかった場合の処理
                {
                    pictureBox = AddGroupBoxAndPictureBoxByNo( count+1 );
                    pictureBox.BackColor = Color.White;
                    pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                }
                // Repaints the box before its Image is replaced by frequencyGraphing.
                pictureBox.Refresh();   //更新

                // The row index is round(onset / SplitTime) − 1, which recovers the
                // TargetNotePoint index that produced the onset, since onset = (index + 1) ×
                // SplitTime. Rounding absorbs floating error such as 0.2 / 0.05 giving 3.999…. If
                // that row is missing or shorter than row 0, the catch leaves additionData empty
                // or partly filled.
                ArrayList additionData = new ArrayList();
                try{
                    for(int count2 = 0; count2 < ((ArrayList)m_acs.WaveNorm[0]).Count; count2++)
                        additionData.Add( (double)((ArrayList)m_acs.WaveNorm[Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count])[0] ) / m_acs.SplitTime )-1])[count2] );
                }catch{}

                // Read at the same index as the WaveNorm row; this value places the red arrow.
                double point = Convert.ToDouble(m_acs.PlayerFrequency[Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count])[0] ) / m_acs.SplitTime) - 1]);

                // Plot frame: origin (20, 70), x extending to 350.1 and top at y = 10, inside a
                // 370×82 bitmap.
                frequencyGraphing(pictureBox, 20, 70, 350.1, 10,
                    m_acs.Freq, additionData, point);
                Label noteLabel = FindTitleLabelByNo( count+1 );                    //音高の解析で合った音と対応するラベルを探し出して取得（番号と開始時間）
                Label noteLabel2 = FindNoteLabelByNo( count+1 );                    //音高の解析で合った音と対応するラベルを探し出して取得（作成した音名）
                Label noteLabel3 = FindFreqLabelByNo( count+1 );                    //音高の解析で合った音と対応するラベルを探し出して取得（求まった周波数）

                // The checks allow tiles that lack a label; the title reads, for example, "No.1
                // 0.2s".
                if ( noteLabel != null )
                {
                    noteLabel.Text = "No." + ( count + 1 ) + "  " + ((ArrayList)effectiveNoteArray[count])[0] + "s";           //取得したラベルの内容を表示（番号と開始時間）
                }
                if( noteLabel2 != null )
                {
                    // The name and frequency lists are indexed by round(onset / SplitTime) without
                    // the − 1, one position after the index used for WaveNorm and PlayerFrequency.
                    noteLabel2.Text = Convert.ToString( m_acs.TargetNoteName[Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count])[0] ) / m_acs.SplitTime) ] );    //取得したラベルの内容を表示（作成した音名）
                }
                if( noteLabel3 != null )
                {
                    // The frequency is shown rounded to a whole number.
                    noteLabel3.Text = Convert.ToString( Convert.ToInt32( m_acs.TargetNoteFrequency[Convert.ToInt32( Convert.ToDouble( ((ArrayList)effectiveNoteArray[count])[0] ) / m_acs.SplitTime )] ) );    //取得したラベルの内容を表示（求まった周波数）
                }
            }
        }

        //帯域解析の結果をグラフ図に描画し、プレイヤーの周波数に矢印を付ける処理
        private void frequencyGraphing(PictureBox pictureBoxName, double graphOriginX, double graphOriginY,
            double graphLengthX, double graphLengthY, ArrayList X, ArrayList Y, double playerArrowPoint)
        {
            // Each call replaces the box's image with a new 370×82 bitmap; the using block
            // releases the Graphics.
            pictureBoxName.Image =  new System.Drawing.Bitmap( 370, 82);
            using( Graphics g = Graphics.FromImage( pictureBoxName.Image ) )
            {
                Pen drawPen1 = new Pen(Color.Black);
                g.DrawLine( drawPen1, ( int )graphOriginX, ( int )graphOriginY, ( int )graphLengthX,( int )graphOriginY );
                g.DrawLine( drawPen1, ( int )graphOriginX, ( int )graphLengthY -2, ( int )graphOriginX, ( int )graphOriginY );
                drawMeasures(g);            //グラフ図に強度の目盛りなどを描く
                // X holds base-10 logarithms of frequency, as the arrow search below raises 10 to
                // each X, and the axis spans log10 10 = 1 to log10 20000 ≈ 4.301. With
                // frequencyDrawing's frame one decade is (350.1 − 20) / 3.301 ≈ 100 pixels, so 100
                // Hz sits at x = 120 and 1000 Hz at 220.
                double xMax = Math.Log10(20000);    //x軸の指定最大値
                // Starting at 0.5 keeps spectra whose peak is below 0.5 from being stretched to
                // full height; otherwise the largest Y reaches y = 10. Y needs at least as many
                // entries as X.
                double yMax = 0.5;
                for(int count=0;count < X.Count; count++)
                    yMax = Math.Max(Convert.ToDouble(Y[count]),yMax);
                // Draws a segment between each pair of neighbours; the first 12 and the last 12
                // points are left out.
                for(int count = 12; count < X.Count - 13; count++)          //帯域解析の結果をグラフ図にプロット
                {   
                    int X1 = Convert.ToInt32( ( graphLengthX - graphOriginX ) / ( xMax - ( Math.Log10(10) ) )
                                             * ( Convert.ToDouble(X[count]) - Math.Log10(10) ) );
                    // The height above the axis is −(10 − 70) / yMax × Y = 60 × Y / yMax; Y = 0.25
                    // with yMax 0.5 gives 30, drawn at 70 − 30 = 40.
                    int Y1 = Convert.ToInt32( - ( graphLengthY - graphOriginY ) / yMax
                                             * Convert.ToDouble(Y[count]) );
                    int X2 = Convert.ToInt32( ( graphLengthX - graphOriginX ) / ( xMax - ( Math.Log10(10) ) )
                                             * ( Convert.ToDouble(X[count+1]) - Math.Log10(10) ));
                    int Y2 = Convert.ToInt32( - ( graphLengthY - graphOriginY ) / yMax
                                             * Convert.ToDouble(Y[count+1]) );
                    Pen drawPen2 = new Pen(Color.DarkBlue);
                    Point[] point = new Point[]{ new Point(X1,Y1), new Point(X2,Y2) };

                    g.DrawLine(drawPen2, point[1].X + ( int )graphOriginX ,(int)(graphOriginY)  - point[1].Y, 
                                         point[0].X + ( int )graphOriginX ,(int)(graphOriginY)  - point[0].Y);
                    drawPen2.Dispose();
                }

                //プレイヤーの周波数に対する点に赤色矢印を描画
                SeekingMin min = new SeekingMin();
                ArrayList freq = new ArrayList();
                for(int count=0;count<X.Count;count++)
                    freq.Add(Math.Abs( Math.Pow(10,(Convert.ToDouble(X[count]))) - playerArrowPoint ));
                // arrowPoint is the index minPoint returns for the distances |10^X −
                // playerArrowPoint|. The arrow glyph is drawn 7 pixels left of and 20 pixels above
                // that spectrum point.
                int arrowPoint =  min.minPoint(freq);
                Font font = new Font("Arial",12);
                int frequencyX = Convert.ToInt32( ( graphLengthX - graphOriginX ) / ( xMax - ( Math.Log10(10) ) )
                                             * ( Convert.ToDouble(X[arrowPoint]) - Math.Log10(10) ) );
                int frequencyY = Convert.ToInt32( - ( graphLengthY - graphOriginY ) / yMax
                                             * Convert.ToDouble(Y[arrowPoint]) );
                g.DrawString("↓", font, Brushes.Red, frequencyX + ( int )graphOriginX - 7, ( int )graphOriginY - frequencyY - 20);
                drawPen1.Dispose();
                font.Dispose();
            }
        }

        //帯域解析でのグラフ図に強度などの目盛りを表示する処理
        private void drawMeasures(Graphics g)
        {
            // The ticks follow the scale x = 20 + 100 × log10(f / 10) that frequencyGraphing gets
            // from frequencyDrawing's frame, so 50.1 is 20 Hz, 67.7 is 30 Hz and 120 is 100 Hz,
            // repeating each decade up to 350.1. Changing that frame would misalign these fixed
            // positions.
            Pen drawPen1 = new Pen(Color.Black);

            g.DrawLine( drawPen1, Convert.ToInt32(50.1), 68 , Convert.ToInt32(50.1), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(67.7), 68 , Convert.ToInt32(67.7), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(80.205), 68 , Convert.ToInt32(80.205), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(89.897), 68 , Convert.ToInt32(89.897), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(97.81), 68 , Convert.ToInt32(97.81), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(104.5), 68 , Convert.ToInt32(104.5), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(110.3), 68 , Convert.ToInt32(110.3), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(115.42), 68 , Convert.ToInt32(115.42), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(120.0), 68 , Convert.ToInt32(120.0), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(150.1), 68 , Convert.ToInt32(150.1), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(167.7), 68 , Convert.ToInt32(167.7), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(180.205), 68 , Convert.ToInt32(180.205), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(189.897), 68 , Convert.ToInt32(189.897), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(197.81), 68 , Convert.ToInt32(197.81), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(204.5), 68 , Convert.ToInt32(204.5), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(210.3), 68 , Convert.ToInt32(210.3), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(215.42), 68 , Convert.ToInt32(215.42), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(220.0), 68 , Convert.ToInt32(220.0), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(250.1), 68 , Convert.ToInt32(250.1), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(267.7), 68 , Convert.ToInt32(267.7), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(280.205), 68 , Convert.ToInt32(280.205), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(289.897), 68 , Convert.ToInt32(289.897), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(297.81), 68 , Convert.ToInt32(297.81), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(304.5), 68 , Convert.ToInt32(304.5), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(310.3), 68 , Convert.ToInt32(310.3), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(315.42), 68 , Convert.ToInt32(315.42), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(320.0), 68 , Convert.ToInt32(320.0), 70);
            g.DrawLine( drawPen1, Convert.ToInt32(350.1), 68 , Convert.ToInt32(350.1), 70);

            Font font1 = new Font("MS P ゴシック", 7);
            // The small 2, 3 and 4 are placed just right of the "10" labels at the 120, 220 and
            // 320 ticks, forming 10², 10³ and 10⁴; the first "10" marks the origin.
            g.DrawString("強度",  font1, Brushes.Black, new Point( 0,0 ));
            Font font2 = new Font("Arial", 8);
            g.DrawString( "10", font2, Brushes.Black, new Point( 13, 70 ) );
            g.DrawString( "10", font2, Brushes.Black, new Point( 113, 70 ) );
            g.DrawString( "10", font2, Brushes.Black, new Point( 213, 70 ) );
            g.DrawString( "10", font2, Brushes.Black, new Point( 313, 70 ) );
            g.DrawString( "[ Hz ]", font2, Brushes.Black, new Point( 340, 69 ) );
            Font font3 = new Font("Arial", 6);
            g.DrawString( "2", font3, Brushes.Black, new Point( 127, 70 ) );
            g.DrawString( "3", font3, Brushes.Black, new Point( 227, 70 ) );
            g.DrawString( "4", font3, Brushes.Black, new Point( 327, 70 ) );
            font2.Dispose();
            font1.Dispose();
            font3.Dispose();
            drawPen1.Dispose();
        }

        //ラベル番号と一致するノート情報表示用のラベルを探し出して返却する処理
        private Label FindNoteLabelByNo( int labelNo )
        {
            // The three wrappers differ only in the name prefix passed to FindLabelByNo.
            return FindLabelByNo( labelNo, "noteLabel");
        }
        private Label FindTitleLabelByNo( int labelNo )
        {
            return FindLabelByNo( labelNo, "titleLabel");
        }
        private Label FindFreqLabelByNo( int labelNo )
        {
            return FindLabelByNo( labelNo, "freqLabel");
        }

        private Label FindLabelByNo( int labelNo, string searchLabelName )
        {
            Label foundLabel = null;
            PictureBox foundPictureBox = null;

            // This first looks among the direct children of panel "panel" + n, where designer
            // tiles keep every label and generated tiles keep the title, and remembers that
            // panel's picture box on the way.
            foreach(Control ctl in pnlList.Controls)
            {
                if( ctl.GetType() == typeof(Panel) )
                {
                    Panel foundPanel = (Panel)ctl;
                    if( foundPanel.Name ==  "panel" + labelNo )
                    {
                        //見つかったパネル上に描画されたラベル・ピクチャボックスを見つけ出して、
                        //指定したノート情報表示用のラベルが見つかったら取得、ピクチャボックスでは別のノート情報取得処理に代入
                        foreach(Control panelControl in foundPanel.Controls)
                        {
                            if( panelControl.GetType() == typeof(Label) )
                            {
                                foundLabel = (Label) panelControl;
                                if ( foundLabel.Name == searchLabelName + labelNo )
                                {
                                    return foundLabel;
                                }
                            }
                            if( panelControl.GetType() == typeof(PictureBox) )
                            {
                                foundPictureBox = (PictureBox)panelControl;
                            }
                        }
                    }
                }
            }
            //見つけたピクチャボックス上に描画されているラベルも見つけ出して、取得して返却
            foreach(Control pictureBoxControl in foundPictureBox.Controls)
            {
                // This second pass covers generated tiles, whose note, frequency and "Hz" labels
                // live inside the picture box. It reads foundPictureBox without a null check, so
                // the panel and its picture box must exist, which frequencyDrawing ensures by
                // creating the tile first.
                if( pictureBoxControl.GetType() == typeof(Label) )
                {
                    foundLabel = (Label) pictureBoxControl;
                    if ( foundLabel.Name == searchLabelName + labelNo )
                    {
                        return foundLabel;
                    }
                }
            }
            // Reached when neither the panel nor its picture box holds a label with that name.
            return null;
        }

        //brillianceAnalysisScreen画面用のグラデーションの背景色を表示する処理
        private void brillianceAnalysisScreen_Paint(object sender, PaintEventArgs e)
        {
            // フォームのグラフィックオブジェクト
            Graphics g = e.Graphics;
            // A vertical gradient from dark goldenrod at the top to white at the form's full
            // height; the brush is created on each paint and disposed right after.
            System.Drawing.Drawing2D.LinearGradientBrush b =
            new System.Drawing.Drawing2D.LinearGradientBrush(
            new Point(0,0), new Point(0,this.Height),
            Color.DarkGoldenrod, Color.White);
            // フォーム全体に四角を描画
            g.FillRectangle(b, 0, 0, this.Width, this.Height);
            b.Dispose();
        }
    }
}
