/*
 * Lets the user pick up to four snapshot columns to compare, moving entries between a left list
 * and a right list. The constructor reads the number of columns from row 0 of
 * freqform.FreqCompArray and fills the left list with one text per column. The add button moves
 * the selected left entry to the right list unless four are already there, and the remove button
 * moves one back. The right list is exposed through ListBox2.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// 周波数特性（比較モード）で重ねて描くスナップショットを4つまで選ぶ
    /// </summary>
    public class freqCompSelectScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        private freqform m_fqf;

        public freqCompSelectScreen(mainscreen frm, analysisChartScreen acs, freqform fqf)
        {
            InitializeComponent();
            m_fqf = fqf;

            // With no form or no snapshots, the left list stays empty and adding is disabled, so
            // the right list can never fill.
            if (m_fqf == null || m_fqf.IsDisposed || m_fqf.FreqCompArray.Count == 0)
            {
                messageLabel.Text = "スナップショットがありません。周波数特性画面でスナップショットを撮って下さい。";
                addButton.Enabled = false;
                return;
            }
            messageLabel.Text = "比較するスナップショットを4つまで選んで下さい。";
            //列番号は項目の最後の1文字で受け渡すので、0～9番まで
            int count = Math.Min(10, ((ArrayList)m_fqf.FreqCompArray[0]).Count);
            for (int i = 0; i < count; i++)
            {
                listBox1.Items.Add(snapShotText(m_fqf, i));
            }
        }

        /// <summary>
        /// スナップショットの表示（ストラテジー、秒、音名、列番号）
        /// </summary>
        internal static string snapShotText(freqform fqf, int column)
        {
            // Rows 0, 1 and 2 of FreqCompArray are read at the same column, so each row must have
            // at least column + 1 entries.
            return Convert.ToString(((ArrayList)fqf.FreqCompArray[0])[column]) + " "
                + Convert.ToString(((ArrayList)fqf.FreqCompArray[1])[column]) + "s "
                + Convert.ToString(((ArrayList)fqf.FreqCompArray[2])[column]) + "  No." + Convert.ToString(column);
        }

        public ListBox ListBox2
        {
            get { return listBox2; }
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.Location = new System.Drawing.Point(12, 10);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(480, 18);
            // 
            // listBox1
            // 
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(12, 35);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(210, 160);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(232, 80);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(40, 23);
            this.addButton.Text = "→";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(232, 115);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(40, 23);
            this.removeButton.Text = "←";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // listBox2
            // 
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(282, 35);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(210, 160);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(336, 205);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(417, 205);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // freqCompSelectScreen
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(504, 240);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "freqCompSelectScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "周波数特性（比較モード）";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.freqCompSelectScreen_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        private void addButton_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
            {
                return;
            }
            // The fifth pick is refused with a message, and the selection stays in the left list.
            if (listBox2.Items.Count >= 4)
            {
                MessageBox.Show("比較できるのは4つまでです。", "注意");
                return;
            }
            // The item is added before it is removed, because removing it first would change
            // listBox1.SelectedItem.
            listBox2.Items.Add(listBox1.SelectedItem);
            listBox1.Items.Remove(listBox1.SelectedItem);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (listBox2.SelectedItem == null)
            {
                return;
            }
            // Returning an item has no limit, and it goes to the end of the left list rather than
            // back to its old position.
            listBox1.Items.Add(listBox2.SelectedItem);
            listBox2.Items.Remove(listBox2.SelectedItem);
        }

        private void freqCompSelectScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The gradient runs from silver at the top to white at the form's full outer height.
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Silver, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
