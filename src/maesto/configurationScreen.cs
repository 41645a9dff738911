/*
 * Modal settings dialog for an analysisChartScreen. The constructor copies the chart's split time,
 * sensitivity, centre A, calibration factor and temperament key into the controls, and
 * okButton_Click writes them all back together. The temperament choice is held in tempKeyFlag
 * while the dialog is open, and this form writes nothing to the chart until OK succeeds.
 * temperamentName turns a key flag into the text shown in temperamentLabel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// 解析設定（分割時間・感度・センターA・音名補正係数・音律）
    /// </summary>
    public class configurationScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label splitTimeLabel;
        private System.Windows.Forms.Label sensitivityLabel;
        private System.Windows.Forms.Label centerALabel;
        private System.Windows.Forms.Label calibrationLabel;
        private System.Windows.Forms.Label temperamentTitleLabel;
        private System.Windows.Forms.Label temperamentLabel;
        private System.Windows.Forms.ComboBox splitTimeComboBox;
        private System.Windows.Forms.ComboBox sensitivityComboBox;
        private System.Windows.Forms.TextBox centerATextBox;
        private System.Windows.Forms.TextBox calibrationTextBox;
        private System.Windows.Forms.Button temperamentButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        private analysisChartScreen m_acs;
        /// <summary>
        /// Pending key flag, read and replaced through TempKeyFlag and copied to m_acs.KeyFlag only
        /// on OK.
        /// </summary>
        private string tempKeyFlag;

        public configurationScreen(analysisChartScreen acs)
        {
            InitializeComponent();
            m_acs = acs;

            splitTimeComboBox.Items.AddRange(new object[] { "0.1", "0.04", "0.02" });
            // Selection matches by string, so a split time not in the list, such as 0.05, leaves
            // SelectedIndex at -1 and falls back to "0.1".
            splitTimeComboBox.SelectedItem = Convert.ToString(m_acs.SplitTime);
            if (splitTimeComboBox.SelectedIndex < 0) splitTimeComboBox.SelectedIndex = 0;
            for (int i = 10; i <= 100; i += 10)
            {
                sensitivityComboBox.Items.Add(Convert.ToString(i));
            }
            // The value is truncated before matching: 35.7 becomes "35", which is not offered, so
            // index 4 ("50") is chosen.
            sensitivityComboBox.SelectedItem = Convert.ToString((int)m_acs.SensitivityValue);
            if (sensitivityComboBox.SelectedIndex < 0) sensitivityComboBox.SelectedIndex = 4;
            centerATextBox.Text = Convert.ToString(m_acs.CenterA);
            calibrationTextBox.Text = Convert.ToString(m_acs.NoteCalibrationFactor);

            tempKeyFlag = m_acs.KeyFlag;
            temperamentLabel.Text = temperamentName(m_acs);
        }

        /// <summary>
        /// 解析チャートの音律の表示名（平均律、純正律 ハ長調（C dur） など）
        /// </summary>
        internal static string temperamentName(analysisChartScreen acs)
        {
            // Each KeyCommentArray entry is an ArrayList holding a key flag at [0] and a display
            // name at [1]. A match at entry 0 is shown by name alone, later matches get the
            // prefix, and an unmatched flag is returned as it stands.
            for (int i = 0; i < acs.KeyCommentArray.Count; i++)
            {
                ArrayList key = (ArrayList)acs.KeyCommentArray[i];
                if (Convert.ToString(key[0]) == acs.KeyFlag)
                {
                    return (i == 0 ? "" : "純正律 ") + Convert.ToString(key[1]);
                }
            }
            return acs.KeyFlag;
        }

        /// <summary>
        /// 音律選択画面とのやりとり
        /// </summary>
        public string TempKeyFlag
        {
            get { return tempKeyFlag; }
            set { tempKeyFlag = value; }
        }

        /// <summary>
        /// Public accessor for the label text, so code outside this form can update the displayed
        /// temperament name.
        /// </summary>
        public string temperamentLabel_Text
        {
            get { return temperamentLabel.Text; }
            set { temperamentLabel.Text = value; }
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
            this.splitTimeLabel = new System.Windows.Forms.Label();
            this.sensitivityLabel = new System.Windows.Forms.Label();
            this.centerALabel = new System.Windows.Forms.Label();
            this.calibrationLabel = new System.Windows.Forms.Label();
            this.temperamentTitleLabel = new System.Windows.Forms.Label();
            this.temperamentLabel = new System.Windows.Forms.Label();
            this.splitTimeComboBox = new System.Windows.Forms.ComboBox();
            this.sensitivityComboBox = new System.Windows.Forms.ComboBox();
            this.centerATextBox = new System.Windows.Forms.TextBox();
            this.calibrationTextBox = new System.Windows.Forms.TextBox();
            this.temperamentButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // splitTimeLabel
            // 
            this.splitTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.splitTimeLabel.Location = new System.Drawing.Point(15, 18);
            this.splitTimeLabel.Name = "splitTimeLabel";
            this.splitTimeLabel.Size = new System.Drawing.Size(130, 18);
            this.splitTimeLabel.Text = "分割時間 [秒]";
            // 
            // splitTimeComboBox
            // 
            this.splitTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.splitTimeComboBox.Location = new System.Drawing.Point(150, 15);
            this.splitTimeComboBox.Name = "splitTimeComboBox";
            this.splitTimeComboBox.Size = new System.Drawing.Size(100, 20);
            // 
            // sensitivityLabel
            // 
            this.sensitivityLabel.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityLabel.Location = new System.Drawing.Point(15, 48);
            this.sensitivityLabel.Name = "sensitivityLabel";
            this.sensitivityLabel.Size = new System.Drawing.Size(130, 18);
            this.sensitivityLabel.Text = "感度";
            // 
            // sensitivityComboBox
            // 
            this.sensitivityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensitivityComboBox.Location = new System.Drawing.Point(150, 45);
            this.sensitivityComboBox.Name = "sensitivityComboBox";
            this.sensitivityComboBox.Size = new System.Drawing.Size(100, 20);
            // 
            // centerALabel
            // 
            this.centerALabel.BackColor = System.Drawing.Color.Transparent;
            this.centerALabel.Location = new System.Drawing.Point(15, 78);
            this.centerALabel.Name = "centerALabel";
            this.centerALabel.Size = new System.Drawing.Size(130, 18);
            this.centerALabel.Text = "センターA [Hz]";
            // 
            // centerATextBox
            // 
            this.centerATextBox.Location = new System.Drawing.Point(150, 75);
            this.centerATextBox.Name = "centerATextBox";
            this.centerATextBox.Size = new System.Drawing.Size(100, 19);
            // 
            // calibrationLabel
            // 
            this.calibrationLabel.BackColor = System.Drawing.Color.Transparent;
            this.calibrationLabel.Location = new System.Drawing.Point(15, 108);
            this.calibrationLabel.Name = "calibrationLabel";
            this.calibrationLabel.Size = new System.Drawing.Size(130, 18);
            this.calibrationLabel.Text = "音名補正係数";
            // 
            // calibrationTextBox
            // 
            this.calibrationTextBox.Location = new System.Drawing.Point(150, 105);
            this.calibrationTextBox.Name = "calibrationTextBox";
            this.calibrationTextBox.Size = new System.Drawing.Size(100, 19);
            // 
            // temperamentTitleLabel
            // 
            this.temperamentTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.temperamentTitleLabel.Location = new System.Drawing.Point(15, 138);
            this.temperamentTitleLabel.Name = "temperamentTitleLabel";
            this.temperamentTitleLabel.Size = new System.Drawing.Size(130, 18);
            this.temperamentTitleLabel.Text = "音律";
            // 
            // temperamentLabel
            // 
            this.temperamentLabel.BackColor = System.Drawing.Color.Transparent;
            this.temperamentLabel.Location = new System.Drawing.Point(150, 138);
            this.temperamentLabel.Name = "temperamentLabel";
            this.temperamentLabel.Size = new System.Drawing.Size(170, 18);
            // 
            // temperamentButton
            // 
            this.temperamentButton.Location = new System.Drawing.Point(150, 160);
            this.temperamentButton.Name = "temperamentButton";
            this.temperamentButton.Size = new System.Drawing.Size(100, 23);
            this.temperamentButton.Text = "音律の選択...";
            this.temperamentButton.UseVisualStyleBackColor = true;
            this.temperamentButton.Click += new System.EventHandler(this.temperamentButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(164, 200);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(245, 200);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // configurationScreen
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(335, 235);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.temperamentButton);
            this.Controls.Add(this.temperamentLabel);
            this.Controls.Add(this.temperamentTitleLabel);
            this.Controls.Add(this.calibrationTextBox);
            this.Controls.Add(this.calibrationLabel);
            this.Controls.Add(this.centerATextBox);
            this.Controls.Add(this.centerALabel);
            this.Controls.Add(this.sensitivityComboBox);
            this.Controls.Add(this.sensitivityLabel);
            this.Controls.Add(this.splitTimeComboBox);
            this.Controls.Add(this.splitTimeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "configurationScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "解析設定";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.configurationScreen_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void temperamentButton_Click(object sender, EventArgs e)
        {
            // The selection screen receives both the chart and this form, and ShowDialog blocks
            // until it closes.
            temperamentSelectionScreen tss = new temperamentSelectionScreen(m_acs, this);
            tss.ShowDialog();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double centerA, calibration;
            // Only the two text fields can fail to parse. The combo boxes are drop-down lists that
            // always hold a selection after the constructor's fallbacks.
            if (!double.TryParse(centerATextBox.Text, out centerA) || !double.TryParse(calibrationTextBox.Text, out calibration))
            {
                MessageBox.Show("センターAと音名補正係数には数値を入力して下さい。", "注意");
                return;
            }
            // Nothing reaches the chart until both parses succeed, so a rejected entry changes no
            // setting.
            m_acs.SplitTime = Convert.ToDouble(splitTimeComboBox.SelectedItem);
            m_acs.SensitivityValue = Convert.ToDouble(sensitivityComboBox.SelectedItem);
            m_acs.CenterA = centerA;
            m_acs.NoteCalibrationFactor = calibration;
            m_acs.KeyFlag = tempKeyFlag;
            this.DialogResult = DialogResult.OK;
        }

        private void configurationScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // A brown-to-white gradient fills the background behind the controls, showing through
            // the transparent label backgrounds.
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Brown, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
