/*
 * Draws the onset analysis for one data set in a window: a staff graph marking each detected note
 * onset, an overview waveform colored by note segment, and a scrolling grid of small per-note
 * waveform boxes. On load the form centers itself, hooks the wheel handler and takes the
 * whole-second span from the last Time value. It then runs scoreDrawing, which picks onsets out of
 * TargetNotePoint into effectiveNoteArray, and volumeDrawing, which reads that list to cut
 * WaveData into segments. The two must run in that order, and only after xLangeMaxTotal is set,
 * because both scale their x axis by it. strategyShow resets that shared state and empties the box
 * grid.
 */
using System.Drawing;

using System.Windows.Forms;

using System;

using System.Collections;



//音の立ち上がり部分の解析結果表示画面

namespace maesto
{
    /// <summary>
    /// Window that holds the analysisChartScreen it was built with and reads all of its time, wave,
    /// note and staff data from that object. effectiveNoteArray is the state shared between the
    /// drawing methods. Each entry is a two-element ArrayList: the onset time in seconds, then the
    /// note index taken from TargetNotePoint.
    /// </summary>
    public class edgeAnalysisScreen : System.Windows.Forms.Form
    {
        //自クラスのフィールド定義
        private analysisChartScreen m_acs;

        /// <summary>
        /// Vertical scale for the waveforms: the WaveData value at the index SeekingMax.maxPoint
        /// returns. volumeDrawing sets it before plotting each segment, so a sample equal to it
        /// rises 30 pixels above the zero line.
        /// </summary>
        private double maxY;



        //Keynoteマエストロのコードを自動生成した部分

        #region フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer container; finalizer calls skip it
            // and go straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scrolling container for the per-note group boxes. The Find methods search only its
        /// direct children, and strategyShow empties it.
        /// </summary>
        private System.Windows.Forms.Panel pnlList;

       private System.Windows.Forms.GroupBox groupBox8;

       private System.Windows.Forms.PictureBox pictureBox8;

       private System.Windows.Forms.GroupBox groupBox1;

       private System.Windows.Forms.PictureBox pictureBox1;

       private System.Windows.Forms.GroupBox groupBox7;

       private System.Windows.Forms.PictureBox pictureBox7;

       private System.Windows.Forms.GroupBox groupBox2;

       private System.Windows.Forms.PictureBox pictureBox2;

       private System.Windows.Forms.GroupBox groupBox6;

       private System.Windows.Forms.PictureBox pictureBox6;

       private System.Windows.Forms.GroupBox groupBox3;

       private System.Windows.Forms.PictureBox pictureBox3;

       private System.Windows.Forms.GroupBox groupBox5;

       private System.Windows.Forms.PictureBox pictureBox5;

       private System.Windows.Forms.GroupBox groupBox4;

       private System.Windows.Forms.PictureBox pictureBox4;

       private System.Windows.Forms.Panel panel2;

       private System.Windows.Forms.Label label1;

       private System.Windows.Forms.Panel panel3;

       /// <summary>
       /// Staff graph that scoreDrawing fills, with one ellipse per detected onset.
       /// </summary>
       private System.Windows.Forms.PictureBox GraphScore;

       private System.Windows.Forms.Panel panel1;

       /// <summary>
       /// Overview waveform that volumeDrawing fills. It shares the 29-pixel left margin and
       /// 718-pixel time width with the staff graph, so onsets line up vertically across the two.
       /// </summary>
       private System.Windows.Forms.PictureBox GraphVolume;

       private System.Windows.Forms.StatusStrip statusStrip1;

       /// <summary>
       /// Shows the first element of the selected FilePathSet entry once strategyShow runs.
       /// </summary>
       private System.Windows.Forms.ToolStripStatusLabel strategyToolStripStatusLabel;





       /// <summary>
       /// 必要なデザイナ変数です。
       /// </summary>
       private System.ComponentModel.IContainer components = null;

