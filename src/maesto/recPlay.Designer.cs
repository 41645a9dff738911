using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Runtime;
using System.Media;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using MMSYSTEM;
using LIB;
using RIFF;

namespace maesto
{
	partial class recPlay
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージャ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(recPlay));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.recToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.playToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.proPlayToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pauseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.playComboBox = new System.Windows.Forms.ComboBox();
            this.recordingSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.recTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.playTimer = new System.Windows.Forms.Timer(this.components);
            this.saveTextBox = new System.Windows.Forms.TextBox();
            this.FileDlgButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recToolStripButton,
            this.playToolStripButton,
            this.proPlayToolStripButton,
            this.pauseToolStripButton,
            this.stopToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(271, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // recToolStripButton
            // 
            this.recToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.recToolStripButton.Image = global::maesto.Properties.Resources.record;
            this.recToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.recToolStripButton.Name = "recToolStripButton";
            this.recToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.recToolStripButton.Text = "録音開始";
            this.recToolStripButton.Click += new System.EventHandler(this.recToolStripButton_Click);
            // 
            // playToolStripButton
            // 
            this.playToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.playToolStripButton.Image = global::maesto.Properties.Resources.play1;
            this.playToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.playToolStripButton.Name = "playToolStripButton";
            this.playToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.playToolStripButton.Text = "通常再生";
            this.playToolStripButton.Click += new System.EventHandler(this.playToolStripButton_Click);
            // 
            // proPlayToolStripButton
            // 
            this.proPlayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.proPlayToolStripButton.Image = global::maesto.Properties.Resources.prpPlay;
            this.proPlayToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.proPlayToolStripButton.Name = "proPlayToolStripButton";
            this.proPlayToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.proPlayToolStripButton.Text = "コンサートホール再生";
            this.proPlayToolStripButton.Click += new System.EventHandler(this.proPlayToolStripButton_Click);
            // 
            // pauseToolStripButton
            // 
            this.pauseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pauseToolStripButton.Enabled = false;
            this.pauseToolStripButton.Image = global::maesto.Properties.Resources.pause;
            this.pauseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pauseToolStripButton.Name = "pauseToolStripButton";
            this.pauseToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pauseToolStripButton.Text = "一時停止";
            this.pauseToolStripButton.Click += new System.EventHandler(this.pauseToolStripButton_Click);
            // 
            // stopToolStripButton
            // 
            this.stopToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopToolStripButton.Enabled = false;
            this.stopToolStripButton.Image = global::maesto.Properties.Resources.stop1;
            this.stopToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopToolStripButton.Name = "stopToolStripButton";
            this.stopToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stopToolStripButton.Text = "録音／再生の停止";
            this.stopToolStripButton.Click += new System.EventHandler(this.stopToolStripButton_Click);
            // 
            // playComboBox
            // 
            this.playComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.playComboBox.FormattingEnabled = true;
            this.playComboBox.Location = new System.Drawing.Point(26, 92);
            this.playComboBox.Name = "playComboBox";
            this.playComboBox.Size = new System.Drawing.Size(205, 20);
            this.playComboBox.TabIndex = 0;
            this.playComboBox.TabStop = false;
            // 
            // recordingSaveFileDialog
            // 
            this.recordingSaveFileDialog.Filter = "(*.wav)|*.wav";
            // 
            // recTimer
            // 
            this.recTimer.Tick += new System.EventHandler(this.recTimer_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 127);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(271, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Maroon;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(31, 17);
            this.toolStripStatusLabel1.Text = "状態";
            // 
            // playTimer
            // 
            this.playTimer.Interval = 20;
            this.playTimer.Tick += new System.EventHandler(this.playTimer_Tick);
            // 
            // saveTextBox
            // 
            this.saveTextBox.Location = new System.Drawing.Point(26, 50);
            this.saveTextBox.Name = "saveTextBox";
            this.saveTextBox.Size = new System.Drawing.Size(176, 19);
            this.saveTextBox.TabIndex = 3;
            // 
            // FileDlgButton
            // 
            this.FileDlgButton.ForeColor = System.Drawing.Color.Black;
            this.FileDlgButton.Location = new System.Drawing.Point(209, 50);
            this.FileDlgButton.Name = "FileDlgButton";
            this.FileDlgButton.Size = new System.Drawing.Size(22, 19);
            this.FileDlgButton.TabIndex = 4;
            this.FileDlgButton.Text = "...";
            this.FileDlgButton.UseVisualStyleBackColor = true;
            this.FileDlgButton.Click += new System.EventHandler(this.FileDlgButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(24, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "録音ファイル保存先:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(24, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "再生ファイル（解析済み）:";
            // 
            // recPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(271, 149);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FileDlgButton);
            this.Controls.Add(this.saveTextBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.playComboBox);
            this.Controls.Add(this.toolStrip);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "recPlay";
            this.Text = "プレイチャート";
            this.Load += new System.EventHandler(this.recPlay_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.recPlay_Paint);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox saveTextBox;
		private System.Windows.Forms.Button FileDlgButton;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
	}
}
