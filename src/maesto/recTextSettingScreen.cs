/*
 * Writes the part of the recording held by analysisChartScreen that falls between a start and an
 * end time to a text file, with one sample per line as time, a tab, then amplitude. The
 * constructor prefills the range as 0 to RecordTime. The "..." button fills the path from a save
 * dialog. The output button checks the inputs, writes the file, and sets DialogResult to OK, which
 * closes the form when it is shown modally. Cancel closes through the CancelButton setting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// WAVEファイルのテキスト出力（指定区間の「時刻[TAB]振幅」を1サンプル1行で書き出す）
    /// </summary>
    public class recTextSettingScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.TextBox startTimeTextBox;
        private System.Windows.Forms.TextBox endTimeTextBox;
        private System.Windows.Forms.TextBox fileTextBox;
        private System.Windows.Forms.Button fileDlgButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.SaveFileDialog textSaveFileDialog;

        private analysisChartScreen m_acs;

        public recTextSettingScreen(analysisChartScreen acs)
        {
            InitializeComponent();
            m_acs = acs;
            startTimeTextBox.Text = "0";
            endTimeTextBox.Text = Convert.ToString(m_acs.RecordTime);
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
            this.startLabel = new System.Windows.Forms.Label();
            this.endLabel = new System.Windows.Forms.Label();
            this.fileLabel = new System.Windows.Forms.Label();
            this.startTimeTextBox = new System.Windows.Forms.TextBox();
            this.endTimeTextBox = new System.Windows.Forms.TextBox();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.fileDlgButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.textSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // startLabel
            // 
            this.startLabel.BackColor = System.Drawing.Color.Transparent;
            this.startLabel.Location = new System.Drawing.Point(15, 18);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(100, 18);
            this.startLabel.Text = "開始時刻 [秒]";
            // 
            // startTimeTextBox
            // 
            this.startTimeTextBox.Location = new System.Drawing.Point(120, 15);
            this.startTimeTextBox.Name = "startTimeTextBox";
            this.startTimeTextBox.Size = new System.Drawing.Size(80, 19);
            // 
            // endLabel
            // 
            this.endLabel.BackColor = System.Drawing.Color.Transparent;
            this.endLabel.Location = new System.Drawing.Point(15, 48);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(100, 18);
            this.endLabel.Text = "終了時刻 [秒]";
            // 
            // endTimeTextBox
            // 
            this.endTimeTextBox.Location = new System.Drawing.Point(120, 45);
            this.endTimeTextBox.Name = "endTimeTextBox";
            this.endTimeTextBox.Size = new System.Drawing.Size(80, 19);
            // 
            // fileLabel
            // 
            this.fileLabel.BackColor = System.Drawing.Color.Transparent;
            this.fileLabel.Location = new System.Drawing.Point(15, 78);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(100, 18);
            this.fileLabel.Text = "出力ファイル";
            // 
            // fileTextBox
            // 
            this.fileTextBox.Location = new System.Drawing.Point(120, 75);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(200, 19);
            // 
            // fileDlgButton
            // 
            this.fileDlgButton.Location = new System.Drawing.Point(326, 73);
            this.fileDlgButton.Name = "fileDlgButton";
            this.fileDlgButton.Size = new System.Drawing.Size(30, 23);
            this.fileDlgButton.Text = "...";
            this.fileDlgButton.UseVisualStyleBackColor = true;
            this.fileDlgButton.Click += new System.EventHandler(this.fileDlgButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(200, 112);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "出力";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(281, 112);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // textSaveFileDialog
            // 
            this.textSaveFileDialog.DefaultExt = "txt";
            this.textSaveFileDialog.Filter = "テキストファイル (*.txt)|*.txt";
            // 
            // recTextSettingScreen
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(370, 147);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fileDlgButton);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.endTimeTextBox);
            this.Controls.Add(this.endLabel);
            this.Controls.Add(this.startTimeTextBox);
            this.Controls.Add(this.startLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "recTextSettingScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WAVEファイルのテキスト出力";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.recTextSettingScreen_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void fileDlgButton_Click(object sender, EventArgs e)
        {
            if (textSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileTextBox.Text = textSaveFileDialog.FileName;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double start, end;
            // Rejects text that is not a number and rejects a reversed range; equal start and end
            // are allowed and keep only samples at exactly that time.
            if (!double.TryParse(startTimeTextBox.Text, out start) || !double.TryParse(endTimeTextBox.Text, out end) || end < start)
            {
                MessageBox.Show("開始時刻と終了時刻を正しく入力して下さい。", "注意");
                return;
            }
            if (fileTextBox.Text.Length == 0)
            {
                MessageBox.Show("出力ファイル名を設定してください。", "注意");
                return;
            }

            // StreamWriter(path) creates the file or overwrites an existing one.
            StreamWriter sw = new StreamWriter(fileTextBox.Text);
            // The loop stops at the shorter of Time and WaveData, so lists of unequal length are
            // never indexed past their end.
            for (int i = 0; i < m_acs.Time.Count && i < m_acs.WaveData.Count; i++)
            {
                double t = Convert.ToDouble(m_acs.Time[i]);
                // Both bounds are inclusive: with start 1.0 and end 2.0, samples at 1.0 and at 2.0
                // are both written.
                if (t < start || t > end) continue;
                sw.Write(t);
                sw.Write("\t");
                sw.Write(m_acs.WaveData[i]);
                // Each line ends with a bare line feed rather than Environment.NewLine.
                sw.Write("\n");
            }
            sw.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void recTextSettingScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Brown, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
