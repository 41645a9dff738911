/*
 * Shows a fixed message about user registration with a single OK button; nothing is read or
 * stored. Because OK has DialogResult set and is the AcceptButton, clicking it or pressing Enter
 * closes the form when it is shown with ShowDialog.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// ユーザー登録の案内（登録はサンプル工房のサイトで行う。この画面は何も保存しない）
    /// </summary>
    public class registrationScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label guideLabel;
        private System.Windows.Forms.Button okButton;

        public registrationScreen()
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
        private void InitializeComponent()
        {
            this.guideLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // guideLabel
            // 
            this.guideLabel.BackColor = System.Drawing.Color.Transparent;
            this.guideLabel.Location = new System.Drawing.Point(15, 15);
            this.guideLabel.Name = "guideLabel";
            this.guideLabel.Size = new System.Drawing.Size(390, 90);
            this.guideLabel.Text = "MAESTRO をご利用いただきありがとうございます。\n\n"
                + "ユーザー登録は、サンプル工房のホームページ\n"
                + "http://www.vendor.example/ の登録フォームからお願いします。\n"
                + "登録されたお客様には、最新版とマニュアルのご案内をお送りします。";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(172, 115);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // registrationScreen
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 150);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.guideLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "registrationScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ユーザー登録";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.registrationScreen_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        private void registrationScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Silver-to-white gradient over the whole form height, drawn behind the transparent
            // label.
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Silver, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
