/*
 * A window with left and right volume strips, a staff, a pitch-gap graph in cents and a status
 * strip of audio properties and scores. Other forms set the strip's texts through string
 * properties and reach the picture boxes through properties. lineDrawVolume(string, int) stores a
 * time in seconds, takes a new time span from the owning mainscreen and invalidates four boxes.
 * Each of their paint handlers then draws a red vertical marker at the same x, so the marker lines
 * up across all strips. On close it asks for confirmation and removes this window's entry from
 * combo boxes owned by two other forms.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace maesto
{
	/// <summary>
	/// Form クラスの概要の説明です。新しいコードの場合、.resx ファイルに依存する .NET Framework 1.1
	/// を使用している場合、'Form クラス' ビルダ サポートと
	/// 互換性を維持するためには、このクラスは、InitializeComponent() で変更する
	/// 必要があります。
	/// </summary>
	/// 
	public class statusform1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox scorePictureBox;
        private System.Windows.Forms.PictureBox volumeLPictureBox;
        private System.Windows.Forms.PictureBox gapPictureBox;
        private System.Windows.Forms.PictureBox volumeRPictureBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel samplingToolStripStatusLabel;
        private System.Windows.Forms.PictureBox timeScalePictureBox;
        private System.Windows.Forms.ToolStripStatusLabel bitToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel stereoToolStripStatusLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripStatusLabel sampleFreqToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel bitRateToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel stemonoToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel gapToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel edgeToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel brillianceToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel keyToolStripStatusLabel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Kept as the string that was passed in and converted again at every paint; the starting
		/// "0" puts the marker at x = 29 before any call.
		/// </summary>
		private string targetSecond = "0";
        /// <summary>
        /// m_frm supplies public_xLangeMaxTotal, the divisor in every marker position, and
        /// FilePathSet, which the close handler checks.
        /// </summary>
        private mainscreen m_frm;
        /// <summary>
        /// m_acs and m_rp own the combo boxes whose entry for this window is removed when it
        /// closes.
        /// </summary>
        private analysisChartScreen m_acs;
        private recPlay m_rp;


		public statusform1(mainscreen frm, analysisChartScreen acs, recPlay rp)
		{
			//
			// Windows フォーム デザイナ サポートに必須です。
			//
			InitializeComponent();

            this.m_frm = frm;
            this.m_acs = acs;
            this.m_rp = rp;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(statusform1));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.sampleFreqToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bitRateToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.stemonoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.gapToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.edgeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.brillianceToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.samplingToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bitToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.stereoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.timeScalePictureBox = new System.Windows.Forms.PictureBox();
            this.volumeRPictureBox = new System.Windows.Forms.PictureBox();
            this.gapPictureBox = new System.Windows.Forms.PictureBox();
            this.volumeLPictureBox = new System.Windows.Forms.PictureBox();
            this.scorePictureBox = new System.Windows.Forms.PictureBox();
            this.keyToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeScalePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeRPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gapPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeLPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scorePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.GreenYellow;
            this.label1.Location = new System.Drawing.Point(26, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "L";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.GreenYellow;
            this.label2.Location = new System.Drawing.Point(26, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "R";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.MintCream;
            this.label3.Location = new System.Drawing.Point(6, 154);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Staff";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label4.Location = new System.Drawing.Point(13, 217);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Gap";
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sampleFreqToolStripStatusLabel,
            this.bitRateToolStripStatusLabel,
            this.stemonoToolStripStatusLabel,
            this.keyToolStripStatusLabel,
            this.gapToolStripStatusLabel,
            this.edgeToolStripStatusLabel,
            this.brillianceToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 279);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(866, 23);
            this.statusStrip.TabIndex = 10;
            this.statusStrip.Text = "statusStrip1";
            // 
            // sampleFreqToolStripStatusLabel
            // 
            this.sampleFreqToolStripStatusLabel.Name = "sampleFreqToolStripStatusLabel";
            this.sampleFreqToolStripStatusLabel.Size = new System.Drawing.Size(23, 18);
            this.sampleFreqToolStripStatusLabel.Text = "Hz";
            // 
            // bitRateToolStripStatusLabel
            // 
            this.bitRateToolStripStatusLabel.Name = "bitRateToolStripStatusLabel";
            this.bitRateToolStripStatusLabel.Size = new System.Drawing.Size(23, 18);
            this.bitRateToolStripStatusLabel.Text = "bit";
            // 
            // stemonoToolStripStatusLabel
            // 
            this.stemonoToolStripStatusLabel.Name = "stemonoToolStripStatusLabel";
            this.stemonoToolStripStatusLabel.Size = new System.Drawing.Size(382, 18);
            this.stemonoToolStripStatusLabel.Spring = true;
            this.stemonoToolStripStatusLabel.Text = "STEREO/MONO";
            this.stemonoToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gapToolStripStatusLabel
            // 
            this.gapToolStripStatusLabel.Name = "gapToolStripStatusLabel";
            this.gapToolStripStatusLabel.Size = new System.Drawing.Size(101, 18);
            this.gapToolStripStatusLabel.Text = "平均音程ずれ:    ";
            // 
            // edgeToolStripStatusLabel
            // 
            this.edgeToolStripStatusLabel.Name = "edgeToolStripStatusLabel";
            this.edgeToolStripStatusLabel.Size = new System.Drawing.Size(125, 18);
            this.edgeToolStripStatusLabel.Text = "立ち上がりスコア:    ";
            // 
            // brillianceToolStripStatusLabel
            // 
            this.brillianceToolStripStatusLabel.Name = "brillianceToolStripStatusLabel";
            this.brillianceToolStripStatusLabel.Size = new System.Drawing.Size(113, 18);
            this.brillianceToolStripStatusLabel.Text = "倍音輝きスコア:    ";
            // 
            // samplingToolStripStatusLabel
            // 
            this.samplingToolStripStatusLabel.Name = "samplingToolStripStatusLabel";
            this.samplingToolStripStatusLabel.Size = new System.Drawing.Size(23, 23);
            // 
            // bitToolStripStatusLabel
            // 
            this.bitToolStripStatusLabel.Name = "bitToolStripStatusLabel";
            this.bitToolStripStatusLabel.Size = new System.Drawing.Size(23, 23);
            // 
            // stereoToolStripStatusLabel
            // 
            this.stereoToolStripStatusLabel.Name = "stereoToolStripStatusLabel";
            this.stereoToolStripStatusLabel.Size = new System.Drawing.Size(23, 23);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label5.Location = new System.Drawing.Point(3, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "(Cent)";
            // 
            // timeScalePictureBox
            // 
            this.timeScalePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.timeScalePictureBox.Location = new System.Drawing.Point(54, 2);
            this.timeScalePictureBox.Name = "timeScalePictureBox";
            this.timeScalePictureBox.Size = new System.Drawing.Size(786, 28);
            this.timeScalePictureBox.TabIndex = 11;
            this.timeScalePictureBox.TabStop = false;
            // 
            // volumeRPictureBox
            // 
            this.volumeRPictureBox.BackColor = System.Drawing.Color.White;
            this.volumeRPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.volumeRPictureBox.Location = new System.Drawing.Point(52, 76);
            this.volumeRPictureBox.Name = "volumeRPictureBox";
            this.volumeRPictureBox.Size = new System.Drawing.Size(786, 40);
            this.volumeRPictureBox.TabIndex = 5;
            this.volumeRPictureBox.TabStop = false;
            this.volumeRPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.VolumeRPictureBox_Paint);
            // 
            // gapPictureBox
            // 
            this.gapPictureBox.BackColor = System.Drawing.Color.White;
            this.gapPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gapPictureBox.Location = new System.Drawing.Point(52, 210);
            this.gapPictureBox.Name = "gapPictureBox";
            this.gapPictureBox.Size = new System.Drawing.Size(786, 52);
            this.gapPictureBox.TabIndex = 4;
            this.gapPictureBox.TabStop = false;
            this.gapPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.gapPictureBox_Paint);
            // 
            // volumeLPictureBox
            // 
            this.volumeLPictureBox.BackColor = System.Drawing.Color.White;
            this.volumeLPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.volumeLPictureBox.Location = new System.Drawing.Point(52, 30);
            this.volumeLPictureBox.Name = "volumeLPictureBox";
            this.volumeLPictureBox.Size = new System.Drawing.Size(786, 40);
            this.volumeLPictureBox.TabIndex = 2;
            this.volumeLPictureBox.TabStop = false;
            this.volumeLPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.VolumeLPictureBox_Paint);
            // 
            // scorePictureBox
            // 
            this.scorePictureBox.BackColor = System.Drawing.Color.White;
            this.scorePictureBox.BackgroundImage = global::maesto.Properties.Resources.graphGosenfu1;
            this.scorePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scorePictureBox.Location = new System.Drawing.Point(52, 122);
            this.scorePictureBox.Name = "scorePictureBox";
            this.scorePictureBox.Size = new System.Drawing.Size(786, 82);
            this.scorePictureBox.TabIndex = 1;
            this.scorePictureBox.TabStop = false;
            this.scorePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.scorePictureBox_Paint);
            // 
            // keyToolStripStatusLabel
            // 
            this.keyToolStripStatusLabel.Name = "keyToolStripStatusLabel";
            this.keyToolStripStatusLabel.Size = new System.Drawing.Size(53, 18);
            this.keyToolStripStatusLabel.Text = "音律:    ";
            // 
            // statusform1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(866, 302);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.timeScalePictureBox);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.volumeRPictureBox);
            this.Controls.Add(this.gapPictureBox);
            this.Controls.Add(this.volumeLPictureBox);
            this.Controls.Add(this.scorePictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "statusform1";
            this.Tag = "0";
            this.Text = "New Strategy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.statusform1_FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.statusform1_Paint);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeScalePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeRPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gapPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeLPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scorePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
		//-------------------------------

        public string SampleFreqToolStripStatusLabel_Text
        {
            // Write-only: other forms push formatted values in and never read them back.
            set { sampleFreqToolStripStatusLabel.Text = value; }
        }

        public string BitRateToolStripStatusLabel_Text
        {
            set { bitRateToolStripStatusLabel.Text = value; }
        }

        public string StemonoToolStripStatusLabel_Text
        {
            get { return this.stemonoToolStripStatusLabel.Text; }
            set { stemonoToolStripStatusLabel.Text = value; }           
        }

        public string Statusform1_Text
        {
            set { this.Text = value; }
        }

        public string keyToolStripStatusLabel_Text
        {
            get { return this.keyToolStripStatusLabel.Text; }
            set { keyToolStripStatusLabel.Text = value; }
        }

        public string GapToolStripStatusLabel_Text
        {
            get { return this.gapToolStripStatusLabel.Text; }
            set { gapToolStripStatusLabel.Text = value; }
        }

        public string EdgeToolStripStatusLabel_Text
        {
            get { return this.edgeToolStripStatusLabel.Text; }
            set { edgeToolStripStatusLabel.Text = value; }
        }

        public string BrillianceToolStripStatusLabel_Text
        {
            get { return this.brillianceToolStripStatusLabel.Text; }
            set { brillianceToolStripStatusLabel.Text = value; }
        }

        public System.Windows.Forms.PictureBox VolumeLPictureBox
        {
            get { return volumeLPictureBox; }
            set { volumeLPictureBox = value; }
        }

        public System.Windows.Forms.PictureBox VolumeRPictureBox
        {
            get { return volumeRPictureBox; }
            set { volumeRPictureBox = value; }
        }

        public System.Windows.Forms.PictureBox ScorePictureBox
        {
            get { return scorePictureBox; }
            set { scorePictureBox = value; }
        }

        public System.Windows.Forms.PictureBox GapPictureBox
        {
            get { return gapPictureBox; }
            set { gapPictureBox = value; }
        }

        public System.Windows.Forms.PictureBox TimeScalePictureBox
        {
            get { return timeScalePictureBox; }
            set { timeScalePictureBox = value; }
        }
		//--------------------------------

        private void VolumeLPictureBox_Paint(object sender, PaintEventArgs e)
        {
            lineDrawVolume(e);
        }
        
        private void VolumeRPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            lineDrawVolume(e);
        }

        /// <summary>
        /// Shared by both volume boxes: a navy centre line at y = 20, half of the 40 px height, and
        /// a red marker spanning the full height.
        /// </summary>
        private void lineDrawVolume(System.Windows.Forms.PaintEventArgs e)
        {

            Graphics graf = e.Graphics;

            Pen pen = new Pen(Color.Navy);
            Pen pen1 = new Pen(Color.Red);

            graf.DrawLine(pen, 0, 20, 786, 20);

            // Marker x = round(718 * seconds / total) + 29; with 30 s of a 60 s span, 718 * 30 /
            // 60 = 359, plus 29 gives 388, and at the end of the span x = 747.
            graf.DrawLine(pen1, (int)(Math.Round( 718 * Convert.ToDouble(this.targetSecond) / m_frm.public_xLangeMaxTotal) +29), 0, (int)(Math.Round(718 * Convert.ToDouble(this.targetSecond) / m_frm.public_xLangeMaxTotal) + 29), 40);

            pen.Dispose();
            pen1.Dispose();
        }
        //--------------------------------------------

        public void lineDrawVolume(string ts, int comboNum)
        {
            double second;
            // An unparseable time returns before anything changes, so targetSecond keeps its last
            // value and the paint handlers' conversions get a string that parsed here.
            if (!double.TryParse(ts, out second))
            {
                return;
            }
            targetSecond = ts;


            // Element [3] of the selected FilePathSet entry, rounded up (59.2 becomes 60), becomes
            // the span that every marker divides by. It is set before the Invalidate calls so the
            // repaint uses the new span.
            m_frm.public_xLangeMaxTotal = Math.Ceiling(Convert.ToDouble(((ArrayList)m_frm.FilePathSet[comboNum])[3]));

            // Invalidate only queues repaints; the red markers move when the paint handlers run.
            // timeScalePictureBox is not invalidated here.
            VolumeLPictureBox.Invalidate();
            VolumeRPictureBox.Invalidate();
            scorePictureBox.Invalidate();
            gapPictureBox.Invalidate();

        }

        private void scorePictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics graf = e.Graphics;

            Pen pen2 = new Pen(Color.Black);
            Pen pen3 = new Pen(Color.Red);

            graf.DrawLine(pen2, 5, 60, 765, 60);
            graf.DrawLine(pen2, 5, 56, 765, 56);
            graf.DrawLine(pen2, 5, 52, 765, 52);
            graf.DrawLine(pen2, 5, 48, 765, 48);
            graf.DrawLine(pen2, 5, 44, 765, 44);

            // Same formula as the volume marker, drawn over the 82 px height of this box.
            graf.DrawLine(pen3, (int)(Math.Round( 718 * Convert.ToDouble(this.targetSecond) / m_frm.public_xLangeMaxTotal) + 29), 0, (int)(Math.Round(718 * Convert.ToDouble(this.targetSecond) / m_frm.public_xLangeMaxTotal) + 29), 82);

            pen2.Dispose();
            pen3.Dispose();
        }

        private void gapPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics graf = e.Graphics;

            Pen pen4 = new Pen(Color.Black);
            Pen pen5 = new Pen(Color.Red);

            // Zero axis at y = 24, with a vertical axis at x = 29 that matches the marker's
            // origin.
            graf.DrawLine(pen4, 29, 24, 760, 24);

            graf.DrawLine(pen4, 29, 2, 29, 46);
            // Tick marks at y = 5 and y = 43, labelled below as 50 and -50.
            graf.DrawLine(pen4, 29, 5, 31, 5);
            graf.DrawLine(pen4, 29, 43, 31, 43);

            Font drawFont = new Font("MS P ゴシック", 7);
            graf.DrawString("50", drawFont, Brushes.Black, new Point(12, 0));
            graf.DrawString("0", drawFont, Brushes.Black, new Point(15, 18));
            graf.DrawString("-50", drawFont, Brushes.Black, new Point(8, 36));

            // Same marker formula again, over the 52 px height of the gap box.
            graf.DrawLine(pen5, (int)(Math.Round(718 * Convert.ToDouble(this.targetSecond) / m_frm.public_xLangeMaxTotal) + 29), 0, (int)(Math.Round(718 * Convert.ToDouble(this.targetSecond) / m_frm.public_xLangeMaxTotal) + 29), 52);

            pen4.Dispose();
            pen5.Dispose();
            drawFont.Dispose();
        }

        private void statusform1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            // グラデーションで塗りつぶしたブラシを作成
            Graphics g = e.Graphics;

            // Vertical gradient from green at the top to white at the bottom, sized to the current
            // form height, so a resize gives a new gradient on the next paint.
            System.Drawing.Drawing2D.LinearGradientBrush gb =
                new System.Drawing.Drawing2D.LinearGradientBrush(
                new Point(0, 0),
                new Point(0, this.Height),
                System.Drawing.Color.Green,
                System.Drawing.Color.White);

            // ブラシを使って、グラデーションで塗る
            g.FillRectangle(gb, 0, 0, this.Width, this.Height);
            // The brush is created on every paint, so it is disposed here after the fill.
            gb.Dispose();

        }

        /// <summary>
        /// The prompt appears only when files are loaded or the title has changed from "New
        /// Strategy". No cancels the close. Yes with the title still "New Strategy" closes without
        /// touching the combo boxes.
        /// </summary>
        private void statusform1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // ユーザーが分析ストラテジーを新たに立てていなくて左上の「×」で画面を終了する場合、
            // ・ファイル未読込み状態の新規分析画面
            // ・ファイル読込み後の分析画面
            // の2通りの場合がある。

            if (this.m_frm.FilePathSet.Count != 0
                || this.Text != "New Strategy")
            {
                // メッセージボックスを表示する
                DialogResult result = MessageBox.Show("このストラテジーを終了しますか？",
                                                "注意",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button2);

                //何が選択されたか調べる
                if (result == DialogResult.Yes)
                {
                    //「はい」が選択された時
                    if (this.Text == "New Strategy")
                    {
                        // 複数起動分析画面の新規分析を行った場合には、以下の画面表示関連処理を行わない。
                        return;
                    }
                    // 分析ストラテジーを閉じる際に比較対象のコンボボックスの該当要素を削除する。
                    int ii = 0;
                    // Finds the combo item whose text equals this window's title. The same index
                    // is removed from both combo boxes, so they must list their entries in the
                    // same order.
                    for (ii = 0; ii < m_acs.AnalysisTargetComboBox.Items.Count; ii++)
                    {
                        if (this.Text == System.Convert.ToString(m_acs.AnalysisTargetComboBox.Items[ii]))
                        {
                            break;
                        }
                    }
                    m_acs.AnalysisTargetComboBox.Items.RemoveAt(ii);
                    m_rp.PlayComboBox.Items.RemoveAt(ii);
                }
                else if (result == DialogResult.No)
                {
                    //「いいえ」が選択された時
                    e.Cancel = true;
                }
            }
        }

    }
}
