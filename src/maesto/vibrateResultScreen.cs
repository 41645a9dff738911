/*
 * A form with two picture boxes, an upper one for the gap graph and a lower white one for the
 * score, which callers reach through read-only properties to set their images. On each Paint it
 * fills its own background with a vertical gradient.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// ヴィブラート詳細解析の結果（音程ずれのグラフと楽譜）
    /// </summary>
    public class vibrateResultScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox gapPictureBox;
        private System.Windows.Forms.PictureBox scorePictureBox;

        public vibrateResultScreen(vibrateAnalysisSetting vas)
        {
            InitializeComponent();
        }

        public PictureBox GapPictureBox
        {
            get { return gapPictureBox; }
        }

        public PictureBox ScorePictureBox
        {
            get { return scorePictureBox; }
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
            this.gapPictureBox = new System.Windows.Forms.PictureBox();
            this.scorePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gapPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scorePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // gapPictureBox
            // 
            this.gapPictureBox.Location = new System.Drawing.Point(12, 12);
            this.gapPictureBox.Name = "gapPictureBox";
            this.gapPictureBox.Size = new System.Drawing.Size(786, 250);
            // 
            // scorePictureBox
            // 
            this.scorePictureBox.BackColor = System.Drawing.Color.White;
            this.scorePictureBox.Location = new System.Drawing.Point(12, 270);
            this.scorePictureBox.Name = "scorePictureBox";
            this.scorePictureBox.Size = new System.Drawing.Size(786, 82);
            // 
            // vibrateResultScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 364);
            this.Controls.Add(this.scorePictureBox);
            this.Controls.Add(this.gapPictureBox);
            this.Name = "vibrateResultScreen";
            this.Text = "ヴィブラート詳細解析";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.vibrateResultScreen_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.gapPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scorePictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void vibrateResultScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The gradient runs from orange at y = 0 to white at y = Height and covers the whole
            // form size, behind both picture boxes.
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Orange, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
