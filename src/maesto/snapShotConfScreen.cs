/*
 * Lists the snapshots held by a freqform. The constructor takes the count from the first element
 * of FreqCompArray, formats each index through freqCompSelectScreen.snapShotText, and reports the
 * total in the message label. OK closes the form through its DialogResult.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// これまでに撮ったスナップショットの確認
    /// </summary>
    public class snapShotConfScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.ListBox snapShotListBox;
        private System.Windows.Forms.Button okButton;

        public snapShotConfScreen(freqform fqf)
        {
            InitializeComponent();
            // Only element 0 of FreqCompArray is counted, and it must be an ArrayList or the cast
            // throws.
            int count = ((ArrayList)fqf.FreqCompArray[0]).Count;
            for (int i = 0; i < count; i++)
            {
                // Text for each entry comes from the shared static formatter, so this list matches
                // that screen's wording.
                snapShotListBox.Items.Add(freqCompSelectScreen.snapShotText(fqf, i));
            }
            // With no snapshots, the count shows 0 and the list stays empty.
            messageLabel.Text = "スナップショットを撮りました。（" + Convert.ToString(count) + " 件）";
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.snapShotListBox = new System.Windows.Forms.ListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.Location = new System.Drawing.Point(12, 10);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(290, 18);
            // 
            // snapShotListBox
            // 
            this.snapShotListBox.ItemHeight = 12;
            this.snapShotListBox.Location = new System.Drawing.Point(12, 32);
            this.snapShotListBox.Name = "snapShotListBox";
            this.snapShotListBox.Size = new System.Drawing.Size(290, 124);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(227, 165);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // snapShotConfScreen
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 200);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.snapShotListBox);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "snapShotConfScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "スナップショット";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.snapShotConfScreen_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        private void snapShotConfScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Silver, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