        /// <summary>
       /// デザイナ サポートに必要なメソッドです。
       /// コード エディタで変更しないでください。
       /// </summary>
       private void InitializeComponent()
       {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(edgeAnalysisScreen));
           this.pnlList = new System.Windows.Forms.Panel();
           this.groupBox8 = new System.Windows.Forms.GroupBox();
           this.pictureBox8 = new System.Windows.Forms.PictureBox();
           this.groupBox1 = new System.Windows.Forms.GroupBox();
           this.pictureBox1 = new System.Windows.Forms.PictureBox();
           this.groupBox7 = new System.Windows.Forms.GroupBox();
           this.pictureBox7 = new System.Windows.Forms.PictureBox();
           this.groupBox2 = new System.Windows.Forms.GroupBox();
           this.pictureBox2 = new System.Windows.Forms.PictureBox();
           this.groupBox6 = new System.Windows.Forms.GroupBox();
           this.pictureBox6 = new System.Windows.Forms.PictureBox();
           this.groupBox3 = new System.Windows.Forms.GroupBox();
           this.pictureBox3 = new System.Windows.Forms.PictureBox();
           this.groupBox5 = new System.Windows.Forms.GroupBox();
           this.pictureBox5 = new System.Windows.Forms.PictureBox();
           this.groupBox4 = new System.Windows.Forms.GroupBox();
           this.pictureBox4 = new System.Windows.Forms.PictureBox();
           this.statusStrip1 = new System.Windows.Forms.StatusStrip();
           this.strategyToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
           this.panel2 = new System.Windows.Forms.Panel();
           this.label1 = new System.Windows.Forms.Label();
           this.panel3 = new System.Windows.Forms.Panel();
           this.GraphScore = new System.Windows.Forms.PictureBox();
           this.panel1 = new System.Windows.Forms.Panel();
           this.GraphVolume = new System.Windows.Forms.PictureBox();
           this.pnlList.SuspendLayout();
           this.groupBox8.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
           this.groupBox1.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
           this.groupBox7.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
           this.groupBox2.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
           this.groupBox6.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
           this.groupBox3.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
           this.groupBox5.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
           this.groupBox4.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
           this.statusStrip1.SuspendLayout();
           this.panel2.SuspendLayout();
           this.panel3.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.GraphScore)).BeginInit();
           this.panel1.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.GraphVolume)).BeginInit();
           this.SuspendLayout();
           // 
           // pnlList
           // 
           this.pnlList.AutoScroll = true;
           this.pnlList.BackColor = System.Drawing.Color.Gray;
           this.pnlList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.pnlList.Controls.Add(this.groupBox8);
           this.pnlList.Controls.Add(this.groupBox1);
           this.pnlList.Controls.Add(this.groupBox7);
           this.pnlList.Controls.Add(this.groupBox2);
           this.pnlList.Controls.Add(this.groupBox6);
           this.pnlList.Controls.Add(this.groupBox3);
           this.pnlList.Controls.Add(this.groupBox5);
           this.pnlList.Controls.Add(this.groupBox4);
           this.pnlList.Location = new System.Drawing.Point(8, 266);
           this.pnlList.Name = "pnlList";
           this.pnlList.Size = new System.Drawing.Size(815, 273);
           this.pnlList.TabIndex = 18;
           // 
           // groupBox8
           // 
           this.groupBox8.Controls.Add(this.pictureBox8);
           this.groupBox8.Location = new System.Drawing.Point(601, 142);
           this.groupBox8.Name = "groupBox8";
           this.groupBox8.Size = new System.Drawing.Size(191, 114);
           this.groupBox8.TabIndex = 12;
           this.groupBox8.TabStop = false;
           this.groupBox8.Text = "groupBox8";
           // 
           // pictureBox8
           // 
           this.pictureBox8.BackColor = System.Drawing.Color.White;
           this.pictureBox8.Location = new System.Drawing.Point(5, 22);
           this.pictureBox8.Name = "pictureBox8";
           this.pictureBox8.Size = new System.Drawing.Size(180, 80);
           this.pictureBox8.TabIndex = 7;
           this.pictureBox8.TabStop = false;
           // 
           // groupBox1
           // 
           this.groupBox1.Controls.Add(this.pictureBox1);
           this.groupBox1.ForeColor = System.Drawing.Color.White;
           this.groupBox1.Location = new System.Drawing.Point(8, 22);
           this.groupBox1.Name = "groupBox1";
           this.groupBox1.Size = new System.Drawing.Size(191, 114);
           this.groupBox1.TabIndex = 5;
           this.groupBox1.TabStop = false;
           this.groupBox1.Text = "groupBox1";
           // 
           // pictureBox1
           // 
           this.pictureBox1.BackColor = System.Drawing.Color.White;
           this.pictureBox1.Location = new System.Drawing.Point(6, 23);
           this.pictureBox1.Name = "pictureBox1";
           this.pictureBox1.Size = new System.Drawing.Size(180, 80);
           this.pictureBox1.TabIndex = 6;
           this.pictureBox1.TabStop = false;
           // 
           // groupBox7
           // 
           this.groupBox7.Controls.Add(this.pictureBox7);
           this.groupBox7.Location = new System.Drawing.Point(404, 142);
           this.groupBox7.Name = "groupBox7";
           this.groupBox7.Size = new System.Drawing.Size(191, 114);
           this.groupBox7.TabIndex = 11;
           this.groupBox7.TabStop = false;
           this.groupBox7.Text = "groupBox7";
           // 
           // pictureBox7
           // 
           this.pictureBox7.BackColor = System.Drawing.Color.White;
           this.pictureBox7.Location = new System.Drawing.Point(5, 22);
           this.pictureBox7.Name = "pictureBox7";
           this.pictureBox7.Size = new System.Drawing.Size(180, 80);
           this.pictureBox7.TabIndex = 7;
           this.pictureBox7.TabStop = false;
           // 
           // groupBox2
           // 
           this.groupBox2.Controls.Add(this.pictureBox2);
           this.groupBox2.Location = new System.Drawing.Point(207, 22);
           this.groupBox2.Name = "groupBox2";
           this.groupBox2.Size = new System.Drawing.Size(191, 114);
           this.groupBox2.TabIndex = 6;
           this.groupBox2.TabStop = false;
           this.groupBox2.Text = "groupBox2";
           // 
           // pictureBox2
           // 
           this.pictureBox2.BackColor = System.Drawing.Color.White;
           this.pictureBox2.Location = new System.Drawing.Point(5, 23);
           this.pictureBox2.Name = "pictureBox2";
           this.pictureBox2.Size = new System.Drawing.Size(180, 80);
           this.pictureBox2.TabIndex = 7;
           this.pictureBox2.TabStop = false;
           // 
           // groupBox6
           // 
           this.groupBox6.Controls.Add(this.pictureBox6);
           this.groupBox6.Location = new System.Drawing.Point(207, 142);
           this.groupBox6.Name = "groupBox6";
           this.groupBox6.Size = new System.Drawing.Size(191, 114);
           this.groupBox6.TabIndex = 10;
           this.groupBox6.TabStop = false;
           this.groupBox6.Text = "groupBox6";
           // 
           // pictureBox6
           // 
           this.pictureBox6.BackColor = System.Drawing.Color.White;
           this.pictureBox6.Location = new System.Drawing.Point(5, 22);
           this.pictureBox6.Name = "pictureBox6";
           this.pictureBox6.Size = new System.Drawing.Size(180, 80);
           this.pictureBox6.TabIndex = 7;
           this.pictureBox6.TabStop = false;
           // 
           // groupBox3
           // 
           this.groupBox3.Controls.Add(this.pictureBox3);
           this.groupBox3.Location = new System.Drawing.Point(404, 22);
           this.groupBox3.Name = "groupBox3";
           this.groupBox3.Size = new System.Drawing.Size(191, 114);
           this.groupBox3.TabIndex = 7;
           this.groupBox3.TabStop = false;
           this.groupBox3.Text = "groupBox3";
           // 
           // pictureBox3
           // 
           this.pictureBox3.BackColor = System.Drawing.Color.White;
           this.pictureBox3.Location = new System.Drawing.Point(5, 23);
           this.pictureBox3.Name = "pictureBox3";
           this.pictureBox3.Size = new System.Drawing.Size(180, 80);
           this.pictureBox3.TabIndex = 7;
           this.pictureBox3.TabStop = false;
           // 
           // groupBox5
           // 
           this.groupBox5.Controls.Add(this.pictureBox5);
           this.groupBox5.Location = new System.Drawing.Point(10, 142);
           this.groupBox5.Name = "groupBox5";
           this.groupBox5.Size = new System.Drawing.Size(191, 114);
           this.groupBox5.TabIndex = 9;
           this.groupBox5.TabStop = false;
           this.groupBox5.Text = "groupBox5";
           // 
           // pictureBox5
           // 
           this.pictureBox5.BackColor = System.Drawing.Color.White;
           this.pictureBox5.Location = new System.Drawing.Point(6, 22);
           this.pictureBox5.Name = "pictureBox5";
           this.pictureBox5.Size = new System.Drawing.Size(180, 80);
           this.pictureBox5.TabIndex = 7;
           this.pictureBox5.TabStop = false;
           // 
           // groupBox4
           // 
           this.groupBox4.Controls.Add(this.pictureBox4);
           this.groupBox4.Location = new System.Drawing.Point(601, 22);
           this.groupBox4.Name = "groupBox4";
           this.groupBox4.Size = new System.Drawing.Size(191, 114);
           this.groupBox4.TabIndex = 8;
           this.groupBox4.TabStop = false;
           this.groupBox4.Text = "groupBox4";
           // 
           // pictureBox4
           // 
           this.pictureBox4.BackColor = System.Drawing.Color.White;
           this.pictureBox4.Location = new System.Drawing.Point(5, 23);
           this.pictureBox4.Name = "pictureBox4";
           this.pictureBox4.Size = new System.Drawing.Size(180, 80);
           this.pictureBox4.TabIndex = 7;
           this.pictureBox4.TabStop = false;
           // 
           // statusStrip1
           // 
           this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strategyToolStripStatusLabel});
           this.statusStrip1.Location = new System.Drawing.Point(0, 546);
           this.statusStrip1.Name = "statusStrip1";
           this.statusStrip1.Size = new System.Drawing.Size(830, 23);
           this.statusStrip1.TabIndex = 22;
           this.statusStrip1.Text = "statusStrip1";
           // 
           // strategyToolStripStatusLabel
           // 
           this.strategyToolStripStatusLabel.BackColor = System.Drawing.Color.Transparent;
           this.strategyToolStripStatusLabel.Name = "strategyToolStripStatusLabel";
           this.strategyToolStripStatusLabel.Size = new System.Drawing.Size(92, 18);
           this.strategyToolStripStatusLabel.Text = "strategyName";
           // 
           // panel2
           // 
           this.panel2.BackgroundImage = global::maesto.Properties.Resources.piece;
           this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.panel2.Controls.Add(this.label1);
           this.panel2.Location = new System.Drawing.Point(8, 235);
           this.panel2.Name = "panel2";
           this.panel2.Size = new System.Drawing.Size(194, 24);
           this.panel2.TabIndex = 21;
           // 
           // label1
           // 
           this.label1.AutoSize = true;
           this.label1.BackColor = System.Drawing.Color.Transparent;
           this.label1.ForeColor = System.Drawing.Color.White;
           this.label1.Location = new System.Drawing.Point(10, 4);
           this.label1.Name = "label1";
           this.label1.Size = new System.Drawing.Size(171, 12);
           this.label1.TabIndex = 5;
           this.label1.Tag = "";
           this.label1.Text = "解析された全発生音と音量のリスト";
           // 
           // panel3
           // 
           this.panel3.BackgroundImage = global::maesto.Properties.Resources.piece;
           this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.panel3.Controls.Add(this.GraphScore);
           this.panel3.Location = new System.Drawing.Point(8, 122);
           this.panel3.Name = "panel3";
           this.panel3.Size = new System.Drawing.Size(815, 106);
           this.panel3.TabIndex = 20;
           // 
           // GraphScore
           // 
           this.GraphScore.BackColor = System.Drawing.SystemColors.Window;
           this.GraphScore.BackgroundImage = global::maesto.Properties.Resources.graphGosenfu1;
           this.GraphScore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.GraphScore.Location = new System.Drawing.Point(11, 9);
           this.GraphScore.Name = "GraphScore";
           this.GraphScore.Size = new System.Drawing.Size(786, 82);
           this.GraphScore.TabIndex = 0;
           this.GraphScore.TabStop = false;
           // 
           // panel1
           // 
           this.panel1.BackgroundImage = global::maesto.Properties.Resources.piece;
           this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.panel1.Controls.Add(this.GraphVolume);
           this.panel1.Location = new System.Drawing.Point(8, 10);
           this.panel1.Name = "panel1";
           this.panel1.Size = new System.Drawing.Size(815, 106);
           this.panel1.TabIndex = 19;
           // 
           // GraphVolume
           // 
           this.GraphVolume.BackColor = System.Drawing.Color.White;
           this.GraphVolume.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.GraphVolume.Location = new System.Drawing.Point(11, 8);
           this.GraphVolume.Name = "GraphVolume";
           this.GraphVolume.Size = new System.Drawing.Size(786, 85);
           this.GraphVolume.TabIndex = 0;
           this.GraphVolume.TabStop = false;
           // 
           // edgeAnalysisScreen
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.AutoScroll = true;
           this.BackColor = System.Drawing.Color.Black;
           this.ClientSize = new System.Drawing.Size(830, 569);
           this.Controls.Add(this.statusStrip1);
           this.Controls.Add(this.pnlList);
           this.Controls.Add(this.panel2);
           this.Controls.Add(this.panel3);
           this.Controls.Add(this.panel1);
           this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
           this.Name = "edgeAnalysisScreen";
           this.Text = "音の立ち上がり解析";
           this.Load += new System.EventHandler(this.edgeAnalysisScreen_Load);
           this.Paint += new System.Windows.Forms.PaintEventHandler(this.edgeAnalysisScreen_Paint);
           this.pnlList.ResumeLayout(false);
           this.groupBox8.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
           this.groupBox1.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
           this.groupBox7.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
           this.groupBox2.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
           this.groupBox6.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
           this.groupBox3.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
           this.groupBox5.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
           this.groupBox4.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
           this.statusStrip1.ResumeLayout(false);
           this.statusStrip1.PerformLayout();
           this.panel2.ResumeLayout(false);
           this.panel2.PerformLayout();
           this.panel3.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.GraphScore)).EndInit();
           this.panel1.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.GraphVolume)).EndInit();
           this.ResumeLayout(false);
           this.PerformLayout();
       }
        #endregion     



        //処理内容が記述された部分
        //自クラスのフィールド定義
        private System.Collections.ArrayList effectiveNoteArray = new System.Collections.ArrayList();

        /// <summary>
        /// Analysis span in whole seconds, the last Time value rounded up. Both graphs map t
        /// seconds to x = 29 + 718 / xLangeMaxTotal * t. With a 10-second span, a note at 2.5 s
        /// sits at about x = 208. A span of zero makes that scale infinite.
        /// </summary>
        private double xLangeMaxTotal = 0;

        /// <summary>
        /// Scroll offset in positive pixels that the wheel handler asks pnlList for. Each wheel
        /// event rebuilds it from the live scroll position first.
        /// </summary>
        private int wheelMove = 0;





        /// <summary>
        /// Keeps the analysis owner so that Load, strategyShow and the drawing methods can read its
        /// data later. Nothing is drawn here.
        /// </summary>
        public edgeAnalysisScreen(analysisChartScreen acs)
        {
            InitializeComponent();
            this.m_acs = acs;
        }




        // フォーム読み込み時のイベント
        private void edgeAnalysisScreen_Load(object sender, System.EventArgs e)
        {
            //ウインドウのスクリーンに対する相対位置を決めるための処理
            int scrW = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            // The window is centered on the primary screen only, whichever monitor it opens on.
            // For example, a 1920-pixel screen and an 846-pixel-wide form give Left = 537.
            int scrH = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // Integer division, so an odd leftover pixel is dropped rather than split.
            this.Left = (scrW - this.Width) / 2;

            this.Top = (scrH - this.Height) / 2;



            //マウススクロール用のメソッドを初期化
            mouseWheelInitialize();



            //横軸の最大値を求める処理
            //解析対象全体における解析最大値を算出
            xLangeMaxTotal = System.Math.Ceiling(System.Convert.ToDouble(m_acs.Time[m_acs.Time.Count - 1]));



            //楽譜のグラフ描画
            scoreDrawing();



            //音量のグラフ描画
            volumeDrawing();
        }



        //解析対象戦略名表示のメソッド
        public void strategyShow()
        {
            //マウススクロール用のメソッドを初期化
            mouseWheelInitialize();



            //約対象とする戦略名を表示
            this.strategyToolStripStatusLabel.Text = System.Convert.ToString(((System.Collections.ArrayList)m_acs.FilePathSet[m_acs.AnaTargetNum])[0]);



            //解析対象とする戦略で使用するフィールドを初期化
            this.effectiveNoteArray.Clear();



            //横軸の最大値を求める処理
            //解析対象全体における解析最大値を算出
            this.xLangeMaxTotal = System.Math.Ceiling(System.Convert.ToDouble(m_acs.Time[m_acs.Time.Count - 1]));



            //フレームに表示された解析後のグラフ全体をクリア
            pnlList.Controls.Clear();
        }



        //マウスを使用したピクチャボックスのスクロールを可能とするメソッド
        private void mouseWheelInitialize()
        {
            //マウスホイールイベントの追加
            this.MouseWheel -= new MouseEventHandler(this.pnlList_MouseWheel);
            // Removing before adding keeps exactly one subscription, however many times Load and
            // strategyShow call this. Removing a handler that was never added does nothing.
            this.MouseWheel += new MouseEventHandler(this.pnlList_MouseWheel);



            // Called on its own with false, so layout logic resumes without forcing an immediate
            // layout pass.
            this.ResumeLayout(false);
        }



        //マウスを使用したピクチャボックスのスクロールが最適となるように制御するメソッド
        private void pnlList_MouseWheel(object sender, MouseEventArgs e)
        {
            // The scroll only happens if the form accepts focus; otherwise the wheel event is
            // ignored.
            if (this.Focus())
            {
                //変数botan（ボタン操作の回数）の設定
                wheelMove = pnlList.AutoScrollPosition.Y * (-1);



                // AutoScrollPosition.Y is negative while scrolled, so it is negated above to get a
                // positive offset. One wheel notch reports a Delta of 120. Integer division turns
                // that into 15 pixels: a notch up (+120) lowers the offset by 15, and a notch down
                // (-120) raises it by 15. Deltas smaller than 120 divide to 0, so they do not move
                // the panel.
                wheelMove = wheelMove + System.Convert.ToInt16((e.Delta / 120 * 15)) * (-1);



                // Scrolling up past the top is dropped, and the panel stays where it is.
                if (wheelMove < 0)
                {
                    return;
                }



                // Positive coordinates are assigned here, while reads return negatives. The panel
                // limits the value to its scrollable range.
                pnlList.AutoScrollPosition = new Point(0, wheelMove);



                Point p;

                p = pnlList.AutoScrollPosition;



                //スクロール位置の補正
                if ((p.Y * -1 < wheelMove))
                {
                    // When the panel stopped short at the bottom, the field is pulled back to the
                    // offset the panel actually reached.
                    wheelMove = p.Y * -1;
                }
            }
        }



        //解析結果グラフの表示に用いるピクチャボックスをインスタンス化するメソッド
        public GroupBox CreateGroupBoxInstance(int count)
        {
            // Builds an empty box whose name and caption both carry the number, which is the only
            // key FindGroupBoxByNo uses. Its position is set by AddGroupBoxAndPictureBoxByNo.
            System.Windows.Forms.GroupBox groupBoxInstance = new GroupBox();



            groupBoxInstance.Name = "groupBox" + count;

            groupBoxInstance.Text = "groupBox" + count;



            // Matches the size of the designer boxes so that generated and designed cells fill the
            // same grid.
            groupBoxInstance.Size = new Size(191, 114);



            return groupBoxInstance;
        }

        private PictureBox CreatePictureBoxInstance(int count)
        {
            //ピクチャボックスのインスタンスを生成
            PictureBox pictureBoxInstance = new PictureBox();



            // The number must match the number in its group box name, or FindPictureBoxByNo will
            // not find it.
            pictureBoxInstance.Name = "pictureBox" + count;



            pictureBoxInstance.Size = new Size(180, 80);



            //生成したピクチャボックスを返却する
            return pictureBoxInstance;
        }



        //グループボックスを検索するメソッド
        private GroupBox FindGroupBoxByNo(int boxNo)
        {
            // Linear search of pnlList's direct children. The exact type check skips anything
            // derived from GroupBox. It returns null when no box carries that number, including
            // after strategyShow has cleared the panel.
            GroupBox o = null;



            foreach (System.Windows.Forms.Control c in pnlList.Controls)
            {
                // Only direct children are looked at, so boxes nested inside another box are never
                // found.
                if (c.GetType() == typeof(System.Windows.Forms.GroupBox))
                {
                    o = (System.Windows.Forms.GroupBox)c;



                    if ((o.Name == "groupBox" + boxNo))
                    {
                        return o;
                    }
                    else
                    {
                        o = null;
                    }

                }
            }



            return o;
        }



        //ピクチャボックスを検索するメソッド
        private PictureBox FindPictureBoxByNo(int pictureBoxNo)
        {
            // Finds the group box named with the same number, then the picture box inside it with
            // that number. It returns null if either is missing, which makes volumeDrawing create
            // the pair.
            PictureBox p = null;



            GroupBox g;

            foreach (System.Windows.Forms.Control c in pnlList.Controls)
            {
                if (c.GetType() == typeof(System.Windows.Forms.GroupBox))
                {
                    g = (System.Windows.Forms.GroupBox)c;
                    if ((g.Name == "groupBox" + pictureBoxNo))
                    {
                        foreach (System.Windows.Forms.Control o in g.Controls)
                        {
                            if (o.GetType() == typeof(System.Windows.Forms.PictureBox))
                            {
                                p = (System.Windows.Forms.PictureBox)o;
                                if ((p.Name == "pictureBox" + pictureBoxNo))
                                {
                                    return p;
                                }
                                else
                                {
                                    p = null;
                                }

                            }
                        }
                    }
                }
            }



            return p;
        }



        //グループボックスの追加と、グループボックスに依存するピクチャボックスを追加し、返却するメソッド
        private PictureBox AddGroupBoxAndPictureBoxByNo(int pictureBoxNo)
        {
            //グループボックスの追加
            GroupBox o = CreateGroupBoxInstance(pictureBoxNo);

            //ピクチャボックスの追加
            PictureBox p = CreatePictureBoxInstance(pictureBoxNo);

            //グループボックス追加の処理
            switch (pictureBoxNo % 4)
            {
                case 1:
                    o.Location = new Point(8, ((pictureBoxNo / 4) * 120) + 22);
                    break;
                case 2:
                    o.Location = new Point(205, ((pictureBoxNo / 4) * 120) + 22);
                    break;
                case 3:
                    o.Location = new Point(402, ((pictureBoxNo / 4) * 120) + 22);
                    break;
                case 0:
                    o.Location = new Point(599, ((pictureBoxNo / 4 - 1) * 120) + 22);
                    break;
            }



            // The group box is added to the panel before the picture box goes inside it.
            // FindPictureBoxByNo relies on that nesting.
            pnlList.Controls.Add(o);



            o.Controls.Add(p);



            //ピクチャボックス追加の処理
            p.Location = new Point(5, 22);



            // The caller still sets the background color.
            return p;
        }



        //グラフを描画するメソッド
        public void volumeDrawing()
        {
            //ピクチャボックスのインスタンスを生成
            GraphVolume.Image = new Bitmap(786, 82);

            //描画領域をピクチャボックスに指定
            Graphics myGraphics;

            // The 786x82 bitmap is drawn on by every segment inside the loop and by the axis code
            // after it. It is disposed only at the end.
            myGraphics = Graphics.FromImage(this.GraphVolume.Image);



            //描画に使用するペンを生成
            Pen penBlack;

            Pen penGold;

            Pen penGray;

            Pen penYellowGreen;

            System.Drawing.Font gosenfuFont;

            penBlack = new Pen(Color.Black);

            penGold = new Pen(Color.Gold);

            penGray = new Pen(Color.Gray);

            penYellowGreen = new Pen(Color.YellowGreen);



            //フォントのインスタンス生成
            gosenfuFont = new System.Drawing.Font("Arial", 7);



            //横軸の差分最大値を求める処理
            double xMaxDelta = 0;

            double xPreDelta;

            // Spacing between the first two time samples. Dividing an onset time by it gives that
            // onset's sample index.
            xPreDelta = (double)m_acs.Time[1] - (double)m_acs.Time[0];



            //整形音の検知結果を格納したArrayListの要素数分繰り返す
            int targetArrayCount = 0;

            // Largest gap between neighboring onsets. For onsets at 0.4, 1.2 and 3.0 s, the gaps
            // are 0.8 and 1.8.
            while (targetArrayCount < effectiveNoteArray.Count - 1)
            {
                if ((System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount + 1])[0]) - System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) > xMaxDelta))
                {
                    xMaxDelta = System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount + 1])[0]) - System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]);
                }

                targetArrayCount += 1;
            }

            // The last onset runs to the final Time value. With an end of 4.1 s, that adds a gap
            // of 1.1, so the maximum stays 1.8.
            if (effectiveNoteArray.Count > 0 && (System.Convert.ToDouble(m_acs.Time[m_acs.Time.Count - 1]) - System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[effectiveNoteArray.Count - 1])[0])) > xMaxDelta)
            {
                xMaxDelta = System.Convert.ToDouble(m_acs.Time[m_acs.Time.Count - 1]) - System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[effectiveNoteArray.Count - 1])[0]);
            }



            // Rounded up to whole seconds: 1.8 becomes 2. Each thumbnail then spans 150 pixels for
            // 2 seconds, and the longest segment nearly fills its box.
            xMaxDelta = System.Math.Ceiling(xMaxDelta);



            //整形音の検知結果を格納したArrayListの要素数分繰り返す
            targetArrayCount = 0;

            // One pass per onset. Box n + 1 shows onset n, reusing a designer box or a box made
            // earlier when its number is found.
            while (targetArrayCount < effectiveNoteArray.Count)
            {
                // Any exception during one onset is swallowed. That box stays partly drawn or
                // empty, and the loop moves on to the next onset.
                try
                {
                //抽出した部位検知結果をもとにピクチャボックスを検索し、ピクチャボックスを取得する
                PictureBox targetPictureBox = FindPictureBoxByNo(targetArrayCount + 1);



                //取得したピクチャボックスがnullだった場合は、ピクチャボックスを追加する
                if (targetPictureBox == null)
                {
                    // Boxes are created only when missing. Boxes left from an earlier draw keep
                    // their place and get a fresh bitmap below.
                    targetPictureBox = AddGroupBoxAndPictureBoxByNo(targetArrayCount + 1);



                    targetPictureBox.BackColor = System.Drawing.Color.White;
                }



                //ピクチャボックスのインスタンスを生成
                targetPictureBox.Image = new Bitmap(180, 80);



                //描画領域をピクチャボックスに指定
                System.Drawing.Graphics targetPictureBoxGraphics = Graphics.FromImage(targetPictureBox.Image);



                //解析領域数が１である場合は、整形結果の音が立ち上がってから整形結果の音の発生時間からピクチャボックスの出力処理を行う
                int minGraphCount;

                SeekingMax m;

                int maxPoint;

                System.Drawing.Point[] volumePoints;

                System.Drawing.Point[] volumePointsFromPicBox;



                // The last onset has no following onset. Its segment therefore ends at the sample
                // index floor(last Time / xPreDelta) rather than at the next onset's index.
                if (targetArrayCount == effectiveNoteArray.Count - 1)
                {
                    //ループした回数（グラフデータのカウント回数）を取得
                    minGraphCount = System.Convert.ToInt32(System.Math.Floor(System.Convert.ToDouble(m_acs.Time[m_acs.Time.Count - 1]) / xPreDelta)) - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta);



                    //WAVE音声形式データの出力グラフを、入力音の最大値をもとに調整するための準備
                    m = new SeekingMax();

                    // The peak search is repeated on the full WaveData for each onset, so every
                    // segment uses the same vertical scale.
                    maxPoint = m.maxPoint(m_acs.WaveData);

                    maxY = (System.Convert.ToInt32(m_acs.WaveData[maxPoint]));



                    //グラフの座標を管理する配列
                    volumePoints = new System.Drawing.Point[minGraphCount];

                    // Same length as volumePoints: the overview copy of the segment needs one
                    // point per sample.
                    volumePointsFromPicBox = new System.Drawing.Point[System.Convert.ToInt32(System.Math.Floor(System.Convert.ToDouble(m_acs.Time[m_acs.Time.Count - 1]) / xPreDelta)) - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)];



                    //グラフの配列DL010というエラー発生の原因は、takeMinutesPowerで出力する音声のサンプル数が、volumePointsの数を超えているからである。
                    //そのため、出力するサンプルデータに合わせて描画の度合いを制限する
                    for (int j = System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta); j < System.Convert.ToInt32(System.Math.Floor(System.Convert.ToDouble(m_acs.Time[m_acs.Time.Count - 1]) / xPreDelta)); j++)
                    {
                        //横軸調整の為の値を用意
                        int xx = System.Convert.ToInt32(150 / xMaxDelta * (System.Convert.ToDouble(m_acs.Time[j]) - System.Convert.ToDouble(m_acs.Time[System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)])));



                        //縦軸調整の為の値を用意
                        int yy = System.Convert.ToInt32((30 / maxY) * System.Convert.ToDouble(m_acs.WaveData[j]));



                        //配列に座標を格納
                        volumePoints[j - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)] = new System.Drawing.Point(xx + 15, 40 - yy);

                        // The overview x uses absolute time, so this segment lands at its true
                        // place along the 718-pixel axis.
                        int xx1 = System.Convert.ToInt32(718 / xLangeMaxTotal * (System.Convert.ToDouble(m_acs.Time[j])));

                        int yy1 = System.Convert.ToInt32((30 / maxY) * System.Convert.ToDouble(m_acs.WaveData[j]));

                        // The overview points use the 29-pixel margin, while the thumbnail points
                        // use a 15-pixel one.
                        volumePointsFromPicBox[j - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)] = new System.Drawing.Point(xx1 + 29, 40 - yy1);
                    }



                    //取得した座標の配列を使用してグラフを描画
                    if (targetArrayCount % 2 == 0)
                    {
                        // Even-numbered onsets are drawn gold and odd-numbered ones light blue, in
                        // both the overview and the box, so neighboring segments on the overview
                        // can be told apart.
                        Pen penGold1;

                        penGold1 = new Pen(Color.Gold);

                        myGraphics.DrawCurve(penGold1, volumePointsFromPicBox);

                        targetPictureBoxGraphics.DrawCurve(penGold1, volumePoints);
                    }
                    else
                    {
                        Pen penLightBlue1;

                        penLightBlue1 = new Pen(Color.LightBlue);

                        myGraphics.DrawCurve(penLightBlue1, volumePointsFromPicBox);

                        targetPictureBoxGraphics.DrawCurve(penLightBlue1, volumePoints);
                    }



                    // Looked up again by number so that the caption is set on the box that owns
                    // this picture box.
                    GroupBox targetGroupBox = FindGroupBoxByNo(targetArrayCount + 1);



                    // Onset times were stored as (i + 1) * SplitTime, so this recovers the
                    // TargetNotePoint index i that names the note. For SplitTime 0.1 and a time of
                    // 1.3, this gives 12.
                    int wrkCount = System.Convert.ToInt16((System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / m_acs.SplitTime) - 1);

                    // The caption shows the box number, the note name and the onset rounded to a
                    // tenth of a second. The last onset has no following onset, so its caption
                    // ends with "end" rather than a second time.
                    targetGroupBox.Text = "No." + System.Convert.ToString(targetArrayCount + 1) + "    " + System.Convert.ToString(m_acs.TargetNoteName[wrkCount]) + "  (" + System.Convert.ToString(System.Math.Round(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) * 10) / 10) + "s ～ end)";



                    targetGroupBox.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    //ループ終了条件を求める
                    int minGraphCount2;

                    // Sample count from this onset's index to the next onset's index. Both are
                    // rounded the same way, so the segments meet without a gap.
                    minGraphCount2 = System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount + 1])[0]) / xPreDelta) - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta);



                    //WAVE音声形式データの出力グラフを入力データの最大値をもとに調整するための準備
                    m = new SeekingMax();

                    maxPoint = m.maxPoint(m_acs.WaveData);

                    maxY = (System.Convert.ToInt32(m_acs.WaveData[maxPoint]));



                    //グラフの座標を管理する配列
                    volumePoints = new System.Drawing.Point[minGraphCount2];

                    // Same length as volumePoints, for the overview copy of this segment.
                    volumePointsFromPicBox = new System.Drawing.Point[System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount + 1])[0]) / xPreDelta) - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)];



                    //グラフの配列DL010というエラー発生の原因は、takeMinutesPowerで出力する音声のサンプル数が、volumePointsの数を超えているからである。
                    //そのため、出力するサンプルデータに合わせて描画の度合いを制限する
                    for (int i = System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta); i < System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount + 1])[0]) / xPreDelta); i++)
                    {
                        //横軸調整の為の値を用意
                        int xx = System.Convert.ToInt32(150 / xMaxDelta * (System.Convert.ToDouble(m_acs.Time[i]) - System.Convert.ToDouble(m_acs.Time[System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)])));



                        //縦軸調整の為の値を用意
                        int yy = System.Convert.ToInt32((30 / maxY) * System.Convert.ToDouble(m_acs.WaveData[i]));



                        //配列に座標を格納
                        volumePoints[i - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)] = new System.Drawing.Point(xx + 15, 40 - yy);



                        // Absolute time on the overview axis, as in the last-onset branch. Only
                        // the end index of the loop differs between the two branches.
                        int xx1 = System.Convert.ToInt32(718 / xLangeMaxTotal * (System.Convert.ToDouble(m_acs.Time[i])));

                        int yy1 = System.Convert.ToInt32((30 / maxY) * System.Convert.ToDouble(m_acs.WaveData[i]));

                        volumePointsFromPicBox[i - System.Convert.ToInt32(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / xPreDelta)] = new System.Drawing.Point(xx1 + 29, 40 - yy1);
                    }



                    //取得した座標の配列を使用してグラフを描画
                    if (targetArrayCount % 2 == 0)
                    {
                        Pen penGold1;

                        penGold1 = new Pen(Color.Gold);

                        myGraphics.DrawCurve(penGold1, volumePointsFromPicBox);

                        targetPictureBoxGraphics.DrawCurve(penGold1, volumePoints);
                    }
                    else
                    {
                        Pen penLightBlue1;

                        penLightBlue1 = new Pen(Color.LightBlue);

                        myGraphics.DrawCurve(penLightBlue1, volumePointsFromPicBox);

                        targetPictureBoxGraphics.DrawCurve(penLightBlue1, volumePoints);
                    }



                    // The box holding this onset's picture receives the caption.
                    GroupBox targetGroupBox = FindGroupBoxByNo(targetArrayCount + 1);



                    // Turns the onset time back into its TargetNotePoint index to find the note
                    // name, as in the last-onset branch.
                    int wrkCount = System.Convert.ToInt16((System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) / m_acs.SplitTime) - 1);

                    // Both ends of the segment are rounded to one decimal, giving for example
                    // "(1.3s ～ 2.1s)".
                    targetGroupBox.Text = "No." + System.Convert.ToString(targetArrayCount + 1) + "    " + System.Convert.ToString(m_acs.TargetNoteName[wrkCount]) + "  (" + System.Convert.ToString(System.Math.Round(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount])[0]) * 10) / 10) + "s ～ " + System.Convert.ToString(System.Math.Round(System.Convert.ToDouble(((System.Collections.ArrayList)effectiveNoteArray[targetArrayCount + 1])[0]) * 10) / 10) + "s)";



                    targetGroupBox.ForeColor = System.Drawing.Color.White;
                }



                //ピクチャボックスに描く線はどちらのメソッドからであっても同じであることを確かめたので、ピクチャの大きさを決めた後に実行する。
                //0を追加する場合と追加しない場合で、それぞれのピクチャボックスに均一な線を出力する
                targetPictureBoxGraphics.DrawLine(penYellowGreen, 15, 40, 168, 40);



                //ピクチャボックスに縦線を出力する処理
                targetPictureBoxGraphics.DrawLine(penGray, 15, 10, 15, 70);



                //ピクチャボックスのフォント・ブラシ・パスの設定
                targetPictureBoxGraphics.DrawString("0", gosenfuFont, System.Drawing.Brushes.Gray, new Point(7, 40));



                //ピクチャボックスの位置増減を処理
                for (int i = 0; i < System.Convert.ToInt16(xMaxDelta); i++)
                {
                    // One tick per whole second of xMaxDelta, placed on the shared thumbnail
                    // scale. With xMaxDelta 2, ticks fall at x 90 and 165.
                    targetPictureBoxGraphics.DrawLine(penYellowGreen, 15 + System.Convert.ToInt32(150 / xMaxDelta * (i + 1)), 40, 15 + System.Convert.ToInt32(150 / xMaxDelta * (i + 1)), 38);



                    //ピクチャボックスのフォント・ブラシ・パスの設定
                    targetPictureBoxGraphics.DrawString("" + (i + 1), gosenfuFont, System.Drawing.Brushes.Gray, new Point(15 + System.Convert.ToInt32(150 / xMaxDelta * (i + 1)) - 3, 42));
                }



                //描画に使ったリソースを解放
                targetPictureBoxGraphics.Dispose();



                //明示的に更新処理を行う
                targetPictureBox.Invalidate();
                }
                catch
                {
                }

                // Advances outside the try block, so a failed onset still moves the loop forward.
                targetArrayCount += 1;
            }



            //ピクチャボックスに横線を出力する処理
            myGraphics.DrawLine(penBlack, 29, 70, 760, 70);

            //ピクチャボックスに横線を出力する処理
            myGraphics.DrawLine(penBlack, 29, 10, 29, 70);

            //ピクチャボックスに横線を出力する処理
            myGraphics.DrawLine(penBlack, 29, 40, 31, 40);

            //ピクチャボックスのフォント・ブラシ・パスの設定
            myGraphics.DrawString("[ 秒 ]", gosenfuFont, System.Drawing.Brushes.Black, new Point(757, 70));



            //ピクチャボックスを格納したpanel1.Controlsの添え字を把握し、繰り返しにより出力
            System.Drawing.Font gosenfuFont2;

            // A second small font used only for the overview's vertical-axis zero label. It is
            // disposed together with the first font.
            gosenfuFont2 = new System.Drawing.Font("Century", 7);



            //ピクチャボックスのフォント・ブラシ・パスの設定
            myGraphics.DrawString("0", gosenfuFont2, System.Drawing.Brushes.Gray, new Point(19, 35));



            //ピクチャボックスの位置増減を処理
            for (int i = 0; i < xLangeMaxTotal; i++)
            {
                //ピクチャボックスに横線を出力する処理
                myGraphics.DrawLine(penBlack, System.Convert.ToInt16(29 + (718 / xLangeMaxTotal) * (i + 1)), 68, System.Convert.ToInt16(29 + (718 / xLangeMaxTotal) * (i + 1)), 70);
            }



            // Labels are placed every five seconds. A 12-second span gives floor(12 / 5) = 2
            // labels, 5 and 10; the 5 sits about 299 pixels right of the axis.
            int loopCount = 0;



            //ピクチャボックスの位置増減を処理
            while (loopCount < System.Convert.ToInt16(System.Math.Floor(xLangeMaxTotal / 5)))
            {
                //ピクチャボックスのフォント・ブラシ・パスの設定
                myGraphics.DrawString(System.Convert.ToString(5 * (loopCount + 1)), gosenfuFont, System.Drawing.Brushes.Gray, new Point(System.Convert.ToInt16(29 + (718 / xLangeMaxTotal) * 5 * (loopCount + 1)) - 4, 70));
                // The loop bound is recomputed from xLangeMaxTotal on every check, but it does not
                // change while this loop runs.
                loopCount += 1;
            }



            //ピクチャボックスのフォント・ブラシ・パスの設定
            myGraphics.DrawString("0", gosenfuFont, System.Drawing.Brushes.Gray, new Point(26, 70));



            //ピクチャボックスに横線を出力する処理
            myGraphics.DrawLine(penYellowGreen, 29, 40, 760, 40);



            //描画に使ったリソースを解放
            myGraphics.Dispose();

            // The two fonts and the named pens are released here. The per-segment gold and blue
            // pens are not included in these calls.
            gosenfuFont.Dispose();

            gosenfuFont2.Dispose();

            penBlack.Dispose();

            penGold.Dispose();

            penGray.Dispose();

            penYellowGreen.Dispose();
        }



        /// <summary>
        /// Draws a five-line staff and places a note head at each onset found in TargetNotePoint.
        /// It appends each onset to effectiveNoteArray and does not clear it first, so running it
        /// twice without strategyShow leaves every onset listed twice. It needs xLangeMaxTotal to
        /// be set beforehand.
        /// </summary>
        public void scoreDrawing()
        {
            //ピクチャボックスのインスタンスを生成
            GraphScore.Image = new Bitmap(786, 82);



            //描画領域をピクチャボックスに指定
            Graphics myGraphics;

            myGraphics = Graphics.FromImage(this.GraphScore.Image);



            //描画に使用するペンを生成
            Pen penBlack;

            Pen penGold;

            Pen penGray;

            Pen penYellowGreen;



            penBlack = new Pen(Color.Black);

            penGold = new Pen(Color.Gold);

            penGray = new Pen(Color.Gray);

            penYellowGreen = new Pen(Color.YellowGreen);





            //ピクチャボックスに横線を出力する処理
            myGraphics.DrawLine(penBlack, 5, 60, 765, 60);

            // The staff lines run every 4 pixels from y 44 to y 60. The ledger lines and note
            // heights below are measured against those two edges.
            myGraphics.DrawLine(penBlack, 5, 56, 765, 56);

            myGraphics.DrawLine(penBlack, 5, 52, 765, 52);

            myGraphics.DrawLine(penBlack, 5, 48, 765, 48);

            myGraphics.DrawLine(penBlack, 5, 44, 765, 44);



            //音が発生した場合は加音をスコア上にプロット
            myGraphics.DrawEllipse(penBlack, 25, (int)System.Math.Round(System.Convert.ToDouble(((System.Collections.ArrayList)m_acs.StaffCharacter[0])[0])), 4, 4);



            //整形音の検知結果を格納したArrayListの要素数分繰り返す
            int loopCount = 0;



            // Starts at 3 because each entry is compared with the three before it. The first three
            // steps can therefore never become onsets.
            for (int i = 3; i < m_acs.TargetNotePoint.Count; i++)
            {
                // An onset is a value of TargetNotePoint other than 10000 that differs from each
                // of the three entries before it. A note held over several steps is therefore
                // counted only once. The 10000 test is repeated in each clause, but it is the same
                // condition.
                if (((int)m_acs.TargetNotePoint[i] != (int)m_acs.TargetNotePoint[i - 1] && (int)m_acs.TargetNotePoint[i] != 10000) && ((int)m_acs.TargetNotePoint[i] != (int)m_acs.TargetNotePoint[i - 2] && (int)m_acs.TargetNotePoint[i] != 10000) && ((int)m_acs.TargetNotePoint[i] != (int)m_acs.TargetNotePoint[i - 3] && (int)m_acs.TargetNotePoint[i] != 10000))
                {
                    // Steps are counted from 1, so step i is stored as time (i + 1) * SplitTime.
                    // volumeDrawing later reverses this to find the note name.
                    effectiveNoteArray.Add(new System.Collections.ArrayList());



                    ((System.Collections.ArrayList)effectiveNoteArray[loopCount]).Add(((i + 1) * m_acs.SplitTime));

                    ((System.Collections.ArrayList)effectiveNoteArray[loopCount]).Add((int)m_acs.TargetNotePoint[i]);



                    // The note value selects a StaffCharacter row. Element 0 of that row is its y
                    // coordinate, and element 1 is a flag checked below.
                    int j = System.Convert.ToInt16(m_acs.TargetNotePoint[i]);

                    double yY = System.Convert.ToDouble(((System.Collections.ArrayList)m_acs.StaffCharacter[j])[0]);



                    // The head is centered on the onset's time on the shared 718-pixel axis, so it
                    // lines up with the overview waveform.
                    myGraphics.DrawEllipse(penBlack, System.Convert.ToInt32(29 + (718 / xLangeMaxTotal) * (m_acs.SplitTime * (i + 1)) - 2), (int)System.Math.Round(yY - 2), 4, 4);



                    //加線の追加処理

                    if (yY < 44)
                    {
                        //楽譜下側に加線が必要な場合、整数の安全域を考慮して、＋１回ループ
                        int exStaffCountLow = (int)System.Math.Floor((44 - yY) / 4) + 1;

                        for (int k = 0; k < exStaffCountLow; k++)
                        {
                            myGraphics.DrawLine(penBlack, System.Convert.ToInt32(29 + (718 / xLangeMaxTotal) * (m_acs.SplitTime * (i + 1)) - 2 + 2 - 3), 44 - k * 4, System.Convert.ToInt32(29 + (718 / xLangeMaxTotal) * (m_acs.SplitTime * (i + 1)) - 2 + 2 + 3), 44 - k * 4);
                        }
                    }

                    // The same rule applies below y 60. A head at y 68 gives lines at 60, 64 and
                    // 68.
                    if (yY > 60)
                    {
                        //楽譜上側に加線が必要な場合、整数の安全域を考慮して、＋１回ループ
                        int exStaffCountHigh = (int)System.Math.Floor((yY - 60) / 4) + 1;

                        // Each ledger line is 6 pixels wide and centered on the head's x.
                        for (int k = 0; k < exStaffCountHigh; k++)
                        {
                            myGraphics.DrawLine(penBlack, System.Convert.ToInt32(29 + ((718 / xLangeMaxTotal) * (m_acs.SplitTime * (i + 1)) - 2 + 2 - 3)), 60 + k * 4, System.Convert.ToInt32(29 + (718 / xLangeMaxTotal) * (m_acs.SplitTime * (i + 1)) - 2 + 2 + 3), 60 + k * 4);
                        }
                    }



                    //部分音の場合はスコア表示上、注釈符をプロット
                    if (System.Convert.ToInt16(((System.Collections.ArrayList)m_acs.StaffCharacter[j])[1]) == 1)
                    {
                        // Rows whose flag is 1 get a small mark of four gray strokes, drawn 6
                        // pixels left of the head.
                        int wrkX = System.Convert.ToInt32(29 + (718 / xLangeMaxTotal) * (m_acs.SplitTime * (i + 1)) - 2 - 4);

                        int wrkY = (int)yY;

                        myGraphics.DrawLine(penGray, wrkX - 2, wrkY + 2, wrkX + 2, wrkY + 1);

                        myGraphics.DrawLine(penGray, wrkX - 2, wrkY - 2, wrkX + 2, wrkY - 3);

                        myGraphics.DrawLine(penGray, wrkX - 1, wrkY - 3, wrkX - 1, wrkY + 4);

                        myGraphics.DrawLine(penGray, wrkX + 1, wrkY - 4, wrkX + 1, wrkY + 3);
                    }



                    loopCount += 1;
                }
            }
            // The graphics object and the pens are released. The bitmap stays as GraphScore's
            // image.
            myGraphics.Dispose();
            penBlack.Dispose();
            penGold.Dispose();
            penGray.Dispose();
            penYellowGreen.Dispose();
        }



        /// <summary>
        /// Repaints the whole form each time with a vertical gradient, from dark goldenrod at the
        /// top to white at the bottom.
        /// </summary>
        private void edgeAnalysisScreen_Paint(System.Object sender, PaintEventArgs e)
        {
            //パネルの背景を白色から、複数色による装飾を施す
            System.Drawing.Graphics g = e.Graphics;





            //ブラシオブジェクトを作る
            System.Drawing.Drawing2D.LinearGradientBrush backgroundBrush;

            // The gradient spans the full window height, so the colors stretch when the form is
            // resized.
            backgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.DarkGoldenrod, Color.White);



            //四角形を描く
            g.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);
            // A new brush is made on every paint, so it is disposed here each time.
            backgroundBrush.Dispose();
        }
    }
}
