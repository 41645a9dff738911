/*
 * Borderless splash form over a maroon-to-black gradient. It closes itself 1.5 seconds after
 * creation, or as soon as the form or either label is clicked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// 起動時のスプラッシュ画面
    /// </summary>
    public class bootingScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label subTitleLabel;
        private System.Windows.Forms.Timer closeTimer;

        public bootingScreen()
        {
            InitializeComponent();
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
        /// closeTimer is enabled here, so the countdown starts when the form is constructed rather
        /// than when it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new System.Windows.Forms.Label();
            this.subTitleLabel = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(0, 60);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(480, 60);
            this.titleLabel.Text = "MAESTRO";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.titleLabel.Click += new System.EventHandler(this.bootingScreen_Click);
            // 
            // subTitleLabel
            // 
            this.subTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.subTitleLabel.ForeColor = System.Drawing.Color.White;
            this.subTitleLabel.Location = new System.Drawing.Point(0, 130);
            this.subTitleLabel.Name = "subTitleLabel";
            this.subTitleLabel.Size = new System.Drawing.Size(480, 40);
            this.subTitleLabel.Text = "- The SAMPLE STUDIO -\n演奏解析システムを起動しています...";
            this.subTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.subTitleLabel.Click += new System.EventHandler(this.bootingScreen_Click);
            // 
            // closeTimer
            // 
            this.closeTimer.Enabled = true;
            this.closeTimer.Interval = 1500;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // bootingScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.subTitleLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "bootingScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MAESTRO";
            this.Click += new System.EventHandler(this.bootingScreen_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.bootingScreen_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // Both close paths disable the timer first so that no later Tick calls Close again.
            closeTimer.Enabled = false;
            this.Close();
        }

        private void bootingScreen_Click(object sender, EventArgs e)
        {
            closeTimer.Enabled = false;
            this.Close();
        }

        private void bootingScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Maroon, Color.Black);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
