/*
 * Shows the frequency spectrum of one analysis column from an analysisChartScreen as a graph with
 * a logarithmic frequency axis. It also fills labels with the player frequency's first six
 * harmonics and a note name for each. All data comes from the owning screen (m_acs), indexed by
 * its FftTargetColumn. Load and Activated redraw the graph through freqDraw and refresh the
 * harmonic labels through freqCalculation. The linear/log radio button redraws the curve with
 * switchDraw. Snap Shot adds the current column to freqCompArray and opens a confirmation screen,
 * and the toolbar button writes the last drawn column to a tab-separated text file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Media;

namespace maesto
{
   public class freqform : System.Windows.Forms.Form
	{
      private System.Windows.Forms.Label hzLabel;
      private System.Windows.Forms.Label freqText;
      private System.Windows.Forms.Label noteText;
      private System.Windows.Forms.PictureBox freqPictureBox;
      private System.Windows.Forms.StatusStrip statusStrip;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
      private System.Windows.Forms.RadioButton logRadioButton;
      private System.Windows.Forms.RadioButton linearRadioButton;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label codeLabel6;
      private System.Windows.Forms.Label fundLabel;
      private System.Windows.Forms.Label codeLabel5;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label codeLabel4;
      private System.Windows.Forms.Label secondLabel;
      private System.Windows.Forms.Label codeLabel3;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label codeLabel2;
      private System.Windows.Forms.Label thirdLabel;
      private System.Windows.Forms.Label codeLabel1;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label sixthLabel;
      private System.Windows.Forms.Label fourthLabel;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label fifthLabel;
      private System.Windows.Forms.ToolStripStatusLabel strategyNameToolStripStatusLabel;
      private System.Windows.Forms.ToolStripStatusLabel secondToolStripStatusLabel;
      private System.Windows.Forms.Button snapShotButton;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripButton saveToolStripButton;
      private System.Windows.Forms.SaveFileDialog saveFileDialog;

      //対数目盛の1桁分の幅
      private double decadeWidth = 133;

      /// <summary>
      /// Owning analysis screen and the only source of spectra, frequency bins, note tables and the
      /// selected column; set once by the constructor.
      /// </summary>
      analysisChartScreen m_acs;
      /// <summary>
      /// Copy of the column most recently plotted by freqDraw; saveToolStripButton_Click reads it,
      /// so a save needs a successful draw first.
      /// </summary>
      ArrayList graphTargetWaveNorm;

      /// <summary>
      /// スナップショット用Array
      /// </summary>
      ArrayList freqCompArray;

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Standard designer disposal: releases designer-held components on explicit disposal, then
      /// lets the base Form dispose its controls.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Designer layout. Both radio buttons sit directly on the form, so they form one exclusive
      /// group; only linearRadioButton has a handler, which fires both when it is checked and when
      /// choosing log unchecks it. The 490x220 picture box matches the bitmaps created in the
      /// drawing code.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(freqform));
         this.hzLabel = new System.Windows.Forms.Label();
         this.freqText = new System.Windows.Forms.Label();
         this.noteText = new System.Windows.Forms.Label();
         this.freqPictureBox = new System.Windows.Forms.PictureBox();
         this.statusStrip = new System.Windows.Forms.StatusStrip();
         this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.strategyNameToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.secondToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.logRadioButton = new System.Windows.Forms.RadioButton();
         this.linearRadioButton = new System.Windows.Forms.RadioButton();
         this.panel1 = new System.Windows.Forms.Panel();
         this.label1 = new System.Windows.Forms.Label();
         this.codeLabel6 = new System.Windows.Forms.Label();
         this.fundLabel = new System.Windows.Forms.Label();
         this.codeLabel5 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.codeLabel4 = new System.Windows.Forms.Label();
         this.secondLabel = new System.Windows.Forms.Label();
         this.codeLabel3 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.codeLabel2 = new System.Windows.Forms.Label();
         this.thirdLabel = new System.Windows.Forms.Label();
         this.codeLabel1 = new System.Windows.Forms.Label();
         this.label11 = new System.Windows.Forms.Label();
         this.sixthLabel = new System.Windows.Forms.Label();
         this.fourthLabel = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.label9 = new System.Windows.Forms.Label();
         this.fifthLabel = new System.Windows.Forms.Label();
         this.snapShotButton = new System.Windows.Forms.Button();
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
         this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
         ((System.ComponentModel.ISupportInitialize)(this.freqPictureBox)).BeginInit();
         this.statusStrip.SuspendLayout();
         this.panel1.SuspendLayout();
         this.toolStrip1.SuspendLayout();
         this.SuspendLayout();
         // 
         // hzLabel
         // 
         this.hzLabel.AutoSize = true;
         this.hzLabel.BackColor = System.Drawing.Color.White;
         this.hzLabel.Location = new System.Drawing.Point(93, 94);
         this.hzLabel.Name = "hzLabel";
         this.hzLabel.Size = new System.Drawing.Size(18, 12);
         this.hzLabel.TabIndex = 43;
         this.hzLabel.Text = "Hz";
         // 
         // freqText
         // 
         this.freqText.AutoSize = true;
         this.freqText.BackColor = System.Drawing.SystemColors.Window;
         this.freqText.Location = new System.Drawing.Point(67, 94);
         this.freqText.Name = "freqText";
         this.freqText.Size = new System.Drawing.Size(23, 12);
         this.freqText.TabIndex = 41;
         this.freqText.Text = "---";
         this.freqText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // noteText
         // 
         this.noteText.AutoSize = true;
         this.noteText.BackColor = System.Drawing.Color.White;
         this.noteText.Location = new System.Drawing.Point(67, 80);
         this.noteText.Name = "noteText";
         this.noteText.Size = new System.Drawing.Size(23, 12);
         this.noteText.TabIndex = 42;
         this.noteText.Tag = "noteText";
         this.noteText.Text = "---";
         this.noteText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // freqPictureBox
         // 
         this.freqPictureBox.BackColor = System.Drawing.Color.White;
         this.freqPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.freqPictureBox.Location = new System.Drawing.Point(22, 55);
         this.freqPictureBox.Name = "freqPictureBox";
         this.freqPictureBox.Size = new System.Drawing.Size(490, 220);
         this.freqPictureBox.TabIndex = 45;
         this.freqPictureBox.TabStop = false;
         this.freqPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.freqPictureBox_Paint);
         // 
         // statusStrip
         // 
         this.statusStrip.BackColor = System.Drawing.SystemColors.ControlLight;
         this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.strategyNameToolStripStatusLabel,
            this.secondToolStripStatusLabel});
         this.statusStrip.Location = new System.Drawing.Point(0, 367);
         this.statusStrip.Name = "statusStrip";
         this.statusStrip.Size = new System.Drawing.Size(535, 23);
         this.statusStrip.TabIndex = 46;
         this.statusStrip.Text = "statusStrip1";
         // 
         // toolStripStatusLabel
         // 
         this.toolStripStatusLabel.BackColor = System.Drawing.SystemColors.ControlLight;
         this.toolStripStatusLabel.Name = "toolStripStatusLabel";
         this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 18);
         // 
         // strategyNameToolStripStatusLabel
         // 
         this.strategyNameToolStripStatusLabel.Name = "strategyNameToolStripStatusLabel";
         this.strategyNameToolStripStatusLabel.Size = new System.Drawing.Size(98, 18);
         this.strategyNameToolStripStatusLabel.Text = "Strategy Name";
         // 
         // secondToolStripStatusLabel
         // 
         this.secondToolStripStatusLabel.Name = "secondToolStripStatusLabel";
         this.secondToolStripStatusLabel.Size = new System.Drawing.Size(92, 18);
         this.secondToolStripStatusLabel.Text = "Target Second";
         // 
         // logRadioButton
         // 
         this.logRadioButton.AutoSize = true;
         this.logRadioButton.BackColor = System.Drawing.Color.Transparent;
         this.logRadioButton.ForeColor = System.Drawing.Color.Transparent;
         this.logRadioButton.Location = new System.Drawing.Point(83, 32);
         this.logRadioButton.Name = "logRadioButton";
         this.logRadioButton.Size = new System.Drawing.Size(41, 16);
         this.logRadioButton.TabIndex = 0;
         this.logRadioButton.Text = "ログ";
         this.logRadioButton.UseVisualStyleBackColor = false;
         // 
         // linearRadioButton
         // 
         this.linearRadioButton.AutoSize = true;
         this.linearRadioButton.BackColor = System.Drawing.Color.Transparent;
         this.linearRadioButton.Checked = true;
         this.linearRadioButton.ForeColor = System.Drawing.Color.Transparent;
         this.linearRadioButton.Location = new System.Drawing.Point(22, 32);
         this.linearRadioButton.Name = "linearRadioButton";
         this.linearRadioButton.Size = new System.Drawing.Size(48, 16);
         this.linearRadioButton.TabIndex = 0;
         this.linearRadioButton.TabStop = true;
         this.linearRadioButton.Text = "リニア";
         this.linearRadioButton.UseVisualStyleBackColor = false;
         this.linearRadioButton.CheckedChanged += new System.EventHandler(this.linearRadioButton_CheckedChanged);
         // 
         // panel1
         // 
         this.panel1.BackColor = System.Drawing.SystemColors.WindowFrame;
         this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel1.Controls.Add(this.label1);
         this.panel1.Controls.Add(this.codeLabel6);
         this.panel1.Controls.Add(this.fundLabel);
         this.panel1.Controls.Add(this.codeLabel5);
         this.panel1.Controls.Add(this.label3);
         this.panel1.Controls.Add(this.codeLabel4);
         this.panel1.Controls.Add(this.secondLabel);
         this.panel1.Controls.Add(this.codeLabel3);
         this.panel1.Controls.Add(this.label5);
         this.panel1.Controls.Add(this.codeLabel2);
         this.panel1.Controls.Add(this.thirdLabel);
         this.panel1.Controls.Add(this.codeLabel1);
         this.panel1.Controls.Add(this.label11);
         this.panel1.Controls.Add(this.sixthLabel);
         this.panel1.Controls.Add(this.fourthLabel);
         this.panel1.Controls.Add(this.label7);
         this.panel1.Controls.Add(this.label9);
         this.panel1.Controls.Add(this.fifthLabel);
         this.panel1.Location = new System.Drawing.Point(22, 282);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(335, 77);
         this.panel1.TabIndex = 49;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.BackColor = System.Drawing.Color.Transparent;
         this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.label1.ForeColor = System.Drawing.Color.White;
         this.label1.Location = new System.Drawing.Point(3, 9);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(81, 12);
         this.label1.TabIndex = 5;
         this.label1.Text = "Fundamental";
         // 
         // codeLabel6
         // 
         this.codeLabel6.AutoSize = true;
         this.codeLabel6.BackColor = System.Drawing.Color.Transparent;
         this.codeLabel6.ForeColor = System.Drawing.Color.White;
         this.codeLabel6.Location = new System.Drawing.Point(284, 53);
         this.codeLabel6.Name = "codeLabel6";
         this.codeLabel6.Size = new System.Drawing.Size(23, 12);
         this.codeLabel6.TabIndex = 22;
         this.codeLabel6.Text = "---";
         // 
         // fundLabel
         // 
         this.fundLabel.AutoSize = true;
         this.fundLabel.BackColor = System.Drawing.Color.Transparent;
         this.fundLabel.ForeColor = System.Drawing.Color.White;
         this.fundLabel.Location = new System.Drawing.Point(92, 10);
         this.fundLabel.Name = "fundLabel";
         this.fundLabel.Size = new System.Drawing.Size(23, 12);
         this.fundLabel.TabIndex = 6;
         this.fundLabel.Text = "---";
         // 
         // codeLabel5
         // 
         this.codeLabel5.AutoSize = true;
         this.codeLabel5.BackColor = System.Drawing.Color.Transparent;
         this.codeLabel5.ForeColor = System.Drawing.Color.White;
         this.codeLabel5.Location = new System.Drawing.Point(284, 31);
         this.codeLabel5.Name = "codeLabel5";
         this.codeLabel5.Size = new System.Drawing.Size(23, 12);
         this.codeLabel5.TabIndex = 21;
         this.codeLabel5.Text = "---";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.BackColor = System.Drawing.Color.Transparent;
         this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.label3.ForeColor = System.Drawing.Color.White;
         this.label3.Location = new System.Drawing.Point(21, 31);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(26, 12);
         this.label3.TabIndex = 7;
         this.label3.Text = "2nd";
         // 
         // codeLabel4
         // 
         this.codeLabel4.AutoSize = true;
         this.codeLabel4.BackColor = System.Drawing.Color.Transparent;
         this.codeLabel4.ForeColor = System.Drawing.Color.White;
         this.codeLabel4.Location = new System.Drawing.Point(284, 10);
         this.codeLabel4.Name = "codeLabel4";
         this.codeLabel4.Size = new System.Drawing.Size(23, 12);
         this.codeLabel4.TabIndex = 20;
         this.codeLabel4.Text = "---";
         // 
         // secondLabel
         // 
         this.secondLabel.AutoSize = true;
         this.secondLabel.BackColor = System.Drawing.Color.Transparent;
         this.secondLabel.ForeColor = System.Drawing.Color.White;
         this.secondLabel.Location = new System.Drawing.Point(92, 31);
         this.secondLabel.Name = "secondLabel";
         this.secondLabel.Size = new System.Drawing.Size(23, 12);
         this.secondLabel.TabIndex = 8;
         this.secondLabel.Text = "---";
         // 
         // codeLabel3
         // 
         this.codeLabel3.AutoSize = true;
         this.codeLabel3.BackColor = System.Drawing.Color.Transparent;
         this.codeLabel3.ForeColor = System.Drawing.Color.White;
         this.codeLabel3.Location = new System.Drawing.Point(142, 53);
         this.codeLabel3.Name = "codeLabel3";
         this.codeLabel3.Size = new System.Drawing.Size(23, 12);
         this.codeLabel3.TabIndex = 19;
         this.codeLabel3.Text = "---";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.BackColor = System.Drawing.Color.Transparent;
         this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.label5.ForeColor = System.Drawing.Color.White;
         this.label5.Location = new System.Drawing.Point(21, 53);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(24, 12);
         this.label5.TabIndex = 9;
         this.label5.Text = "3rd";
         // 
         // codeLabel2
         // 
         this.codeLabel2.AutoSize = true;
         this.codeLabel2.BackColor = System.Drawing.Color.Transparent;
         this.codeLabel2.ForeColor = System.Drawing.Color.White;
         this.codeLabel2.Location = new System.Drawing.Point(142, 31);
         this.codeLabel2.Name = "codeLabel2";
         this.codeLabel2.Size = new System.Drawing.Size(23, 12);
         this.codeLabel2.TabIndex = 18;
         this.codeLabel2.Text = "---";
         // 
         // thirdLabel
         // 
         this.thirdLabel.AutoSize = true;
         this.thirdLabel.BackColor = System.Drawing.Color.Transparent;
         this.thirdLabel.ForeColor = System.Drawing.Color.White;
         this.thirdLabel.Location = new System.Drawing.Point(92, 53);
         this.thirdLabel.Name = "thirdLabel";
         this.thirdLabel.Size = new System.Drawing.Size(23, 12);
         this.thirdLabel.TabIndex = 10;
         this.thirdLabel.Text = "---";
         // 
         // codeLabel1
         // 
         this.codeLabel1.AutoSize = true;
         this.codeLabel1.BackColor = System.Drawing.Color.Transparent;
         this.codeLabel1.ForeColor = System.Drawing.Color.White;
         this.codeLabel1.Location = new System.Drawing.Point(142, 10);
         this.codeLabel1.Name = "codeLabel1";
         this.codeLabel1.Size = new System.Drawing.Size(23, 12);
         this.codeLabel1.TabIndex = 17;
         this.codeLabel1.Text = "---";
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.BackColor = System.Drawing.Color.Transparent;
         this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.label11.ForeColor = System.Drawing.Color.White;
         this.label11.Location = new System.Drawing.Point(187, 10);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(24, 12);
         this.label11.TabIndex = 11;
         this.label11.Text = "4th";
         // 
         // sixthLabel
         // 
         this.sixthLabel.AutoSize = true;
         this.sixthLabel.BackColor = System.Drawing.Color.Transparent;
         this.sixthLabel.ForeColor = System.Drawing.Color.White;
         this.sixthLabel.Location = new System.Drawing.Point(232, 53);
         this.sixthLabel.Name = "sixthLabel";
         this.sixthLabel.Size = new System.Drawing.Size(23, 12);
         this.sixthLabel.TabIndex = 16;
         this.sixthLabel.Text = "---";
         // 
         // fourthLabel
         // 
         this.fourthLabel.AutoSize = true;
         this.fourthLabel.BackColor = System.Drawing.Color.Transparent;
         this.fourthLabel.ForeColor = System.Drawing.Color.White;
         this.fourthLabel.Location = new System.Drawing.Point(232, 10);
         this.fourthLabel.Name = "fourthLabel";
         this.fourthLabel.Size = new System.Drawing.Size(23, 12);
         this.fourthLabel.TabIndex = 12;
         this.fourthLabel.Text = "---";
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.BackColor = System.Drawing.Color.Transparent;
         this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.label7.ForeColor = System.Drawing.Color.White;
         this.label7.Location = new System.Drawing.Point(187, 53);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(24, 12);
         this.label7.TabIndex = 15;
         this.label7.Text = "6th";
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.BackColor = System.Drawing.Color.Transparent;
         this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.label9.ForeColor = System.Drawing.Color.White;
         this.label9.Location = new System.Drawing.Point(187, 31);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(24, 12);
         this.label9.TabIndex = 13;
         this.label9.Text = "5th";
         // 
         // fifthLabel
         // 
         this.fifthLabel.AutoSize = true;
         this.fifthLabel.BackColor = System.Drawing.Color.Transparent;
         this.fifthLabel.ForeColor = System.Drawing.Color.White;
         this.fifthLabel.Location = new System.Drawing.Point(232, 31);
         this.fifthLabel.Name = "fifthLabel";
         this.fifthLabel.Size = new System.Drawing.Size(23, 12);
         this.fifthLabel.TabIndex = 14;
         this.fifthLabel.Text = "---";
         // 
         // snapShotButton
         // 
         this.snapShotButton.Location = new System.Drawing.Point(404, 282);
         this.snapShotButton.Name = "snapShotButton";
         this.snapShotButton.Size = new System.Drawing.Size(75, 77);
         this.snapShotButton.TabIndex = 50;
         this.snapShotButton.Text = "Snap Shot";
         this.snapShotButton.UseVisualStyleBackColor = true;
         this.snapShotButton.Click += new System.EventHandler(this.snapShotButton_Click);
         // 
         // toolStrip1
         // 
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(535, 25);
         this.toolStrip1.TabIndex = 51;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // saveToolStripButton
         // 
         this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.saveToolStripButton.Image = global::maesto.Properties.Resources.analysisSummarySave;
         this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.saveToolStripButton.Name = "saveToolStripButton";
         this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
         this.saveToolStripButton.Text = "テキスト保存";
         this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
         // 
         // saveFileDialog
         // 
         this.saveFileDialog.Filter = "テキスト（タブ区切り）|*.txt";
         // 
         // freqform
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoScroll = true;
         this.BackColor = System.Drawing.Color.Black;
         this.ClientSize = new System.Drawing.Size(535, 390);
         this.Controls.Add(this.toolStrip1);
         this.Controls.Add(this.snapShotButton);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.logRadioButton);
         this.Controls.Add(this.linearRadioButton);
         this.Controls.Add(this.statusStrip);
         this.Controls.Add(this.hzLabel);
         this.Controls.Add(this.freqText);
         this.Controls.Add(this.noteText);
         this.Controls.Add(this.freqPictureBox);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.Name = "freqform";
         this.Text = "周波数解析";
         this.Activated += new System.EventHandler(this.freqform_Activated);
         this.Load += new System.EventHandler(this.freqform_Load);
         ((System.ComponentModel.ISupportInitialize)(this.freqPictureBox)).EndInit();
         this.statusStrip.ResumeLayout(false);
         this.statusStrip.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      //Anotherクラスから呼び出し用宣言

      public PictureBox FreqPictureBox
      {
         // Assigning any of these control properties only rebinds the field; the control already
         // added to the form's Controls stays on screen.
         get { return freqPictureBox; }
         set { freqPictureBox = value; }
      }

      public Label NoteText
      {
         get { return noteText; }
         set { noteText = value; }
      }

      public Label FreqText
      {
         get { return freqText; }
         set { freqText = value; }
      }

      /// <summary>
      /// The six harmonic value labels and six note labels below are plain text pass-throughs;
      /// freqCalculation normally sets them.
      /// </summary>
      public string FundLabel_Text
      {
         get {
            return this.fundLabel.Text;
         }
         set {
            this.fundLabel.Text = value;
         }
      }

      public string SecondLabel_Text
      {
         get {
            return this.secondLabel.Text;
         }
         set {
            this.secondLabel.Text = value;
         }
      }

      public string ThirdLabel_Text
      {
         get {
            return this.thirdLabel.Text;
         }
         set {
            this.thirdLabel.Text = value;
         }
      }

      public string FourthLabel_Text
      {
         get {
            return this.fourthLabel.Text;
         }
         set {
            this.fourthLabel.Text = value;
         }
      }

      public string FifthLabel_Text
      {
         get {
            return this.fifthLabel.Text;
         }
         set {
            this.fifthLabel.Text = value;
         }
      }

      public string SixthLabel_Text
      {
         get {
            return this.sixthLabel.Text;
         }
         set {
            this.sixthLabel.Text = value;
         }
      }

      public string CodeLabel1_Text
      {
         get {
            return this.codeLabel1.Text;
         }
         set {
            this.codeLabel1.Text = value;
         }
      }

      public string CodeLabel2_Text
      {
         get {
            return this.codeLabel2.Text;
         }
         set {
            this.codeLabel2.Text = value;
         }
      }

      public string CodeLabel3_Text
      {
         get {
            return this.codeLabel3.Text;
         }
         set {
            this.codeLabel3.Text = value;
         }
      }

      public string CodeLabel4_Text
      {
         get {
            return this.codeLabel4.Text;
         }
         set {
            this.codeLabel4.Text = value;
         }
      }
      public string CodeLabel5_Text
      {
         get {
            return this.codeLabel5.Text;
         }
         set {
            this.codeLabel5.Text = value;
         }
      }
      public string CodeLabel6_Text
      {
         get {
            return this.codeLabel6.Text;
         }
         set {
            this.codeLabel6.Text = value;
         }
      }

      /// <summary>
      /// Maps to the unnamed first status label, which freqDraw uses for the noise alert text, not
      /// to the frequency readout.
      /// </summary>
      public string FreqBoxText
      {
         get { return this.toolStripStatusLabel.Text; }
         set { this.toolStripStatusLabel.Text = value; }
      }

      public ToolStripStatusLabel StrategyNameToolStripStatusLabel
      {
         get { return this.strategyNameToolStripStatusLabel; }
         set { this.strategyNameToolStripStatusLabel = value; }
      }

      public ToolStripStatusLabel SecondToolStripStatusLabel
      {
         get { return this.secondToolStripStatusLabel; }
         set { this.secondToolStripStatusLabel = value; }
      }
    

      /// <summary>
      /// Returns the live snapshot table, not a copy, so whatever receives it sees and can change
      /// the rows this form appends to.
      /// </summary>
      public ArrayList FreqCompArray
      {
         get { return this.freqCompArray; }
         set { this.freqCompArray = value; }
      }

      public RadioButton LinearRadioButton
      {
         get { return this.linearRadioButton; }
         set { this.linearRadioButton = value; }
      }

      //--基本機能ここから

      public freqform(analysisChartScreen acs)
      {
         // Controls must exist before anything else touches them, and the empty freqCompArray
         // makes the first snapshot take the row-creating branch.
         InitializeComponent();
         this.m_acs = acs;
         freqCompArray = new ArrayList();
      }


      //新規Form立ち上がりチェック

      private void freqform_Load(object sender, EventArgs e)
      {
         // Places the form at four fifths of the free space on the primary screen; e.g. a 1920 px
         // wide screen and a 551 px form give (1920-551)*4/5 = 1095 with integer division.
         int wid = Screen.PrimaryScreen.Bounds.Width; //画面の幅を取得
         int hei =Screen.PrimaryScreen.Bounds.Height;       //画面の高さを取得

         this.Left = (wid - this.Width) * 4 / 5;
         this.Top = (hei - this.Height) * 4  / 5;

         //--draw
        
         freqDraw(this.m_acs.FftTargetColumn);

         //--frequency calculation
         freqCalculation();
         
         //背景色を設定
         this.BackgroundImage = new Bitmap(this.Width, this.Height);
         // Paints a vertical DarkBlue-to-White gradient into a bitmap the size of the form and
         // uses it as the background; the Graphics and brush are disposed right after use.
         Graphics g = Graphics.FromImage(this.BackgroundImage);
         System.Drawing.Drawing2D.LinearGradientBrush grBru = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.DarkBlue, Color.White);
         g.FillRectangle(grBru, 0, 0, this.Width, this.Height);
         grBru.Dispose();
         g.Dispose();
      }

      
      //--グラフを再表示
      private void freqform_Activated(Object sender, System.EventArgs e)
      {
         // Activated runs on every focus gain, including right after Load on first show, so the
         // graph and labels follow whatever column the analysis screen has selected since.
         freqDraw(this.m_acs.FftTargetColumn);
         freqCalculation();
      }

      #region FFTグラフ描画

      /// <summary>
      /// --グラフを再表示
      /// </summary>
      /// <param name="fftTargetColumn"></param>
      private void freqDraw(int fftTargetColumn)
      {
         // Any exception, such as a column index outside WaveNorm or PlayerFrequency, falls to the
         // catch, which shows empty axes and "---" instead of a graph.
         try
         {
            FreqPictureBox.Refresh();

            GraphingFreq gf = new GraphingFreq();

            // A new list each call, filled with the selected column's values over as many bins as
            // column 0 has, so every column must be at least that long.
            graphTargetWaveNorm = new ArrayList();
            for (int i = 0; i < ((ArrayList)m_acs.WaveNorm[0]).Count; i++)
            {
               graphTargetWaveNorm.Add((double)(((ArrayList)m_acs.WaveNorm[fftTargetColumn])[i]));
            }

            double freqNote = Convert.ToDouble(m_acs.PlayerFrequency[fftTargetColumn]);

            // The plot spans x from 30 to 30 + 3.301 decade widths (about 469 px with 133 px per
            // decade) and y between 20 and 200, the same box switchDraw and drawMeasures use.
            gf.DrawGraphMain(this.FreqPictureBox, 30, 200, 30 + 3 * decadeWidth + 0.301 * decadeWidth, 20, m_acs.Freq, graphTargetWaveNorm, freqNote);
            NoteText.Text = Convert.ToString(m_acs.TargetNoteName[fftTargetColumn]);
            FreqText.Text = Convert.ToString(Math.Round(Convert.ToDouble(m_acs.PlayerFrequency[fftTargetColumn])));

            strategyNameToolStripStatusLabel.Text = m_acs.AnalysisTargetComboBox.Text;
            secondToolStripStatusLabel.Text = m_acs.TargetSecondText_Text + "秒";
            
            //ノイズレベルによる表示制御
            if (Convert.ToDouble(m_acs.TargetNotePoint[fftTargetColumn]) == 10000)
            {
                // A TargetNotePoint of exactly 10000 selects the noise-alert text for the status
                // bar; any other value clears it.
                toolStripStatusLabel.Text = Convert.ToString(m_acs.NoiseAlert[fftTargetColumn]);
            }
            else
            {
                toolStripStatusLabel.Text = "";
            }
         }
         catch
         {
            // Replaces the picture with a blank 490x220 bitmap carrying only the grid;
            // graphTargetWaveNorm keeps whatever was copied before the failure.
            FreqPictureBox.Refresh();
            FreqPictureBox.Image = new Bitmap(490, 220);
            Graphics g = Graphics.FromImage(this.freqPictureBox.Image);
            drawMeasures(g);
            NoteText.Text = "---";
            FreqText.Text = "---";
         }
      }
      #endregion

      #region 表示切り替え及び描画

      private void linearRadioButton_CheckedChanged(Object sender, System.EventArgs e)
      {
         // Starts from a fresh bitmap each time, so the previous curve and markers vanish before
         // the grid and the curve for the chosen scale are drawn.
         freqPictureBox.Image = new Bitmap(490, 220);
         Graphics g = Graphics.FromImage(this.freqPictureBox.Image);
         drawMeasures(g);
         switchDraw(g);
         g.Dispose();
      }

      private void switchDraw(Graphics gswitch)
      {
         Pen pen = new Pen(Color.Black);
         Pen pens = new Pen(Color.Navy);
         Font freqText = new Font("Arial", 7);

         // x1 equals the width freqDraw passes: 30 + 3*133 + 0.301*133 ≈ 469.03 px, the end of the
         // axis.
         double x0 = 30;
         double x1 = 30 + 3 * decadeWidth + 0.301 * decadeWidth;
         double y0 = 20;
         double y1 = 200;

         ArrayList graphWaveNorm = new ArrayList();


         //目盛りの切り換え
         if (this.linearRadioButton.Checked == true)
         {
            // Linear mode plots raw values; log mode replaces each value with its base-10 log,
            // maps zero or negative values to 0, and values between 0 and 1 become negative.
            for (int i = 0; i < ((ArrayList)m_acs.WaveNorm[0]).Count; i++)
            {
               graphWaveNorm.Add((double)(((ArrayList)m_acs.WaveNorm[m_acs.FftTargetColumn])[i]));
            }
         }
         else
         {
            for (int i = 0; i < ((ArrayList)m_acs.WaveNorm[0]).Count; i++)
            {
               if ((double)(((ArrayList)m_acs.WaveNorm[m_acs.FftTargetColumn])[i]) <= 0)
               {
                  graphWaveNorm.Add(0);
               }
               else
               {
                  graphWaveNorm.Add(Math.Log10((double)(((ArrayList)m_acs.WaveNorm[m_acs.FftTargetColumn])[i])));
               }
            }
         }

         //スケールの設定
         double maxF = Math.Log10(20000);
         // The axis runs from log10(10) = 1 to log10(20000) ≈ 4.301, and the vertical scale starts
         // at 0.5, so a curve whose peak is below 0.5 does not reach the top.
         double maxW_g = 0.5;

         //最大値の探索
         for (int i = 0; i < m_acs.Freq.Count; i++)
         {
            // Reads graphWaveNorm up to Freq.Count, so the WaveNorm column must have at least as
            // many entries as Freq.
            maxW_g = Math.Max(Convert.ToDouble(graphWaveNorm[i]), maxW_g);
         }

         //グラフ描画
         Point[] graph = new Point[m_acs.Freq.Count - 15];
         int px;
         int py;

         try
         {
            // The first 15 bins are skipped; point k of the curve is bin k+15. Freq values are
            // used directly as log10 frequencies, so px = (x1 - x0)/(maxF - 1) * (Freq[i] - 1),
            // about 133 px per decade.
            for (int i = 15; i < m_acs.Freq.Count; i++)
            {
               px = Convert.ToInt32((x1 - x0) / (maxF - (Math.Log10(10))) * (Convert.ToDouble(m_acs.Freq[i]) - (Math.Log10(10))));
               // Heights scale so the largest value reaches 180 px above the baseline: with maxW_g
               // = 2 and a value of 1, py = 180/2*1 = 90 and the point lands at y = 200 - 90 =
               // 110.
               py = Convert.ToInt32(-(y0 - y1) / maxW_g * Convert.ToDouble(graphWaveNorm[i]));
               graph[i - 15] = new Point(px + (int)x0, (int)y1 - py);
            }
         }
         catch
         {
         }

         // An exception inside the loop is swallowed, and any points not yet filled stay at (0,0)
         // when the curve is drawn.
         gswitch.DrawCurve(pens, graph);

         //倍音波の表記
         string Arrow = "↓";

         for (int i = 1; i < 11; i++)
         {
            int difx;
            // Marks the first ten multiples of the player frequency on the same log scale; e.g.
            // 440 Hz with i = 1 gives 133 * (2.6435 - 1) ≈ 219, drawn near x = 249.
            difx = Convert.ToInt32((x1 - x0) / (maxF - (Math.Log10(10))) * ((Math.Log10(Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]) * i) - (Math.Log10(10)))));

            gswitch.DrawString(Arrow, freqText, Brushes.Red, difx + (int)x0 - 3, 8);

            // The fundamental is labelled "F" and every other multiple by its number; the arrow
            // sits at y = 8 with the label above it at y = 0.
            if (i == 1)
            {
               gswitch.DrawString("F", freqText, Brushes.Red, difx + (int)x0 - 5, 0);
            }
            else if (i < 4)
            {
               gswitch.DrawString(Convert.ToString(i), freqText, Brushes.Red, difx + (int)x0 - 5, 0);
            }
            else
            {
               gswitch.DrawString(Convert.ToString(i), freqText, Brushes.Red, difx + (int)x0 - 5, 0);
            }
         }
      }

      private void drawMeasures(Graphics g)
      {
         Pen pens = new Pen(Color.Black);
         Pen pen4 = new Pen(Color.LightGray);

         // Each decade gets short black ticks at the baseline and light gray full-height lines.
         // The fractions equal log10 of 2 through 9 within a decade of decadeWidth (133 px); e.g.
         // i = 1 and 0.301 give 30 + 133 + 40 ≈ 203. Gray lines mark the decade starts at 30, 163,
         // 296 and 429.
         Pen pen3 = new Pen(Color.Gray);


         //スケール：横線
         for (int i = 0; i < 4; i++)
         {
            //スケール：目盛線（黒線）
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.301 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.301 * decadeWidth), 200);
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.477 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.477 * decadeWidth), 200);
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.60205 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.60205 * decadeWidth), 200);
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.69897 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.69897 * decadeWidth), 200);
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.7781 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.7781 * decadeWidth), 200);
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.845 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.845 * decadeWidth), 200);
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.903 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.903 * decadeWidth), 200);
            g.DrawLine(pens, Convert.ToInt32(30 + decadeWidth * i + 0.9542 * decadeWidth), 198, Convert.ToInt32(30 + decadeWidth * i + 0.9542 * decadeWidth), 200);
            g.DrawLine(pens, (int)(30 + i * decadeWidth), 198, (int)(30 + i * decadeWidth), 200);

            //スケール：目盛線（薄灰線）
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.301 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.301 * decadeWidth), 30);
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.477 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.477 * decadeWidth), 30);
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.60205 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.60205 * decadeWidth), 30);
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.69897 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.69897 * decadeWidth), 30);
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.7781 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.7781 * decadeWidth), 30);
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.845 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.845 * decadeWidth), 30);
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.903 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.903 * decadeWidth), 30);
            g.DrawLine(pen4, Convert.ToInt32(30 + decadeWidth * i + 0.9542 * decadeWidth), 200, Convert.ToInt32(30 + decadeWidth * i + 0.9542 * decadeWidth), 30);
            g.DrawLine(pen3, (int)(30 + i * decadeWidth), 23, (int)(30 + i * decadeWidth), 200);
         }

         //目盛線の追加分
         g.DrawLine(pens, Convert.ToInt32(30 + 3 * decadeWidth + 0.301 * decadeWidth), 198, Convert.ToInt32(30 + 3 * decadeWidth + 0.301 * decadeWidth), 200);
         // One extra line at 3.301 decades, about x = 469, closes the axis where the curve's scale
         // ends.
         g.DrawLine(pen4, Convert.ToInt32(30 + 3 * decadeWidth + 0.301 * decadeWidth), 30, Convert.ToInt32(30 + 3 * decadeWidth + 0.301 * decadeWidth), 200);

         //横向き目盛線
         for (int i = 0; i < 6; i++)
         {
            g.DrawLine(pen4, 30, 200 - 30 * i, (int)(30 + 3 * decadeWidth + 0.301 * decadeWidth), 200 - 30 * i);
         }

         //軸のラベル
         Font font1 = new Font("MS P ゴシック", 7);
         g.DrawString("Int.", font1, Brushes.Black, new Point(5, 10));

         Font font2 = new Font("Arial", 8);
         // Decade labels: a plain "10" under x = 30, then "10" with a small 2, 3 or 4 placed after
         // it under each later decade start.
         g.DrawString("10", font2, Brushes.Black, new Point(23, 200));
         g.DrawString("10", font2, Brushes.Black, new Point((int)(30 + decadeWidth - 7), 200));
         g.DrawString("10", font2, Brushes.Black, new Point((int)(30 + 2 * decadeWidth - 7), 200));
         g.DrawString("10", font2, Brushes.Black, new Point((int)(30 + 3 * decadeWidth - 7), 200));
         g.DrawString("[ Hz ]", font2, Brushes.Black, new Point(455, 200));

         Font font3 = new Font("Arial", 6);
         g.DrawString("2", font3, Brushes.Black, new Point((int)(30 + decadeWidth + 7), 200));
         g.DrawString("3", font3, Brushes.Black, new Point((int)(30 + 2 * decadeWidth + 7), 200));
         g.DrawString("4", font3, Brushes.Black, new Point((int)(30 + 3 * decadeWidth + 7), 200));
      }
      #endregion

      #region 周波数一致表示
      private void freqCalculation()
      {
         try
         {
            // Math.Round rounds halves to even, so 220.5 shows as 220; a base of 220.4 gives 220,
            // 441, 661, 882, 1102 and 1322 Hz.
            fundLabel.Text = Convert.ToString(Math.Round(Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]))) + " Hz";
            secondLabel.Text = Convert.ToString(Math.Round(Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]) * 2)) + " Hz";
            thirdLabel.Text = Convert.ToString(Math.Round(Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]) * 3)) + " Hz";
            fourthLabel.Text = Convert.ToString(Math.Round(Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]) * 4)) + " Hz";
            fifthLabel.Text = Convert.ToString(Math.Round(Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]) * 5)) + " Hz";
            sixthLabel.Text = Convert.ToString(Math.Round(Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]) * 6)) + " Hz";
         }
         catch
         { 
         }

         // Unlike the labels above, this loop has no try, so a bad column index here throws out to
         // Load or Activated.
         ArrayList distanceFromRatioNote = new ArrayList();

         for (int i = 1; i < 7; i++)
         {
            distanceFromRatioNote.Clear();

            for (int j = 0; j < m_acs.NoteFrequencies.Count; j++)
            {
               // Holds, for harmonic i, the absolute gap between each reference note frequency and
               // i times the player frequency; NoteFrequencies and NoteName must share indexes.
               distanceFromRatioNote.Add(Math.Abs(Convert.ToDouble(m_acs.NoteFrequencies[j]) - Convert.ToDouble(m_acs.PlayerFrequency[m_acs.FftTargetColumn]) * Convert.ToDouble(i)));
            }

            // The index minPoint returns for this distance list is used directly as an index into
            // NoteName.
            SeekingMin sm = new SeekingMin();
            int temporaryPoint = sm.minPoint(distanceFromRatioNote);

            // Harmonic i writes its note name in parentheses to codeLabel i.
            switch (i)
            {
               case 1:
                  codeLabel1.Text = "( " + Convert.ToString(m_acs.NoteName[temporaryPoint]) + " )";
                  break;
               case 2:
                  codeLabel2.Text = "( " + Convert.ToString(m_acs.NoteName[temporaryPoint]) + " )";
                  break;
               case 3:
                  codeLabel3.Text = "( " + Convert.ToString(m_acs.NoteName[temporaryPoint]) + " )";
                  break;
               case 4:
                  codeLabel4.Text = "( " + Convert.ToString(m_acs.NoteName[temporaryPoint]) + " )";
                  break;
               case 5:
                  codeLabel5.Text = "( " + Convert.ToString(m_acs.NoteName[temporaryPoint]) + " )";
                  break;
               case 6:
                  codeLabel6.Text = "( " + Convert.ToString(m_acs.NoteName[temporaryPoint]) + " )";
                  break;

            }
         }
      }
      #endregion

      #region スナップショット
      /// <summary>
      /// スナップショットボタン関連のコード
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void snapShotButton_Click(object sender, EventArgs e)
      {
         // freqCompArray is a table of rows: row 0 status-bar strategy text, row 1 target second,
         // row 2 note name, row 3 + k value of bin k. Each snapshot adds one entry to every row,
         // so entry n of every row belongs to the same snapshot.
         try
         {
            //--データをArrayに格納
            if (this.freqCompArray.Count == 0)
            {
               //まずは器の確保
               this.freqCompArray.Add(new System.Collections.ArrayList());
               ((System.Collections.ArrayList)this.freqCompArray[0]).Add(strategyNameToolStripStatusLabel.Text);
               // The first snapshot creates one row per bin, so the row count is fixed by the bin
               // count at that time.
               this.freqCompArray.Add(new System.Collections.ArrayList());
               ((System.Collections.ArrayList)this.freqCompArray[1]).Add(m_acs.TargetSecondText_Text);
               this.freqCompArray.Add(new System.Collections.ArrayList());
               ((System.Collections.ArrayList)this.freqCompArray[2]).Add(noteText.Text);
               for (int i = 0; i < ((ArrayList)m_acs.WaveNorm[0]).Count; i++)
               {
                  this.freqCompArray.Add(new System.Collections.ArrayList());
                  ((System.Collections.ArrayList)this.freqCompArray[3 + i]).Add((double)(((ArrayList)m_acs.WaveNorm[m_acs.FftTargetColumn])[i]));
               }
            }
            else
            {
               ((System.Collections.ArrayList)this.freqCompArray[0]).Add(strategyNameToolStripStatusLabel.Text);
               ((System.Collections.ArrayList)this.freqCompArray[1]).Add(m_acs.TargetSecondText_Text);
               ((System.Collections.ArrayList)this.freqCompArray[2]).Add(noteText.Text);
               // Later snapshots only append, using the current bin count to index the rows made
               // by the first snapshot.
               for (int i = 0; i < ((ArrayList)m_acs.WaveNorm[0]).Count; i++)
               {
                  ((System.Collections.ArrayList)this.freqCompArray[3 + i]).Add((double)(((ArrayList)m_acs.WaveNorm[m_acs.FftTargetColumn])[i]));
               }
            }

            // The confirmation screen is modal and receives this form; clicking returns only after
            // it closes.
            snapShotConfScreen a = new snapShotConfScreen(this);
            a.ShowDialog();
         }
         catch
         {
            // Any exception in the block, including one from the confirmation screen, ends here
            // with this warning and no other handling.
            MessageBox.Show("スナップショットの時刻対象外です。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }
      }
      #endregion

      #region 描画したグラフをファイルに保存

      private void saveToolStripButton_Click(object sender, EventArgs e)
      {
         this.saveFileDialog.FileName = "frequency";

         string filepath;
         if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
         {
            filepath = this.saveFileDialog.FileName;
         }
         else
         {
            return;
         }

         // Overwrites any existing file; StreamWriter with only a path writes UTF-8.
         System.IO.StreamWriter sw = new System.IO.StreamWriter(filepath);

         //--ヘッダ情報
         sw.Write("Frequency[Hz]");
         // Header line: the literal "Frequency[Hz]", a tab, then the strategy text and target
         // second followed by "s"; lines end with "\n" only.
         sw.Write("\t");
         sw.Write(this.strategyNameToolStripStatusLabel.Text+" "+m_acs.TargetSecondText_Text+"s");
         sw.Write("\n");

         //--Hzはログで保存されていて対数化する必要がある。
         int limit = m_acs.Freq.Count;
         for (int i = 0; i < limit; i++)
         {
            // The first two bins are written as fixed literal strings instead of values computed
            // from Freq.
            if (i == 0)
            {
               //---0.0000[s]でソフトがはね上がるのでパッチ当て
               sw.Write("8.71896190801635E-07");
            }
            else if (i==1)
            {
               //--Bで飛ぶのでパッチ当て
               sw.Write("0.67291346944603");
            }
            else
            {
               // Freq holds log10 frequencies, so 10 to that power turns them back into Hz; e.g. a
               // stored 2 is written as 100.
               sw.Write(Math.Pow(10, Convert.ToDouble(this.m_acs.Freq[i])));
            }
            sw.Write("\t");
            // Amplitudes come from graphTargetWaveNorm, the column freqDraw last copied, not from
            // the curve switchDraw draws in log mode.
            sw.Write(this.graphTargetWaveNorm[i]);
            sw.Write("\n");
         }

         sw.Close();
      }
      #endregion

      //軸のラベルを常に描画
      private void freqPictureBox_Paint(object sender, PaintEventArgs e)
      {
         // Runs on every repaint and draws on top of the current picture box image, so the labels
         // reappear even on images freqDraw produces.
         Graphics g = e.Graphics;

         //軸のラベル
         Font font1 = new Font("MS P ゴシック", 7);
         g.DrawString("Int.", font1, Brushes.Black, new Point(5, 10));

         Font font2 = new Font("Arial", 8);
         g.DrawString("10", font2, Brushes.Black, new Point(23, 200));
         g.DrawString("10", font2, Brushes.Black, new Point((int)(30 + decadeWidth - 7), 200));
         g.DrawString("10", font2, Brushes.Black, new Point((int)(30 + 2 * decadeWidth - 7), 200));
         g.DrawString("10", font2, Brushes.Black, new Point((int)(30 + 3 * decadeWidth - 7), 200));
         g.DrawString("[ Hz ]", font2, Brushes.Black, new Point(455, 200));

         Font font3 = new Font("Arial", 6);
         g.DrawString("2", font3, Brushes.Black, new Point((int)(30 + decadeWidth + 7), 200));
         g.DrawString("3", font3, Brushes.Black, new Point((int)(30 + 2 * decadeWidth + 7), 200));
         g.DrawString("4", font3, Brushes.Black, new Point((int)(30 + 3 * decadeWidth + 7), 200));
         // These fonts are disposed once per paint, since a new set is made on each call.
         font1.Dispose();
         font2.Dispose();
         font3.Dispose();
      }
   }
}
