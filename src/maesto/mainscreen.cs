/*
 * Hosts the main multi-document window. It holds up to 20 strategy child windows, an analysis
 * chart window and a record/play window, which share the m_sf slot array. Loading first shows a
 * boot dialog, then creates the owned windows and the first strategy window, and only then enables
 * the menu and tool strips. Opening a WAV file decodes it, picks a strategy slot by file name,
 * asks for an analysis range, and writes a hidden trimmed copy named temp_<name>. It then slices
 * the range into the shared time/WaveData lists and draws it. Closing deletes the hidden temp_
 * files in every registered directory.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CwavName ;
using WaveIO2 ;
using CdrawWaveName;
using System.IO;
namespace maesto
{
	/// <summary>
	/// mainscreen の概要の説明です。
	/// </summary>
	public class mainscreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created disabled in InitializeComponent; mainscreen_Load enables it only after m_acs,
		/// m_rp and m_sf[0] exist, because the handlers use them directly.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		/// <summary>
		/// Also disabled at design time and enabled at the end of mainscreen_Load, for the same
		/// reason as menuStrip.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripMenuItem recToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog waveOpenFileDialog;
		private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem analysisChartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newStrategy;
		private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CascadeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem playChartToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton newStrategyToolStripButton;
		private System.Windows.Forms.ToolStripButton fileOpenToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem versioninfoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem formCloseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem guideToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem analysisToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem anaExcuteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem freqToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem freqCompToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noteCorrToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem vibAnaVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noteDisToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem raiseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem brillToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		/// <summary>
		/// Disposes the designer component container only on explicit disposal; base disposal runs
		/// in both cases.
		/// </summary>
		protected override  void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// コード
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainscreen));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newStrategy = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.analysisChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.playChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anaExcuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.freqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.freqCompToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noteCorrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vibAnaVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noteDisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.raiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.brillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.guideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versioninfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.newStrategyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.fileOpenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.waveOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Enabled = false;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.analysisToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1140, 26);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// ファイルFToolStripMenuItem
			// 
			this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newStrategy,
            this.openToolStripMenuItem,
            this.formCloseToolStripMenuItem});
			this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
			this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
			this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// newStrategy
			// 
			this.newStrategy.Name = "newStrategy";
			this.newStrategy.Size = new System.Drawing.Size(143, 22);
			this.newStrategy.Text = "新規作成(&N)";
			this.newStrategy.Click += new System.EventHandler(this.newStrategy_Click);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recToolStripMenuItem});
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
			this.openToolStripMenuItem.Text = "開く(&O)";
			// 
			// recToolStripMenuItem
			// 
			this.recToolStripMenuItem.Name = "recToolStripMenuItem";
			this.recToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.recToolStripMenuItem.Text = "録音ファイル(&R)";
			this.recToolStripMenuItem.Click += new System.EventHandler(this.recToolStripMenuItem_Click);
			// 
			// formCloseToolStripMenuItem
			// 
			this.formCloseToolStripMenuItem.Name = "formCloseToolStripMenuItem";
			this.formCloseToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
			this.formCloseToolStripMenuItem.Text = "終了(&E)";
			this.formCloseToolStripMenuItem.Click += new System.EventHandler(this.formCloseToolStripMenuItem_Click);
			// 
			// 表示VToolStripMenuItem
			// 
			this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analysisChartToolStripMenuItem,
            this.playChartToolStripMenuItem});
			this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
			this.表示VToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
			this.表示VToolStripMenuItem.Text = "表示(&V)";
			// 
			// analysisChartToolStripMenuItem
			// 
			this.analysisChartToolStripMenuItem.Name = "analysisChartToolStripMenuItem";
			this.analysisChartToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.analysisChartToolStripMenuItem.Text = "解析チャート(&A)";
			this.analysisChartToolStripMenuItem.Click += new System.EventHandler(this.analysisChartToolStripMenuItem_Click);
			// 
			// playChartToolStripMenuItem
			// 
			this.playChartToolStripMenuItem.Name = "playChartToolStripMenuItem";
			this.playChartToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.playChartToolStripMenuItem.Text = "プレイチャート(&P)";
			this.playChartToolStripMenuItem.Click += new System.EventHandler(this.playChartToolStripMenuItem_Click);
			// 
			// analysisToolStripMenuItem
			// 
			this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anaExcuteToolStripMenuItem,
            this.toolStripSeparator1,
            this.freqToolStripMenuItem,
            this.freqCompToolStripMenuItem,
            this.noteCorrToolStripMenuItem,
            this.vibAnaVToolStripMenuItem,
            this.noteDisToolStripMenuItem,
            this.raiseToolStripMenuItem,
            this.brillToolStripMenuItem,
            this.toolStripSeparator2,
            this.setToolStripMenuItem});
			this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
			this.analysisToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
			this.analysisToolStripMenuItem.Text = "解析(&A)";
			// 
			// anaExcuteToolStripMenuItem
			// 
			this.anaExcuteToolStripMenuItem.Name = "anaExcuteToolStripMenuItem";
			this.anaExcuteToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.anaExcuteToolStripMenuItem.Text = "解析実行(&E)";
			this.anaExcuteToolStripMenuItem.Click += new System.EventHandler(this.anaExcuteToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
			// 
			// freqToolStripMenuItem
			// 
			this.freqToolStripMenuItem.Enabled = false;
			this.freqToolStripMenuItem.Name = "freqToolStripMenuItem";
			this.freqToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.freqToolStripMenuItem.Text = "周波数特性(&F)";
			this.freqToolStripMenuItem.Click += new System.EventHandler(this.freqToolStripMenuItem_Click);
			// 
			// freqCompToolStripMenuItem
			// 
			this.freqCompToolStripMenuItem.Enabled = false;
			this.freqCompToolStripMenuItem.Name = "freqCompToolStripMenuItem";
			this.freqCompToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.freqCompToolStripMenuItem.Text = "周波数比較(&C)";
			this.freqCompToolStripMenuItem.Click += new System.EventHandler(this.freqCompToolStripMenuItem_Click);
			// 
			// noteCorrToolStripMenuItem
			// 
			this.noteCorrToolStripMenuItem.Name = "noteCorrToolStripMenuItem";
			this.noteCorrToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.noteCorrToolStripMenuItem.Text = "音程矯正(&N)";
			this.noteCorrToolStripMenuItem.Click += new System.EventHandler(this.noteCorrToolStripMenuItem_Click);
			// 
			// vibAnaVToolStripMenuItem
			// 
			this.vibAnaVToolStripMenuItem.Enabled = false;
			this.vibAnaVToolStripMenuItem.Name = "vibAnaVToolStripMenuItem";
			this.vibAnaVToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.vibAnaVToolStripMenuItem.Text = "ヴィブラート診断(&V)";
			this.vibAnaVToolStripMenuItem.Click += new System.EventHandler(this.vibAnaVToolStripMenuItem_Click);
			// 
			// noteDisToolStripMenuItem
			// 
			this.noteDisToolStripMenuItem.Enabled = false;
			this.noteDisToolStripMenuItem.Name = "noteDisToolStripMenuItem";
			this.noteDisToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.noteDisToolStripMenuItem.Text = "音程ずれ分布(&D)";
			this.noteDisToolStripMenuItem.Click += new System.EventHandler(this.noteDisToolStripMenuItem_Click);
			// 
			// raiseToolStripMenuItem
			// 
			this.raiseToolStripMenuItem.Enabled = false;
			this.raiseToolStripMenuItem.Name = "raiseToolStripMenuItem";
			this.raiseToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.raiseToolStripMenuItem.Text = "立ち上がりリスト(&R)";
			this.raiseToolStripMenuItem.Click += new System.EventHandler(this.raiseToolStripMenuItem_Click);
			// 
			// brillToolStripMenuItem
			// 
			this.brillToolStripMenuItem.Enabled = false;
			this.brillToolStripMenuItem.Name = "brillToolStripMenuItem";
			this.brillToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.brillToolStripMenuItem.Text = "輝きリスト(&B)";
			this.brillToolStripMenuItem.Click += new System.EventHandler(this.brillToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
			// 
			// setToolStripMenuItem
			// 
			this.setToolStripMenuItem.Name = "setToolStripMenuItem";
			this.setToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.setToolStripMenuItem.Text = "設定(&S)";
			this.setToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
			// 
			// windowToolStripMenuItem
			// 
			this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CascadeToolStripMenuItem,
            this.tileToolStripMenuItem});
			this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
			this.windowToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
			this.windowToolStripMenuItem.Text = "ウィンドウ(&W)";
			// 
			// CascadeToolStripMenuItem
			// 
			this.CascadeToolStripMenuItem.Name = "CascadeToolStripMenuItem";
			this.CascadeToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.CascadeToolStripMenuItem.Text = "重ねて表示(&C)";
			this.CascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
			// 
			// tileToolStripMenuItem
			// 
			this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
			this.tileToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.tileToolStripMenuItem.Text = "並べて表示(&T)";
			this.tileToolStripMenuItem.Click += new System.EventHandler(this.tileToolStripMenuItem_Click);
			// 
			// ヘルプHToolStripMenuItem
			// 
			this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guideToolStripMenuItem,
            this.manualToolStripMenuItem,
            this.registrationToolStripMenuItem,
            this.versioninfoToolStripMenuItem});
			this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
			this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
			this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// guideToolStripMenuItem
			// 
			this.guideToolStripMenuItem.Name = "guideToolStripMenuItem";
			this.guideToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
			this.guideToolStripMenuItem.Text = "オペレーションガイド(&G)";
			this.guideToolStripMenuItem.Click += new System.EventHandler(this.guideToolStripMenuItem_Click);
			// 
			// manualToolStripMenuItem
			// 
			this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
			this.manualToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
			this.manualToolStripMenuItem.Text = "オンラインマニュアル(&M)";
			this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
			// 
			// registrationToolStripMenuItem
			// 
			this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
			this.registrationToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
			this.registrationToolStripMenuItem.Text = "ユーザー登録(&R)";
			this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
			// 
			// versioninfoToolStripMenuItem
			// 
			this.versioninfoToolStripMenuItem.Name = "versioninfoToolStripMenuItem";
			this.versioninfoToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
			this.versioninfoToolStripMenuItem.Text = "MAESTROのヴァージョン情報(&A)";
			this.versioninfoToolStripMenuItem.Click += new System.EventHandler(this.versioninfoToolStripMenuItem_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.Color.Maroon;
			this.toolStrip.Enabled = false;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newStrategyToolStripButton,
            this.fileOpenToolStripButton});
			this.toolStrip.Location = new System.Drawing.Point(0, 26);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(1140, 25);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "toolStrip1";
			// 
			// newStrategyToolStripButton
			// 
			this.newStrategyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newStrategyToolStripButton.Image = global::maesto.Properties.Resources.newStrategy;
			this.newStrategyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newStrategyToolStripButton.Name = "newStrategyToolStripButton";
			this.newStrategyToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.newStrategyToolStripButton.Text = "新規作成";
			this.newStrategyToolStripButton.Click += new System.EventHandler(this.newStrategyToolStripButton_Click);
			// 
			// fileOpenToolStripButton
			// 
			this.fileOpenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.fileOpenToolStripButton.Image = global::maesto.Properties.Resources.fileOpen;
			this.fileOpenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.fileOpenToolStripButton.Name = "fileOpenToolStripButton";
			this.fileOpenToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.fileOpenToolStripButton.Text = "WAVファイルを開く";
			this.fileOpenToolStripButton.Click += new System.EventHandler(this.fileOpenToolStripButton_Click);
			// 
			// waveOpenFileDialog
			// 
			this.waveOpenFileDialog.DefaultExt = "wav";
			this.waveOpenFileDialog.Filter = "(*.wav)|*.wav";
			// 
			// mainscreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(1140, 768);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "mainscreen";
			this.Text = "MAESTRO - The SAMPLE STUDIO -";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainscreen_FormClosing);
			this.Load += new System.EventHandler(this.mainscreen_Load);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private IContainer components = null;		
		/// <summary>
		/// Strategy child windows by slot; the same array object is passed to analysisChartScreen
		/// and recPlay. Slot i is meant to show filePathSet[i]; a closed window is rebuilt in the
		/// same slot so that pairing holds.
		/// </summary>
		private statusform1[] m_sf = new statusform1[20];
		private recPlay m_rp = null;
		private analysisChartScreen m_acs =null;
		private registrationScreen rs=null;
		private operationHelpScreen m_phs=null;
		/// <summary>
		/// Index of the newest strategy slot; newStrategyOpen only moves it forward, and it stays
		/// below 20.
		/// </summary>
		private int sfNumber=0;
		/// <summary>
		/// Starts at 30 and is reset after each accepted open to the ceiling, in seconds, of the
		/// selected range's last time value.
		/// </summary>
		private double xLangeMaxTotal=30;
		/// <summary>
		/// Slot chosen by the last recFileOpen; parameterClear and the final refreshes act on this
		/// slot.
		/// </summary>
		private int targetWindow;
		private double recordTime;
		private double sampling;
		private double analysisStartTime;
		private double analysisEndTime;
		private string wavFileName;
		private string wavPath;
		/// <summary>
		/// Left-channel samples of the selected range as doubles, parallel to time, which holds
		/// seconds measured from the range start.
		/// </summary>
		private System.Collections.ArrayList WaveData=new System.Collections.ArrayList();
		private System.Collections.ArrayList time=new System.Collections.ArrayList();
		/// <summary>
		/// One ArrayList per opened file: [file name, directory, full path, analysisEndTime -
		/// analysisStartTime at first registration]. The file name alone is the lookup key, and the
		/// list index doubles as the strategy slot number.
		/// </summary>
		private System.Collections.ArrayList filePathSet=new System.Collections.ArrayList();
		private System.Collections.ArrayList noiseAlert=new System.Collections.ArrayList();
		/// <summary>
		/// These statistics lists are emptied by parameterClear whenever a new range is accepted.
		/// </summary>
		private System.Collections.ArrayList LogNumber=new System.Collections.ArrayList();
		private System.Collections.ArrayList LogDate=new System.Collections.ArrayList();
		private System.Collections.ArrayList LogNoteAccuracy=new System.Collections.ArrayList();
		private System.Collections.ArrayList LogEdge=new System.Collections.ArrayList();
		private System.Collections.ArrayList LogBrilliance=new System.Collections.ArrayList();
		private System.Windows.Forms.PictureBox m_PicBoxIni = new System.Windows.Forms.PictureBox();
		private System.Windows.Forms.PictureBox m_originalPictureBox = new System.Windows.Forms.PictureBox();
		/// <summary>
		/// Replaced by a fresh instance on each accepted open.
		/// </summary>
		private WAVEConverter waveConv = new WAVEConverter();	
		
		public mainscreen()
		{
			InitializeComponent();
		}
				
		/// <summary>
		/// The boot dialog is modal, so nothing below runs until it closes. Construction order
		/// matters: recPlay takes m_acs and statusform1 takes both, so they must be built in this
		/// sequence.
		/// </summary>
		private void mainscreen_Load(object sender, System.EventArgs e)
		{
			bootingScreen bootScreen = new bootingScreen();
			bootScreen.ShowDialog();		
			
			this.WindowState=System.Windows.Forms.FormWindowState.Normal;
			this.Activate();
			// Sets the restore position before maximizing; the form still opens maximized.
			WindowToCenter();

			m_acs = new analysisChartScreen(this,m_sf);    
			this.AddOwnedForm(m_acs);
			m_acs.Show();
			
			m_rp = new recPlay(this,m_sf,m_acs);  
			this.AddOwnedForm(m_rp);
			m_rp.Show();

			m_sf[sfNumber]=new statusform1(this,m_acs,m_rp);
			m_sf[sfNumber].MdiParent=this;
			m_sf[sfNumber].Show();
			this.toolStrip.Enabled=true;
			this.menuStrip.Enabled=true;
		}
		
				/// <summary>
				/// Computes a centered position on the primary screen, e.g. a 1920-pixel-wide
				/// screen and a 1156-pixel-wide form give Left = (1920-1156)/2 = 382. It then
				/// maximizes, so the centered bounds serve as the restore size.
				/// </summary>
				private void WindowToCenter()
				{
					int x = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
					int y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

					this.Left = (x-this.Width)/2;
					this.Top  = (y-this.Height)/2;
					this.WindowState=System.Windows.Forms.FormWindowState.Maximized;
				}
				
				/******   新規ファイル作成時の処理   ******/
				private void newStrategy_Click(object sender, System.EventArgs e)
				{
					newStrategyOpen();
				}
				
				private void newStrategyToolStripButton_Click(object sender, System.EventArgs e)
				{
					newStrategyOpen();
				}

				/// <summary>
				/// Keeps at most one blank strategy window at a time. If the current slot's title
				/// is not "New Strategy", it advances to the next slot (unless the title is empty,
				/// which reuses the slot) and builds a window there. If a "New Strategy" window was
				/// closed, it is rebuilt; if it is still open, it is only activated.
				/// </summary>
				private void newStrategyOpen()
				{
					try
					{
						if(m_sf[sfNumber].Text!="New Strategy")
						{
							// With sfNumber at 19, 19+1 >= 20 refuses, so slots 0 to 19 are the
							// most that can be filled.
							if(sfNumber+1>=20)
							{
								System.Windows.Forms.MessageBox.Show("ストラテジー作成は20個までです。","注意");
								return;
							}
							if(m_sf[sfNumber].Text!="")
							{
								this.sfNumber++;
							}
							strategyWindowOpen(sfNumber);
						}
						else if(m_sf[sfNumber].IsDisposed)
						{
							strategyWindowOpen(sfNumber);
						}
						else
						{
							m_sf[sfNumber].Activate();
						}
					}				
					catch(Exception exc)
					{
						// Any exception is shown to the user and does not stop the strip
						// re-raising below.
						System.Windows.Forms.MessageBox.Show(exc.Message.ToString(),"注意");
					}
					// Re-raises the menu and tool strips in the container's control order after a
					// child window may have been added.
					this.menuStrip.BringToFront();
					this.toolStrip.BringToFront();
				}

				//ストラテジー画面を作る（閉じた画面は同じ番号で作り直す）
				private void strategyWindowOpen(int number)
				{
					m_sf[number]=new statusform1(this,m_acs,m_rp);
					m_sf[number].MdiParent=this;
					m_sf[number].Show();
				}

				private void recToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					recFileOpen();
				}				

				private void fileOpenToolStripButton_Click(object sender, System.EventArgs e)
				{
					recFileOpen();
				}

				/// <summary>
				/// Loads a WAV file, then lets the user pick a range. On OK it registers the file,
				/// cuts a hidden temp copy, keeps the range's left channel (plus right for stereo)
				/// and draws it into the target strategy window. On cancel it clears that window's
				/// format labels.
				/// </summary>
				private void recFileOpen()
				{
					if(this.waveOpenFileDialog.ShowDialog()==DialogResult.OK)
					{
						// SafeFileName has no directory, so two files with the same name in
						// different folders share one filePathSet entry and one slot.
						string fileName = this.waveOpenFileDialog.SafeFileName ; 
						string path=this.waveOpenFileDialog.FileName;

						System.Collections.ArrayList time_tmp = new System.Collections.ArrayList();
						//1サンプルあたりの時間
						System.Collections.ArrayList wveData_L=new System.Collections.ArrayList();
						System.Collections.ArrayList wveData_R=new System.Collections.ArrayList();

						double sampling_tmp=0;
						double recordTime_tmp=0;

						CwavName.Cwav wav ; // モノラル、ステレオどちらにも対応 8bitPCM 16bitPCM対応
						int i ;	
						
						try 
						{ 
							wav = new CwavName.Cwav() ; 
							// A false result from loadWav ends the open before any window is
							// changed.
							if( wav.loadWav(path) == false ) //読み込めなかったら TRUE
							{ 
								System.Windows.Forms.MessageBox.Show("ファイル読み込み失敗!!!") ; 
								return;
							} 
							this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
							// Runs one step past the end. Indexing filePathSet[Count] throws and
							// the empty catch swallows it, so targetWindow ends at the matching
							// index or at Count for an unknown file. For example, with entries
							// a.wav and b.wav, opening b.wav gives 1 and opening c.wav gives 2. In
							// the unknown case a blank strategy window is ensured, relying on the
							// next slot number equalling filePathSet.Count.
							for(i=0;i<filePathSet.Count+1;i++)
							{
								targetWindow = i;
								try
								{
									if(fileName==System.Convert.ToString(((System.Collections.ArrayList)filePathSet[i])[0]))break;
								}
								catch{}
								if(i==filePathSet.Count)
								{
									if(m_sf[sfNumber].Text!="New Strategy")
									{
										newStrategyOpen();
									}
								}
							}
							// A file whose window was closed gets it rebuilt in the same slot.
							if(m_sf[targetWindow].IsDisposed)
							{
								strategyWindowOpen(targetWindow);
							}
							// Seconds per sample, e.g. 44100 Hz gives about 22.7 microseconds.
							sampling_tmp = 1.0 / wav.getSamplesPerSec() ; //サンプリングタイム（second）
							m_sf[targetWindow].SampleFreqToolStripStatusLabel_Text=System.Convert.ToString(wav.getSamplesPerSec())+"Hz";

							try
							{
								CdrawWaveName.CdrawWave cdw = new CdrawWaveName.CdrawWave() ;
								if(wav.is16bitsPerSample())//１サンプルあたり１６ビットだったら実行
								{
									m_sf[targetWindow].BitRateToolStripStatusLabel_Text="16bit";									
									short[] dummyW16;   
									dummyW16=wav.getWaveData16();
									if(wav.isStereo())
									{
										m_sf[targetWindow].StemonoToolStripStatusLabel_Text="STEREO";											
										// Stereo data is interleaved L,R, so the frame count is
										// half the array length; 88200 shorts at 44100 Hz give 1.0
										// s.
										recordTime_tmp= (sampling_tmp)* dummyW16.Length/2;
										for(i=0;i<dummyW16.Length/2;i++)
										{
											wveData_L.Add(dummyW16[i*2]);                                        
										}										
										for(i=0;i<dummyW16.Length/2;i++)
										{
											wveData_R.Add(dummyW16[i*2+1]);                                        
										}									
									}
									else
									{
										m_sf[targetWindow].StemonoToolStripStatusLabel_Text="MONO";											
										recordTime_tmp= (sampling_tmp)* dummyW16.Length;
										for(i=0;i<dummyW16.Length;i++)
										{
											wveData_L.Add(dummyW16[i]);  
										}
									}
									dummyW16 = null;
								}
								else//１サンプルあたり８ビットだったら実行
								{
									m_sf[targetWindow].BitRateToolStripStatusLabel_Text="8bit";																	
									byte[] dummyW8;
									dummyW8=wav.getWaveData8();
									if(wav.isStereo())
									{
										m_sf[targetWindow].StemonoToolStripStatusLabel_Text="STEREO";											
										recordTime_tmp= (sampling_tmp)* dummyW8.Length/2;
										for(i=0;i<dummyW8.Length/2;i++)
										{
											// 8-bit PCM is unsigned, so subtracting 128 maps
											// 0..255 to -128..127, centered on zero like the
											// 16-bit data.
											wveData_L.Add(dummyW8[i*2]-128);                                        
										}										
										for(i=0;i<dummyW8.Length/2;i++)
										{
											wveData_R.Add(dummyW8[i*2+1]-128);                                        
										}
									}
									else
									{
										m_sf[targetWindow].StemonoToolStripStatusLabel_Text="MONO";											
										recordTime_tmp= (sampling_tmp)* dummyW8.Length;
										for(i=0;i<dummyW8.Length;i++)
										{
											wveData_L.Add(dummyW8[i]-128);                                        
										}
									}
									dummyW8 = null;                                 
								}
								// The time axis follows the left channel, giving sample i the time
								// i × sampling seconds.
								for(i=0;i<wveData_L.Count;i++)
								{
									time_tmp.Add(sampling_tmp*i);                           
								}

								cdw = null;
							}
							catch(System.SystemException ex)
							{
								System.Windows.Forms.MessageBox.Show(ex.ToString());
								return;
							}
							wav=null;
						}
						catch(System.SystemException ex)
						{
							System.Windows.Forms.MessageBox.Show(ex.ToString());
							return;
						}
						finally
						{
							this.Cursor=System.Windows.Forms.Cursors.Default;
						}

						//区切りラインをNロートにあわせる。
						double xValue = System.Math.Ceiling(System.Convert.ToDouble(time_tmp[time_tmp.Count-1]));

						// The range fields analysisStartTime/analysisEndTime are read only after
						// this dialog returns OK. The dialog receives this form, which exposes
						// setters for both.
						analysisTermIndicationScreen analysisTermIndiMessage = new analysisTermIndicationScreen(this,time_tmp,wveData_L,xValue,recordTime_tmp);
						if(analysisTermIndiMessage.ShowDialog()==DialogResult.OK)
						{
							this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
							sampling=sampling_tmp;
							recordTime=recordTime_tmp;
							wavFileName=fileName;
							wavPath=path;
							//解析対象ファイルの調査
							int span = filePathSet.Count+1;
							// Same one-past-the-end scan as above; span is fixed before the loop,
							// so an entry added at the last step does not extend it. A known file
							// only has its name restored to the two combo boxes. An unknown file
							// is appended with its range length.
							for(i=0;i<span;i++)
							{
								try
								{
									if(wavFileName==System.Convert.ToString(((System.Collections.ArrayList)filePathSet[i])[0]))
									{
										//閉じたストラテジーの録音をコンボボックスに戻す
										if(!this.m_acs.AnalysisTargetComboBox.Items.Contains(wavFileName))this.m_acs.AnalysisTargetComboBox.Items.Add(wavFileName);
										if(!this.m_rp.PlayComboBox.Items.Contains(wavFileName))this.m_rp.PlayComboBox.Items.Add(wavFileName);
										break;
									}
								}
								catch{}
									
								if(i==filePathSet.Count)
								{
									//分析設定項目のコンボボックス
									//解析対象ファイル名およびパスのリスト
									filePathSet.Add(new System.Collections.ArrayList());
									((System.Collections.ArrayList)filePathSet[filePathSet.Count-1]).Add(wavFileName);
									((System.Collections.ArrayList)filePathSet[filePathSet.Count-1]).Add(System.IO.Path.GetDirectoryName(path));
									((System.Collections.ArrayList)filePathSet[filePathSet.Count-1]).Add(path);
									((System.Collections.ArrayList)filePathSet[filePathSet.Count-1]).Add(analysisEndTime-analysisStartTime);
									this.m_acs.AnalysisTargetComboBox.Items.Add(wavFileName);									
									this.m_rp.PlayComboBox.Items.Add(wavFileName);
								}
							}
							string currentPath = System.IO.Path.GetDirectoryName(path);        
							waveConv =new WAVEConverter();
							// Must follow the targetWindow choice and precede the slicing loop,
							// otherwise new samples would append to the previous file's lists.
							parameterClear();
							string[] args = new string[4];
							args[0]= wavPath; // 入力ファイル名（divファイル）
							args[1]= System.IO.Path.GetDirectoryName(wavPath)+"\\temp_"+wavFileName; //出力ファイル名
							args[2]= System.Convert.ToString(analysisStartTime);	//カット区間（スタート地点）
							args[3]= System.Convert.ToString(analysisEndTime);	//カット区間（エンド地点）
							try
							{
								// Removes any earlier cut of this file first; any failure here is
								// ignored.
								File.Delete(System.IO.Path.GetDirectoryName(wavPath)+"\\temp_"+wavFileName);
							}
							catch{}
							wavCut myWav =new wavCut();
							myWav.Main(args);
							FileInfo finfo = new FileInfo(System.IO.Path.GetDirectoryName(wavPath)+"\\temp_"+wavFileName);//ファイル情報も作成。
							
							//作ったファイルを属性「隠し」に設定
							finfo.Attributes |= System.IO.FileAttributes.Hidden;

							recordTime = analysisEndTime-analysisStartTime;
							// Copies samples from floor(start/sampling) up to but excluding
							// floor(end/sampling), rebasing time to zero at the first one. At
							// 44100 Hz, a range of 1.5 s to 2.0 s keeps about 22050 samples with
							// times from 0 to just under 0.5 s. Only the left channel goes into
							// WaveData.
							for(i=System.Convert.ToInt32(System.Math.Floor(analysisStartTime/sampling));i<System.Math.Floor(analysisEndTime/sampling);i++)
							{
								//モノラルに変更
								time.Add(System.Convert.ToDouble(time_tmp[i])-System.Convert.ToDouble(time_tmp[System.Convert.ToInt32(System.Math.Floor(analysisStartTime/sampling))])); //１サンプルあたり時間＝１サンプリングタイム
								WaveData.Add(System.Convert.ToDouble(wveData_L[i]));
							}
							System.Collections.ArrayList wveData_R2=new System.Collections.ArrayList();
							// Only stereo files filled wveData_R, so mono files leave wveData_R2
							// empty and skip the right-channel graph.
							if(wveData_R.Count>0)
							{
								for(i=System.Convert.ToInt32(System.Math.Floor(analysisStartTime/sampling));i<System.Math.Floor(analysisEndTime/sampling);i++)
								{
									wveData_R2.Add(System.Convert.ToDouble(wveData_R[i]));
								}
							}
							time_tmp = null;
							wveData_L = null;
							wveData_R = null;
							// E.g. a last rebased time of 0.49998 s gives 1.
							xLangeMaxTotal = System.Math.Ceiling(System.Convert.ToDouble(time[time.Count-1]));
							// Once the title is the file name, a later newStrategyOpen no longer
							// treats this slot as the blank one and moves to the next slot.
							m_sf[targetWindow].Statusform1_Text=wavFileName;
							GraphingVolume dws=new GraphingVolume();
							// Restores the picture box to the stored base image before drawing, so
							// the new graph replaces the old one.
							m_sf[targetWindow].VolumeLPictureBox.Image = this.m_originalPictureBox.Image;
							m_sf[targetWindow].VolumeLPictureBox.Refresh();
							double pixOneSecond;
							pixOneSecond =1;
							dws.DrawGraphMain(m_sf[targetWindow].VolumeLPictureBox,m_sf[targetWindow].TimeScalePictureBox,29,20,747,3,time,WaveData,pixOneSecond);
							if(wveData_R2.Count>0)
							{
								dws.DrawGraphMain(m_sf[targetWindow].VolumeRPictureBox,m_sf[targetWindow].TimeScalePictureBox,29,20,747,3,time,wveData_R2,pixOneSecond);
							}
							wveData_R2 = null;
							m_acs.AnaToolStripButton.Enabled=true;
							this.Cursor=System.Windows.Forms.Cursors.Default;
						}
						else
						{
							// Range selection was cancelled: the format labels set during loading
							// are cleared.
							m_sf[targetWindow].SampleFreqToolStripStatusLabel_Text="";
							m_sf[targetWindow].StemonoToolStripStatusLabel_Text="";
							m_sf[targetWindow].BitRateToolStripStatusLabel_Text="";
							//開き直しを取り消した録音の画面は、閉じた状態に戻す
							if(targetWindow<filePathSet.Count && m_sf[targetWindow].Text=="New Strategy")
							{
								m_sf[targetWindow].Statusform1_Text=fileName;
								m_sf[targetWindow].Dispose();
							}
							return;
						}
					}
					
					// Also reached when the file dialog itself is cancelled; it then refreshes
					// whichever slot targetWindow last held, which is 0 before any file has been
					// opened.
					m_sf[targetWindow].ScorePictureBox.Refresh();
					m_sf[targetWindow].GapPictureBox.Refresh();
				}

				//解析値のクリア
				private void parameterClear()
				{
					//時間と音量データクリア
					time.Clear();
					WaveData.Clear();	
					//画面クリア
					m_sf[targetWindow].VolumeLPictureBox.Refresh();
					m_sf[targetWindow].VolumeRPictureBox.Refresh();
					m_sf[targetWindow].ScorePictureBox.Refresh();
					m_sf[targetWindow].GapPictureBox.Refresh();		
					//統計データのクリア
					LogNumber.Clear();
					LogDate.Clear();
					LogNoteAccuracy.Clear();
					LogEdge.Clear();
					LogBrilliance.Clear();					
				}

				//解析チャート画面の表示制御
				private void analysisChartToolStripMenuItem_Click(object sender, System.EventArgs e)
				{				
					if(m_acs==null || m_acs.IsDisposed)
					{
						m_acs = new analysisChartScreen(this,m_sf);                
						this.AddOwnedForm(m_acs);
						m_acs.Show();
						for(int i=0;i<filePathSet.Count;i++)
						{
							//分析設定項目のコンボボックス
							m_acs.AnalysisTargetComboBox.Items.Add(((System.Collections.ArrayList)filePathSet[i])[0]);
						}
					}   
					else
					{
						m_acs.Activate();
					}
				}
				/****************************************/

				private void CascadeToolStripMenuItem_Click(object sender, System.EventArgs e)
				{						
					// Cascading is skipped when no child is active; tiling below always runs.
					if(ActiveMdiChild!=null)
					{
						this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);						
					}
					else
					{
						return;
					}
				}

				private void tileToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
				}				

				private void playChartToolStripMenuItem_Click(object sender, System.EventArgs e)
				{				
					// Same rebuild-or-activate rule as the chart window; a rebuilt recPlay
					// receives the current m_acs.
					if(m_rp==null || m_rp.IsDisposed)
					{
						m_rp = new recPlay(this,m_sf,m_acs);                
						this.AddOwnedForm(m_rp);
						m_rp.Show();
						for(int i=0;i<filePathSet.Count;i++)
						{
							//再生項目のコンボボックス
							m_rp.PlayComboBox.Items.Add(((System.Collections.ArrayList)filePathSet[i])[0]);
						}
					}   
					else
					{
						m_rp.Activate();
					}
				}				

				//オンラインマニュアルの表示
				private void manualToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					// Captures the process working directory, not necessarily the program folder,
					// for the local fallback.
					string currentPath = System.Environment.CurrentDirectory;
					// Tries the online manual first. If launching it throws, it shows
					// maestro_manual.pdf from the working directory in an owned browser form. A
					// missing file is turned into an exception so both failures end in the same
					// message.
					try
					{
						System.Diagnostics.Process.Start("http://www.vendor.example/maestro_manual.pdf");
					}
					catch
					{
						try
						{
							if (!File.Exists(Path.Combine(currentPath,"maestro_manual.pdf"))) throw new FileNotFoundException();
							System.Windows.Forms.WebBrowser wb = new System.Windows.Forms.WebBrowser();
							wb.Url= new System.Uri(Path.Combine(currentPath,"maestro_manual.pdf") );
							wb.Dock = System.Windows.Forms.DockStyle.Fill;
							System.Windows.Forms.Form manualForm = new System.Windows.Forms.Form();
							manualForm.Controls.Add(wb);
							this.AddOwnedForm(manualForm);
							manualForm.Show();
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show("有効なマニュアルが見つかりませんでした。\nサンプル工房へお問い合わせください。","注意");
						}
					}
				}
				
				//バージョンの表示
				private void versioninfoToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					// A new modeless window is created on every click, so several can be open at
					// once.
					versionScreen vs = new versionScreen();               
					this.AddOwnedForm(vs);
					vs.Show();						//バージョン情報画面を表示
				}
				
				//ユーザー登録
				private void registrationToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					// Modal; the field is overwritten on each click.
					rs = new registrationScreen();
					this.AddOwnedForm(rs);
					rs.ShowDialog();
				}
				
				//オペレーションガイド
				private void guideToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					// Single instance: rebuilt only when absent or closed, otherwise brought
					// forward.
					if(m_phs==null || m_phs.IsDisposed)
					{
						m_phs = new operationHelpScreen(this);
						this.AddOwnedForm(m_phs);
						m_phs.Show();
					}   
					else
					{
						m_phs.Activate();
					}
				}
		
				private void mainscreen_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
				{
					hiddenFileDelete();
				}
		
				private void formCloseToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					// Close raises FormClosing, which calls hiddenFileDelete again, so cleanup
					// runs twice on this path.
					hiddenFileDelete();
					this.Close();
				}

				
				/// <summary>
				/// Collects the distinct directories of all registered files, e.g. entries in dirs
				/// A, B, A give [A, B]. In each directory it deletes every hidden file whose name
				/// starts with temp_, whichever session created it. With no registered files,
				/// filePathSet[0] throws and the outer catch skips everything; no temp file can
				/// exist then, since one is made only after registration.
				/// </summary>
				private void hiddenFileDelete()
				{
					this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
					
					//MAESTROを終了したときに作成した一時ファイルをすべて消去する
					try
					{
						m_acs.Comment.Text="暫定ファイルを消去しています。";
						m_acs.Comment.Refresh();
						System.Collections.ArrayList dirArray=new System.Collections.ArrayList();
						dirArray.Add(((System.Collections.ArrayList)filePathSet[0])[1]);

						for (int j = 1;j < filePathSet.Count; j++)
						{
							int dirCount=0;
							for(int k=0;k<dirArray.Count;k++)
							{
								// Counts how often this entry's directory already appears; zero
								// means it is new and is added.
								if(System.Convert.ToString(((System.Collections.ArrayList)filePathSet[j])[1])==System.Convert.ToString(dirArray[k]))dirCount++;
							}
							if(dirCount==0)dirArray.Add(((System.Collections.ArrayList)filePathSet[j])[1]);
						}
						for(int k=0;k<dirArray.Count;k++)
						{
							System.Collections.ArrayList filePaths=new System.Collections.ArrayList();

							string[] entries = System.IO.Directory.GetFiles(System.Convert.ToString(dirArray[k]));
							foreach (string entry in entries)
							{
								filePaths.Add(entry);
							}

							for (int j = 0; j < filePaths.Count; j++)
							{
								System.IO.FileAttributes fAttr;
								try
								{
									fAttr = System.IO.File.GetAttributes(System.Convert.ToString(filePaths[j]));
									if((fAttr & System.IO.FileAttributes.Hidden)==System.IO.FileAttributes.Hidden
										&& System.IO.Path.GetFileName(System.Convert.ToString(filePaths[j])).StartsWith("temp_"))
									{
										// A file that cannot be read or deleted is skipped, and
										// the scan continues with the rest.
										System.IO.File.Delete(System.Convert.ToString(filePaths[j]));	//一時ファイルの消去
									}
								}
								catch{}
							}
						}
						m_acs.Comment.Text="暫定ファイル消去終了";
						m_acs.Comment.Refresh();
					}
					catch{}
					this.Cursor=System.Windows.Forms.Cursors.Default;
				}				
				/******  メニューコマンドボタン（解析チャート）の制御  ******/
				
				//解析
				private void anaExcuteToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					// The analysis menu commands below only forward to the current m_acs, which
					// analysisChartToolStripMenuItem_Click replaces when the chart window has been
					// closed.
					this.m_acs.waveAnalysis();
				}
				//解析設定
				private void setToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.AnaSettingAction();
				}
				//周波数比較
				private void freqCompToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.FreqCompareAction();
				}
				//周波数特性
				private void freqToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.FreqGraphAction();
				}
				//音程矯正
				private void noteCorrToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.GapCorrectionAction();
				}
				//ビブラート診断
				private void vibAnaVToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.VibrateAnalysisAction();
				}
				//音程ずれ分布
				private void noteDisToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.GapDistributionAction();
				}
				//立ち上がりリスト
				private void raiseToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.RaiseDistributionAction();
				}
				//輝きリスト
				private void brillToolStripMenuItem_Click(object sender, System.EventArgs e)
				{
					this.m_acs.BrillianceDistributionAction();
				}
				/****************************************/

				public double AnalysisStartTime
				{
					get
					{
						// In seconds; recFileOpen reads it after the range dialog to choose the
						// first sample index and the cut start.
						return analysisStartTime;
					}
					set
					{
						this.analysisStartTime=value;
					}
				}

				public double AnalysisEndTime
				{
					get
					{
						// In seconds; the sample slice stops before floor(end/sampling), and the
						// cut uses it as the end point.
						return this.analysisEndTime;
					}
					set
					{
						this.analysisEndTime=value;
					}
				}

				public double public_xLangeMaxTotal
				{
					get
					{
						// Whole seconds; the ceiling of the last rebased time from the most recent
						// accepted open, or 30 before any.
						return this.xLangeMaxTotal;
					}
					set
					{
						this.xLangeMaxTotal=value;
					}
				}
		
				public System.Collections.ArrayList FilePathSet
				{
					get
					{
						// Hands out the live list; the setter replaces it, and slot numbers in
						// m_sf assume its indexes stay unchanged.
						return this.filePathSet;
					}
					set
					{
						this.filePathSet=value;
					}
				}

				public ToolStripMenuItem FreqToolStripMenuItem
				{
					get
					{
						// These six properties expose exactly the analysis menu items that
						// InitializeComponent creates disabled, so code holding this form can
						// reach them.
						return this.freqToolStripMenuItem;
					}
					set
					{
						this.freqToolStripMenuItem=value;
					}
				}

				public ToolStripMenuItem FreqCompToolStripMenuItem
				{
					get
					{
						return this.freqCompToolStripMenuItem;
					}
					set
					{
						this.freqCompToolStripMenuItem=value;
					}
				}

				public ToolStripMenuItem VibAnaVToolStripMenuItem
				{
					get
					{
						return this.vibAnaVToolStripMenuItem;
					}
					set
					{
						this.vibAnaVToolStripMenuItem=value;
					}
				}

				public ToolStripMenuItem NoteDisToolStripMenuItem
				{
					get
					{
						return this.noteDisToolStripMenuItem;
					}
					set
					{
						this.noteDisToolStripMenuItem=value;
					}
				}
		
				public ToolStripMenuItem RaiseToolStripMenuItem
				{
					get
					{
						return this.raiseToolStripMenuItem;
					}
					set
					{
						this.raiseToolStripMenuItem=value;
					}
				}

				public ToolStripMenuItem BrillToolStripMenuItem
				{
					get
					{
						return this.brillToolStripMenuItem;
					}
					set
					{
						this.brillToolStripMenuItem=value;
					}
				}
	}
}
