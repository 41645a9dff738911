namespace maesto
{
    partial class freqComScreen
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(freqComScreen));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.saveFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.legendLabel1 = new System.Windows.Forms.Label();
            this.legendLabel2 = new System.Windows.Forms.Label();
            this.legendLabel4 = new System.Windows.Forms.Label();
            this.legendLabel3 = new System.Windows.Forms.Label();
            this.linearRadioButton = new System.Windows.Forms.RadioButton();
            this.logRadioButton = new System.Windows.Forms.RadioButton();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFileToolStripButton,
            this.printToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1075, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // saveFileToolStripButton
            // 
            this.saveFileToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveFileToolStripButton.Image = global::maesto.Properties.Resources.ﾄﾞﾗｲﾌﾞ_3_5ｲﾝﾁFDD;
            this.saveFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveFileToolStripButton.Name = "saveFileToolStripButton";
            this.saveFileToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveFileToolStripButton.Text = "テキスト保存";
            this.saveFileToolStripButton.Click += new System.EventHandler(this.saveFileToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = global::maesto.Properties.Resources.printer;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "印刷";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // legendLabel1
            // 
            this.legendLabel1.AutoSize = true;
            this.legendLabel1.BackColor = System.Drawing.Color.White;
            this.legendLabel1.Location = new System.Drawing.Point(859, 90);
            this.legendLabel1.Name = "legendLabel1";
            this.legendLabel1.Size = new System.Drawing.Size(44, 12);
            this.legendLabel1.TabIndex = 2;
            this.legendLabel1.Text = "legend1";
            // 
            // legendLabel2
            // 
            this.legendLabel2.AutoSize = true;
            this.legendLabel2.BackColor = System.Drawing.Color.White;
            this.legendLabel2.Location = new System.Drawing.Point(859, 108);
            this.legendLabel2.Name = "legendLabel2";
            this.legendLabel2.Size = new System.Drawing.Size(44, 12);
            this.legendLabel2.TabIndex = 3;
            this.legendLabel2.Text = "legend2";
            // 
            // legendLabel4
            // 
            this.legendLabel4.AutoSize = true;
            this.legendLabel4.BackColor = System.Drawing.Color.White;
            this.legendLabel4.Location = new System.Drawing.Point(859, 144);
            this.legendLabel4.Name = "legendLabel4";
            this.legendLabel4.Size = new System.Drawing.Size(44, 12);
            this.legendLabel4.TabIndex = 5;
            this.legendLabel4.Text = "legend4";
            // 
            // legendLabel3
            // 
            this.legendLabel3.AutoSize = true;
            this.legendLabel3.BackColor = System.Drawing.Color.White;
            this.legendLabel3.Location = new System.Drawing.Point(859, 126);
            this.legendLabel3.Name = "legendLabel3";
            this.legendLabel3.Size = new System.Drawing.Size(44, 12);
            this.legendLabel3.TabIndex = 4;
            this.legendLabel3.Text = "legend3";
            // 
            // linearRadioButton
            // 
            this.linearRadioButton.AutoSize = true;
            this.linearRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.linearRadioButton.Checked = true;
            this.linearRadioButton.Location = new System.Drawing.Point(15, 32);
            this.linearRadioButton.Name = "linearRadioButton";
            this.linearRadioButton.Size = new System.Drawing.Size(48, 16);
            this.linearRadioButton.TabIndex = 6;
            this.linearRadioButton.TabStop = true;
            this.linearRadioButton.Text = "リニア";
            this.linearRadioButton.UseVisualStyleBackColor = false;
            this.linearRadioButton.CheckedChanged += new System.EventHandler(this.linearRadioButton_CheckedChanged);
            // 
            // logRadioButton
            // 
            this.logRadioButton.AutoSize = true;
            this.logRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.logRadioButton.Location = new System.Drawing.Point(69, 32);
            this.logRadioButton.Name = "logRadioButton";
            this.logRadioButton.Size = new System.Drawing.Size(41, 16);
            this.logRadioButton.TabIndex = 7;
            this.logRadioButton.Text = "ログ";
            this.logRadioButton.UseVisualStyleBackColor = false;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Location = new System.Drawing.Point(12, 54);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(1050, 300);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "テキスト（タブ区切り）|*.txt";
            // 
            // freqComScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1075, 369);
            this.Controls.Add(this.logRadioButton);
            this.Controls.Add(this.linearRadioButton);
            this.Controls.Add(this.legendLabel4);
            this.Controls.Add(this.legendLabel3);
            this.Controls.Add(this.legendLabel2);
            this.Controls.Add(this.legendLabel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "freqComScreen";
            this.Text = "周波数比較";
            this.Load += new System.EventHandler(this.freqComScreen_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label legendLabel1;
        private System.Windows.Forms.Label legendLabel2;
        private System.Windows.Forms.Label legendLabel4;
        private System.Windows.Forms.Label legendLabel3;
        private System.Windows.Forms.RadioButton linearRadioButton;
        private System.Windows.Forms.RadioButton logRadioButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolStripButton saveFileToolStripButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

    }
}
