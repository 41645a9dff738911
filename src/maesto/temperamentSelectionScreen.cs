/*
 * Shows a dialog where the user picks equal temperament or just intonation and, for just
 * intonation, one of 30 keys, then hands the choice to the configuration screen on OK. On Load the
 * form reads the stored flag from the configurationScreen passed to the constructor, and
 * screenCheck checks the matching radio buttons. While the user clicks, the working choice lives
 * only in tempKeyFlag. Fifteen image buttons sit in outer group boxes, in three rows of five
 * inside a scrolling panel, and each one enables an inner box holding a major key and its relative
 * minor. Because the key radio buttons sit in different containers, each CheckedChanged handler
 * unchecks the others itself. OK writes the flag back and looks up display text in the
 * analysisChartScreen's KeyCommentArray; Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using System.Drawing.Drawing2D;

namespace maesto
{
	/// <summary>
	/// The OK and Cancel buttons carry DialogResult values, so when the form is shown with
	/// ShowDialog a click on either closes it and returns that result. Only okayButton_Click passes
	/// data back out.
	/// </summary>
	public class temperamentSelectionScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Checked in the designer and again by screenCheck when the stored flag is "tempered". It
		/// shares the form as parent with justRadioButton, so Windows Forms keeps the two mutually
		/// exclusive without any handler.
		/// </summary>
		private System.Windows.Forms.RadioButton temperedRadioButton;
		/// <summary>
		/// Its CheckedChanged handler is the one switch that enables or disables all fifteen outer
		/// group boxes. When it turns off, it also resets the key choice to "tempered".
		/// </summary>
		private System.Windows.Forms.RadioButton justRadioButton;
		/// <summary>
		/// Starts as "..." and is rewritten by each key handler with the chosen key's Japanese and
		/// German names. justRadioButton_CheckedChanged puts "..." back when equal temperament is
		/// chosen.
		/// </summary>
		private System.Windows.Forms.Label selectLabel;
		/// <summary>
		/// Image button for the C major / A minor pair. Clicking it is the only way the user can
		/// enable CGroupBox.
		/// </summary>
		private System.Windows.Forms.Button CdurButton;
		/// <summary>
		/// Outer box at the panel's top-left corner (11, 4), holding CGroupBox and CdurButton. Like
		/// the other fourteen outer boxes, it is enabled only while just intonation is checked.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Inner box with the C major and A minor radio buttons. It is created disabled,
		/// CdurButton_Click enables it, and groupDisable turns it off again whenever another image
		/// button is clicked.
		/// </summary>
		private System.Windows.Forms.GroupBox CGroupBox;
		private System.Windows.Forms.RadioButton AmollRadioButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// CdurRadioButton and AmollRadioButton share CGroupBox, so Windows Forms unchecks one when
		/// the other is checked. Buttons in the other fourteen boxes have to be cleared by the key
		/// handlers.
		/// </summary>
		private System.Windows.Forms.RadioButton CdurRadioButton;
		/// <summary>
		/// Scrolling panel, 981 by 459, holding the fifteen outer boxes in rows at y = 4, 270 and
		/// 536. Each box is 260 high, so the third row ends at 796, past the panel's height.
		/// AutoScroll therefore gives a vertical range, which pnlList_MouseWheel also drives.
		/// </summary>
		private System.Windows.Forms.Panel pnlList;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.GroupBox CesdurGroupBox;
		private System.Windows.Forms.RadioButton AsmollRadioButton;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.RadioButton CesdurRadioButton;
		private System.Windows.Forms.Button CesdurButton;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.GroupBox GesdurGroupBox;
		private System.Windows.Forms.RadioButton EsmollRadioButton;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.RadioButton GesdurRadioButton;
		private System.Windows.Forms.Button GesdurButton;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox DesdurGroupBox;
		private System.Windows.Forms.RadioButton BmollRadioButton;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.RadioButton DesdurRadioButton;
		private System.Windows.Forms.Button DesdurButton;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.GroupBox AsdurGroupBox;
		private System.Windows.Forms.RadioButton FmollRadioButton;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.RadioButton AsdurRadioButton;
		private System.Windows.Forms.Button AsButton;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox EsdurGroupBox;
		private System.Windows.Forms.RadioButton CmollRadioButton;
		private System.Windows.Forms.Label Cmolllabel;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label EsdurLabel;
		private System.Windows.Forms.RadioButton EsdurRadioButton;
		private System.Windows.Forms.Button EsdurButton;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox BdurGroupBox;
		private System.Windows.Forms.RadioButton GmollRadioButton;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		/// <summary>
		/// This follows German key names: B here is B-flat (its label reads 変ロ長調), and H, as in
		/// HdurRadioButton, is B natural.
		/// </summary>
		private System.Windows.Forms.RadioButton BdurRadioButton;
		private System.Windows.Forms.Button BdurButton;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox FdurGroupBox;
		private System.Windows.Forms.RadioButton DmollRadioButton;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.RadioButton FdurRadioButton;
		private System.Windows.Forms.Button FdurButton;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox CisdurGroupBox;
		private System.Windows.Forms.RadioButton AismollRadioButton;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.RadioButton CisdurRadioButton;
		private System.Windows.Forms.Button CisDurButton;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox FisdurGroupBox;
		private System.Windows.Forms.RadioButton DismollRadioButton;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.RadioButton FisdurRadioButton;
		private System.Windows.Forms.Button FisDurButton;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox HdurGroupBox;
		private System.Windows.Forms.RadioButton GismollRadioButton;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.RadioButton HdurRadioButton;
		private System.Windows.Forms.Button HdurButton;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox EdurGroupBox;
		private System.Windows.Forms.RadioButton CismollRadioButton;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.RadioButton EdurRadioButton;
		private System.Windows.Forms.Button EdurButton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox AdurGroupBox;
		private System.Windows.Forms.RadioButton FismollRadioButton;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.RadioButton AdurRadioButton;
		private System.Windows.Forms.Button AdurButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox DdurGroupBox;
		private System.Windows.Forms.RadioButton HmollRadioButton;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton DdurRadioButton;
		private System.Windows.Forms.Button DdurButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox GdurGroupBox;
		private System.Windows.Forms.RadioButton EmollRadioButton;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton GdurRadioButton;
		private System.Windows.Forms.Button GdurButton;
		/// <summary>
		/// Transparent frame at (21, 57) on the form, whose only child is pnlList.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox31;
		/// <summary>
		/// Has DialogResult.OK, so okayButton_Click copies the choice back and then the dialog
		/// closes with OK.
		/// </summary>
		private System.Windows.Forms.Button okayButton;
		/// <summary>
		/// Has DialogResult.Cancel and no Click handler. Any change to tempKeyFlag is dropped, and
		/// the configuration screen keeps its previous value.
		/// </summary>
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Used only in okayButton_Click, to read KeyCommentArray for the display text of the
		/// chosen flag.
		/// </summary>
		private analysisChartScreen m_acs;
		/// <summary>
		/// Source of the stored flag in screenCheck, and target of the new flag and label text in
		/// okayButton_Click.
		/// </summary>
		private configurationScreen m_cfs;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Scroll offset in pixels, positive downward. It is recomputed from
		/// pnlList.AutoScrollPosition at the start of each wheel event, so nothing depends on the
		/// value it held between events.
		/// </summary>
		private int wheelMove = 0;
		/// <summary>
		/// Working choice: "tempered" or a key name such as "Cdur" or "Fismoll". screenCheck, each
		/// key handler and justRadioButton_CheckedChanged set it, and it reaches m_cfs only on OK.
		/// The strings must match both the screenCheck cases and element 0 of the KeyCommentArray
		/// entries.
		/// </summary>
		private string tempKeyFlag = "";

		/// <summary>
		/// Both screens must be non-null: m_cfs is dereferenced on Load, and both are dereferenced
		/// on OK.
		/// </summary>
		public temperamentSelectionScreen(analysisChartScreen acs, configurationScreen cfs)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_acs = acs;
			m_cfs = cfs;
		}

		/// <summary>
		/// 使用されているすべてのリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call. On the finalizer path, managed
			// objects must not be touched.
			if( disposing )
			{
				// components stays null unless the designer adds container-owned components, and
				// InitializeComponent here never assigns it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form disposes its child controls, which include every button, label and
			// group box declared above.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(temperamentSelectionScreen));
			this.temperedRadioButton = new System.Windows.Forms.RadioButton();
			this.justRadioButton = new System.Windows.Forms.RadioButton();
			this.selectLabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CGroupBox = new System.Windows.Forms.GroupBox();
			this.AmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CdurRadioButton = new System.Windows.Forms.RadioButton();
			this.CdurButton = new System.Windows.Forms.Button();
			this.pnlList = new System.Windows.Forms.Panel();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.CesdurGroupBox = new System.Windows.Forms.GroupBox();
			this.AsmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.CesdurRadioButton = new System.Windows.Forms.RadioButton();
			this.CesdurButton = new System.Windows.Forms.Button();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.GesdurGroupBox = new System.Windows.Forms.GroupBox();
			this.EsmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.GesdurRadioButton = new System.Windows.Forms.RadioButton();
			this.GesdurButton = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.DesdurGroupBox = new System.Windows.Forms.GroupBox();
			this.BmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.DesdurRadioButton = new System.Windows.Forms.RadioButton();
			this.DesdurButton = new System.Windows.Forms.Button();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.AsdurGroupBox = new System.Windows.Forms.GroupBox();
			this.FmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.AsdurRadioButton = new System.Windows.Forms.RadioButton();
			this.AsButton = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.EsdurGroupBox = new System.Windows.Forms.GroupBox();
			this.CmollRadioButton = new System.Windows.Forms.RadioButton();
			this.Cmolllabel = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.EsdurLabel = new System.Windows.Forms.Label();
			this.EsdurRadioButton = new System.Windows.Forms.RadioButton();
			this.EsdurButton = new System.Windows.Forms.Button();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.BdurGroupBox = new System.Windows.Forms.GroupBox();
			this.GmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.BdurRadioButton = new System.Windows.Forms.RadioButton();
			this.BdurButton = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.FdurGroupBox = new System.Windows.Forms.GroupBox();
			this.DmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.FdurRadioButton = new System.Windows.Forms.RadioButton();
			this.FdurButton = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.CisdurGroupBox = new System.Windows.Forms.GroupBox();
			this.AismollRadioButton = new System.Windows.Forms.RadioButton();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.CisdurRadioButton = new System.Windows.Forms.RadioButton();
			this.CisDurButton = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.FisdurGroupBox = new System.Windows.Forms.GroupBox();
			this.DismollRadioButton = new System.Windows.Forms.RadioButton();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.FisdurRadioButton = new System.Windows.Forms.RadioButton();
			this.FisDurButton = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.HdurGroupBox = new System.Windows.Forms.GroupBox();
			this.GismollRadioButton = new System.Windows.Forms.RadioButton();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.HdurRadioButton = new System.Windows.Forms.RadioButton();
			this.HdurButton = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.EdurGroupBox = new System.Windows.Forms.GroupBox();
			this.CismollRadioButton = new System.Windows.Forms.RadioButton();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.EdurRadioButton = new System.Windows.Forms.RadioButton();
			this.EdurButton = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.AdurGroupBox = new System.Windows.Forms.GroupBox();
			this.FismollRadioButton = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.AdurRadioButton = new System.Windows.Forms.RadioButton();
			this.AdurButton = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.DdurGroupBox = new System.Windows.Forms.GroupBox();
			this.HmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.DdurRadioButton = new System.Windows.Forms.RadioButton();
			this.DdurButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.GdurGroupBox = new System.Windows.Forms.GroupBox();
			this.EmollRadioButton = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.GdurRadioButton = new System.Windows.Forms.RadioButton();
			this.GdurButton = new System.Windows.Forms.Button();
			this.groupBox31 = new System.Windows.Forms.GroupBox();
			this.okayButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.CGroupBox.SuspendLayout();
			this.pnlList.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.CesdurGroupBox.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.GesdurGroupBox.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.DesdurGroupBox.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.AsdurGroupBox.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.EsdurGroupBox.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.BdurGroupBox.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.FdurGroupBox.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.CisdurGroupBox.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.FisdurGroupBox.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.HdurGroupBox.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.EdurGroupBox.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.AdurGroupBox.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.DdurGroupBox.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.GdurGroupBox.SuspendLayout();
			this.groupBox31.SuspendLayout();
			this.SuspendLayout();
			// 
			// temperedRadioButton
			// 
			this.temperedRadioButton.AutoSize = true;
			this.temperedRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.temperedRadioButton.Checked = true;
			this.temperedRadioButton.Location = new System.Drawing.Point(21, 18);
			this.temperedRadioButton.Name = "temperedRadioButton";
			this.temperedRadioButton.Size = new System.Drawing.Size(59, 16);
			this.temperedRadioButton.TabIndex = 0;
			this.temperedRadioButton.TabStop = true;
			this.temperedRadioButton.Text = "平均律";
			this.temperedRadioButton.UseVisualStyleBackColor = false;
			// 
			// justRadioButton
			// 
			this.justRadioButton.AutoSize = true;
			this.justRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.justRadioButton.Location = new System.Drawing.Point(21, 40);
			this.justRadioButton.Name = "justRadioButton";
			this.justRadioButton.Size = new System.Drawing.Size(59, 16);
			this.justRadioButton.TabIndex = 0;
			this.justRadioButton.Text = "純正律";
			this.justRadioButton.UseVisualStyleBackColor = false;
			this.justRadioButton.CheckedChanged += new System.EventHandler(this.justRadioButton_CheckedChanged);
			// 
			// selectLabel
			// 
			this.selectLabel.AutoSize = true;
			this.selectLabel.BackColor = System.Drawing.Color.Transparent;
			this.selectLabel.Location = new System.Drawing.Point(95, 42);
			this.selectLabel.Name = "selectLabel";
			this.selectLabel.Size = new System.Drawing.Size(11, 12);
			this.selectLabel.TabIndex = 2;
			this.selectLabel.Text = "...";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.CGroupBox);
			this.groupBox1.Controls.Add(this.CdurButton);
			this.groupBox1.Location = new System.Drawing.Point(11, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(183, 260);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// CGroupBox
			// 
			this.CGroupBox.Controls.Add(this.AmollRadioButton);
			this.CGroupBox.Controls.Add(this.label3);
			this.CGroupBox.Controls.Add(this.label2);
			this.CGroupBox.Controls.Add(this.label1);
			this.CGroupBox.Controls.Add(this.CdurRadioButton);
			this.CGroupBox.Enabled = false;
			this.CGroupBox.Location = new System.Drawing.Point(11, 8);
			this.CGroupBox.Name = "CGroupBox";
			this.CGroupBox.Size = new System.Drawing.Size(161, 51);
			this.CGroupBox.TabIndex = 1;
			this.CGroupBox.TabStop = false;
			// 
			// AmollRadioButton
			// 
			this.AmollRadioButton.AutoSize = true;
			this.AmollRadioButton.Location = new System.Drawing.Point(86, 14);
			this.AmollRadioButton.Name = "AmollRadioButton";
			this.AmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.AmollRadioButton.TabIndex = 4;
			this.AmollRadioButton.TabStop = true;
			this.AmollRadioButton.UseVisualStyleBackColor = true;
			this.AmollRadioButton.CheckedChanged += new System.EventHandler(this.AmollRadioButton_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(100, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "イ短調";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(44, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "C dur／a moll";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(41, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "ハ長調";
			// 
			// CdurRadioButton
			// 
			this.CdurRadioButton.AutoSize = true;
			this.CdurRadioButton.Location = new System.Drawing.Point(26, 14);
			this.CdurRadioButton.Name = "CdurRadioButton";
			this.CdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.CdurRadioButton.TabIndex = 2;
			this.CdurRadioButton.TabStop = true;
			this.CdurRadioButton.UseVisualStyleBackColor = true;
			this.CdurRadioButton.CheckedChanged += new System.EventHandler(this.CdurRadioButton_CheckedChanged);
			// 
			// CdurButton
			// 
			this.CdurButton.Image = global::maesto.Properties.Resources.Cdur;
			this.CdurButton.Location = new System.Drawing.Point(11, 64);
			this.CdurButton.Name = "CdurButton";
			this.CdurButton.Size = new System.Drawing.Size(161, 186);
			this.CdurButton.TabIndex = 0;
			this.CdurButton.UseVisualStyleBackColor = true;
			this.CdurButton.Click += new System.EventHandler(this.CdurButton_Click);
			// 
			// pnlList
			// 
			this.pnlList.AutoScroll = true;
			this.pnlList.BackColor = System.Drawing.SystemColors.Control;
			this.pnlList.Controls.Add(this.groupBox15);
			this.pnlList.Controls.Add(this.groupBox14);
			this.pnlList.Controls.Add(this.groupBox13);
			this.pnlList.Controls.Add(this.groupBox12);
			this.pnlList.Controls.Add(this.groupBox11);
			this.pnlList.Controls.Add(this.groupBox10);
			this.pnlList.Controls.Add(this.groupBox9);
			this.pnlList.Controls.Add(this.groupBox8);
			this.pnlList.Controls.Add(this.groupBox7);
			this.pnlList.Controls.Add(this.groupBox6);
			this.pnlList.Controls.Add(this.groupBox5);
			this.pnlList.Controls.Add(this.groupBox4);
			this.pnlList.Controls.Add(this.groupBox3);
			this.pnlList.Controls.Add(this.groupBox2);
			this.pnlList.Controls.Add(this.groupBox1);
			this.pnlList.Location = new System.Drawing.Point(0, 8);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new System.Drawing.Size(981, 459);
			this.pnlList.TabIndex = 3;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.CesdurGroupBox);
			this.groupBox15.Controls.Add(this.CesdurButton);
			this.groupBox15.Location = new System.Drawing.Point(767, 536);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(183, 260);
			this.groupBox15.TabIndex = 15;
			this.groupBox15.TabStop = false;
			// 
			// CesdurGroupBox
			// 
			this.CesdurGroupBox.Controls.Add(this.AsmollRadioButton);
			this.CesdurGroupBox.Controls.Add(this.label31);
			this.CesdurGroupBox.Controls.Add(this.label32);
			this.CesdurGroupBox.Controls.Add(this.label33);
			this.CesdurGroupBox.Controls.Add(this.CesdurRadioButton);
			this.CesdurGroupBox.Enabled = false;
			this.CesdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.CesdurGroupBox.Name = "CesdurGroupBox";
			this.CesdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.CesdurGroupBox.TabIndex = 1;
			this.CesdurGroupBox.TabStop = false;
			// 
			// AsmollRadioButton
			// 
			this.AsmollRadioButton.AutoSize = true;
			this.AsmollRadioButton.Location = new System.Drawing.Point(86, 14);
			this.AsmollRadioButton.Name = "AsmollRadioButton";
			this.AsmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.AsmollRadioButton.TabIndex = 4;
			this.AsmollRadioButton.TabStop = true;
			this.AsmollRadioButton.UseVisualStyleBackColor = true;
			this.AsmollRadioButton.CheckedChanged += new System.EventHandler(this.AsmollRadioButton_CheckedChanged);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(100, 15);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(50, 12);
			this.label31.TabIndex = 3;
			this.label31.Text = "変イ短調";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(31, 31);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(94, 12);
			this.label32.TabIndex = 1;
			this.label32.Text = "Ces dur／as moll";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(28, 15);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(51, 12);
			this.label33.TabIndex = 0;
			this.label33.Text = "変ハ長調";
			// 
			// CesdurRadioButton
			// 
			this.CesdurRadioButton.AutoSize = true;
			this.CesdurRadioButton.Location = new System.Drawing.Point(13, 14);
			this.CesdurRadioButton.Name = "CesdurRadioButton";
			this.CesdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.CesdurRadioButton.TabIndex = 2;
			this.CesdurRadioButton.TabStop = true;
			this.CesdurRadioButton.UseVisualStyleBackColor = true;
			this.CesdurRadioButton.CheckedChanged += new System.EventHandler(this.CesdurRadioButton_CheckedChanged);
			// 
			// CesdurButton
			// 
			this.CesdurButton.Image = global::maesto.Properties.Resources.Cesdur;
			this.CesdurButton.Location = new System.Drawing.Point(11, 64);
			this.CesdurButton.Name = "CesdurButton";
			this.CesdurButton.Size = new System.Drawing.Size(161, 186);
			this.CesdurButton.TabIndex = 0;
			this.CesdurButton.UseVisualStyleBackColor = true;
			this.CesdurButton.Click += new System.EventHandler(this.CesdurButton_Click);
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.GesdurGroupBox);
			this.groupBox14.Controls.Add(this.GesdurButton);
			this.groupBox14.Location = new System.Drawing.Point(578, 536);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(183, 260);
			this.groupBox14.TabIndex = 14;
			this.groupBox14.TabStop = false;
			// 
			// GesdurGroupBox
			// 
			this.GesdurGroupBox.Controls.Add(this.EsmollRadioButton);
			this.GesdurGroupBox.Controls.Add(this.label34);
			this.GesdurGroupBox.Controls.Add(this.label35);
			this.GesdurGroupBox.Controls.Add(this.label36);
			this.GesdurGroupBox.Controls.Add(this.GesdurRadioButton);
			this.GesdurGroupBox.Enabled = false;
			this.GesdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.GesdurGroupBox.Name = "GesdurGroupBox";
			this.GesdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.GesdurGroupBox.TabIndex = 1;
			this.GesdurGroupBox.TabStop = false;
			// 
			// EsmollRadioButton
			// 
			this.EsmollRadioButton.AutoSize = true;
			this.EsmollRadioButton.Location = new System.Drawing.Point(85, 14);
			this.EsmollRadioButton.Name = "EsmollRadioButton";
			this.EsmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.EsmollRadioButton.TabIndex = 4;
			this.EsmollRadioButton.TabStop = true;
			this.EsmollRadioButton.UseVisualStyleBackColor = true;
			this.EsmollRadioButton.CheckedChanged += new System.EventHandler(this.EsmollRadioButton_CheckedChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(99, 15);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(51, 12);
			this.label34.TabIndex = 3;
			this.label34.Text = "変ホ短調";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(32, 31);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(94, 12);
			this.label35.TabIndex = 1;
			this.label35.Text = "Ges dur／es moll";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(29, 15);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(49, 12);
			this.label36.TabIndex = 0;
			this.label36.Text = "変ト長調";
			// 
			// GesdurRadioButton
			// 
			this.GesdurRadioButton.AutoSize = true;
			this.GesdurRadioButton.Location = new System.Drawing.Point(14, 14);
			this.GesdurRadioButton.Name = "GesdurRadioButton";
			this.GesdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.GesdurRadioButton.TabIndex = 2;
			this.GesdurRadioButton.TabStop = true;
			this.GesdurRadioButton.UseVisualStyleBackColor = true;
			this.GesdurRadioButton.CheckedChanged += new System.EventHandler(this.GesdurRadioButton_CheckedChanged);
			// 
			// GesdurButton
			// 
			this.GesdurButton.Image = global::maesto.Properties.Resources.Gesdur;
			this.GesdurButton.Location = new System.Drawing.Point(11, 64);
			this.GesdurButton.Name = "GesdurButton";
			this.GesdurButton.Size = new System.Drawing.Size(161, 186);
			this.GesdurButton.TabIndex = 0;
			this.GesdurButton.UseVisualStyleBackColor = true;
			this.GesdurButton.Click += new System.EventHandler(this.GesdurButton_Click);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.DesdurGroupBox);
			this.groupBox13.Controls.Add(this.DesdurButton);
			this.groupBox13.Location = new System.Drawing.Point(389, 536);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(183, 260);
			this.groupBox13.TabIndex = 13;
			this.groupBox13.TabStop = false;
			// 
			// DesdurGroupBox
			// 
			this.DesdurGroupBox.Controls.Add(this.BmollRadioButton);
			this.DesdurGroupBox.Controls.Add(this.label37);
			this.DesdurGroupBox.Controls.Add(this.label38);
			this.DesdurGroupBox.Controls.Add(this.label39);
			this.DesdurGroupBox.Controls.Add(this.DesdurRadioButton);
			this.DesdurGroupBox.Enabled = false;
			this.DesdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.DesdurGroupBox.Name = "DesdurGroupBox";
			this.DesdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.DesdurGroupBox.TabIndex = 1;
			this.DesdurGroupBox.TabStop = false;
			// 
			// BmollRadioButton
			// 
			this.BmollRadioButton.AutoSize = true;
			this.BmollRadioButton.Location = new System.Drawing.Point(85, 14);
			this.BmollRadioButton.Name = "BmollRadioButton";
			this.BmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.BmollRadioButton.TabIndex = 4;
			this.BmollRadioButton.TabStop = true;
			this.BmollRadioButton.UseVisualStyleBackColor = true;
			this.BmollRadioButton.CheckedChanged += new System.EventHandler(this.BmollRadioButton_CheckedChanged);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(99, 15);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(50, 12);
			this.label37.TabIndex = 3;
			this.label37.Text = "変ロ短調";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(31, 31);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(88, 12);
			this.label38.TabIndex = 1;
			this.label38.Text = "Des dur／b moll";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(28, 15);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(50, 12);
			this.label39.TabIndex = 0;
			this.label39.Text = "変ニ長調";
			// 
			// DesdurRadioButton
			// 
			this.DesdurRadioButton.AutoSize = true;
			this.DesdurRadioButton.Location = new System.Drawing.Point(13, 14);
			this.DesdurRadioButton.Name = "DesdurRadioButton";
			this.DesdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.DesdurRadioButton.TabIndex = 2;
			this.DesdurRadioButton.TabStop = true;
			this.DesdurRadioButton.UseVisualStyleBackColor = true;
			this.DesdurRadioButton.CheckedChanged += new System.EventHandler(this.DesdurRadioButton_CheckedChanged);
			// 
			// DesdurButton
			// 
			this.DesdurButton.Image = global::maesto.Properties.Resources.Desdur;
			this.DesdurButton.Location = new System.Drawing.Point(11, 64);
			this.DesdurButton.Name = "DesdurButton";
			this.DesdurButton.Size = new System.Drawing.Size(161, 186);
			this.DesdurButton.TabIndex = 0;
			this.DesdurButton.UseVisualStyleBackColor = true;
			this.DesdurButton.Click += new System.EventHandler(this.DesdurButton_Click);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.AsdurGroupBox);
			this.groupBox12.Controls.Add(this.AsButton);
			this.groupBox12.Location = new System.Drawing.Point(200, 536);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(183, 260);
			this.groupBox12.TabIndex = 12;
			this.groupBox12.TabStop = false;
			// 
			// AsdurGroupBox
			// 
			this.AsdurGroupBox.Controls.Add(this.FmollRadioButton);
			this.AsdurGroupBox.Controls.Add(this.label40);
			this.AsdurGroupBox.Controls.Add(this.label41);
			this.AsdurGroupBox.Controls.Add(this.label42);
			this.AsdurGroupBox.Controls.Add(this.AsdurRadioButton);
			this.AsdurGroupBox.Enabled = false;
			this.AsdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.AsdurGroupBox.Name = "AsdurGroupBox";
			this.AsdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.AsdurGroupBox.TabIndex = 1;
			this.AsdurGroupBox.TabStop = false;
			// 
			// FmollRadioButton
			// 
			this.FmollRadioButton.AutoSize = true;
			this.FmollRadioButton.Location = new System.Drawing.Point(92, 14);
			this.FmollRadioButton.Name = "FmollRadioButton";
			this.FmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.FmollRadioButton.TabIndex = 4;
			this.FmollRadioButton.TabStop = true;
			this.FmollRadioButton.UseVisualStyleBackColor = true;
			this.FmollRadioButton.CheckedChanged += new System.EventHandler(this.FmollRadioButton_CheckedChanged);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(106, 15);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(39, 12);
			this.label40.TabIndex = 3;
			this.label40.Text = "ヘ短調";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(37, 31);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(80, 12);
			this.label41.TabIndex = 1;
			this.label41.Text = "As dur／f moll";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(34, 15);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(50, 12);
			this.label42.TabIndex = 0;
			this.label42.Text = "変イ長調";
			// 
			// AsdurRadioButton
			// 
			this.AsdurRadioButton.AutoSize = true;
			this.AsdurRadioButton.Location = new System.Drawing.Point(19, 14);
			this.AsdurRadioButton.Name = "AsdurRadioButton";
			this.AsdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.AsdurRadioButton.TabIndex = 2;
			this.AsdurRadioButton.TabStop = true;
			this.AsdurRadioButton.UseVisualStyleBackColor = true;
			this.AsdurRadioButton.CheckedChanged += new System.EventHandler(this.AsdurRadioButton_CheckedChanged);
			// 
			// AsButton
			// 
			this.AsButton.Image = global::maesto.Properties.Resources.Asdur;
			this.AsButton.Location = new System.Drawing.Point(11, 64);
			this.AsButton.Name = "AsButton";
			this.AsButton.Size = new System.Drawing.Size(161, 186);
			this.AsButton.TabIndex = 0;
			this.AsButton.UseVisualStyleBackColor = true;
			this.AsButton.Click += new System.EventHandler(this.AsButton_Click);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.EsdurGroupBox);
			this.groupBox11.Controls.Add(this.EsdurButton);
			this.groupBox11.Location = new System.Drawing.Point(11, 536);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(183, 260);
			this.groupBox11.TabIndex = 11;
			this.groupBox11.TabStop = false;
			// 
			// EsdurGroupBox
			// 
			this.EsdurGroupBox.Controls.Add(this.CmollRadioButton);
			this.EsdurGroupBox.Controls.Add(this.Cmolllabel);
			this.EsdurGroupBox.Controls.Add(this.label44);
			this.EsdurGroupBox.Controls.Add(this.EsdurLabel);
			this.EsdurGroupBox.Controls.Add(this.EsdurRadioButton);
			this.EsdurGroupBox.Enabled = false;
			this.EsdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.EsdurGroupBox.Name = "EsdurGroupBox";
			this.EsdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.EsdurGroupBox.TabIndex = 1;
			this.EsdurGroupBox.TabStop = false;
			// 
			// CmollRadioButton
			// 
			this.CmollRadioButton.AutoSize = true;
			this.CmollRadioButton.Location = new System.Drawing.Point(90, 14);
			this.CmollRadioButton.Name = "CmollRadioButton";
			this.CmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.CmollRadioButton.TabIndex = 4;
			this.CmollRadioButton.TabStop = true;
			this.CmollRadioButton.UseVisualStyleBackColor = true;
			this.CmollRadioButton.CheckedChanged += new System.EventHandler(this.CmollRadioButton_CheckedChanged);
			// 
			// Cmolllabel
			// 
			this.Cmolllabel.AutoSize = true;
			this.Cmolllabel.Location = new System.Drawing.Point(104, 15);
			this.Cmolllabel.Name = "Cmolllabel";
			this.Cmolllabel.Size = new System.Drawing.Size(39, 12);
			this.Cmolllabel.TabIndex = 3;
			this.Cmolllabel.Text = "ハ短調";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(36, 31);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(81, 12);
			this.label44.TabIndex = 1;
			this.label44.Text = "Es dur／c moll";
			// 
			// EsdurLabel
			// 
			this.EsdurLabel.AutoSize = true;
			this.EsdurLabel.Location = new System.Drawing.Point(33, 15);
			this.EsdurLabel.Name = "EsdurLabel";
			this.EsdurLabel.Size = new System.Drawing.Size(51, 12);
			this.EsdurLabel.TabIndex = 0;
			this.EsdurLabel.Text = "変ホ長調";
			// 
			// EsdurRadioButton
			// 
			this.EsdurRadioButton.AutoSize = true;
			this.EsdurRadioButton.Location = new System.Drawing.Point(18, 14);
			this.EsdurRadioButton.Name = "EsdurRadioButton";
			this.EsdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.EsdurRadioButton.TabIndex = 2;
			this.EsdurRadioButton.TabStop = true;
			this.EsdurRadioButton.UseVisualStyleBackColor = true;
			this.EsdurRadioButton.CheckedChanged += new System.EventHandler(this.EsdurRadioButton_CheckedChanged);
			// 
			// EsdurButton
			// 
			this.EsdurButton.Image = global::maesto.Properties.Resources.Esdur;
			this.EsdurButton.Location = new System.Drawing.Point(11, 64);
			this.EsdurButton.Name = "EsdurButton";
			this.EsdurButton.Size = new System.Drawing.Size(161, 186);
			this.EsdurButton.TabIndex = 0;
			this.EsdurButton.UseVisualStyleBackColor = true;
			this.EsdurButton.Click += new System.EventHandler(this.EsdurButton_Click);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.BdurGroupBox);
			this.groupBox10.Controls.Add(this.BdurButton);
			this.groupBox10.Location = new System.Drawing.Point(767, 270);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(183, 260);
			this.groupBox10.TabIndex = 10;
			this.groupBox10.TabStop = false;
			// 
			// BdurGroupBox
			// 
			this.BdurGroupBox.Controls.Add(this.GmollRadioButton);
			this.BdurGroupBox.Controls.Add(this.label16);
			this.BdurGroupBox.Controls.Add(this.label17);
			this.BdurGroupBox.Controls.Add(this.label18);
			this.BdurGroupBox.Controls.Add(this.BdurRadioButton);
			this.BdurGroupBox.Enabled = false;
			this.BdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.BdurGroupBox.Name = "BdurGroupBox";
			this.BdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.BdurGroupBox.TabIndex = 1;
			this.BdurGroupBox.TabStop = false;
			// 
			// GmollRadioButton
			// 
			this.GmollRadioButton.AutoSize = true;
			this.GmollRadioButton.Location = new System.Drawing.Point(93, 14);
			this.GmollRadioButton.Name = "GmollRadioButton";
			this.GmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.GmollRadioButton.TabIndex = 4;
			this.GmollRadioButton.TabStop = true;
			this.GmollRadioButton.UseVisualStyleBackColor = true;
			this.GmollRadioButton.CheckedChanged += new System.EventHandler(this.GmollRadioButton_CheckedChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(107, 15);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(37, 12);
			this.label16.TabIndex = 3;
			this.label16.Text = "ト短調";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(40, 31);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(76, 12);
			this.label17.TabIndex = 1;
			this.label17.Text = "B dur／g moll";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(37, 15);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(50, 12);
			this.label18.TabIndex = 0;
			this.label18.Text = "変ロ長調";
			// 
			// BdurRadioButton
			// 
			this.BdurRadioButton.AutoSize = true;
			this.BdurRadioButton.Location = new System.Drawing.Point(22, 14);
			this.BdurRadioButton.Name = "BdurRadioButton";
			this.BdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.BdurRadioButton.TabIndex = 2;
			this.BdurRadioButton.TabStop = true;
			this.BdurRadioButton.UseVisualStyleBackColor = true;
			this.BdurRadioButton.CheckedChanged += new System.EventHandler(this.BdurRadioButton_CheckedChanged);
			// 
			// BdurButton
			// 
			this.BdurButton.Image = global::maesto.Properties.Resources.Bdur;
			this.BdurButton.Location = new System.Drawing.Point(11, 64);
			this.BdurButton.Name = "BdurButton";
			this.BdurButton.Size = new System.Drawing.Size(161, 186);
			this.BdurButton.TabIndex = 0;
			this.BdurButton.UseVisualStyleBackColor = true;
			this.BdurButton.Click += new System.EventHandler(this.BdurButton_Click);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.FdurGroupBox);
			this.groupBox9.Controls.Add(this.FdurButton);
			this.groupBox9.Location = new System.Drawing.Point(578, 270);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(183, 260);
			this.groupBox9.TabIndex = 9;
			this.groupBox9.TabStop = false;
			// 
			// FdurGroupBox
			// 
			this.FdurGroupBox.Controls.Add(this.DmollRadioButton);
			this.FdurGroupBox.Controls.Add(this.label19);
			this.FdurGroupBox.Controls.Add(this.label20);
			this.FdurGroupBox.Controls.Add(this.label21);
			this.FdurGroupBox.Controls.Add(this.FdurRadioButton);
			this.FdurGroupBox.Enabled = false;
			this.FdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.FdurGroupBox.Name = "FdurGroupBox";
			this.FdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.FdurGroupBox.TabIndex = 1;
			this.FdurGroupBox.TabStop = false;
			// 
			// DmollRadioButton
			// 
			this.DmollRadioButton.AutoSize = true;
			this.DmollRadioButton.Location = new System.Drawing.Point(85, 14);
			this.DmollRadioButton.Name = "DmollRadioButton";
			this.DmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.DmollRadioButton.TabIndex = 4;
			this.DmollRadioButton.TabStop = true;
			this.DmollRadioButton.UseVisualStyleBackColor = true;
			this.DmollRadioButton.CheckedChanged += new System.EventHandler(this.DmollRadioButton_CheckedChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(99, 15);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(38, 12);
			this.label19.TabIndex = 3;
			this.label19.Text = "ニ短調";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(43, 31);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(75, 12);
			this.label20.TabIndex = 1;
			this.label20.Text = "F dur／d moll";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(40, 15);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(39, 12);
			this.label21.TabIndex = 0;
			this.label21.Text = "ヘ長調";
			// 
			// FdurRadioButton
			// 
			this.FdurRadioButton.AutoSize = true;
			this.FdurRadioButton.Location = new System.Drawing.Point(25, 14);
			this.FdurRadioButton.Name = "FdurRadioButton";
			this.FdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.FdurRadioButton.TabIndex = 2;
			this.FdurRadioButton.TabStop = true;
			this.FdurRadioButton.UseVisualStyleBackColor = true;
			this.FdurRadioButton.CheckedChanged += new System.EventHandler(this.FdurRadioButton_CheckedChanged);
			// 
			// FdurButton
			// 
			this.FdurButton.Image = global::maesto.Properties.Resources.Fdur;
			this.FdurButton.Location = new System.Drawing.Point(11, 64);
			this.FdurButton.Name = "FdurButton";
			this.FdurButton.Size = new System.Drawing.Size(161, 186);
			this.FdurButton.TabIndex = 0;
			this.FdurButton.UseVisualStyleBackColor = true;
			this.FdurButton.Click += new System.EventHandler(this.FdurButton_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.CisdurGroupBox);
			this.groupBox8.Controls.Add(this.CisDurButton);
			this.groupBox8.Location = new System.Drawing.Point(389, 270);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(183, 260);
			this.groupBox8.TabIndex = 8;
			this.groupBox8.TabStop = false;
			// 
			// CisdurGroupBox
			// 
			this.CisdurGroupBox.Controls.Add(this.AismollRadioButton);
			this.CisdurGroupBox.Controls.Add(this.label22);
			this.CisdurGroupBox.Controls.Add(this.label23);
			this.CisdurGroupBox.Controls.Add(this.label24);
			this.CisdurGroupBox.Controls.Add(this.CisdurRadioButton);
			this.CisdurGroupBox.Enabled = false;
			this.CisdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.CisdurGroupBox.Name = "CisdurGroupBox";
			this.CisdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.CisdurGroupBox.TabIndex = 1;
			this.CisdurGroupBox.TabStop = false;
			// 
			// AismollRadioButton
			// 
			this.AismollRadioButton.AutoSize = true;
			this.AismollRadioButton.Location = new System.Drawing.Point(85, 14);
			this.AismollRadioButton.Name = "AismollRadioButton";
			this.AismollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.AismollRadioButton.TabIndex = 4;
			this.AismollRadioButton.TabStop = true;
			this.AismollRadioButton.UseVisualStyleBackColor = true;
			this.AismollRadioButton.CheckedChanged += new System.EventHandler(this.AismollRadioButton_CheckedChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(99, 15);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(50, 12);
			this.label22.TabIndex = 3;
			this.label22.Text = "嬰イ短調";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(32, 31);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(94, 12);
			this.label23.TabIndex = 1;
			this.label23.Text = "Cis dur／ais moll";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(29, 15);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(51, 12);
			this.label24.TabIndex = 0;
			this.label24.Text = "嬰ハ長調";
			// 
			// CisdurRadioButton
			// 
			this.CisdurRadioButton.AutoSize = true;
			this.CisdurRadioButton.Location = new System.Drawing.Point(14, 14);
			this.CisdurRadioButton.Name = "CisdurRadioButton";
			this.CisdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.CisdurRadioButton.TabIndex = 2;
			this.CisdurRadioButton.TabStop = true;
			this.CisdurRadioButton.UseVisualStyleBackColor = true;
			this.CisdurRadioButton.CheckedChanged += new System.EventHandler(this.CisdurRadioButton_CheckedChanged);
			// 
			// CisDurButton
			// 
			this.CisDurButton.Image = global::maesto.Properties.Resources.Cisdur;
			this.CisDurButton.Location = new System.Drawing.Point(11, 64);
			this.CisDurButton.Name = "CisDurButton";
			this.CisDurButton.Size = new System.Drawing.Size(161, 186);
			this.CisDurButton.TabIndex = 0;
			this.CisDurButton.UseVisualStyleBackColor = true;
			this.CisDurButton.Click += new System.EventHandler(this.CisDurButton_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.FisdurGroupBox);
			this.groupBox7.Controls.Add(this.FisDurButton);
			this.groupBox7.Location = new System.Drawing.Point(200, 270);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(183, 260);
			this.groupBox7.TabIndex = 7;
			this.groupBox7.TabStop = false;
			// 
			// FisdurGroupBox
			// 
			this.FisdurGroupBox.Controls.Add(this.DismollRadioButton);
			this.FisdurGroupBox.Controls.Add(this.label25);
			this.FisdurGroupBox.Controls.Add(this.label26);
			this.FisdurGroupBox.Controls.Add(this.label27);
			this.FisdurGroupBox.Controls.Add(this.FisdurRadioButton);
			this.FisdurGroupBox.Enabled = false;
			this.FisdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.FisdurGroupBox.Name = "FisdurGroupBox";
			this.FisdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.FisdurGroupBox.TabIndex = 1;
			this.FisdurGroupBox.TabStop = false;
			// 
			// DismollRadioButton
			// 
			this.DismollRadioButton.AutoSize = true;
			this.DismollRadioButton.Location = new System.Drawing.Point(83, 14);
			this.DismollRadioButton.Name = "DismollRadioButton";
			this.DismollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.DismollRadioButton.TabIndex = 4;
			this.DismollRadioButton.TabStop = true;
			this.DismollRadioButton.UseVisualStyleBackColor = true;
			this.DismollRadioButton.CheckedChanged += new System.EventHandler(this.DismollRadioButton_CheckedChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(97, 15);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(50, 12);
			this.label25.TabIndex = 3;
			this.label25.Text = "嬰ニ短調";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(32, 31);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(93, 12);
			this.label26.TabIndex = 1;
			this.label26.Text = "Fis dur／dis moll";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(29, 15);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(51, 12);
			this.label27.TabIndex = 0;
			this.label27.Text = "嬰ヘ長調";
			// 
			// FisdurRadioButton
			// 
			this.FisdurRadioButton.AutoSize = true;
			this.FisdurRadioButton.Location = new System.Drawing.Point(14, 14);
			this.FisdurRadioButton.Name = "FisdurRadioButton";
			this.FisdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.FisdurRadioButton.TabIndex = 2;
			this.FisdurRadioButton.TabStop = true;
			this.FisdurRadioButton.UseVisualStyleBackColor = true;
			this.FisdurRadioButton.CheckedChanged += new System.EventHandler(this.FisdurRadioButton_CheckedChanged);
			// 
			// FisDurButton
			// 
			this.FisDurButton.Image = global::maesto.Properties.Resources.Fisdur;
			this.FisDurButton.Location = new System.Drawing.Point(11, 64);
			this.FisDurButton.Name = "FisDurButton";
			this.FisDurButton.Size = new System.Drawing.Size(161, 186);
			this.FisDurButton.TabIndex = 0;
			this.FisDurButton.UseVisualStyleBackColor = true;
			this.FisDurButton.Click += new System.EventHandler(this.FisDurButton_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.HdurGroupBox);
			this.groupBox6.Controls.Add(this.HdurButton);
			this.groupBox6.Location = new System.Drawing.Point(11, 270);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(183, 260);
			this.groupBox6.TabIndex = 6;
			this.groupBox6.TabStop = false;
			// 
			// HdurGroupBox
			// 
			this.HdurGroupBox.Controls.Add(this.GismollRadioButton);
			this.HdurGroupBox.Controls.Add(this.label28);
			this.HdurGroupBox.Controls.Add(this.label29);
			this.HdurGroupBox.Controls.Add(this.label30);
			this.HdurGroupBox.Controls.Add(this.HdurRadioButton);
			this.HdurGroupBox.Enabled = false;
			this.HdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.HdurGroupBox.Name = "HdurGroupBox";
			this.HdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.HdurGroupBox.TabIndex = 1;
			this.HdurGroupBox.TabStop = false;
			// 
			// GismollRadioButton
			// 
			this.GismollRadioButton.AutoSize = true;
			this.GismollRadioButton.Location = new System.Drawing.Point(80, 14);
			this.GismollRadioButton.Name = "GismollRadioButton";
			this.GismollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.GismollRadioButton.TabIndex = 4;
			this.GismollRadioButton.TabStop = true;
			this.GismollRadioButton.UseVisualStyleBackColor = true;
			this.GismollRadioButton.CheckedChanged += new System.EventHandler(this.GismollRadioButton_CheckedChanged);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(94, 15);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(49, 12);
			this.label28.TabIndex = 3;
			this.label28.Text = "嬰ト短調";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(38, 31);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(85, 12);
			this.label29.TabIndex = 1;
			this.label29.Text = "H dur／gis moll";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(35, 15);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(38, 12);
			this.label30.TabIndex = 0;
			this.label30.Text = "ロ長調";
			// 
			// HdurRadioButton
			// 
			this.HdurRadioButton.AutoSize = true;
			this.HdurRadioButton.Location = new System.Drawing.Point(20, 14);
			this.HdurRadioButton.Name = "HdurRadioButton";
			this.HdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.HdurRadioButton.TabIndex = 2;
			this.HdurRadioButton.TabStop = true;
			this.HdurRadioButton.UseVisualStyleBackColor = true;
			this.HdurRadioButton.CheckedChanged += new System.EventHandler(this.HdurRadioButton_CheckedChanged);
			// 
			// HdurButton
			// 
			this.HdurButton.Image = global::maesto.Properties.Resources.Hdur;
			this.HdurButton.Location = new System.Drawing.Point(11, 64);
			this.HdurButton.Name = "HdurButton";
			this.HdurButton.Size = new System.Drawing.Size(161, 186);
			this.HdurButton.TabIndex = 0;
			this.HdurButton.UseVisualStyleBackColor = true;
			this.HdurButton.Click += new System.EventHandler(this.HdurButton_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.EdurGroupBox);
			this.groupBox5.Controls.Add(this.EdurButton);
			this.groupBox5.Location = new System.Drawing.Point(767, 4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(183, 260);
			this.groupBox5.TabIndex = 5;
			this.groupBox5.TabStop = false;
			// 
			// EdurGroupBox
			// 
			this.EdurGroupBox.Controls.Add(this.CismollRadioButton);
			this.EdurGroupBox.Controls.Add(this.label13);
			this.EdurGroupBox.Controls.Add(this.label14);
			this.EdurGroupBox.Controls.Add(this.label15);
			this.EdurGroupBox.Controls.Add(this.EdurRadioButton);
			this.EdurGroupBox.Enabled = false;
			this.EdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.EdurGroupBox.Name = "EdurGroupBox";
			this.EdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.EdurGroupBox.TabIndex = 1;
			this.EdurGroupBox.TabStop = false;
			// 
			// CismollRadioButton
			// 
			this.CismollRadioButton.AutoSize = true;
			this.CismollRadioButton.Location = new System.Drawing.Point(78, 14);
			this.CismollRadioButton.Name = "CismollRadioButton";
			this.CismollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.CismollRadioButton.TabIndex = 4;
			this.CismollRadioButton.TabStop = true;
			this.CismollRadioButton.UseVisualStyleBackColor = true;
			this.CismollRadioButton.CheckedChanged += new System.EventHandler(this.CismollRadioButton_CheckedChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(92, 15);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(51, 12);
			this.label13.TabIndex = 3;
			this.label13.Text = "嬰ハ短調";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(36, 31);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(84, 12);
			this.label14.TabIndex = 1;
			this.label14.Text = "E dur／cis moll";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(33, 15);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(39, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "ホ長調";
			// 
			// EdurRadioButton
			// 
			this.EdurRadioButton.AutoSize = true;
			this.EdurRadioButton.Location = new System.Drawing.Point(18, 14);
			this.EdurRadioButton.Name = "EdurRadioButton";
			this.EdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.EdurRadioButton.TabIndex = 2;
			this.EdurRadioButton.TabStop = true;
			this.EdurRadioButton.UseVisualStyleBackColor = true;
			this.EdurRadioButton.CheckedChanged += new System.EventHandler(this.EdurRadioButton_CheckedChanged);
			// 
			// EdurButton
			// 
			this.EdurButton.Image = global::maesto.Properties.Resources.Edur;
			this.EdurButton.Location = new System.Drawing.Point(11, 64);
			this.EdurButton.Name = "EdurButton";
			this.EdurButton.Size = new System.Drawing.Size(161, 186);
			this.EdurButton.TabIndex = 0;
			this.EdurButton.UseVisualStyleBackColor = true;
			this.EdurButton.Click += new System.EventHandler(this.EdurButton_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.AdurGroupBox);
			this.groupBox4.Controls.Add(this.AdurButton);
			this.groupBox4.Location = new System.Drawing.Point(578, 4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(183, 260);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			// 
			// AdurGroupBox
			// 
			this.AdurGroupBox.Controls.Add(this.FismollRadioButton);
			this.AdurGroupBox.Controls.Add(this.label10);
			this.AdurGroupBox.Controls.Add(this.label11);
			this.AdurGroupBox.Controls.Add(this.label12);
			this.AdurGroupBox.Controls.Add(this.AdurRadioButton);
			this.AdurGroupBox.Enabled = false;
			this.AdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.AdurGroupBox.Name = "AdurGroupBox";
			this.AdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.AdurGroupBox.TabIndex = 1;
			this.AdurGroupBox.TabStop = false;
			// 
			// FismollRadioButton
			// 
			this.FismollRadioButton.AutoSize = true;
			this.FismollRadioButton.Location = new System.Drawing.Point(79, 14);
			this.FismollRadioButton.Name = "FismollRadioButton";
			this.FismollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.FismollRadioButton.TabIndex = 4;
			this.FismollRadioButton.TabStop = true;
			this.FismollRadioButton.UseVisualStyleBackColor = true;
			this.FismollRadioButton.CheckedChanged += new System.EventHandler(this.FismollRadioButton_CheckedChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(93, 15);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(51, 12);
			this.label10.TabIndex = 3;
			this.label10.Text = "嬰ヘ短調";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(37, 31);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(83, 12);
			this.label11.TabIndex = 1;
			this.label11.Text = "A dur／fis moll";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(34, 15);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(38, 12);
			this.label12.TabIndex = 0;
			this.label12.Text = "イ長調";
			// 
			// AdurRadioButton
			// 
			this.AdurRadioButton.AutoSize = true;
			this.AdurRadioButton.Location = new System.Drawing.Point(19, 14);
			this.AdurRadioButton.Name = "AdurRadioButton";
			this.AdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.AdurRadioButton.TabIndex = 2;
			this.AdurRadioButton.TabStop = true;
			this.AdurRadioButton.UseVisualStyleBackColor = true;
			this.AdurRadioButton.CheckedChanged += new System.EventHandler(this.AdurRadioButton_CheckedChanged);
			// 
			// AdurButton
			// 
			this.AdurButton.Image = global::maesto.Properties.Resources.Adur;
			this.AdurButton.Location = new System.Drawing.Point(11, 64);
			this.AdurButton.Name = "AdurButton";
			this.AdurButton.Size = new System.Drawing.Size(161, 186);
			this.AdurButton.TabIndex = 0;
			this.AdurButton.UseVisualStyleBackColor = true;
			this.AdurButton.Click += new System.EventHandler(this.AdurButton_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.DdurGroupBox);
			this.groupBox3.Controls.Add(this.DdurButton);
			this.groupBox3.Location = new System.Drawing.Point(389, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(183, 260);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// DdurGroupBox
			// 
			this.DdurGroupBox.Controls.Add(this.HmollRadioButton);
			this.DdurGroupBox.Controls.Add(this.label7);
			this.DdurGroupBox.Controls.Add(this.label8);
			this.DdurGroupBox.Controls.Add(this.label9);
			this.DdurGroupBox.Controls.Add(this.DdurRadioButton);
			this.DdurGroupBox.Enabled = false;
			this.DdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.DdurGroupBox.Name = "DdurGroupBox";
			this.DdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.DdurGroupBox.TabIndex = 1;
			this.DdurGroupBox.TabStop = false;
			// 
			// HmollRadioButton
			// 
			this.HmollRadioButton.AutoSize = true;
			this.HmollRadioButton.Location = new System.Drawing.Point(88, 14);
			this.HmollRadioButton.Name = "HmollRadioButton";
			this.HmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.HmollRadioButton.TabIndex = 4;
			this.HmollRadioButton.TabStop = true;
			this.HmollRadioButton.UseVisualStyleBackColor = true;
			this.HmollRadioButton.CheckedChanged += new System.EventHandler(this.HmollRadioButton_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(102, 15);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(38, 12);
			this.label7.TabIndex = 3;
			this.label7.Text = "ロ短調";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(46, 31);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(76, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "D dur／h moll";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(43, 15);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(38, 12);
			this.label9.TabIndex = 0;
			this.label9.Text = "ニ長調";
			// 
			// DdurRadioButton
			// 
			this.DdurRadioButton.AutoSize = true;
			this.DdurRadioButton.Location = new System.Drawing.Point(28, 14);
			this.DdurRadioButton.Name = "DdurRadioButton";
			this.DdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.DdurRadioButton.TabIndex = 2;
			this.DdurRadioButton.TabStop = true;
			this.DdurRadioButton.UseVisualStyleBackColor = true;
			this.DdurRadioButton.CheckedChanged += new System.EventHandler(this.DdurRadioButton_CheckedChanged);
			// 
			// DdurButton
			// 
			this.DdurButton.Image = global::maesto.Properties.Resources.Ddur;
			this.DdurButton.Location = new System.Drawing.Point(11, 64);
			this.DdurButton.Name = "DdurButton";
			this.DdurButton.Size = new System.Drawing.Size(161, 186);
			this.DdurButton.TabIndex = 0;
			this.DdurButton.UseVisualStyleBackColor = true;
			this.DdurButton.Click += new System.EventHandler(this.DdurButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.GdurGroupBox);
			this.groupBox2.Controls.Add(this.GdurButton);
			this.groupBox2.Location = new System.Drawing.Point(200, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(183, 260);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// GdurGroupBox
			// 
			this.GdurGroupBox.Controls.Add(this.EmollRadioButton);
			this.GdurGroupBox.Controls.Add(this.label4);
			this.GdurGroupBox.Controls.Add(this.label5);
			this.GdurGroupBox.Controls.Add(this.label6);
			this.GdurGroupBox.Controls.Add(this.GdurRadioButton);
			this.GdurGroupBox.Enabled = false;
			this.GdurGroupBox.Location = new System.Drawing.Point(11, 8);
			this.GdurGroupBox.Name = "GdurGroupBox";
			this.GdurGroupBox.Size = new System.Drawing.Size(161, 51);
			this.GdurGroupBox.TabIndex = 1;
			this.GdurGroupBox.TabStop = false;
			// 
			// EmollRadioButton
			// 
			this.EmollRadioButton.AutoSize = true;
			this.EmollRadioButton.Location = new System.Drawing.Point(87, 14);
			this.EmollRadioButton.Name = "EmollRadioButton";
			this.EmollRadioButton.Size = new System.Drawing.Size(14, 13);
			this.EmollRadioButton.TabIndex = 4;
			this.EmollRadioButton.TabStop = true;
			this.EmollRadioButton.UseVisualStyleBackColor = true;
			this.EmollRadioButton.CheckedChanged += new System.EventHandler(this.EmollRadioButton_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(101, 15);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "ホ短調";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(45, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "G dur／e moll";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(42, 15);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(37, 12);
			this.label6.TabIndex = 0;
			this.label6.Text = "ト長調";
			// 
			// GdurRadioButton
			// 
			this.GdurRadioButton.AutoSize = true;
			this.GdurRadioButton.Location = new System.Drawing.Point(27, 14);
			this.GdurRadioButton.Name = "GdurRadioButton";
			this.GdurRadioButton.Size = new System.Drawing.Size(14, 13);
			this.GdurRadioButton.TabIndex = 2;
			this.GdurRadioButton.TabStop = true;
			this.GdurRadioButton.UseVisualStyleBackColor = true;
			this.GdurRadioButton.CheckedChanged += new System.EventHandler(this.GdurRadioButton_CheckedChanged);
			// 
			// GdurButton
			// 
			this.GdurButton.Image = global::maesto.Properties.Resources.Gdur;
			this.GdurButton.Location = new System.Drawing.Point(11, 64);
			this.GdurButton.Name = "GdurButton";
			this.GdurButton.Size = new System.Drawing.Size(161, 186);
			this.GdurButton.TabIndex = 0;
			this.GdurButton.UseVisualStyleBackColor = true;
			this.GdurButton.Click += new System.EventHandler(this.GdurButton_Click);
			// 
			// groupBox31
			// 
			this.groupBox31.BackColor = System.Drawing.Color.Transparent;
			this.groupBox31.Controls.Add(this.pnlList);
			this.groupBox31.Location = new System.Drawing.Point(21, 57);
			this.groupBox31.Name = "groupBox31";
			this.groupBox31.Size = new System.Drawing.Size(981, 466);
			this.groupBox31.TabIndex = 4;
			this.groupBox31.TabStop = false;
			// 
			// okayButton
			// 
			this.okayButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okayButton.Location = new System.Drawing.Point(786, 535);
			this.okayButton.Name = "okayButton";
			this.okayButton.Size = new System.Drawing.Size(75, 23);
			this.okayButton.TabIndex = 5;
			this.okayButton.Text = "OK";
			this.okayButton.UseVisualStyleBackColor = true;
			this.okayButton.Click += new System.EventHandler(this.okayButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(867, 535);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// temperamentSelectionScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1020, 570);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okayButton);
			this.Controls.Add(this.groupBox31);
			this.Controls.Add(this.selectLabel);
			this.Controls.Add(this.justRadioButton);
			this.Controls.Add(this.temperedRadioButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "temperamentSelectionScreen";
			this.Text = "音律の選択";
			this.Load += new System.EventHandler(this.temperamentSelectionScreen_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.temperamentSelectionScreen_Paint);
			this.groupBox1.ResumeLayout(false);
			this.CGroupBox.ResumeLayout(false);
			this.CGroupBox.PerformLayout();
			this.pnlList.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.CesdurGroupBox.ResumeLayout(false);
			this.CesdurGroupBox.PerformLayout();
			this.groupBox14.ResumeLayout(false);
			this.GesdurGroupBox.ResumeLayout(false);
			this.GesdurGroupBox.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.DesdurGroupBox.ResumeLayout(false);
			this.DesdurGroupBox.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.AsdurGroupBox.ResumeLayout(false);
			this.AsdurGroupBox.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.EsdurGroupBox.ResumeLayout(false);
			this.EsdurGroupBox.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.BdurGroupBox.ResumeLayout(false);
			this.BdurGroupBox.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.FdurGroupBox.ResumeLayout(false);
			this.FdurGroupBox.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.CisdurGroupBox.ResumeLayout(false);
			this.CisdurGroupBox.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.FisdurGroupBox.ResumeLayout(false);
			this.FisdurGroupBox.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.HdurGroupBox.ResumeLayout(false);
			this.HdurGroupBox.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.EdurGroupBox.ResumeLayout(false);
			this.EdurGroupBox.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.AdurGroupBox.ResumeLayout(false);
			this.AdurGroupBox.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.DdurGroupBox.ResumeLayout(false);
			this.DdurGroupBox.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.GdurGroupBox.ResumeLayout(false);
			this.GdurGroupBox.PerformLayout();
			this.groupBox31.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Runs before the form is first shown: it centres the form, hooks the wheel, and then
		/// restores the previous choice.
		/// </summary>
		private void temperamentSelectionScreen_Load(object sender, System.EventArgs e)
		{
			//スクリーンのサイズを取得
			int x = Screen.PrimaryScreen.Bounds.Width;
			// The primary screen is used even if the form opens on another monitor.
			int y = Screen.PrimaryScreen.Bounds.Height;
			//フォームを中央に表示。
			this.Left = (x - this.Width  ) / 2;
			// Example: on a 1920 by 1080 screen, a form 1036 by 608 gets Left = (1920 - 1036) / 2
			// = 442 and Top = (1080 - 608) / 2 = 236. Integer division drops any odd pixel.
			this.Top  = (y - this.Height ) / 2;
			// The handler is attached to the form's MouseWheel event, not the panel's;
			// pnlList_MouseWheel then moves pnlList itself.
			this.MouseWheel += new MouseEventHandler(pnlList_MouseWheel);
			this.ResumeLayout(false);
			// This runs after InitializeComponent has wired the CheckedChanged handlers, so the
			// Checked assignments in screenCheck also update selectLabel and the group boxes
			// through those handlers.
			screenCheck();
		}

		/// <summary>
		/// 画面表示を以前の状態に合わせる
		/// </summary>
		private void screenCheck()
		{
			// The value comes from the configuration screen, so reopening the dialog shows the
			// last choice accepted with OK, not the last one clicked before a Cancel.
			tempKeyFlag = m_cfs.TempKeyFlag;
			// Exact, case-sensitive comparison: only "tempered" selects equal temperament, and any
			// other string takes the just-intonation branch.
			if(tempKeyFlag == "tempered"){
				temperedRadioButton.Checked = true;
				justRadioButton.Checked = false;
			}else{
				temperedRadioButton.Checked = false;
				// The designer leaves justRadioButton unchecked, so this assignment changes it and
				// fires justRadioButton_CheckedChanged. That handler enables the outer boxes
				// before a key is restored.
				justRadioButton.Checked     = true;
				// Checking a key button fires its CheckedChanged handler, which also sets
				// selectLabel and clears the other keys. A string matching no case leaves every
				// key unchecked while just intonation stays on. The inner box holding the restored
				// button stays disabled until its image button is clicked.
				switch(tempKeyFlag){
					// Example: a stored "Cdur" checks CdurRadioButton. Its handler shows C major
					// in selectLabel and writes "Cdur" back into tempKeyFlag, which already holds
					// it.
					case "Cdur":{
						CdurRadioButton.Checked = true;
						break;
					}
					case "Amoll":{
						AmollRadioButton.Checked = true;
						break;
					}
					case "Gdur":{
						GdurRadioButton.Checked = true;
						break;
					}
					case "Emoll":{
						EmollRadioButton.Checked = true;
						break;
					}
					case "Ddur":{
						DdurRadioButton.Checked = true;
						break;
					}
					case "Hmoll":{
						HmollRadioButton.Checked = true;
						break;
					}
					case "Adur":{
						AdurRadioButton.Checked = true;
						break;
					}
					case "Fismoll":{
						FismollRadioButton.Checked = true;
						break;
					}
					case "Edur":{
						EdurRadioButton.Checked = true;
						break;
					}
					case "Cismoll":{
						CismollRadioButton.Checked = true;
						break;
					}
					// H is B natural, so "Hdur" restores B major, which is in groupBox6 at the
					// start of the second row.
					case "Hdur":{
						HdurRadioButton.Checked = true;
						break;
					}
					case "Gismoll":{
						GismollRadioButton.Checked = true;
						break;
					}
					case "Fisdur":{
						FisdurRadioButton.Checked = true;
						break;
					}
					case "Dismoll":{
						DismollRadioButton.Checked = true;
						break;
					}
					// Cis major and Des major are separate entries with their own flag strings,
					// even though the two names spell the same pitches.
					case "Cisdur":{
						CisdurRadioButton.Checked = true;
						break;
					}
					case "Aismoll":{
						AismollRadioButton.Checked = true;
						break;
					}
					case "Fdur":{
						FdurRadioButton.Checked = true;
						break;
					}
					case "Dmoll":{
						DmollRadioButton.Checked = true;
						break;
					}
					// "Bdur" is B-flat major and lives in groupBox10, at the right end of the
					// second row.
					case "Bdur":{
						BdurRadioButton.Checked = true;
						break;
					}
					case "Gmoll":{
						GmollRadioButton.Checked = true;
						break;
					}
					case "Esdur":{
						EsdurRadioButton.Checked = true;
						break;
					}
					case "Cmoll":{
						CmollRadioButton.Checked = true;
						break;
					}
					case "Asdur":{
						AsdurRadioButton.Checked = true;
						break;
					}
					case "Fmoll":{
						FmollRadioButton.Checked = true;
						break;
					}
					case "Desdur":{
						DesdurRadioButton.Checked = true;
						break;
					}
					case "Bmoll":{
						BmollRadioButton.Checked = true;
						break;
					}
					case "Gesdur":{
						GesdurRadioButton.Checked = true;
						break;
					}
					case "Esmoll":{
						EsmollRadioButton.Checked = true;
						break;
					}
					// "Cesdur" and "Asmoll" share groupBox15, at the bottom-right of the panel.
					// Their box starts at y = 536, below the panel's visible height, so the user
					// must scroll to see a restored choice there.
					case "Cesdur":{
						CesdurRadioButton.Checked = true;
						break;
					}
					case "Asmoll":{
						AsmollRadioButton.Checked = true;
						break;
					}
				}

			}

			// The enabled state of the outer boxes is set from the final radio state on both
			// branches. This is needed because no change event fires on the equal-temperament
			// path.
			if(justRadioButton.Checked){
				groupBox1.Enabled = true;
				groupBox2.Enabled = true;
				groupBox3.Enabled = true;
				groupBox4.Enabled = true;
				groupBox5.Enabled = true;
				groupBox6.Enabled = true;
				groupBox7.Enabled = true;
				groupBox8.Enabled = true;
				groupBox9.Enabled = true;
				groupBox10.Enabled = true;
				groupBox11.Enabled = true;
				groupBox12.Enabled = true;
				groupBox13.Enabled = true;
				groupBox14.Enabled = true;
				groupBox15.Enabled = true;
			}else{
				// The outer boxes are enabled by default in the designer, and
				// justRadioButton.Checked = false on an already unchecked button fires nothing.
				// Without this branch, the keys would stay clickable under equal temperament.
				groupBox1.Enabled = false;
				groupBox2.Enabled = false;
				groupBox3.Enabled = false;
				groupBox4.Enabled = false;
				groupBox5.Enabled = false;
				groupBox6.Enabled = false;
				groupBox7.Enabled = false;
				groupBox8.Enabled = false;
				groupBox9.Enabled = false;
				groupBox10.Enabled = false;
				groupBox11.Enabled = false;
				groupBox12.Enabled = false;
				groupBox13.Enabled = false;
				groupBox14.Enabled = false;
				groupBox15.Enabled = false;
			}
		}

		/// <summary>
		/// Scrolls pnlList by 15 pixels per wheel notch of 120 Delta units. Example: at offset 30,
		/// one notch toward the user (Delta -120) gives -120 / 120 = -1, times 15 is -15, negated
		/// is 15, so wheelMove becomes 45 and the panel scrolls down. Integer division makes any
		/// Delta smaller than 120 in size move nothing.
		/// </summary>
		private void pnlList_MouseWheel(object sender, MouseEventArgs e) 
		{ 
			// Focus() tries to move focus and returns whether it worked. With ||, pnlList.Focus()
			// is only tried if the form could not take focus, and if neither succeeds the event is
			// ignored. Example for the early return below: from offset 10, one notch away from the
			// user gives 10 - 15 = -5, so the method returns and the panel is not moved.
			if(this.Focus()==true || pnlList.Focus()==true){
				//値を保持したのち、スクロールのダブり（二重に加算される）を防止する
				wheelMove = pnlList.AutoScrollPosition.Y*-1; 
				//値を足す
				wheelMove = wheelMove + (Convert.ToInt16(e.Delta/120 * 15)*-1); 
				//最小位置を超えた場合
				if(wheelMove<0){return;}
				//配置する
				pnlList.AutoScrollPosition = new System.Drawing.Point(0, wheelMove);
				//配置が超えた場合（最大位置を超えた場合）配置し直し
				System.Drawing.Point scrollPoint = pnlList.AutoScrollPosition;
				// Setting AutoScrollPosition is clamped to the panel's range, and reading it back
				// shows whether the request went past the bottom. Example: if the largest
				// reachable offset is 360 and wheelMove is 375, the read-back Y is -360 and
				// wheelMove becomes 360.
				if(scrollPoint.Y*-1 <wheelMove){
					wheelMove=scrollPoint.Y*-1;
				}
			}
		}

		/// <summary>
		/// Paints the form background as a vertical gradient, yellow at the top fading to white at
		/// the bottom, on every repaint.
		/// </summary>
		private void temperamentSelectionScreen_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The end point uses the outer form Height, so the fade is spread over slightly more
			// than the client area and the white end falls just below the visible bottom.
			LinearGradientBrush br =new LinearGradientBrush(
				new Point(0, 0), 
				new Point(0, this.Height),
				Color.Yellow, Color.White);
			// Width and Height include the border and caption, so the rectangle reaches past the
			// client area. Painting is clipped to the area being redrawn.
			g.FillRectangle(br, 0, 0, 
				this.Width, this.Height);
			// The brush holds an unmanaged GDI+ handle, so it is released at the end of each paint
			// instead of waiting for the finalizer.
			br.Dispose();
		}

		/// <summary>
		/// groupDisable runs first, so CGroupBox ends up the only inner box enabled. A key pair's
		/// radio buttons can be clicked only after its image button, and keys already checked in
		/// other boxes stay checked.
		/// </summary>
		private void CdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			CGroupBox.Enabled = true;
		}

		/// <summary>
		/// G major / E minor, in groupBox2, the second box of the top row. The same
		/// disable-all-then-enable-one order keeps at most one inner box open.
		/// </summary>
		private void GdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			GdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// D major / B minor (H moll), in groupBox3 at the centre of the top row.
		/// </summary>
		private void DdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			DdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// A major / F-sharp minor, in groupBox4, the fourth box of the top row.
		/// </summary>
		private void AdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			AdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// E major / C-sharp minor, in groupBox5 at the right end of the top row. Top-row boxes are
		/// visible without scrolling.
		/// </summary>
		private void EdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			EdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// B major (H dur) / G-sharp minor, in groupBox6 at the left of the second row, which
		/// starts at y = 270.
		/// </summary>
		private void HdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			HdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// F-sharp major / D-sharp minor, in groupBox7. The button's field name is spelled
		/// FisDurButton, while the inner box is FisdurGroupBox.
		/// </summary>
		private void FisDurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			FisdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// C-sharp major / A-sharp minor, in groupBox8 at the centre of the second row. This is the
		/// last of the sharp keys in the top two rows.
		/// </summary>
		private void CisDurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			CisdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// F major / D minor, in groupBox9, the first flat key on the panel.
		/// </summary>
		private void FdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			FdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// B-flat major / G minor, in groupBox10 at the right end of the second row.
		/// </summary>
		private void BdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			BdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// E-flat major / C minor, in groupBox11 at the left of the third row. That row starts at y
		/// = 536, below the panel's 459-pixel height, so it is reached by scrolling.
		/// </summary>
		private void EsdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			EsdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// A-flat major / F minor, in groupBox12. The image button is named AsButton, but it opens
		/// AsdurGroupBox like the others open their own box.
		/// </summary>
		private void AsButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			AsdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// D-flat major / B-flat minor, in groupBox13 at the centre of the third row.
		/// </summary>
		private void DesdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			DesdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// G-flat major / E-flat minor, in groupBox14, the fourth box of the third row.
		/// </summary>
		private void GesdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			GesdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// C-flat major / A-flat minor, in groupBox15 at the bottom-right, the last of the fifteen
		/// pairs.
		/// </summary>
		private void CesdurButton_Click(object sender, System.EventArgs e)
		{
			groupDisable();
			CesdurGroupBox.Enabled = true;
		}

		/// <summary>
		/// Disables all fifteen inner key boxes but leaves the outer boxes and every Checked value
		/// alone. A key chosen earlier therefore keeps its check and stays in tempKeyFlag while its
		/// box is greyed out.
		/// </summary>
		private void groupDisable()
		{
			CGroupBox.Enabled = false;
			GdurGroupBox.Enabled = false;
			DdurGroupBox.Enabled = false;
			AdurGroupBox.Enabled = false;
			EdurGroupBox.Enabled = false;
			HdurGroupBox.Enabled = false;
			FisdurGroupBox.Enabled = false;
			CisdurGroupBox.Enabled = false;
			FdurGroupBox.Enabled = false;
			BdurGroupBox.Enabled = false;
			EsdurGroupBox.Enabled = false;
			AsdurGroupBox.Enabled = false;
			DesdurGroupBox.Enabled = false;
			GesdurGroupBox.Enabled = false;
			CesdurGroupBox.Enabled = false;
		}
		#region RadioButtonのチェンジ

		/// <summary>
		/// Fires on both transitions, including the automatic uncheck when the user clicks
		/// temperedRadioButton, since the two buttons share the form as parent.
		/// </summary>
		private void justRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enabling the outer boxes does not open any key: the inner boxes stay disabled until
			// an image button is clicked. tempKeyFlag keeps its current value until a key is
			// checked.
			if(justRadioButton.Checked){
				groupBox1.Enabled = true;
				groupBox2.Enabled = true;
				groupBox3.Enabled = true;
				groupBox4.Enabled = true;
				groupBox5.Enabled = true;
				groupBox6.Enabled = true;
				groupBox7.Enabled = true;
				groupBox8.Enabled = true;
				groupBox9.Enabled = true;
				groupBox10.Enabled = true;
				groupBox11.Enabled = true;
				groupBox12.Enabled = true;
				groupBox13.Enabled = true;
				groupBox14.Enabled = true;
				groupBox15.Enabled = true;
			}else{
				groupBox1.Enabled = false;
				groupBox2.Enabled = false;
				groupBox3.Enabled = false;
				groupBox4.Enabled = false;
				groupBox5.Enabled = false;
				groupBox6.Enabled = false;
				groupBox7.Enabled = false;
				groupBox8.Enabled = false;
				groupBox9.Enabled = false;
				groupBox10.Enabled = false;
				groupBox11.Enabled = false;
				groupBox12.Enabled = false;
				groupBox13.Enabled = false;
				groupBox14.Enabled = false;
				groupBox15.Enabled = false;

				// Going back to equal temperament resets the display and the flag before the keys
				// are cleared. Each cleared button's handler sees Checked false and returns, so
				// these assignments cannot overwrite tempKeyFlag.
				selectLabel.Text ="...";
				tempKeyFlag = "tempered";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;

			}

		}


		/// <summary>
		/// Runs on both check and uncheck, and only the check path acts. The 29 other key buttons
		/// are cleared by hand because they sit in fourteen other group boxes, and Windows Forms
		/// only makes radio buttons with the same parent exclusive.
		/// </summary>
		private void CdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CdurRadioButton.Checked){
				selectLabel.Text ="ハ長調 (C dur)が選択されています。";
				// This string must equal screenCheck's "Cdur" case and element 0 of a
				// KeyCommentArray entry, or the lookup in okayButton_Click will not find it.
				tempKeyFlag = "Cdur";
				// Unchecking a button that was checked raises its own CheckedChanged, but that
				// handler's guard returns at once, so no chain or loop of handlers forms.
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// A minor shares CGroupBox with C major, so that pair is also kept exclusive by Windows
		/// Forms. The clears below cover the keys in the other fourteen boxes.
		/// </summary>
		private void AmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(AmollRadioButton.Checked){
				selectLabel.Text ="イ短調 (A moll)が選択されています。";
				tempKeyFlag = "Amoll";
				CdurRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// Reached by a click inside GdurGroupBox after GdurButton opened it, or from screenCheck
		/// when the stored flag is "Gdur". In that second case the box is still disabled, which
		/// does not stop a programmatic check.
		/// </summary>
		private void GdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GdurRadioButton.Checked){
				selectLabel.Text ="ト長調 (G dur)が選択されています。";
				tempKeyFlag = "Gdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// Stores "Emoll". The label text pairs the Japanese key name with the German one, as every
		/// key handler does.
		/// </summary>
		private void EmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(EmollRadioButton.Checked){
				selectLabel.Text ="ホ短調 (E moll)が選択されています。";
				tempKeyFlag = "Emoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// The order of the clears does not matter, because none of them changes tempKeyFlag or
		/// selectLabel.
		/// </summary>
		private void DdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(DdurRadioButton.Checked){
				selectLabel.Text ="ニ長調 (D dur)が選択されています。";
				tempKeyFlag = "Ddur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// H moll is B minor, the relative minor of D major, and shares DdurGroupBox with
		/// DdurRadioButton.
		/// </summary>
		private void HmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(HmollRadioButton.Checked){
				selectLabel.Text ="ロ短調 (H moll)が選択されています。";
				tempKeyFlag = "Hmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}



		/// <summary>
		/// When the user clicks this button, its previous neighbour in another box is unchecked by
		/// this handler, not by Windows Forms.
		/// </summary>
		private void AdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(AdurRadioButton.Checked){
				selectLabel.Text ="イ長調 (A dur)が選択されています。";
				tempKeyFlag = "Adur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// F-sharp minor, paired with A major in AdurGroupBox. Its flag "Fismoll" is one of the
		/// strings screenCheck matches exactly.
		/// </summary>
		private void FismollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FismollRadioButton.Checked){
				selectLabel.Text ="嬰ヘ短調 (Fis moll)が選択されています。";
				tempKeyFlag = "Fismoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// E major, stored as "Edur". Checking it again when it is already checked raises no event,
		/// so the handler does not rerun.
		/// </summary>
		private void EdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(EdurRadioButton.Checked){
				selectLabel.Text ="ホ長調 (E dur)が選択されています。";
				tempKeyFlag = "Edur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// C-sharp minor, the relative minor of E major, in EdurGroupBox.
		/// </summary>
		private void CismollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CismollRadioButton.Checked){
				selectLabel.Text ="嬰ハ短調 (Cis moll)が選択されています。";
				tempKeyFlag = "Cismoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// H dur is B major in German naming. Its flag "Hdur" is distinct from "Bdur", which is
		/// B-flat major.
		/// </summary>
		private void HdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(HdurRadioButton.Checked){
				selectLabel.Text ="ロ長調 (H dur)が選択されています。";
				tempKeyFlag = "Hdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		
		}

		/// <summary>
		/// G-sharp minor, paired with H dur in HdurGroupBox.
		/// </summary>
		private void GismollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GismollRadioButton.Checked){
				selectLabel.Text ="嬰ト短調 (Gis moll)が選択されています。";
				tempKeyFlag = "Gismoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// F-sharp major, stored as "Fisdur". It sits in groupBox7, separate from G-flat major,
		/// although the two names spell the same pitches.
		/// </summary>
		private void FisdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FisdurRadioButton.Checked){
				selectLabel.Text ="嬰へ長調 (Fis dur)が選択されています。";
				tempKeyFlag = "Fisdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// D-sharp minor, paired with F-sharp major in FisdurGroupBox.
		/// </summary>
		private void DismollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(DismollRadioButton.Checked){
				selectLabel.Text ="嬰ニ短調 (Dis moll)が選択されています。";
				tempKeyFlag = "Dismoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// C-sharp major, stored as "Cisdur". screenCheck restores it through its own case,
		/// independent of "Desdur".
		/// </summary>
		private void CisdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CisdurRadioButton.Checked){
				selectLabel.Text ="嬰ハ長調 (Cis dur)が選択されています。";
				tempKeyFlag = "Cisdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// A-sharp minor, the relative minor of C-sharp major in CisdurGroupBox. Like the other
		/// minor keys, its radio button sits to the right of the major one.
		/// </summary>
		private void AismollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(AismollRadioButton.Checked){
				selectLabel.Text ="嬰イ短調 (Ais moll)が選択されています。";
				tempKeyFlag = "Aismoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;

			}

		}


		/// <summary>
		/// F major is the first flat key. Its handler follows the same show-store-clear pattern as
		/// the sharp keys.
		/// </summary>
		private void FdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FdurRadioButton.Checked){
				selectLabel.Text ="へ長調 (F dur)が選択されています。";
				tempKeyFlag = "Fdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}


		/// <summary>
		/// D minor, paired with F major in FdurGroupBox.
		/// </summary>
		private void DmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(DmollRadioButton.Checked){
				selectLabel.Text ="ニ短調 (D moll)が選択されています。";
				tempKeyFlag = "Dmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// "Bdur" is B-flat major, as its label 変ロ長調 shows. The German letter B is used for B-flat
		/// here.
		/// </summary>
		private void BdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(BdurRadioButton.Checked){
				selectLabel.Text ="変ロ長調 (B dur)が選択されています。";
				tempKeyFlag = "Bdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// G minor, the relative minor of B-flat major, in BdurGroupBox.
		/// </summary>
		private void GmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GmollRadioButton.Checked){
				selectLabel.Text ="ト短調 (G moll)が選択されています。";
				tempKeyFlag = "Gmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// E-flat major, stored as "Esdur", in groupBox11 on the third row, which is reached by
		/// scrolling.
		/// </summary>
		private void EsdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(EsdurRadioButton.Checked){
				selectLabel.Text ="変ホ長調 (Es dur)が選択されています。";
				tempKeyFlag = "Esdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// C minor, paired with E-flat major. Its label field is named Cmolllabel rather than a
		/// numbered label.
		/// </summary>
		private void CmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CmollRadioButton.Checked){
				selectLabel.Text ="ハ短調 (C moll)が選択されています。";
				tempKeyFlag = "Cmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// A-flat major, stored as "Asdur". Its image button is AsButton.
		/// </summary>
		private void AsdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(AsdurRadioButton.Checked){
				selectLabel.Text ="変イ長調 (As dur)が選択されています。";
				tempKeyFlag = "Asdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// F minor, paired with A-flat major in AsdurGroupBox.
		/// </summary>
		private void FmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FmollRadioButton.Checked){
				selectLabel.Text ="へ短調 (F moll)が選択されています。";
				tempKeyFlag = "Fmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// D-flat major, stored as "Desdur", in groupBox13.
		/// </summary>
		private void DesdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(DesdurRadioButton.Checked){
				selectLabel.Text ="変ニ長調 (Des dur)が選択されています。";
				tempKeyFlag = "Desdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// "Bmoll" is B-flat minor, the relative minor of D-flat major. It is not B minor, which
		/// uses "Hmoll".
		/// </summary>
		private void BmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(BmollRadioButton.Checked){
				selectLabel.Text ="変ロ短調 (B moll)が選択されています。";
				tempKeyFlag = "Bmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// G-flat major, stored as "Gesdur", in groupBox14. Like Fisdur, it has a separate entry
		/// even though the two names spell the same pitches.
		/// </summary>
		private void GesdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GesdurRadioButton.Checked){
				selectLabel.Text ="変ト長調 (Ges dur)が選択されています。";
				tempKeyFlag = "Gesdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// E-flat minor, paired with G-flat major in GesdurGroupBox.
		/// </summary>
		private void EsmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(EsmollRadioButton.Checked){
				selectLabel.Text ="変ホ短調 (Es moll)が選択されています。";
				tempKeyFlag = "Esmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}

		}

		/// <summary>
		/// C-flat major, stored as "Cesdur", in groupBox15 at the bottom-right of the panel.
		/// </summary>
		private void CesdurRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CesdurRadioButton.Checked){
				selectLabel.Text ="変ハ長調 (Ces dur)が選択されています。";
				tempKeyFlag = "Cesdur";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				AsmollRadioButton.Checked = false;
			}
		}

		/// <summary>
		/// A-flat minor, the last of the 30 keys and the relative minor of C-flat major.
		/// </summary>
		private void AsmollRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(AsmollRadioButton.Checked){
				selectLabel.Text ="変イ短調 (As moll)が選択されています。";
				tempKeyFlag = "Asmoll";
				CdurRadioButton.Checked = false;
				AmollRadioButton.Checked = false;
				GdurRadioButton.Checked = false;
				EmollRadioButton.Checked = false;
				DdurRadioButton.Checked = false;
				HmollRadioButton.Checked = false;
				AdurRadioButton.Checked = false;
				FismollRadioButton.Checked = false;
				EdurRadioButton.Checked = false;
				CismollRadioButton.Checked = false;
				HdurRadioButton.Checked = false;
				GismollRadioButton.Checked = false;
				FisdurRadioButton.Checked = false;
				DismollRadioButton.Checked = false;
				CisdurRadioButton.Checked = false;
				AismollRadioButton.Checked = false;
				FdurRadioButton.Checked = false;
				DmollRadioButton.Checked = false;
				BdurRadioButton.Checked = false;
				GmollRadioButton.Checked = false;
				EsdurRadioButton.Checked = false;
				CmollRadioButton.Checked = false;
				AsdurRadioButton.Checked = false;
				FmollRadioButton.Checked = false;
				DesdurRadioButton.Checked = false;
				BmollRadioButton.Checked = false;
				GesdurRadioButton.Checked = false;
				EsmollRadioButton.Checked = false;
				CesdurRadioButton.Checked = false;
			}
		}

		#endregion
		/// <summary>
		/// The Click handler runs before the button's DialogResult closes the dialog, so the flag
		/// and label text are written while the form is still open.
		/// </summary>
		private void okayButton_Click(object sender, System.EventArgs e)
		{
			// The flag is written before the lookup, which only chooses the display text for the
			// configuration screen.
			m_cfs.TempKeyFlag = tempKeyFlag;
			int counter;
			// Linear search over the first 31 entries of KeyCommentArray. Each entry is an
			// ArrayList whose element 0 is compared with the flag and whose element 1 is the
			// display text. The loop stops at the first match.
			for(counter = 0; counter < 31; counter++){
				// Convert.ToString turns element 0 into a string, so == does an ordinal,
				// case-sensitive comparison with tempKeyFlag.
				if(tempKeyFlag == Convert.ToString(((System.Collections.ArrayList)m_acs.KeyCommentArray[counter])[0]))
					break;
			}
			// A match at index 0 is shown as is, while any other index gets the just-intonation
			// prefix 純正律 and a space. Example: a match at index 5 sets the label to that prefix, a
			// space, and element 1 of entry 5.
			if(counter == 0){
				m_cfs.temperamentLabel_Text = Convert.ToString(((System.Collections.ArrayList)m_acs.KeyCommentArray[counter])[1]);
			}else{
				m_cfs.temperamentLabel_Text = "純正律 " + Convert.ToString(((System.Collections.ArrayList)m_acs.KeyCommentArray[counter])[1]);
			}
		}
	}
}
