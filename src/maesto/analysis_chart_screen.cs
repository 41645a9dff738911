/*
 * Analyses a chosen recording: WAV samples are loaded, thinned to about 11 kHz when denser, cut
 * into splitTime windows, stretched to a tapered power-of-two block and Fourier transformed.
 * waveAnalysis runs eight steps in a fixed order. Each step appends to shared ArrayList fields
 * that later steps and the child windows read by window index. Per window it finds the played
 * pitch, the nearest of 108 note frequencies and the cent gap, and marks noise with the point
 * value 10000. Scores and graphs go to the matching status form, and the time trackbar and text
 * box then pick one window for the spectrum and vibrato views.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BelraVan.Math;
using BelraVan.Math.OrthogonalTransform;
using System.Drawing;
using WaveIO2;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Drawing.Drawing2D;

namespace maesto
{
    /// <summary>
    /// 演奏解析チャート
    /// </summary>
    public class analysisChartScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// The main form. It supplies FilePathSet, owns every child window opened here, and holds
        /// the menu items that this form enables after an analysis and disables when the target
        /// changes.
        /// </summary>
        mainscreen m_frm;

        /// <summary>
        /// Keeps the main form and the status forms. m_sf is always indexed with a FilePathSet row,
        /// so m_sf[anaTargetNum] is the status form of the recording being analysed.
        /// </summary>
        public analysisChartScreen(mainscreen frm, statusform1[] sf)
        {
			
            InitializeComponent();
            m_frm = frm;
            m_sf = sf;
			
        }

        /// <summary>
        /// The 20-slot initializer runs before the constructor body, which then replaces it with
        /// the caller's array.
        /// </summary>
        statusform1[] m_sf = new statusform1[20];
        /// <summary>
        /// Child windows are created on demand and kept here. Each Action method reuses its window
        /// while it is neither null nor disposed, and some of them close and rebuild it on every
        /// call.
        /// </summary>
        freqform m_fqf = null;
        noteGapInspecterScreen noteGapWin = null;
        problemNotesScreen pnscreen = null;
        edgeAnalysisScreen eascreen = null;
        brillianceAnalysisScreen bascreen = null;
        freqComScreen freqcs = null;
        vibrateAnalysisScreen vas = null;

        /// <summary>
        /// Row index into FilePathSet and m_sf for the current analysis. It stays 0 when no row
        /// name matches the combo text.
        /// </summary>
        int anaTargetNum = 0;
        /// <summary>
        /// Number of analysed windows, one less than floor(recordTime / splitTime). Every
        /// per-window list is filled up to this count, and the loops of every step stop at it.
        /// </summary>
        int columnNumber = 0;
        /// <summary>
        /// Reset to 0 at each analysis and passed unchanged to GraphingScore.
        /// </summary>
        int echoFlag = 0;
        /// <summary>
        /// Seconds per sample, not samples per second. It is 1/44100 after loading a 44.1 kHz file
        /// and four times that after thinning.
        /// </summary>
        double sampling = 0;
        /// <summary>
        /// Largest spectrum magnitude over all windows, with bins above 8192 left out. Its power of
        /// ten sets the threshold of the quiet-window filter.
        /// </summary>
        double maxWaveNorm = 0;
        /// <summary>
        /// Window length in seconds and also the spacing of analysisTimeSeries. The trackbar page
        /// step is matched to the values 0.1 and 0.04.
        /// </summary>
        double splitTime = 0.1;
        /// <summary>
        /// Read by the noise filter in steps of ten from 10 to 100. Any other whole value falls to
        /// the widest margin of -10 decades.
        /// </summary>
        double sensitivityValue = 50;
        /// <summary>
        /// Reference pitch in Hz. It is handed to FrequencyLibrary.notes together with keyFlag to
        /// build the 108 target frequencies.
        /// </summary>
        double centerA = 442;
        double scoreGapCent = 0;
        double scoreEdge = 0;
        double scoreBrilliance = 0;
        /// <summary>
        /// Weight used in the subharmonic check. A candidate at 1/2 to 1/7 of the peak bin replaces
        /// the peak when its magnitude times this factor exceeds the peak magnitude, so 100 accepts
        /// a candidate one hundredth as strong.
        /// </summary>
        double noteCalibrationFactor = 100;

        /// <summary>
        /// Scratch list holding the distances from one played frequency to every note frequency.
        /// </summary>
        private ArrayList subFrequency = new ArrayList();
        /// <summary>
        /// Played minus target frequency in Hz per window.
        /// </summary>
        private ArrayList gapFrequency = new ArrayList();
        /// <summary>
        /// One block of 2^power tapered samples per window. analysisPreprocessing builds it, and
        /// both the FFT and the volume summary read it.
        /// </summary>
        private ArrayList soundSource = new ArrayList();
        /// <summary>
        /// The FFT magnitude of every bin, one list per window. Bins above 8192 hold 0d.
        /// </summary>
        private ArrayList waveNorm = new ArrayList();
        /// <summary>
        /// Rows taken from the main form. The code reads [0] as the recording name, [1] as its
        /// folder and [3] as its length in seconds.
        /// </summary>
        private ArrayList filePathSet = new ArrayList();
        /// <summary>
        /// Sample times in seconds, paired by index with waveData.
        /// </summary>
        private ArrayList time = new ArrayList();
        private ArrayList waveData = new ArrayList();
        /// <summary>
        /// log10 of each bin's frequency in Hz, with bin 0 stored as 0.0001. Readers raise 10 to
        /// the stored value to get Hz back.
        /// </summary>
        private ArrayList freq = new ArrayList();
        /// <summary>
        /// The 108 note names. Their index order matches noteFrequencies and staffCharacter, and
        /// lookups pair the three lists by position only.
        /// </summary>
        private ArrayList noteName = new ArrayList();
        /// <summary>
        /// Played frequency in Hz per window.
        /// </summary>
        private ArrayList playerFrequency = new ArrayList();
        /// <summary>
        /// Frequency of the nearest note per window.
        /// </summary>
        private ArrayList targetNoteFrequency = new ArrayList();
        /// <summary>
        /// "OK", or the reason text of the noise filter that last marked the window.
        /// </summary>
        private ArrayList noiseAlert = new ArrayList();
        /// <summary>
        /// Cent gap to the target note per window. A gap beyond ±50 cents is stored as 0.
        /// </summary>
        private ArrayList gapCent = new ArrayList();
        private ArrayList targetNoteName = new ArrayList();
        /// <summary>
        /// Index into the note tables per window, replaced by 10000 for windows the noise filters
        /// reject. Scores, graphs and the spectrum view test for this value.
        /// </summary>
        private ArrayList targetNotePoint = new ArrayList();
        /// <summary>
        /// End time of each window: splitTime × (index + 1), so window 0 reads 0.1 s when splitTime
        /// is 0.1.
        /// </summary>
        private ArrayList analysisTimeSeries = new ArrayList();
        /// <summary>
        /// The 108 target frequencies in Hz from FrequencyLibrary.
        /// </summary>
        private ArrayList noteFrequencies = new ArrayList();
        /// <summary>
        /// The largest tapered sample value of each window, as located by SeekingMax in
        /// soundSource.
        /// </summary>
        private ArrayList volumeSummary = new ArrayList();
        /// <summary>
        /// One pair per problemNoteArray entry. [0] is the mean of the non-negative gaps and [1]
        /// the mean of the negative gaps, or "---" when that side had no window.
        /// </summary>
        private ArrayList noteGapScoreList = new ArrayList();
        /// <summary>
        /// The distinct target names of windows still marked "OK", in order of first appearance.
        /// </summary>
        private ArrayList problemNoteArray = new ArrayList();
        /// <summary>
        /// Two entries per note index: [0] is a vertical position and [1] is 1 for a sharp or 0 for
        /// a natural. GraphingScore reads them.
        /// </summary>
        private ArrayList staffCharacter = new ArrayList();
        /// <summary>
        /// Four lists indexed by window: the fundamental magnitude, then the 2×, 3× and 4× harmonic
        /// magnitudes. A window whose target name is "---" gets "---" in all four.
        /// </summary>
        private ArrayList harmonicFreqIntensity = new ArrayList();
        /// <summary>
        /// 31 two-item lists. [0] is the key id compared with keyFlag, and [1] is the label shown
        /// in the status bar.
        /// </summary>
        private ArrayList keyCommentArray = new ArrayList();
        /// <summary>
        /// Key id handed to FrequencyLibrary.notes and searched in keyCommentArray. Index 0,
        /// "tempered", is shown without the just-intonation prefix.
        /// </summary>
        private string keyFlag = "tempered";

        private WAVEConverter waveConv = new WAVEConverter();
        /// <summary>
        /// Set true at the end of waveAnalysis. The next tick of the clock timer then switches the
        /// timer off.
        /// </summary>
        private Boolean analysisFinished = false;
        /// <summary>
        /// Start time of the running analysis, which each tick subtracts from the current time.
        /// </summary>
        DateTime anaTime = new DateTime();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Window index chosen by the trackbar or the text box. The vibrato chart reads it for its
        /// note label.
        /// </summary>
        public int FftTargetColumn
        {
            get { return fftTargetColumn; }
            set { fftTargetColumn = value; }
        }

        /// <summary>
        /// Direct access to the time text. Assigning it raises TextChanged, which moves the
        /// trackbar and redraws the spectrum for that time.
        /// </summary>
        public string TargetSecondText_Text
        {
            get { return targetSecondText.Text; }
            set { targetSecondText.Text = value; }
        }

        /// <summary>
        /// Read only. waveAnalysis sets it from the combo box match.
        /// </summary>
        public int AnaTargetNum
        {
            get { return anaTargetNum; }
        }

        public TrackBar TimeTrackBar
        {
            get { return timeTrackBar; }
            set { timeTrackBar = value; }
        }
        /// <summary>
        /// Seconds per sample after any thinning, not a rate.
        /// </summary>
        public double Sampling
        {
            get { return sampling; }
        }

        /// <summary>
        /// Record length in seconds. After loading it is cut down to tenths of the last sample
        /// time.
        /// </summary>
        public double RecordTime
        {
            get { return recordTime; }
            set { recordTime = value; }
        }

        /// <summary>
        /// A changed value takes effect on the next waveAnalysis, because the window index
        /// arithmetic everywhere divides by it.
        /// </summary>
        public double SplitTime
        {
            get { return splitTime; }
            set { splitTime = value; }
        }

        public double SensitivityValue
        {
            get { return sensitivityValue; }
            set { sensitivityValue = value; }
        }

        public double CenterA
        {
            get { return centerA; }
            set { centerA = value; }
        }

        /// <summary>
        /// The subharmonic weight of analysisPlayerFrequencyInspection. It is also written into the
        /// default summary file name.
        /// </summary>
        public double NoteCalibrationFactor
        {
            get { return noteCalibrationFactor; }
            set { noteCalibrationFactor = value; }
        }

        /// <summary>
        /// Reference frequency for the intonation window. It is either centerA or the rounded
        /// played frequency chosen by analysisFreqSeek.
        /// </summary>
        public double AnalysisFrequency
        {
            get { return analysisFrequency; }
            set { analysisFrequency = value; }
        }

        /// <summary>
        /// These ArrayList setters swap the whole object. The analysis steps append to whichever
        /// list the field holds at that moment.
        /// </summary>
        public ArrayList WaveNorm
        {
            get { return waveNorm; }
            set { waveNorm = value; }
        }

        public ArrayList FilePathSet
        {
            get { return filePathSet; }
        }

        public ArrayList Time
        {
            get { return time; }
            set { time = value; }
        }

        public ArrayList WaveData
        {
            get { return waveData; }
            set { waveData = value; }
        }

        public ArrayList Freq
        {
            get { return freq; }
            set { freq = value; }
        }

        public ArrayList NoteName
        {
            get { return noteName; }
            set { noteName = value; }
        }

        public ArrayList PlayerFrequency
        {
            get { return playerFrequency; }
            set { playerFrequency = value; }
        }

        public ArrayList TargetNoteFrequency
        {
            get { return targetNoteFrequency; }
            set { targetNoteFrequency = value; }
        }

        public ArrayList NoiseAlert
        {
            get { return noiseAlert; }
            set { noiseAlert = value; }
        }

        public ArrayList GapCent
        {
            get { return gapCent; }
            set { gapCent = value; }
        }

        public ArrayList TargetNoteName
        {
            get { return targetNoteName; }
            set { targetNoteName = value; }
        }

        public ArrayList TargetNotePoint
        {
            get { return targetNotePoint; }
            set { targetNotePoint = value; }
        }

        public ArrayList AnalysisTimeSeries
        {
            get { return analysisTimeSeries; }
            set { analysisTimeSeries = value; }
        }

        public ArrayList NoteFrequencies
        {
            get { return noteFrequencies; }
            set { noteFrequencies = value; }
        }

        public ArrayList NoteGapScoreList
        {
            get { return noteGapScoreList; }
            set { noteGapScoreList = value; }
        }

        public ArrayList ProblemNoteArray
        {
            get { return problemNoteArray; }
            set { problemNoteArray = value; }
        }

        public ArrayList StaffCharacter
        {
            get { return staffCharacter; }
            set { staffCharacter = value; }
        }

        public ArrayList KeyCommentArray
        {
            get { return keyCommentArray; }
            set { keyCommentArray = value; }
        }

        /// <summary>
        /// Null until vibrateAnalysisCalculation first runs.
        /// </summary>
        public ArrayList VibrateArraylist
        {
            get { return vibrateArraylist; }
            set { vibrateArraylist = value; }
        }

        /// <summary>
        /// A new value affects only the next rebuild of noteFrequencies, in AnaSettingAction or
        /// waveAnalysis.
        /// </summary>
        public string KeyFlag
        {
            get { return keyFlag; }
            set { keyFlag = value; }
        }

        public ComboBox AnalysisTargetComboBox
        {
            get { return analysisTargetComboBox; }
            set { analysisTargetComboBox = value; }
        }

        public ToolStripButton AnaToolStripButton
        {
            get { return anaToolStripButton; }
            set { anaToolStripButton = value; }
        }

        public Label Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        #region -- basicAnalysis --

        /// <summary>
        /// Window index for the spectrum view, computed as seconds / splitTime − 1. For example,
        /// 0.5 s with splitTime 0.1 gives 4.
        /// </summary>
        int fftTargetColumn;        // 解析対象FFT窓番地
        /// <summary>
        /// FFT length exponent: ceil(log2(samples per second)). For 11025 Hz, log2 is about 13.43,
        /// so the exponent is 14 and each block has 16384 points.
        /// </summary>
        int power;                  // FFTデータ数zの2進べき乗値
        /// <summary>
        /// The stated record length rounded up to whole seconds. It sets the x span of both status
        /// graphs and the trackbar maximum in milliseconds.
        /// </summary>
        double xLangeMaxTotal;
        /// <summary>
        /// Record length in seconds. It limits how many samples are read and how many windows are
        /// cut.
        /// </summary>
        double recordTime;
        /// <summary>
        /// Reference frequency passed on to the intonation window through AnalysisFrequency.
        /// </summary>
        double analysisFrequency;
        /// <summary>
        /// Groups of consecutive windows that share a target name, as built for the vibrato chart.
        /// </summary>
        ArrayList vibrateArraylist;
        private Button freqGraphButton;
        private ToolStrip toolStrip1;
        private ToolStripButton analysisToolStripButton;
        private Button gapCorrectionButton;
        private Button gapDistributionButton;
        private Button raiseDistributionButton;
        private Button brillianceDistributionButton;
        private ToolStripButton analysisSettingToolStripButton;
        private Label label1;
        private Label analysisTimerText;
        private Timer analysisTimer;
        private Panel panel1;
        private Label comment;
        private ProgressBar analysisProgressBar;
        private Timer analysisRestTimer;
        private Label label2;
        private TextBox targetSecondText;
        private Label label12;
        public TrackBar timeTrackBar;
        private Label label3;
        private ComboBox analysisTargetComboBox;
        private ToolStripButton anaToolStripButton;
        private ToolStripButton anaSettingToolStripButton;
        private ToolStripButton recTextSavetoolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton analysisSummaryFileToolStripMenuItem;
        private SaveFileDialog analysisSummarySaveFileDialog;
        private Button vibrateAnalysisButton;
        private Button freqCompareButton;

        /// <summary>
        /// 画面読み込み時の初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void analysisChartScreen_Load(object sender, System.EventArgs e)
        {
            // Fixed screen position on load.
            this.Left = 7;
            this.Top = 421;

            noteFrequencies.Clear();
            FrequencyLibrary noteF = new FrequencyLibrary();

            // Builds the note frequency table from the current centerA and keyFlag. Its 108
            // entries match the names that SetNoteName adds next.
            for (int i = 0; i < 108; i++)
            {
                noteFrequencies.Add(noteF.notes(centerA, keyFlag)[i]);
            }

            // SetNoteName appends, so the list is emptied first to keep exactly 108 names.
            noteName.Clear();
            SetNoteName();

            // keyFlag is set back to "tempered" after the table is built. Later changes come
            // through the KeyFlag property and apply at the next table rebuild.
            keyFlag = "tempered";
            // Fills the 31 key entries that analysisOthers looks up.
            keyCommentAdd();

            comment.Text = "基礎解析を実行して下さい。";
            // The progress bar stays hidden until an analysis runs.
            analysisProgressBar.Value = 0;
            analysisProgressBar.Visible = false;
        }

        /// <summary>
        /// 調のコメント一覧の作成
        /// </summary>
        private void keyCommentAdd()
        {
            // Each key gets a two-item list. This first pass adds the id at index i, and a second
            // pass further down adds the label at the same index, so ids and labels pair by
            // position only.
            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[0]).Add("tempered");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[1]).Add("Cdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[2]).Add("Amoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[3]).Add("Gdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[4]).Add("Emoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[5]).Add("Ddur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[6]).Add("Hmoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[7]).Add("Adur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[8]).Add("Fismoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[9]).Add("Edur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[10]).Add("Cismoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[11]).Add("Hdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[12]).Add("Gismoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[13]).Add("Fisdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[14]).Add("Dismoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[15]).Add("Cisdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[16]).Add("Aismoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[17]).Add("Fdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[18]).Add("Dmoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[19]).Add("Bdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[20]).Add("Gmoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[21]).Add("Esdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[22]).Add("Cmoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[23]).Add("Asdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[24]).Add("Fmoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[25]).Add("Desdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[26]).Add("Bmoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[27]).Add("Gesdur");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[28]).Add("Esmoll");

            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[29]).Add("Cesdur");

            // Index 30 is the last id. analysisOthers scans exactly 31 entries, so adding a key
            // means extending both passes and that bound.
            keyCommentArray.Add(new ArrayList());
            ((ArrayList)keyCommentArray[30]).Add("Asmoll");

            ((ArrayList)keyCommentArray[0]).Add("平均律");

            ((ArrayList)keyCommentArray[1]).Add("ハ長調（C dur）");

            ((ArrayList)keyCommentArray[2]).Add("イ短調（A moll）");

            ((ArrayList)keyCommentArray[3]).Add("ト長調（G dur）");

            ((ArrayList)keyCommentArray[4]).Add("ホ短調（E moll）");

            ((ArrayList)keyCommentArray[5]).Add("ニ長調（D dur）");

            ((ArrayList)keyCommentArray[6]).Add("ロ短調（H moll）");

            ((ArrayList)keyCommentArray[7]).Add("イ長調（A dur）");

            ((ArrayList)keyCommentArray[8]).Add("嬰へ短調（Fis moll）");

            ((ArrayList)keyCommentArray[9]).Add("ホ長調（E dur）");

            ((ArrayList)keyCommentArray[10]).Add("嬰ハ短調（Cis moll）");

            ((ArrayList)keyCommentArray[11]).Add("ロ長調（H dur）");

            ((ArrayList)keyCommentArray[12]).Add("嬰ト短調（Gis moll）");

            ((ArrayList)keyCommentArray[13]).Add("嬰へ長調（Fis dur）");

            ((ArrayList)keyCommentArray[14]).Add("嬰ニ短調（Dis moll）");

            ((ArrayList)keyCommentArray[15]).Add("嬰ハ長調（Cis dur）");

            ((ArrayList)keyCommentArray[16]).Add("嬰イ短調（Ais moll）");

            ((ArrayList)keyCommentArray[17]).Add("へ長調（F dur）");

            ((ArrayList)keyCommentArray[18]).Add("ニ短調（D moll）");

            ((ArrayList)keyCommentArray[19]).Add("変ロ長調（B dur）");

            ((ArrayList)keyCommentArray[20]).Add("ト短調（G moll）");

            ((ArrayList)keyCommentArray[21]).Add("変ホ長調（Es dur）");

            ((ArrayList)keyCommentArray[22]).Add("ハ短調（C moll）");

            ((ArrayList)keyCommentArray[23]).Add("変イ長調（As dur）");

            ((ArrayList)keyCommentArray[24]).Add("ヘ短調（F moll）");

            ((ArrayList)keyCommentArray[25]).Add("変ニ長調（Des dur）");

            ((ArrayList)keyCommentArray[26]).Add("変ロ短調（B moll）");

            ((ArrayList)keyCommentArray[27]).Add("変ト長調（Ges dur）");

            ((ArrayList)keyCommentArray[28]).Add("変ホ短調（Es moll）");

            ((ArrayList)keyCommentArray[29]).Add("変ハ長調（Ces dur）");

            ((ArrayList)keyCommentArray[30]).Add("変イ短調（As moll）");
        }

        /// <summary>
        /// 時間解析実施ボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void anaToolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar button and other forms, through the public method, start the same
            // pipeline.
            waveAnalysis();
        }

        /// <summary>
        /// Runs the full analysis for the combo box selection. It clears old results, loads and
        /// possibly thins the samples, then calls eight steps whose order matters because each
        /// reads lists the previous one filled. It returns early on an empty combo box, an empty
        /// selection or a failed load.
        /// </summary>
        public void waveAnalysis()
        {
            // Every step appends to its lists, so leftovers from an earlier run would shift the
            // window indexes. All lists, samples included, are emptied first.
            parameterClear();
            // The file list is re-read from the main form on each run, so newly added recordings
            // are found.
            filePathSet = m_frm.FilePathSet;

            anaTargetNum = 0;

            // With no entries in the combo box the method does nothing at all.
            if (analysisTargetComboBox.Items.Count == 0)
            {

            }
            else
            {
                // Finds the row whose name equals the combo text. If none matches, row 0 is
                // analysed.
                for (int i = 0; i < filePathSet.Count; i++)
                {
                    if (analysisTargetComboBox.Text == Convert.ToString(((ArrayList)filePathSet[i])[0]))
                    {
                        anaTargetNum = i;
                        break;

                    }

                    // The empty-selection check sits inside the loop. It therefore fires on the
                    // first row whose name is not empty, before anything is loaded.
                    if (analysisTargetComboBox.Text == "")
                    {
                        MessageBox.Show("解析ストラテジーを選択して下さい。", "注意");
                        return;
                    }
                }

                // Column [3] limits how many samples are read: (int)(recordTime / sampling).
                recordTime = Convert.ToDouble(((ArrayList)filePathSet[anaTargetNum])[3]);
				
                // A failed load leaves the clock and the cursor untouched and stops the analysis
                // here.
                if (!analysisDataLoading()) return;

                analysisFinished = false;

                anaTime = System.DateTime.Now;
                // The clock timer ticks every 10 ms to show elapsed time. Its label is refreshed
                // explicitly because the steps below run synchronously.
                analysisTimer.Enabled = true;

                // Temporary lists that hold the thinned samples before they are copied back.
                System.Collections.ArrayList waveTime = new System.Collections.ArrayList();
                System.Collections.ArrayList waveDataTime = new System.Collections.ArrayList();

                Cursor = Cursors.WaitCursor;

                // time[1] equals one sample interval. Below 9.07e-05 s there are more than about
                // 11025 samples per second, so the data are thinned.
                if (Convert.ToDouble(time[1]) < 9.07e-05)
                {
                    // Shows the source rate in kHz to one decimal. For example, 1/2.2676e-05 =
                    // 44100, divided by 100 and rounded gives 441, and divided by 10 gives 44.1.
                    comment.Text = "WAVデータの間引き処理中 "
                        + System.Math.Round(1 / Convert.ToDouble(time[1]) / 100) / 10 + "kHz → 11.0kHz";
                    comment.Refresh();

                    // Finds the first sample time above 9.08e-05 s, and the step is one less than
                    // that index. At 44100 Hz, time[4] ≈ 9.07e-05 fails and time[5] passes, so
                    // kankakuFlag is 5 and the step is 4, giving 11025 Hz. 48000 Hz also gives
                    // step 4, at 12000 Hz. Because time[1] already failed the test, kankakuFlag
                    // ends at 2 or more, so the step is never 0.
                    int kankakuFlag = 0;
                    while (true)
                    {
                        kankakuFlag++;
                        if (Convert.ToDouble(time[kankakuFlag]) > 9.08e-05)
                        {
                            break;
                        }

                        // Gives up when 100 samples still fit within 9.08e-05 s. The clock and
                        // cursor are reset here because the normal end of the method is never
                        // reached.
                        if (kankakuFlag >= 100)
                        {
                            MessageBox.Show("適正なWAVファイルではありません。", "WAVファイルのフォーマット");
                            analysisTimer.Enabled = false;
                            Cursor = Cursors.Default;
                            return;
                        }
                    }

                    // Keeps every step-th sample and its time, waveData.Count / step samples in
                    // all.
                    for (int i = 0; i < waveData.Count / (kankakuFlag - 1); i++)
                    {
                        waveTime.Add(Convert.ToDouble(time[(kankakuFlag - 1) * i]));
                        waveDataTime.Add(Convert.ToDouble(waveData[(kankakuFlag - 1) * i]));

                    }

                    // time and waveData are refilled with the thinned data, so the later steps see
                    // one uniform series.
                    time.Clear();
                    waveData.Clear();

                    // The new interval is step times the old one, for example 4 × 1/44100 =
                    // 1/11025 s.
                    sampling = Convert.ToDouble(waveTime[1]);

                    // Copies up to recordTime / sampling samples. When the thinned list is
                    // shorter, the index error ends the copy and what was already copied is kept.
                    try
                    {
                        for (int i = 0; i < (int)(recordTime / sampling); i++)
                        {
                            time.Add(Convert.ToDouble(waveTime[i]));
                            waveData.Add(Convert.ToDouble(waveDataTime[i]));
                        }
                    }
                    catch
                    {
                    }
                }

                // Releases the temporary lists before the memory-heavy steps.
                waveTime = null;
                waveDataTime = null;
								
                // Clears the result lists but not time or waveData, which the steps still need. It
                // also empties noteName and noteFrequencies, so both are rebuilt below.
                Initialization();
										
                analysisProgressBar.Visible = true;
                analysisProgressBar.Value = 0;

                echoFlag = 0;

                // Rebuilt with the current centerA and keyFlag, which may have changed through the
                // settings dialog since Load.
                noteFrequencies.Clear();
                FrequencyLibrary noteF = new FrequencyLibrary();

                for (int i = 0; i < 108; i++)
                {
                    noteFrequencies.Add(noteF.notes(centerA, keyFlag)[i]);
                }				
				
				// SetNoteName appends to the list Initialization just emptied, and
				// BuildStaffCharacter replaces its own list. Both follow the same 108-index order.
				SetNoteName();
				BuildStaffCharacter();
				
                // The rest timer's only handler switches it off again after its 300 ms interval.
                // It is re-armed before each step.
                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 1/8) データを前処理しています。";
                // Refresh paints the label at once. The steps run on the UI thread, so no paint
                // messages are handled until the whole method returns.
                comment.Refresh();
                // Builds soundSource from time, waveData, sampling and splitTime. It also sets
                // power and columnNumber, which every later step uses.
                analysisPreprocessing();

                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 2/8) フーリエ変換しています。";
                comment.Refresh();
                // Fills waveNorm, freq and maxWaveNorm from soundSource.
                analysisFourierTransform();

                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 3/8) 音階を解析しています。";
                comment.Refresh();
                // Fills playerFrequency from waveNorm and freq.
                analysisPlayerFrequencyInspection();

                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 4/8) 正しい音程を解析しています。";
                comment.Refresh();
                // Fills targetNoteFrequency, targetNoteName, targetNotePoint, gapCent and
                // analysisTimeSeries from playerFrequency and the note tables.
                analysisCorrectFrequencyInspection();

                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 5/8) ノイズを処理しています。";
                comment.Refresh();
                // Overwrites targetNotePoint with 10000, and sets the reason in noiseAlert, for
                // rejected windows. It needs maxWaveNorm from the FFT step.
                analysisNoiseFiltering();

                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 6/8) 倍音を解析しています。";
                comment.Refresh();
                // Fills harmonicFreqIntensity from waveNorm, freq, playerFrequency and
                // targetNoteName.
                analysisHarmonicFrequencyIntensity();

                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 7/8) スコアを解析しています。";
                comment.Refresh();
                // Uses the noise marks, gapCent, harmonicFreqIntensity and soundSource, then
                // writes the three scores to the status form.
                scoreCalculation();

                analysisRestTimer.Enabled = true;
                comment.Text = "(解析中 8/8) グラフを描いています。";
                comment.Refresh();
                // Draws the gap and score graphs on the status form of the target row.
                analysisGraphing();
						
                // Builds the per-note gap lists, sets up the time controls and enables the result
                // buttons and menu items.
                analysisOthers();

                // Tells the clock tick to stop the timer.
                analysisFinished = true;
                analysisTimerText.Refresh();

                Cursor = Cursors.Default;

                comment.Text = "基礎解析を終了しました。";
                comment.Refresh();
                analysisProgressBar.Visible = false;
            }
        }

        /// <summary>
        /// Reads the temporary copy "temp_" + name in the row's folder into waveData and time. It
        /// returns false when the file does not load or when the outer block throws. Errors while
        /// extracting samples are shown but do not return false there.
        /// </summary>
        private bool analysisDataLoading()
        {
            string dataFileName = Convert.ToString(((ArrayList)filePathSet[anaTargetNum])[0]);
            string dataFilePath = Convert.ToString(((ArrayList)filePathSet[anaTargetNum])[1]) + "\\temp_" + dataFileName;

            try
            {
                //宣言
                CwavName.Cwav CWav;
                CdrawWaveName.CdrawWave dWav;

                //wavファイルを開く   
                CWav = new CwavName.Cwav();

                // The method uses loadWav's result as its success test and shows a message before
                // returning false.
                if (CWav.loadWav(dataFilePath))
                {
                    Cursor = Cursors.WaitCursor;
                    //サンプリング周波数の取得
                    sampling = 1.0 / CWav.getSamplesPerSec();

                    //データ取りだし部		
                    try
                    {
                        dWav = new CdrawWaveName.CdrawWave();
                        // 16-bit samples are stored as their short values. 8-bit samples, handled
                        // in the else branch, are shifted first.
                        if (CWav.is16bitsPerSample())
                        {
                            short[] dt = CWav.getWaveData16();
                            // For stereo data only the even positions (index i*2) are read, one
                            // value of each pair.
                            if (CWav.isStereo())
                            {
                                try
                                {
                                    // Reads (int)(recordTime / sampling) samples. A shorter array
                                    // raises an index error, which the empty catch turns into an
                                    // early stop that keeps what was read.
                                    for (int i = 0; i < (int)(recordTime / sampling); i++)
                                    {
                                        waveData.Add(dt[i * 2]);
                                    }
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                try
                                {
                                    for (int i = 0; i < (int)(recordTime / sampling); i++)
                                    {
                                        waveData.Add(dt[i]);
                                    }
                                }
                                catch
                                {

                                }
                            }
                            dt = null;
                        }
                        else
                        {
                            byte[] dt = CWav.getWaveData8();
                            if (CWav.isStereo())
                            {
                                try
                                {
                                    for (int i = 0; i < (int)(recordTime / sampling); i++)
                                    {
                                        // 8-bit WAV data are unsigned, so 128 is subtracted to
                                        // centre them on zero. For example, 200 becomes 72 and 0
                                        // becomes -128.
                                        waveData.Add(dt[i * 2] - 128);
                                    }
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                try
                                {
                                    for (int i = 0; i < (int)(recordTime / sampling); i++)
                                    {
                                        waveData.Add(dt[i] - 128);
                                    }
                                }
                                catch
                                {

                                }
                            }
                            dt = null;
                        }

                        // Builds the matching times i × sampling, so time[1] equals the interval
                        // that waveAnalysis later tests for thinning.
                        for (int i = 0; i < waveData.Count; i++)
                        {
                            time.Add(sampling * i);
                        }

                        dWav = null;
                    }
                    catch (System.SystemException err)
                    {
                        MessageBox.Show(err.ToString());
                    }
                    CWav = null;
                }
                else
                {
                    MessageBox.Show("ファイル読み込み失敗!!!");
                    return false;
                }
            }
            catch (System.SystemException err)
            {
                MessageBox.Show(err.ToString());
                return false;
            }
            finally
            {
                // Resets the cursor on every exit path of the try. The cursor is set to waiting
                // again below for the caller's steps.
                Cursor = Cursors.Default;
            }


            // The record length becomes the last sample time cut down to tenths: 3.2599 s × 10 =
            // 32.599, which floors to 32, giving 3.2 s.
            recordTime = System.Math.Floor(Convert.ToDouble(time[time.Count - 1]) * 10) / 10;
            // The graph span is the stated length rounded up to whole seconds, for example 3.26
            // becomes 4.
            xLangeMaxTotal = System.Math.Ceiling(Convert.ToDouble(((ArrayList)filePathSet[anaTargetNum])[3]));

            

            Cursor = Cursors.WaitCursor;
            waveConv = new WAVEConverter();
            return true;
        }

        /// <summary>
        /// Turns each window of sp samples into one 2^power block for the FFT. Copies of the window
        /// alternate between forward and reversed order, so neighbouring copies meet at equal
        /// sample values. Every value is multiplied by sin(π n / (2^power − 1)), a half-sine over
        /// the block, where n is (copy − 1) × sp + k.
        /// </summary>
        private void analysisPreprocessing()
        {
            //窓幅の分割点数　25
            power = Convert.ToInt16(System.Math.Ceiling(System.Math.Log(1 / sampling, 2)));

            //分割数を求める。
            columnNumber = Convert.ToInt16(System.Math.Floor(recordTime / splitTime)) - 1;
            // Blocks are built for j below this count minus one, that is columnNumber blocks. For
            // example, 2.0 s with splitTime 0.1 gives 20, and so 19 blocks.
            int columnNumberBuffer = Convert.ToInt16(System.Math.Floor(recordTime / splitTime));

            //窓幅の分割点数 (target)  2048
            int sp = 0;
            // sp is the first index whose next time lies farther from splitTime, which is the
            // sample nearest splitTime. 11025 Hz with 0.04 s gives 441. time must hold more
            // entries than sp.
            for (int i = 0; i < 100000; i++)
            {
                if (System.Math.Abs(Convert.ToDouble(time[i + 1]) - splitTime) >
                    System.Math.Abs(Convert.ToDouble(time[i]) - splitTime))
                {
                    sp = i;
                    break;
                }
            }

            //空ファイルを挿入する回数 = 32768/2048 = 16
            int fileAddCount = Convert.ToInt16(System.Math.Ceiling(System.Math.Pow(2, power) / sp));

            // Progress is counted in blocks.
            analysisProgressBar.Value = 0;
            analysisProgressBar.Maximum = columnNumberBuffer;

            // Block j reads samples j·sp to j·sp + sp − 1, so windows do not overlap. ceil(2^power
            // / sp) copies are laid end to end; 16384 / 441 gives 38 copies.
            for (int j = 0; j < columnNumberBuffer - 1; j++)
            {
                soundSource.Add(new ArrayList());

                // check counts the values written. Once it reaches 2^power, copying stops, so the
                // last copy is cut short and every block has exactly 2^power entries.
                int check = 0;
                for (int i = 1; i < fileAddCount + 1; i++)
                {
                    // Even-numbered copies run backwards, so the last sample of a forward copy is
                    // followed by that same sample.
                    if (i % 2 == 0)
                    {
                        for (int k = sp - 1; k > -1; k--)
                        {
                            if (check < System.Math.Pow(2, power))
                            {
                                ((ArrayList)soundSource[j]).Add(
                                    Convert.ToDouble(waveData[k + j * sp])
                                    * System.Math.Sin(Convert.ToDouble((i - 1) * sp + k) / (System.Math.Pow(2, power) - 1) * System.Math.PI)
                                    );
                            }
                            else
                            {
                                break;
                            }
                            check++;
                        }
                    }
                    else
                    {
                        for (int k = 0; k < sp; k++)
                        {
                            if (check < System.Math.Pow(2, power))
                            {
                                ((ArrayList)soundSource[j]).Add(
                                    Convert.ToDouble(waveData[k + j * sp])
                                    * System.Math.Sin(Convert.ToDouble((i - 1) * sp + k) / (System.Math.Pow(2, power) - 1) * System.Math.PI)
                                    );
                            }
                            else
                            {
                                break;
                            }
                            check++;
                        }
                    }
                }

                // Progress advances by one block.
                analysisProgressBar.Value = j + 1;
                analysisProgressBar.Refresh();
            }
        }

        /// <summary>
        /// Transforms each soundSource block with SplitRadixFourieTransform and keeps the magnitude
        /// (norm) of every bin in waveNorm. Bins above 8192 are stored as 0 and left out of
        /// maxWaveNorm. It then builds freq, the log10 frequency of each bin, once for all windows.
        /// </summary>
        private void analysisFourierTransform()
        {
            // Two buffers of 2^power entries, reused for every window.
            Complex[] cs = new Complex[(int)System.Math.Pow(2, power)];
            Complex[] ds = new Complex[(int)System.Math.Pow(2, power)];

            analysisProgressBar.Maximum = columnNumber;
            analysisProgressBar.Value = 0;
            maxWaveNorm = 0;

            for (int i = 0; i < columnNumber; i++)
            {
                waveNorm.Add(new ArrayList());

                // Real part from the block, imaginary part 0.
                for (int j = 0; j < System.Math.Pow(2, power); j++)
                {
                    cs[j] = new Complex();
                    cs[j].r = (double)((ArrayList)soundSource[i])[j];
                    cs[j].i = 0;
                }

                ds.Initialize();
                FourieTransform fourieTransform = new FourieTransform();
				ds = fourieTransform.SplitRadixFourieTransform((int)System.Math.Pow(2, power), cs);

                // Cuts at bin 8192. With 16384 points at 11025 Hz the bins are 11025 / 16384 ≈
                // 0.673 Hz apart, so bin 8192 is about 5512 Hz, half the sample rate. Zero bins
                // are stored as 0d because later code casts elements to double.
                for (int j = 0; j < ds.Length; j++)
                {
                    if (j > 8192)
                    {
                        ((ArrayList)waveNorm[i]).Add(0d);
                    }
                    else
                    {
                        ((ArrayList)waveNorm[i]).Add(ds[j].norm);
                        maxWaveNorm = System.Math.Max(maxWaveNorm, ds[j].norm);
                    }
                }
                analysisProgressBar.Value = i + 1;
                analysisProgressBar.Refresh();
            }

            // Bin i has the frequency i / (sampling × 2^power) Hz, stored as its log10. Bin 0
            // would give log10(0), which is negative infinity, so the fixed value 0.0001 is stored
            // instead; it maps back to about 1.0002 Hz.
            for (int i = 0; i < ds.Length; i++)
            {
                if (i == 0)
                {
                    freq.Add(0.0001);
                }
                else
                {
                    freq.Add(System.Math.Log10(1 / sampling / System.Math.Pow(2, power) * i));
                }
            }
			
			cs = null;
			ds = null;
        }

        /// <summary>
        /// Finds the played frequency of each window. It first takes the strongest bin, then checks
        /// subharmonics at 1/2 to 1/7 of that bin. The lowest-pitched candidate whose magnitude
        /// times noteCalibrationFactor exceeds the peak magnitude replaces the first guess, so a
        /// fundamental weaker than one of its overtones can still be chosen.
        /// </summary>
        private void analysisPlayerFrequencyInspection()
        {
            analysisProgressBar.Maximum = columnNumber;
            analysisProgressBar.Value = 0;

            // First guess: the Hz of the bin that SeekingMax.maxPoint returns, got back by raising
            // 10 to the value in freq.
            for (int i = 0; i < columnNumber; i++)
            {
                SeekingMax SM = new SeekingMax();
                int maxPoint = SM.maxPoint((ArrayList)waveNorm[i]);
                playerFrequency.Add(System.Math.Pow(10, Convert.ToDouble(freq[maxPoint])));
            }

            // The second pass repeats the peak search per window before testing the candidates.
            for (int k = 0; k < columnNumber; k++)
            {
                SeekingMax SM = new SeekingMax();
                int maxPoint = SM.maxPoint
                    ((ArrayList)waveNorm[k]);
                ArrayList harmonicPosition = new ArrayList();
                // Candidate bins are floor(peak / d) for d = 2 to 7. A peak at bin 7 or below uses
                // the peak bin itself for every d.
                for (int i = 1; i < 7; i++)
                {
                    try
                    {
                        if (maxPoint > 7)
                        {
                            harmonicPosition.Add(Convert.ToInt16(System.Math.Floor((double)maxPoint / (i + 1))));
                        }
                        else
                        {
                            harmonicPosition.Add(maxPoint);
                        }
                    }
                    catch
                    {
                        // If the conversion throws, d = 3 falls back to the peak bin and the other
                        // divisors to half of it.
                        if (i == 2)
                        {
                            harmonicPosition.Add(maxPoint);
                        }
                        else
                        {
                            harmonicPosition.Add(Convert.ToInt16(System.Math.Floor(maxPoint / 2.0)));
                        }
                    }
                }

                ArrayList nearBy = new ArrayList();
                for (int i = 0; i < 6; i++)
                {
                    // Takes the candidate bin's Hz and the Hz 45 cents above it (0.0375 × 1200 =
                    // 45). The bin nearest that raised frequency sets the half-width w of the
                    // local search.
                    double deltaFreq = System.Math.Pow(10, Convert.ToDouble(freq[Convert.ToInt32(harmonicPosition[i])]));
                    double grabFreq = deltaFreq * System.Math.Pow(2, 0.0375);

                    ArrayList grabArray = new ArrayList();
                    for (int l = 0; l < freq.Count; l++)
                    {
                        grabArray.Add(System.Math.Abs(System.Math.Pow(10, Convert.ToDouble(freq[l])) - grabFreq));
                    }

                    // grabTip is the bin nearest the raised frequency, and w = grabTip −
                    // candidate. For example, candidate 660 gives 660 × 1.0263 ≈ 677, so w is 17
                    // and the search covers 35 bins.
                    SeekingMin SMin = new SeekingMin();
                    int grabTip = SMin.minPoint(grabArray);
                    ArrayList nearByArray = new ArrayList();
                    // Collects magnitudes from candidate − w to candidate + w. Positions outside
                    // the list fall back to the candidate's own magnitude.
                    for (int j = -(grabTip - Convert.ToInt16(harmonicPosition[i])); j < grabTip - Convert.ToInt16(harmonicPosition[i]) + 1; j++)
                    {
                        try
                        {
                            nearByArray.Add(
                                Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(harmonicPosition[i]) + j])
                                );
                        }
                        catch
                        {
                            nearByArray.Add(
                                Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(harmonicPosition[i])])
                                );
                        }
                    }
                    // Local peak position: the index of the maximum in the slice, shifted back by
                    // w and then onto the candidate bin.
                    nearBy.Add(SM.maxPoint(nearByArray) - (grabTip - Convert.ToInt16(harmonicPosition[i]))
                        + Convert.ToInt32(harmonicPosition[i])
                        );
                }
                // Checks run from d = 7 down to d = 2, and the first that passes wins, so the
                // lowest candidate is preferred; if none passes, the first guess stays. Example at
                // 0.673 Hz per bin: peak bin 1320 is about 888 Hz. If only the d = 2 candidate
                // near bin 660 exceeds one hundredth of the peak (factor 100), the window becomes
                // about 444 Hz.
                if (Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(nearBy[5])]) * noteCalibrationFactor
                    > Convert.ToDouble(((ArrayList)waveNorm[k])[maxPoint]))
                {
                    playerFrequency[k] = System.Math.Pow(10, Convert.ToDouble(freq[Convert.ToInt32(nearBy[5])]));
                }
                else if (Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(nearBy[4])]) * noteCalibrationFactor
                    > Convert.ToDouble(((ArrayList)waveNorm[k])[maxPoint]))
                {
                    playerFrequency[k] = System.Math.Pow(10, Convert.ToDouble(freq[Convert.ToInt32(nearBy[4])]));
                }
                else if (Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(nearBy[3])]) * noteCalibrationFactor
                    > Convert.ToDouble(((ArrayList)waveNorm[k])[maxPoint]))
                {
                    playerFrequency[k] = System.Math.Pow(10, Convert.ToDouble(freq[Convert.ToInt32(nearBy[3])]));
                }
                else if (Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(nearBy[2])]) * noteCalibrationFactor
                    > Convert.ToDouble(((ArrayList)waveNorm[k])[maxPoint]))
                {
                    playerFrequency[k] = System.Math.Pow(10, Convert.ToDouble(freq[Convert.ToInt32(nearBy[2])]));
                }
                else if (Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(nearBy[1])]) * noteCalibrationFactor
                    > Convert.ToDouble(((ArrayList)waveNorm[k])[maxPoint]))
                {
                    playerFrequency[k] = System.Math.Pow(10, Convert.ToDouble(freq[Convert.ToInt32(nearBy[1])]));
                }
                else if (Convert.ToDouble(((ArrayList)waveNorm[k])[Convert.ToInt16(nearBy[0])]) * noteCalibrationFactor
                    > Convert.ToDouble(((ArrayList)waveNorm[k])[maxPoint]))
                {
                    playerFrequency[k] = System.Math.Pow(10, Convert.ToDouble(freq[Convert.ToInt32(nearBy[0])]));
                }
                // Progress advances by one window.
                analysisProgressBar.Value = k + 1;
                analysisProgressBar.Refresh();
            }
        }

        /// <summary>
        /// Snaps each played frequency to the nearest note by Hz distance. It records that note's
        /// frequency, name and index and the Hz gap, and in a second loop the cent gap 1200 ×
        /// log2(played / target).
        /// </summary>
        private void analysisCorrectFrequencyInspection()
        {
            analysisProgressBar.Maximum = 2 * columnNumber;
            analysisProgressBar.Value = 0;

            targetNoteFrequency.Clear();
            targetNotePoint.Clear();
            subFrequency.Clear();

            for (int i = 0; i < columnNumber; i++)
            {
                // Refilled for each window with |note − played| for all 108 notes.
                subFrequency.Clear();
                for (int j = 0; j < noteFrequencies.Count; j++)
                {
                    subFrequency.Add(System.Math.Abs(((double)noteFrequencies[j]) - Convert.ToDouble(playerFrequency[i])));
                }

                SeekingMin SMin = new SeekingMin();
                int minPoint = SMin.minPoint(subFrequency);

                targetNoteFrequency.Add(Convert.ToDouble(noteFrequencies[minPoint]));
                targetNoteName.Add(Convert.ToString(noteName[minPoint]));
                // The Hz gap goes to gapFrequency; the cent gap is computed separately below.
                gapFrequency.Add(Convert.ToDouble(playerFrequency[i]) - Convert.ToDouble(targetNoteFrequency[i]));
                targetNotePoint.Add(minPoint);

                analysisProgressBar.Value = i + 1;
                analysisProgressBar.Refresh();
            }

            for (int i = 0; i < columnNumber; i++)
            {
                // Gaps beyond ±50 cents are stored as 0. Nearest is chosen in Hz, and the Hz
                // midpoint of an equally tempered semitone is about 1.0297 × the lower note, so a
                // pitch up to about 50.7 cents above a note still maps to it; pitches outside the
                // table's range land here too. The | operator evaluates both sides. For example,
                // 445 Hz against 442 Hz gives 1200 × log2(1.00679) ≈ 11.7 cents.
                if (1200 * System.Math.Log(
                    Convert.ToDouble(playerFrequency[i]) /
                    Convert.ToDouble(targetNoteFrequency[i]),
                    2) > 50
                    |
                    1200 * System.Math.Log(
                    Convert.ToDouble(playerFrequency[i]) /
                    Convert.ToDouble(targetNoteFrequency[i]),
                    2) < -50
                    )
                {
                    gapCent.Add(0);
                }
                else
                {
                    gapCent.Add(
                        1200 * System.Math.Log(
                            Convert.ToDouble(playerFrequency[i]) /
                            Convert.ToDouble(targetNoteFrequency[i]),
                            2)
                        );
                }
                // The window's end time.
                analysisTimeSeries.Add(splitTime * (i + 1));

                // Progress continues after the columnNumber steps of the first loop.
                analysisProgressBar.Value = columnNumber + i + 1;
                analysisProgressBar.Refresh();
            }
        }

        /// <summary>
        /// Runs three filters in turn over targetNotePoint. Each one sets 10000 and a reason in
        /// noiseAlert, and a later filter overwrites the reason set by an earlier one.
        /// </summary>
        private void analysisNoiseFiltering()
        {
            analysisProgressBar.Maximum = 2 * columnNumber;
            analysisProgressBar.Value = 0;

            //ノイズフィルター１　孤立音処理
            for (int i = 0; i < columnNumber; i++)
            {
                // Every window starts as "OK".
                noiseAlert.Add("OK");
            }

            // The end windows are isolated when they differ from their single neighbour. This
            // needs at least two windows.
            if (Convert.ToInt16(targetNotePoint[0]) != Convert.ToInt16(targetNotePoint[1]))
            {
                targetNotePoint[0] = 10000;
                noiseAlert[0] = "ノイズ: 孤立音";
            }

            // The same test for the last window against the one before it.
            if (Convert.ToInt16(targetNotePoint[targetNotePoint.Count - 1]) != Convert.ToInt16(targetNotePoint[targetNotePoint.Count - 2]))
            {
                targetNotePoint[targetNotePoint.Count - 1] = 10000;
                noiseAlert[targetNotePoint.Count - 1] = "ノイズ: 孤立音";
            }

            // Marks interior windows whose note index differs from both neighbours. The loop runs
            // forward over the list it changes, so a window already set to 10000 counts as
            // different. Indexes 5, 5, 7, 5, 5 mark only the 7, because the 5 after it still
            // matches its right neighbour.
            for (int i = 1; i < targetNotePoint.Count - 1; i++)
            {
                if (Convert.ToInt16(targetNotePoint[i]) != Convert.ToInt16(targetNotePoint[i - 1])
                    && Convert.ToInt16(targetNotePoint[i]) != Convert.ToInt16(targetNotePoint[i + 1]))
                {
                    targetNotePoint[i] = 10000;
                    noiseAlert[i] = "ノイズ: 孤立音";
                }
            }

            //ノイズフィルター２　大域的音量値での処理
            double threshold = 0.1;

            // threshold becomes the largest t from 1 to 100 with maxWaveNorm ≥ 10^t, which is
            // floor(log10) when maxWaveNorm is at least 10. Below 10 it keeps 0.1. For example,
            // 3.2e6 gives 6.
            for (int i = 0; i < 100; i++)
            {
                if (maxWaveNorm / System.Math.Pow(10, (i + 1)) < 1)
                {
                    break;
                }
                threshold = i + 1;
            }

            // Maps sensitivity to a decade offset: 100 gives −1.5, each step of ten lowers it by
            // 0.5, and 10 gives −6. Anything else, including 0 or 55, gives −10. The (int) cast
            // drops fractions first.
            double dBvalue = 0;
            if ((int)sensitivityValue == 100)
            {
                dBvalue = -1.5;
            }
            else if ((int)sensitivityValue == 90)
            {
                dBvalue = -2;
            }
            else if ((int)sensitivityValue == 80)
            {
                dBvalue = -2.5;
            }
            else if ((int)sensitivityValue == 70)
            {
                dBvalue = -3;
            }
            else if ((int)sensitivityValue == 60)
            {
                dBvalue = -3.5;
            }
            else if ((int)sensitivityValue == 50)
            {
                dBvalue = -4;
            }
            else if ((int)sensitivityValue == 40)
            {
                dBvalue = -4.5;
            }
            else if ((int)sensitivityValue == 30)
            {
                dBvalue = -5;
            }
            else if ((int)sensitivityValue == 20)
            {
                dBvalue = -5.5;
            }
            else if ((int)sensitivityValue == 10)
            {
                dBvalue = -6;
            }
            else
            {
                dBvalue = -10;
            }

			double wavemax;
            // A window is quiet when its largest magnitude over all bins is below 10^(threshold +
            // dBvalue). For example, threshold 6 with sensitivity 50 gives 10^2 = 100.
            for (int i = 0; i < columnNumber; i++)
            {
                wavemax = 0;
                for (int j = 0; j < System.Math.Pow(2, power); j++)
                {
                    // The cast needs every element to be a boxed double, which the FFT step
                    // ensures by storing 0d.
                    wavemax = System.Math.Max((double)((ArrayList)waveNorm[i])[j], wavemax);
                }

                if (dBvalue != 0)
                {
                    if (wavemax < System.Math.Pow(10, threshold + dBvalue))
                    {
                        targetNotePoint[i] = 10000;
                        noiseAlert[i] = "ノイズ: 音量(小)";
                    }
                }
                analysisProgressBar.Value = i + 1;
                analysisProgressBar.Refresh();
            }

            //ノイズフィルター３　周波数が124Hz未満の音を除去
            for (int i = 0; i < columnNumber; i++)
            {
                // Marks windows whose played frequency is below 124 Hz.
                if (Convert.ToDouble(playerFrequency[i]) < 124)
                {
                    targetNotePoint[i] = 10000;
                    noiseAlert[i] = "ノイズ: 音程(低すぎ)";
                }

                analysisProgressBar.Value = columnNumber + i + 1;
                analysisProgressBar.Refresh();
            }
        }

        /// <summary>
        /// For each window with a target name, stores the magnitude at the bin nearest the played
        /// frequency. It also stores the local peaks within −10 to +9 bins of the bins nearest 2×,
        /// 3× and 4× that frequency, in harmonicFreqIntensity[0] to [3]. Windows named "---" get
        /// "---".
        /// </summary>
        private void analysisHarmonicFrequencyIntensity()
        {
            analysisProgressBar.Maximum = 4 * columnNumber;
            analysisProgressBar.Value = 0;

            harmonicFreqIntensity.Clear();

            // ① 演奏周波数の倍音強度
            harmonicFreqIntensity.Add(new ArrayList());
            for (int i = 0; i < columnNumber; i++)
            {
                ArrayList arrayLine = new ArrayList();
                SeekingMin SM = new SeekingMin();

                int search = 0;
                // The fundamental is read at the nearest bin without any local search.
                if (Convert.ToString(targetNoteName[i]) != "---")
                {
                    for (int j = 0; j < ((ArrayList)waveNorm[i]).Count; j++)
                    {
                        arrayLine.Add(System.Math.Abs(System.Math.Pow(10, (double)freq[j]) - Convert.ToDouble(playerFrequency[i])));
                    }
                    search = SM.minPoint(arrayLine);
                    ((ArrayList)harmonicFreqIntensity[0]).Add(((ArrayList)waveNorm[i])[search]);
                }
                else
                {
                    ((ArrayList)harmonicFreqIntensity[0]).Add("---");
                }
                analysisProgressBar.Value = i + 1;
                analysisProgressBar.Refresh();
            }

            // ② 倍音1の強度
            harmonicFreqIntensity.Add(new ArrayList());
            for (int i = 0; i < columnNumber; i++)
            {
                ArrayList arrayLine = new ArrayList();
                ArrayList arrayLine1 = new ArrayList();

                SeekingMin SM = new SeekingMin();

                int search1 = 0;
                if (Convert.ToString(targetNoteName[i]) != "---")
                {
                    // A harmonic is searched only when it lies at or below the frequency of bin
                    // round(Count / 2) − 1, otherwise it is 0. With 16384 bins at 11025 Hz that is
                    // bin 8191, about 5512 Hz.
                    if (Convert.ToDouble(playerFrequency[i]) * 2 <= System.Math.Pow(10, (double)freq[Convert.ToInt32(freq.Count / 2.0) - 1]))
                    {
                        for (int j = 0; j < ((ArrayList)waveNorm[i]).Count; j++)
                        {
                            arrayLine.Add(System.Math.Abs(System.Math.Pow(10, (double)freq[j]) - Convert.ToDouble(playerFrequency[i]) * 2));
                        }

                        // Bin nearest twice the played frequency.
                        search1 = SM.minPoint(arrayLine);

                        // Takes 20 magnitudes from bin − 10 to bin + 9, and the maximum's index
                        // minus 10 shifts back to an absolute bin. A slice running past either end
                        // of the list throws and stores 0.
                        try
                        {
                            for (int j = -10; j < 10; j++)
                            {
                                arrayLine1.Add(((ArrayList)waveNorm[i])[search1 + j]);
                            }
                            SeekingMax SMax = new SeekingMax();
                            int peak = SMax.maxPoint(arrayLine1);
                            ((ArrayList)harmonicFreqIntensity[1]).Add(((ArrayList)waveNorm[i])[search1 + peak - 10]);
                        }
                        catch
                        {
                            ((ArrayList)harmonicFreqIntensity[1]).Add(0);
                        }
                    }
                    else
                    {
                        ((ArrayList)harmonicFreqIntensity[1]).Add(0d);
                    }
                }
                else
                {
                    ((ArrayList)harmonicFreqIntensity[1]).Add("---");
                }
            }

            // ③ 倍音2の強度
            harmonicFreqIntensity.Add(new ArrayList());
            for (int i = 0; i < columnNumber; i++)
            {
                ArrayList arrayLine = new ArrayList();
                ArrayList arrayLine1 = new ArrayList();

                SeekingMin SM = new SeekingMin();

                int search = 0;
                if (Convert.ToString(targetNoteName[i]) != "---")
                {
                    // The same upper limit for the 3× harmonic.
                    if (Convert.ToDouble(playerFrequency[i]) * 3 <= System.Math.Pow(10, (double)freq[Convert.ToInt32(freq.Count / 2.0) - 1]))
                    {
                        for (int j = 0; j < ((ArrayList)waveNorm[i]).Count; j++)
                        {
                            arrayLine.Add(System.Math.Abs(System.Math.Pow(10, (double)freq[j]) - Convert.ToDouble(playerFrequency[i]) * 3));
                        }
                        search = SM.minPoint(arrayLine);

                        try
                        {
                            for (int j = -10; j < 10; j++)
                            {
                                arrayLine1.Add(((ArrayList)waveNorm[i])[search + j]);
                            }
                            SeekingMax SMax = new SeekingMax();
                            int peak = SMax.maxPoint(arrayLine1);
                            ((ArrayList)harmonicFreqIntensity[2]).Add(((ArrayList)waveNorm[i])[search + peak - 10]);
                        }
                        catch
                        {
                            ((ArrayList)harmonicFreqIntensity[2]).Add(0d);
                        }
                    }
                    else
                    {
                        ((ArrayList)harmonicFreqIntensity[2]).Add(0d);
                    }
                }
                else
                {
                    ((ArrayList)harmonicFreqIntensity[2]).Add("---");
                }
                // Progress for the third list starts after 2 × columnNumber.
                analysisProgressBar.Value = 2 * columnNumber + i + 1;
                analysisProgressBar.Refresh();
            }

            // ④ 倍音3の強度
            harmonicFreqIntensity.Add(new ArrayList());
            for (int i = 0; i < columnNumber; i++)
            {
                ArrayList arrayLine = new ArrayList();
                ArrayList arrayLine1 = new ArrayList();

                SeekingMin SM = new SeekingMin();

                int search = 0;
                if (Convert.ToString(targetNoteName[i]) != "---")
                {
                    // The same upper limit for the 4× harmonic.
                    if (Convert.ToDouble(playerFrequency[i]) * 4 <= System.Math.Pow(10, (double)freq[Convert.ToInt32(freq.Count / 2.0) - 1]))
                    {
                        for (int j = 0; j < ((ArrayList)waveNorm[i]).Count; j++)
                        {
                            arrayLine.Add(System.Math.Abs(System.Math.Pow(10, (double)freq[j]) - Convert.ToDouble(playerFrequency[i]) * 4));
                        }
                        search = SM.minPoint(arrayLine);

                        try
                        {
                            for (int j = -10; j < 10; j++)
                            {
                                arrayLine1.Add(((ArrayList)waveNorm[i])[search + j]);
                            }
                            SeekingMax SMax = new SeekingMax();
                            int peak = SMax.maxPoint(arrayLine1);
                            ((ArrayList)harmonicFreqIntensity[3]).Add(((ArrayList)waveNorm[i])[search + peak - 10]);
                        }
                        catch
                        {
                            ((ArrayList)harmonicFreqIntensity[3]).Add(0d);
                        }
                    }
                    else
                    {
                        ((ArrayList)harmonicFreqIntensity[3]).Add(0d);
                    }
                }
                else
                {
                    ((ArrayList)harmonicFreqIntensity[3]).Add("---");
                }
                // Progress for the last list fills the bar to 4 × columnNumber.
                analysisProgressBar.Value = 3 * columnNumber + i + 1;
                analysisProgressBar.Refresh();
            }
        }

        /// <summary>
        /// Computes three scores over the windows not marked 10000 and writes them to the target's
        /// status form. They are the mean absolute cent gap, a harmonic-weighted brilliance, and an
        /// edge score comparing each held note's volume with its peak.
        /// </summary>
        private void scoreCalculation()
        {
            analysisProgressBar.Maximum = 4 * columnNumber;
            analysisProgressBar.Value = 0;

            double sumGapCent = 0;
            double countNumberGapCent = 0;

            // scoreGapCent is the mean of |gapCent|. For example, gaps 10 and −20 plus one noise
            // window give (10 + 20) / 2 = 15.
            for (int i = 0; i < columnNumber; i++)
            {
                if (Convert.ToInt16(targetNotePoint[i]) != 10000)
                {
                    sumGapCent = System.Math.Abs(Convert.ToDouble(gapCent[i])) + sumGapCent;
                    countNumberGapCent = countNumberGapCent + 1;
                }
                analysisProgressBar.Value = i + 1;
                analysisProgressBar.Refresh();
            }

            scoreGapCent = sumGapCent / countNumberGapCent;

            double sumScoreEE = 0;
            double countScoreEE = 0;

            // Averages (h0 + 10·h1 + 100·h2 + 1000·h3) / h0 per window and rounds the result. For
            // example, h0 100, h1 50, h2 10 and h3 1 give (100 + 500 + 1000 + 1000) / 100 = 26.
            for (int i = 0; i < columnNumber; i++)
            {
                if (Convert.ToInt16(targetNotePoint[i]) != 10000)
                {
                    sumScoreEE
                        = (Convert.ToDouble(((ArrayList)harmonicFreqIntensity[0])[i])
                                + Convert.ToDouble(((ArrayList)harmonicFreqIntensity[1])[i]) * 10
                                + Convert.ToDouble(((ArrayList)harmonicFreqIntensity[2])[i]) * 100
                                + Convert.ToDouble(((ArrayList)harmonicFreqIntensity[3])[i]) * 1000)
                                / Convert.ToDouble(((ArrayList)harmonicFreqIntensity[0])[i])
                        + sumScoreEE
                        ;
                    countScoreEE = countScoreEE + 1;
                }

                analysisProgressBar.Value = columnNumber + i + 1;
                analysisProgressBar.Refresh();
            }

            scoreBrilliance = System.Math.Round(sumScoreEE / countScoreEE);

            //音量最大値の取得
            for (int i = 0; i < columnNumber; i++)
            {
                // volumeSummary gets each window's largest tapered sample, noise windows included.
                // The summary file reads it by the same index.
                SeekingMax SM = new SeekingMax();
                int maxPoint = SM.maxPoint((ArrayList)soundSource[i]);
                volumeSummary.Add(Convert.ToDouble(((ArrayList)soundSource[i])[maxPoint]));

                analysisProgressBar.Value = 2 * columnNumber + i + 1;
                analysisProgressBar.Refresh();
            }

            // Groups consecutive windows that share a target name. Noise windows stay in their
            // group as "---".
            ArrayList noteVolumes = new ArrayList();
            noteVolumes.Add(new ArrayList());

            // The first window opens the first group.
            if (Convert.ToInt16(targetNotePoint[0]) == 10000)
            {
                ((ArrayList)noteVolumes[0]).Add("---");
            }
            else
            {
                ((ArrayList)noteVolumes[0]).Add((double)volumeSummary[0]);
            }

            // A new group starts whenever the name changes from the previous window.
            for (int i = 1; i < columnNumber; i++)
            {
                if (Convert.ToString(targetNoteName[i]) == Convert.ToString(targetNoteName[i - 1]))
                {
                    if (Convert.ToInt16(targetNotePoint[i]) == 10000)
                    {
                        ((ArrayList)noteVolumes[noteVolumes.Count - 1]).Add("---");
                    }
                    else
                    {
                        ((ArrayList)noteVolumes[noteVolumes.Count - 1]).Add(Convert.ToDouble(volumeSummary[i]));
                    }
                }
                else
                {
                    noteVolumes.Add(new ArrayList());
                    if (Convert.ToInt16(targetNotePoint[i]) == 10000)
                    {
                        ((ArrayList)noteVolumes[noteVolumes.Count - 1]).Add("---");
                    }
                    else
                    {
                        ((ArrayList)noteVolumes[noteVolumes.Count - 1]).Add(Convert.ToDouble(volumeSummary[i]));
                    }
                }

                analysisProgressBar.Value = 3 * columnNumber + i + 1;
                analysisProgressBar.Refresh();
            }

            ArrayList edgeRatios = new ArrayList();

            // Used for groups that start with a real value and have more than two entries. The
            // ratio is sum / (max × count), the mean volume as a share of the peak; for example,
            // volumes 2, 4 and 4 give 10 / 12 ≈ 0.833. An exception here shows the noise warning
            // and skips the group.
            for (int i = 0; i < noteVolumes.Count; i++)
            {
                if (Convert.ToString(((ArrayList)noteVolumes[i])[0]) != "---")
                {
                    if (((ArrayList)noteVolumes[i]).Count > 2)
                    {
                        AllSum AS = new AllSum();

                        SeekingMax SM = new SeekingMax();
                        try
                        {
                            double d = AS.allsum((ArrayList)noteVolumes[i]) / (Convert.ToDouble(((ArrayList)noteVolumes[i])[SM.maxPoint((ArrayList)noteVolumes[i])]) * ((ArrayList)noteVolumes[i]).Count);
                            edgeRatios.Add(d);
                        }
                        catch
                        {
                            MessageBox.Show("解析区間を再設定、または録音状況を見直してして下さい。",
                                "全解析区間でノイズ",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            // scoreEdge is round(mean ratio × 100). For example, ratios 0.833 and 0.5 give 66.7,
            // which rounds to 67.
            AllSum AS1 = new AllSum();
            try
            {
                scoreEdge = System.Math.Round(AS1.allsum(edgeRatios) / Convert.ToDouble(edgeRatios.Count) * 100);
            }
            catch
            {
                MessageBox.Show("解析区間を再設定、または録音状況を見直してして下さい。",
                    "全解析区間でノイズ",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            // The score texts go to the status form m_sf[AnaTargetNum].
            m_sf[AnaTargetNum].GapToolStripStatusLabel_Text =
                "平均音程ずれ: " + Convert.ToString(System.Math.Round(scoreGapCent)) + " Cent   ";
            m_sf[AnaTargetNum].EdgeToolStripStatusLabel_Text =
                "立ち上がりスコア: " + Convert.ToString(scoreEdge) + "   ";
            m_sf[AnaTargetNum].BrillianceToolStripStatusLabel_Text =
                "倍音輝きスコア: " + Convert.ToString(scoreBrilliance);

            noteVolumes = null;
            edgeRatios = null;
        }

        /// <summary>
        /// Draws the cent-gap graph and the staff score graph into the status form of the row whose
        /// name equals the combo text. The pictures are refreshed before drawing.
        /// </summary>
        private void analysisGraphing()
        {
            analysisProgressBar.Maximum = 2;
            analysisProgressBar.Value = 0;

            // Looks the row up again by name.
            int anaTarget = 0;
            for (int i = 0; i < this.filePathSet.Count; i++)
            {
                if (Convert.ToString(((ArrayList)this.filePathSet[i])[0]) == analysisTargetComboBox.Text)
                {
                    anaTarget = i;
                    break;
                }
            }

            m_sf[anaTarget].VolumeLPictureBox.Refresh();
            m_sf[anaTarget].VolumeRPictureBox.Refresh();
            m_sf[anaTarget].GapPictureBox.Refresh();
            m_sf[anaTarget].GapPictureBox.Refresh();

            GraphingCentGap GCG = new GraphingCentGap();
            // Plots gapCent against analysisTimeSeries over xLangeMaxTotal seconds. The numeric
            // drawing constants are passed as they are.
            GCG.DrawGraphMain(
                m_sf[anaTarget].GapPictureBox,
                29, 24, 747,
                5,
                analysisTimeSeries,
                gapCent,
                xLangeMaxTotal
                );

            analysisProgressBar.Value = 1;
            m_sf[anaTarget].ScorePictureBox.Refresh();
            GraphingScore GS = new GraphingScore(m_frm);
            // GraphingScore receives targetNotePoint with its 10000 noise marks, together with
            // staffCharacter for note positions and splitTime for spacing.
            GS.DrawGraphMain(
                m_sf[anaTarget].ScorePictureBox,
                targetNotePoint,
                staffCharacter,
                splitTime,
                xLangeMaxTotal,
                echoFlag
                );
            analysisProgressBar.Value = 2;
        }

        /// <summary>
        /// Builds problemNoteArray and, for each of its names, the mean non-negative and mean
        /// negative cent gaps.
        /// </summary>
        private void analysisNoteGapIndication()
        {
            problemNoteArray.Clear();
            noteGapScoreList.Clear();

            // Collects each name from windows still marked "OK", once only, with a linear search
            // through the names found so far.
            for (int i = 0; i < targetNoteName.Count; i++)
            {
                if (Convert.ToString(noiseAlert[i]) == "OK")
                {
                    int j;
                    for (j = 0; j < problemNoteArray.Count; j++)
                    {
                        if (Convert.ToString(targetNoteName[i]) == Convert.ToString(problemNoteArray[j]))
                        {
                            break;
                        }
                    }

                    if (j == problemNoteArray.Count)
                    {
                        problemNoteArray.Add(Convert.ToString(targetNoteName[i]));
                    }
                }
            }

            // Both slots start as "---" so that an empty side can be recognised.
            for (int i = 0; i < problemNoteArray.Count; i++)
            {
                noteGapScoreList.Add(new ArrayList());
                ((ArrayList)noteGapScoreList[i]).Add("---");
                ((ArrayList)noteGapScoreList[i]).Add("---");
            }

            for (int i = 0; i < problemNoteArray.Count; i++)
            {
                int notePlusCountGap = 0;
                int noteMinusCountGap = 0;
                // Every window with the name counts here, noise-marked ones too, and a gap of
                // exactly 0 counts as non-negative. The == compares object references. It matches
                // because both lists hold the same string instances taken from noteName through
                // Convert.ToString.
                for (int j = 0; j < targetNoteName.Count; j++)
                {
                    if (problemNoteArray[i] == targetNoteName[j])
                    {
                        if (Convert.ToDouble(gapCent[j]) >= 0)
                        {
                            if (Convert.ToString(((ArrayList)noteGapScoreList[i])[0]) == "---")
                            {
                                ((ArrayList)noteGapScoreList[i])[0] = Convert.ToDouble(gapCent[j]);
                            }
                            else
                            {
                                ((ArrayList)noteGapScoreList[i])[0] = Convert.ToDouble(((ArrayList)noteGapScoreList[i])[0]) + Convert.ToDouble(gapCent[j]);
                            }
                            notePlusCountGap = notePlusCountGap + 1;
                        }
                        else
                        {
                            if (Convert.ToString(((ArrayList)noteGapScoreList[i])[1]) == "---")
                            {
                                ((ArrayList)noteGapScoreList[i])[1] = Convert.ToDouble(gapCent[j]);
                            }
                            else
                            {
                                ((ArrayList)noteGapScoreList[i])[1] = Convert.ToDouble(((ArrayList)noteGapScoreList[i])[1]) + Convert.ToDouble(gapCent[j]);
                            }
                            noteMinusCountGap = noteMinusCountGap + 1;
                        }
                    }
                }
                // Divides each sum by its count. When a side had no windows it still holds "---",
                // converting it throws, and the empty catch keeps the marker. For example, gaps
                // 10, 20 and −6 give [15, −6].
                try
                {
                    ((ArrayList)noteGapScoreList[i])[0] = Convert.ToDouble(((ArrayList)noteGapScoreList[i])[0]) / notePlusCountGap;
                }
                catch
                {
                }

                try
                {
                    ((ArrayList)noteGapScoreList[i])[1] = Convert.ToDouble(((ArrayList)noteGapScoreList[i])[1]) / noteMinusCountGap;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs after the main steps. It shows the key label, resets the time controls, builds the
        /// per-note gap lists, sets the trackbar range, refreshes an open vibrato window, and
        /// enables the result controls on this form and on the main form.
        /// </summary>
        private void analysisOthers()
        {
            int keyIndex = 0;
            // Finds keyFlag among the 31 ids.
            for (; keyIndex < 31; keyIndex++)
            {
                if (keyFlag == Convert.ToString(((ArrayList)keyCommentArray[keyIndex])[0]))
                {
                    break;
                }
            }

            // Index 0, equal temperament, shows its label alone; every other key gets the 純正律
            // prefix.
            if (keyIndex == 0)
                m_sf[anaTargetNum].keyToolStripStatusLabel_Text
                    = Convert.ToString(((ArrayList)keyCommentArray[keyIndex])[1]) + "   ";
            else
                m_sf[anaTargetNum].keyToolStripStatusLabel_Text
                    = "純正律 " + Convert.ToString(((ArrayList)keyCommentArray[keyIndex])[1]) + "   ";

            // The time controls restart at zero for the new results.
            timeTrackBar.Value = 0;
            // Assigning the text raises TextChanged, which tries to redraw the spectrum for time
            // 0.
            targetSecondText.Text = "0";

            // Must run before the distribution windows or analysisFreqSeek read problemNoteArray
            // and noteGapScoreList.
            analysisNoteGapIndication();

            // The trackbar works in milliseconds, for example 4 s gives a maximum of 4000.
            timeTrackBar.Maximum = (int)(xLangeMaxTotal * 1000);
            targetSecondText.Enabled = true;
            timeTrackBar.Enabled = true;
            // The page step equals one window: 100 ms for 0.1 s, 40 ms for 0.04 s, and 20 ms for
            // any other value.
            if (splitTime == 0.1)
                timeTrackBar.LargeChange = 100;
            else if (splitTime == 0.04)
                timeTrackBar.LargeChange = 40;
            else
                timeTrackBar.LargeChange = 20;

            // An open vibrato window is closed and rebuilt from the new results.
            if (vas != null)
            {
                vas.Close();
                vas = new vibrateAnalysisScreen(this);
                m_frm.AddOwnedForm(vas);
                vibrateAnalysisCalculation();

                vas.Show();
            }

            freqGraphButton.Enabled = true;
            m_frm.FreqToolStripMenuItem.Enabled = true;

            freqCompareButton.Enabled = true;
            m_frm.FreqCompToolStripMenuItem.Enabled = true;

            gapCorrectionButton.Enabled = true;

            gapDistributionButton.Enabled = true;
            m_frm.NoteDisToolStripMenuItem.Enabled = true;

            raiseDistributionButton.Enabled = true;
            m_frm.RaiseToolStripMenuItem.Enabled = true;

            brillianceDistributionButton.Enabled = true;
            m_frm.BrillToolStripMenuItem.Enabled = true;

            recTextSavetoolStripButton.Enabled = true;

            analysisSummaryFileToolStripMenuItem.Enabled = true;

            vibrateAnalysisButton.Enabled = true;
            m_frm.VibAnaVToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Shows elapsed time as m:ss, with a leading zero for seconds below 10 (1:05). Only
        /// Minutes and Seconds are read, so whole hours are not shown.
        /// </summary>
        private void analysisTimer_Tick(object sender, System.EventArgs e)
        {
            DateTime nowTime = System.DateTime.Now;
            TimeSpan ts = nowTime.Subtract(anaTime);

            if (ts.Seconds < 10)
            {
                analysisTimerText.Text = ts.Minutes.ToString() + ":0" + ts.Seconds.ToString();
            }
            else
            {
                analysisTimerText.Text = ts.Minutes.ToString() + ":" + ts.Seconds.ToString();
            }
            this.analysisTimerText.Refresh();

            // Stops the timer once analysisFinished is set.
            if (analysisFinished)
            {
                analysisTimer.Enabled = false;
                analysisTimerText.Refresh();
            }
        }

        /// <summary>
        /// 解析項目の初期化
        /// </summary>
        private void Initialization()
        {
            // Leaves time and waveData alone because the steps still read them. targetNotePoint,
            // volumeSummary and the other lists skipped here were already emptied by
            // parameterClear earlier in waveAnalysis.
            soundSource.Clear();
            waveNorm.Clear();

            freq.Clear();
            noteName.Clear();
            playerFrequency.Clear();

            targetNoteFrequency.Clear();

            noiseAlert.Clear();

            gapFrequency.Clear();
            gapCent.Clear();
            targetNoteName.Clear();
            analysisTimeSeries.Clear();

            noteFrequencies.Clear();

        }

        /// <summary>
        /// Appends 108 names grouped by pitch name, nine octaves each: A, Ais and H numbered 0 to
        /// 8, then C through Gis numbered 1 to 9. An index is group × 9 + octave position, the
        /// order BuildStaffCharacter also uses, so index 4 is A4 and index 27 is C1.
        /// </summary>
        private void SetNoteName()
        {
            noteName.Add("A0");
            noteName.Add("A1");
            noteName.Add("A2");
            noteName.Add("A3");
            noteName.Add("A4");
            noteName.Add("A5");
            noteName.Add("A6");
            noteName.Add("A7");
            noteName.Add("A8");

            noteName.Add("Ais0");
            noteName.Add("Ais1");
            noteName.Add("Ais2");
            noteName.Add("Ais3");
            noteName.Add("Ais4");
            noteName.Add("Ais5");
            noteName.Add("Ais6");
            noteName.Add("Ais7");
            noteName.Add("Ais8");

            noteName.Add("H0");
            noteName.Add("H1");
            noteName.Add("H2");
            noteName.Add("H3");
            noteName.Add("H4");
            noteName.Add("H5");
            noteName.Add("H6");
            noteName.Add("H7");
            noteName.Add("H8");

            noteName.Add("C1");
            noteName.Add("C2");
            noteName.Add("C3");
            noteName.Add("C4");
            noteName.Add("C5");
            noteName.Add("C6");
            noteName.Add("C7");
            noteName.Add("C8");
            noteName.Add("C9");

            noteName.Add("Cis1");
            noteName.Add("Cis2");
            noteName.Add("Cis3");
            noteName.Add("Cis4");
            noteName.Add("Cis5");
            noteName.Add("Cis6");
            noteName.Add("Cis7");
            noteName.Add("Cis8");
            noteName.Add("Cis9");

            noteName.Add("D1");
            noteName.Add("D2");
            noteName.Add("D3");
            noteName.Add("D4");
            noteName.Add("D5");
            noteName.Add("D6");
            noteName.Add("D7");
            noteName.Add("D8");
            noteName.Add("D9");

            noteName.Add("Dis1");
            noteName.Add("Dis2");
            noteName.Add("Dis3");
            noteName.Add("Dis4");
            noteName.Add("Dis5");
            noteName.Add("Dis6");
            noteName.Add("Dis7");
            noteName.Add("Dis8");
            noteName.Add("Dis9");

            noteName.Add("E1");
            noteName.Add("E2");
            noteName.Add("E3");
            noteName.Add("E4");
            noteName.Add("E5");
            noteName.Add("E6");
            noteName.Add("E7");
            noteName.Add("E8");
            noteName.Add("E9");

            noteName.Add("F1");
            noteName.Add("F2");
            noteName.Add("F3");
            noteName.Add("F4");
            noteName.Add("F5");
            noteName.Add("F6");
            noteName.Add("F7");
            noteName.Add("F8");
            noteName.Add("F9");

            noteName.Add("Fis1");
            noteName.Add("Fis2");
            noteName.Add("Fis3");
            noteName.Add("Fis4");
            noteName.Add("Fis5");
            noteName.Add("Fis6");
            noteName.Add("Fis7");
            noteName.Add("Fis8");
            noteName.Add("Fis9");

            noteName.Add("G1");
            noteName.Add("G2");
            noteName.Add("G3");
            noteName.Add("G4");
            noteName.Add("G5");
            noteName.Add("G6");
            noteName.Add("G7");
            noteName.Add("G8");
            noteName.Add("G9");

            noteName.Add("Gis1");
            noteName.Add("Gis2");
            noteName.Add("Gis3");
            noteName.Add("Gis4");
            noteName.Add("Gis5");
            noteName.Add("Gis6");
            noteName.Add("Gis7");
            noteName.Add("Gis8");
            noteName.Add("Gis9");
        }

        /// <summary>
        /// 五線譜上の音符位置の作成
        /// </summary>
        private void BuildStaffCharacter()
        {

            // The y value starts per name at A 110, H 108, C 106, D 104, E 102, F 100 and G 98.
            // That is two units per staff step and 14 per octave, with A1 at 96 just above G1. A
            // sharp shares its natural's y with flag 1. For example, A4 gets 110 − 4 × 14 = 54.
            staffCharacter = new ArrayList();

            for (int i = 0; i < 9; i++) // A
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(110 - 14 * i);
                ((ArrayList)staffCharacter[i]).Add(0);

            }

            for (int i = 9; i < 18; i++) // Ais
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(110 - 14 * (i - 9));
                ((ArrayList)staffCharacter[i]).Add(1);
            }

            for (int i = 18; i < 27; i++) // H
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(108 - 14 * (i - 18));
                ((ArrayList)staffCharacter[i]).Add(0);
            }

            for (int i = 27; i < 36; i++) // C
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(106 - 14 * (i - 27));
                ((ArrayList)staffCharacter[i]).Add(0);
            }

            for (int i = 36; i < 45; i++) // Cis
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(106 - 14 * (i - 36));
                ((ArrayList)staffCharacter[i]).Add(1);
            }

            for (int i = 45; i < 54; i++) // D
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(104 - 14 * (i - 45));
                ((ArrayList)staffCharacter[i]).Add(0);
            }

            for (int i = 54; i < 63; i++) // Dis
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(104 - 14 * (i - 54));
                ((ArrayList)staffCharacter[i]).Add(1);
            }

            for (int i = 63; i < 72; i++) // E
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(102 - 14 * (i - 63));
                ((ArrayList)staffCharacter[i]).Add(0);
            }

            for (int i = 72; i < 81; i++) // F
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(100 - 14 * (i - 72));
                ((ArrayList)staffCharacter[i]).Add(0);
            }

            for (int i = 81; i < 90; i++) // Fis
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(100 - 14 * (i - 81));
                ((ArrayList)staffCharacter[i]).Add(1);
            }

            for (int i = 90; i < 99; i++) // G
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(98 - 14 * (i - 90));
                ((ArrayList)staffCharacter[i]).Add(0);
            }

            for (int i = 99; i < 108; i++) // Gis
            {
                staffCharacter.Add(new ArrayList());
                ((ArrayList)staffCharacter[i]).Add(98 - 14 * (i - 99));
                ((ArrayList)staffCharacter[i]).Add(1);
            }
        }

        /// <summary>
        /// 解析項目の初期化
        /// </summary>
        private void parameterClear()
        {
            // Empties every per-run list, the samples included. It must run before loading,
            // because every step appends.
            analysisTimeSeries.Clear();
            freq.Clear();
            gapCent.Clear();
            gapFrequency.Clear();
            harmonicFreqIntensity.Clear();
            noiseAlert.Clear();
            noteFrequencies.Clear();
            noteGapScoreList.Clear();
            noteName.Clear();
            playerFrequency.Clear();
            problemNoteArray.Clear();
            soundSource.Clear();
            staffCharacter.Clear();
            subFrequency.Clear();
            targetNoteFrequency.Clear();
            targetNoteName.Clear();
            targetNotePoint.Clear();
            time.Clear();
            volumeSummary.Clear();
            waveData.Clear();
            waveNorm.Clear();
        }

        private void analysisRestTimer_Tick(object sender, System.EventArgs e)
        {
            // The handler only switches this timer off.
            analysisRestTimer.Enabled = false;
        }

        /// <summary>
        /// Any exception while opening the spectrum window is reported as a time that needs to be
        /// set again.
        /// </summary>
        private void freqGraphButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                FreqGraphAction();
            }
            catch
            {
                MessageBox.Show("周波数解析時刻を再設定してください。",
                    "解析対象外時刻",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        public void FreqGraphAction()
        {

            // Reuses the spectrum window while it is open, and otherwise creates one owned by the
            // main form.
            if (m_fqf == null || m_fqf.IsDisposed)
            {
                m_fqf = new freqform(this);
                m_frm.AddOwnedForm(m_fqf);
                m_fqf.Show();
            }
            else
            {
                m_fqf.Activate();
            }
            comment.Text = "周波数特性を解析します。";
        }

        /// <summary>
        /// 時刻路線バーの変更時の画面変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeTrackBar_Scroll(object sender, System.EventArgs e)
        {
            // Converts the trackbar value in milliseconds to the seconds text and a window index.
            // For example, 500 gives "0.5" and 0.5 / 0.1 − 1 = 4. Assigning the text also raises
            // TextChanged, which repeats the redraw.
            try
            {
                targetSecondText.Text = Convert.ToString(Convert.ToDouble(timeTrackBar.Value) / 1000);
                fftTargetColumn = Convert.ToInt32((Convert.ToDouble(timeTrackBar.Value) / 1000) / splitTime - 1);

                freqDraw(fftTargetColumn);
                // freqCalculation needs m_fqf; when no spectrum window exists, the null access
                // sends control to the catch.
                freqCalculation(m_fqf);
                m_sf[anaTargetNum].lineDrawVolume(targetSecondText.Text, anaTargetNum);
                m_fqf.LinearRadioButton.Checked = true;

            }
            catch
            {
                // On failure a new freqform is built and its picture and labels are blanked. The
                // status form's volume line is still redrawn.
                try
                {
                    freqform form3 = new freqform(this);
                    form3.FreqPictureBox.Refresh();
                    form3.FreqPictureBox.Image = new Bitmap(490, 220);
                    form3.NoteText.Text = "---";
                    form3.FreqText.Text = "---";

                    m_sf[anaTargetNum].lineDrawVolume(targetSecondText.Text, anaTargetNum);
                    form3.LinearRadioButton.Checked = true;
                }
                catch
                {
                }
            }

            targetSecondConversion();
        }

        /// <summary>
        /// 解析時刻テキストの変更時の画面変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void targetSecondText_TextChanged(object sender, System.EventArgs e)
        {
            // Parses the text and moves the trackbar. A non-number, or a value outside 0 to
            // Maximum, throws into the catch. Setting Value from code does not raise Scroll, so
            // the two handlers do not call each other in a loop.
            try
            {
                timeTrackBar.Value = Convert.ToInt32(Convert.ToDouble(targetSecondText.Text) * 1000);
                targetSecondConversion();

                // The same seconds-to-window arithmetic as the trackbar handler.
                fftTargetColumn = Convert.ToInt32((Convert.ToDouble(timeTrackBar.Value) / 1000) / splitTime - 1);

                freqDraw(fftTargetColumn);
                freqCalculation(m_fqf);
                m_sf[anaTargetNum].lineDrawVolume(targetSecondText.Text, anaTargetNum);
                m_fqf.LinearRadioButton.Checked = true;
            }
            catch
            {
                try
                {
                    freqform form3 = new freqform(this);
                    form3.FreqPictureBox.Refresh();
                    form3.FreqPictureBox.Image = new Bitmap(490, 220);
                    form3.NoteText.Text = "---";
                    form3.FreqText.Text = "---";

                    m_sf[anaTargetNum].lineDrawVolume(targetSecondText.Text, anaTargetNum);
                    form3.LinearRadioButton.Checked = true;
                }
                catch
                {
                }
            }
        }

        private void targetSecondConversion()
        {
        }

        /// <summary>
        /// Copies the window's magnitudes, draws them with GraphingFreq, and fills the note,
        /// frequency, strategy and time labels. For a noise window it also shows the noiseAlert
        /// reason. The parameter hides the field of the same name.
        /// </summary>
        private void freqDraw(int fftTargetColumn)
        {
            try
            {
                m_fqf.FreqPictureBox.Refresh();
                GraphingFreq GF = new GraphingFreq();
                ArrayList graphTargetWaveNorm = new ArrayList();
                // The copy length comes from window 0, since every window has the same 2^power
                // bins.
                for (int i = 0; i < ((ArrayList)waveNorm[0]).Count; i++)
                {
                    graphTargetWaveNorm.Add((double)((ArrayList)waveNorm[fftTargetColumn])[i]);
                }

                double playerF = Convert.ToDouble(playerFrequency[fftTargetColumn]);

                double decadeWidth = 133;

                GF.DrawGraphMain(
                    m_fqf.FreqPictureBox,
                    30,
                    200,
                    30 + 3 * decadeWidth + decadeWidth * 0.301,
                    20,
                    freq,
                    graphTargetWaveNorm,
                    playerF
                    );

                m_fqf.NoteText.Text = Convert.ToString(targetNoteName[fftTargetColumn]);
                m_fqf.FreqText.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(playerFrequency[fftTargetColumn])));
                m_fqf.StrategyNameToolStripStatusLabel.Text = analysisTargetComboBox.Text;
                m_fqf.SecondToolStripStatusLabel.Text = targetSecondText.Text + "秒";
                freqCalculation(m_fqf);

                // 10000 marks a window rejected by a noise filter.
                if (Convert.ToDouble(targetNotePoint[fftTargetColumn]) == 10000)
                {
                    m_fqf.FreqBoxText = Convert.ToString(noiseAlert[fftTargetColumn]);
                }
                else
                {
                    m_fqf.FreqBoxText = "";
                }
            }
            catch
            {
                // On any failure, such as index −1 at time 0, the existing spectrum window, or a
                // newly built one, is blanked.
                freqform form3 = m_fqf ?? new freqform(this);
                form3.FreqPictureBox.Refresh();
                form3.FreqPictureBox.Image = new Bitmap(490, 220);
                form3.NoteText.Text = "---";
                form3.FreqText.Text = "---";
            }

            // The vibrato chart is redrawn only when its window shows the same target. With no
            // vibrato window the null access is swallowed.
            try
            {
                if (analysisTargetComboBox.Text == vas.TargetToolStripStatusLabel.Text)
                {
                    vibrateGraphDraw(0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the labels for multiples 1 to 6 of the played frequency and the nearest note name
        /// of each. It reads the field fftTargetColumn; for example, 220 Hz gives 220, 440 and so
        /// on up to 1320 Hz.
        /// </summary>
        private void freqCalculation(freqform m_fqf)
        {
            m_fqf.FundLabel_Text = Convert.ToString(System.Math.Round(Convert.ToDouble(playerFrequency[fftTargetColumn]))) + " Hz";

            m_fqf.SecondLabel_Text
                = Convert.ToString(System.Math.Round(Convert.ToDouble(playerFrequency[fftTargetColumn]) * 2)) + " Hz";
            m_fqf.ThirdLabel_Text
                = Convert.ToString(System.Math.Round(Convert.ToDouble(playerFrequency[fftTargetColumn]) * 3)) + " Hz";
            m_fqf.FourthLabel_Text
                = Convert.ToString(System.Math.Round(Convert.ToDouble(playerFrequency[fftTargetColumn]) * 4)) + " Hz";
            m_fqf.FifthLabel_Text
                = Convert.ToString(System.Math.Round(Convert.ToDouble(playerFrequency[fftTargetColumn]) * 5)) + " Hz";
            m_fqf.SixthLabel_Text
                = Convert.ToString(System.Math.Round(Convert.ToDouble(playerFrequency[fftTargetColumn]) * 6)) + " Hz";

            ArrayList searchArray = new ArrayList();

            // For each multiple, the nearest note is chosen by Hz distance over all 108 notes.
            for (int j = 1; j < 7; j++)
            {
                searchArray.Clear();
                for (int i = 0; i < noteFrequencies.Count; i++)
                {
                    searchArray.Add(System.Math.Abs(Convert.ToDouble(noteFrequencies[i])
                        - Convert.ToDouble(playerFrequency[fftTargetColumn]) * j));
                }
                SeekingMin SM = new SeekingMin();
                int minPoint = SM.minPoint(searchArray);

                switch (j)
                {
                    case 1:
                        m_fqf.CodeLabel1_Text = "( " + Convert.ToString(noteName[minPoint]) + " )";
                        break;
                    case 2:
                        m_fqf.CodeLabel2_Text = "( " + Convert.ToString(noteName[minPoint]) + " )";
                        break;
                    case 3:
                        m_fqf.CodeLabel3_Text = "( " + Convert.ToString(noteName[minPoint]) + " )";
                        break;
                    case 4:
                        m_fqf.CodeLabel4_Text = "( " + Convert.ToString(noteName[minPoint]) + " )";
                        break;
                    case 5:
                        m_fqf.CodeLabel5_Text = "( " + Convert.ToString(noteName[minPoint]) + " )";
                        break;
                    case 6:
                        m_fqf.CodeLabel6_Text = "( " + Convert.ToString(noteName[minPoint]) + " )";
                        break;
                    default:
                        break;
                }
            }
        }

        private void timeTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Redraws the volume-graph cursor at the current text time.
            m_sf[anaTargetNum].lineDrawVolume(targetSecondText.Text, anaTargetNum);
        }

        private void timeTrackBar_MouseHover(object sender, System.EventArgs e)
        {
            m_sf[anaTargetNum].lineDrawVolume(targetSecondText.Text, anaTargetNum);
        }

        private void anaSettingToolStripButton_Click(object sender, System.EventArgs e)
        {
            AnaSettingAction();
        }

        /// <summary>
        /// Opens the modal settings dialog, then rebuilds noteFrequencies from centerA and keyFlag.
        /// Results of the previous analysis keep their old targets until waveAnalysis runs again.
        /// </summary>
        public void AnaSettingAction()
        {
            configurationScreen csw = new configurationScreen(this);
            csw.ShowDialog();

            noteFrequencies.Clear();
            FrequencyLibrary noteF = new FrequencyLibrary();

            for (int i = 0; i < 108; i++)
            {
                noteFrequencies.Add(noteF.notes(centerA, keyFlag)[i]);
            }
        }

        private void gapCorrectionButton_Click(object sender, System.EventArgs e)
        {
            GapCorrectionAction();
        }

        /// <summary>
        /// A disabled freqGraphButton means no analysis has run since the target last changed, so
        /// the window uses centerA as its reference. Otherwise analysisFreqSeek picks a frequency
        /// from the results and the window is always rebuilt.
        /// </summary>
        public void GapCorrectionAction()
        {
            if (freqGraphButton.Enabled == false)
            {
                try
                {
                    if (noteGapWin == null || noteGapWin.IsDisposed)
                    {
                        // centerA is assigned only when a new window is made; the reuse path keeps
                        // the previous reference.
                        analysisFrequency = centerA;
                        noteGapWin = new noteGapInspecterScreen(this);
                        m_frm.AddOwnedForm(noteGapWin);
                        noteGapWin.Show();
                        noteGapWin.freqCorrection();
                    }
                    else
                    {
                        noteGapWin.conditionUpdate();

                        noteGapWin.Activate();
                        noteGapWin.freqCorrection();
                    }
                }
                catch
                {
                    MessageBox.Show("予期しないエラーが発生しました。", "注意");
                }
            }
            else
            {
                try
                {
                    analysisFreqSeek();

                    if (noteGapWin == null || noteGapWin.IsDisposed)
                    {
                        noteGapWin = new noteGapInspecterScreen(this);
                        m_frm.AddOwnedForm(noteGapWin);
                        noteGapWin.Show();
                        noteGapWin.strategyShow();
                        noteGapWin.freqCorrection();
                    }
                    else
                    {
                        noteGapWin.Close();

                        noteGapWin = new noteGapInspecterScreen(this);
                        m_frm.AddOwnedForm(noteGapWin);
                        noteGapWin.Show();
                        noteGapWin.strategyShow();
                        noteGapWin.freqCorrection();
                    }
                }
                catch
                {
                    MessageBox.Show("予期しないエラーが発生しました。", "注意");
                }
            }
            comment.Text = "音程矯正を開始します。";
        }

        /// <summary>
        /// At time "0", picks the note whose mean non-negative or mean negative gap is largest in
        /// size, with ties going to the negative side. It then jumps to the first window with that
        /// name and sign and takes its rounded played frequency. At any other time it uses the
        /// trackbar's current window.
        /// </summary>
        private void analysisFreqSeek()
        {
            if (targetSecondText.Text == "0")
            {
                MessageBox.Show("解析時刻が0秒の場合、音源中で音程ずれが大きかった音を解析します。", "注意");
                double max1 = 0;
                double max2 = 0;
                int maxIndex1 = 0;
                int maxIndex2 = 0;
                int problemIndex = 0;
                int gapSign = 0;

                // "---" entries throw on conversion and are skipped by the empty catches.
                for (int i = 0; i < problemNoteArray.Count; i++)
                {
                    try
                    {
                        if (System.Math.Abs(Convert.ToDouble(((ArrayList)noteGapScoreList[i])[0])) > max1)
                        {
                            max1 = System.Math.Abs(Convert.ToDouble(((ArrayList)noteGapScoreList[i])[0]));
                            maxIndex1 = i;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (System.Math.Abs(Convert.ToDouble(((ArrayList)noteGapScoreList[i])[1])) > max2)
                        {
                            max2 = System.Math.Abs(Convert.ToDouble(((ArrayList)noteGapScoreList[i])[1]));
                            maxIndex2 = i;
                        }
                    }
                    catch
                    {
                    }
                }

                // The strict comparison sends equal maxima to the negative side.
                if (max1 > max2)
                {
                    problemIndex = maxIndex1;
                    gapSign = 1;
                }
                else
                {
                    problemIndex = maxIndex2;
                    gapSign = -1;
                }

				for(int i=0; i<playerFrequency.Count;i++)
				{
					if(gapSign == 1)
					{
						if(Convert.ToString(targetNoteName[i]) == Convert.ToString(problemNoteArray[problemIndex])
							&& Convert.ToDouble(gapCent[i]) >= 0)
						{
							// The text becomes (i + 1) × splitTime; i = 7 gives "0.8", the
							// trackbar gets 800, and the index rounds back to 7. Setting the text
							// also raises TextChanged.
							targetSecondText.Text = Convert.ToString((i+1)*splitTime);
							timeTrackBar.Value = Convert.ToInt32(Convert.ToDouble(targetSecondText.Text) * 1000);
							int targetColumn = Convert.ToInt32((Convert.ToDouble(timeTrackBar.Value) / 1000) / splitTime - 1);
							analysisFrequency = System.Math.Round(Convert.ToDouble(playerFrequency[targetColumn]));

							break;
						}
					}
					if(gapSign == -1)
					{
						if(Convert.ToString(targetNoteName[i]) == Convert.ToString(problemNoteArray[problemIndex])
							&& Convert.ToDouble(gapCent[i]) < 0)
						{
							targetSecondText.Text = Convert.ToString((i+1)*splitTime);
							timeTrackBar.Value = Convert.ToInt32(Convert.ToDouble(targetSecondText.Text) * 1000);
							int targetColumn = Convert.ToInt32((Convert.ToDouble(timeTrackBar.Value) / 1000) / splitTime - 1);
							analysisFrequency = System.Math.Round(Convert.ToDouble(playerFrequency[targetColumn]));
							
							break;
						}
					}
				}
            }
            else
            {
                // Uses the window under the trackbar, with the same arithmetic as the scroll
                // handler.
                int targetColumn = Convert.ToInt32((Convert.ToDouble(timeTrackBar.Value) / 1000) / splitTime - 1);
                analysisFrequency = System.Math.Round(Convert.ToDouble(playerFrequency[targetColumn]));
            }
        }

        /// <summary>
        /// A new target invalidates the shown results. Result buttons and menu items are disabled
        /// and the time controls reset, while gapCorrectionButton stays enabled and takes its
        /// centerA path.
        /// </summary>
        private void analysisTargetComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            comment.Text = "基礎解析を実行して下さい。";

            analysisProgressBar.Visible = false;

            vibrateAnalysisButton.Enabled = false;
            m_frm.VibAnaVToolStripMenuItem.Enabled = false;

            freqGraphButton.Enabled = false;
            m_frm.FreqToolStripMenuItem.Enabled = false;

            freqCompareButton.Enabled = false;
            m_frm.FreqCompToolStripMenuItem.Enabled = false;

            gapDistributionButton.Enabled = false;
            m_frm.NoteDisToolStripMenuItem.Enabled = false;

            raiseDistributionButton.Enabled = false;
            m_frm.RaiseToolStripMenuItem.Enabled = false;

            brillianceDistributionButton.Enabled = false;
            m_frm.BrillToolStripMenuItem.Enabled = false;

            timeTrackBar.Value = 0;
            timeTrackBar.Enabled = false;

            // Setting the text raises TextChanged before the text box is disabled.
            targetSecondText.Text = "0";
            targetSecondText.Enabled = false;

            recTextSavetoolStripButton.Enabled = false;

            analysisSummaryFileToolStripMenuItem.Enabled = false;
        }

        private void gapDistributionButton_Click(object sender, System.EventArgs e)
        {
            GapDistributionAction();
        }

        public void GapDistributionAction()
        {
            // Creates the distribution window once and reuses it while it is open. strategyShow
            // runs on both paths.
            if (pnscreen == null || pnscreen.IsDisposed)
            {
                pnscreen = new problemNotesScreen(this);
                m_frm.AddOwnedForm(pnscreen);
                pnscreen.Show();
                pnscreen.strategyShow();
            }
            else
            {
                pnscreen.Activate();
                pnscreen.strategyShow();
            }
            comment.Text = "音程ずれ分布を表示しました。";
        }

        private void raiseDistributionButton_Click(object sender, System.EventArgs e)
        {
            RaiseDistributionAction();
        }

        public void RaiseDistributionAction()
        {
            // The wait cursor covers the drawing done by the edge window.
            Cursor = Cursors.WaitCursor;
            if (eascreen == null || eascreen.IsDisposed)
            {
                eascreen = new edgeAnalysisScreen(this);
                m_frm.AddOwnedForm(eascreen);
                // A new window gets strategyShow before Show. An existing one redraws its score
                // and volume views.
                eascreen.strategyShow();
                eascreen.Show();
            }
            else
            {
                eascreen.Activate();
                eascreen.strategyShow();
                eascreen.scoreDrawing();
                eascreen.volumeDrawing();
            }
            Cursor = Cursors.Default;
            comment.Text = "立ち上がりリストを表示しました。";
        }

        private void brillianceDistributionButton_Click(object sender, System.EventArgs e)
        {
            BrillianceDistributionAction();
        }

        public void BrillianceDistributionAction()
        {
            Cursor = Cursors.WaitCursor;
            // The same create-or-refresh pattern as the edge window, with one more frequency view.
            if (bascreen == null || bascreen.IsDisposed)
            {
                bascreen = new brillianceAnalysisScreen(this);
                m_frm.AddOwnedForm(bascreen);
                bascreen.strategyShow();
                bascreen.Show();
            }
            else
            {
                bascreen.Activate();
                bascreen.strategyShow();
                bascreen.scoreDrawing();
                bascreen.frequencyDrawing();
                bascreen.volumeDrawing();
            }
            Cursor = Cursors.Default;
            comment.Text = "輝きリストを表示しました。";
        }

        private void recTextSavetoolStripButton_Click(object sender, System.EventArgs e)
        {
            recTextSettingScreen rtssw = new recTextSettingScreen(this);
            // Modal, so control returns only after the dialog closes.
            rtssw.ShowDialog();
        }

        private void analysisSummaryFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Builds the default file name from the target name, the main form's analysis start
            // and end, centerA and the calibration factor, for example
            // analysis_name_0-5s_442hz_calib100.
            analysisSummarySaveFileDialog.FileName
                = "analysis_"
                + analysisTargetComboBox.Text
                + "_"
                + Convert.ToString(m_frm.AnalysisStartTime)
                + "-"
                + Convert.ToString(m_frm.AnalysisEndTime)
                + "s_"
                + Convert.ToString(CenterA)
                + "hz_calib"
                + Convert.ToString(noteCalibrationFactor)
                ;

            string fileName;
            // Cancelling the dialog writes nothing.
            if (analysisSummarySaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = analysisSummarySaveFileDialog.FileName;
            }
            else
            {
                return;
            }

            // A StreamWriter opened on a path writes UTF-8 without a byte order mark. Lines end in
            // "\n" only, and columns are separated by tabs.
            StreamWriter sw = new StreamWriter(fileName);

            sw.Write(analysisTargetComboBox.Text);
            sw.Write("\n");
            sw.Write("\n");

            sw.Write("時刻[秒]");
            sw.Write("\t");
            sw.Write("演奏周波数");
            sw.Write("\t");
            sw.Write("目標周波数");
            sw.Write("\t");
            sw.Write("音程ずれ[セント]");
            sw.Write("\t");
            sw.Write("音量");
            sw.Write("\t");
            sw.Write("音名");
            sw.Write("\t");
            sw.Write("ノイズアラート");
            sw.Write("\n");

            // Writes one row per window in analysisTimeSeries. The other lists share the index, so
            // each needs at least that many entries.
            for (int i = 0; i < analysisTimeSeries.Count; i++)
            {
                sw.Write(Convert.ToDouble(this.analysisTimeSeries[i]));

                sw.Write("\t");
                sw.Write(this.playerFrequency[i]);
                sw.Write("\t");
                sw.Write(this.targetNoteFrequency[i]);
                sw.Write("\t");
                sw.Write(gapCent[i]);
                sw.Write("\t");
                sw.Write(this.volumeSummary[i]);
                sw.Write("\t");
                sw.Write(this.targetNoteName[i]);
                sw.Write("\t");
                sw.Write(this.noiseAlert[i]);
                sw.Write("\n");
            }
            // Close flushes the buffered text to the file.
            sw.Close();
        }

        private void analysisChartScreen_Paint(object sender, PaintEventArgs e)
        {
            // Fills the whole form with a vertical gradient, brown at the top and white at the
            // form's height, and disposes the brush after use.
            Graphics g = e.Graphics;

            // LinearGradientBrush オブジェクトをこのフォームとほぼ同じサイズで作成する
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Brown, Color.White);

            // LinearGradientBrush でフォーム全体を塗りつぶす
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }

        private void freqCompareButton_Click(object sender, System.EventArgs e)
        {
            FreqCompareAction();
        }

        /// <summary>
        /// Opens the modal selection dialog. A comparison needs at least one item in ListBox2 and a
        /// Yes answer, and an open comparison window is closed and rebuilt each time.
        /// </summary>
        public void FreqCompareAction()
        {
            freqCompSelectScreen fcss = new freqCompSelectScreen(m_frm, this, m_fqf);
            m_frm.AddOwnedForm(fcss);
            DialogResult dr = fcss.ShowDialog();

            if (dr == DialogResult.OK)
            {
                if (fcss.ListBox2.Items.Count == 0)
                {
                    MessageBox.Show("描画するアイテムを指定して下さい。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (MessageBox.Show("この設定で周波数を比較します。", "確認",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (freqcs == null || freqcs.IsDisposed)
                        {
                            freqcs = new freqComScreen(this, m_fqf, fcss);
                            m_frm.AddOwnedForm(freqcs);
                            freqcs.Show();
                        }
                        else
                        {
                            freqcs.Close();

                            freqcs = new freqComScreen(this, m_fqf, fcss);
                            m_frm.AddOwnedForm(freqcs);
                            freqcs.Show();
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        private void vibrateAnalysisButton_Click(object sender, System.EventArgs e)
        {
            VibrateAnalysisAction();
        }

        /// <summary>
        /// The vibrato window is always rebuilt. Its data are computed before Show, so the first
        /// paint already has them.
        /// </summary>
        public void VibrateAnalysisAction()
        {
            if (vas == null || vas.IsDisposed)
            {
                vas = new vibrateAnalysisScreen(this);
                m_frm.AddOwnedForm(vas);
                vibrateAnalysisCalculation();

                vas.Show();
            }
            else
            {
                vas.Close();

                vas = new vibrateAnalysisScreen(this);
                m_frm.AddOwnedForm(vas);
                vibrateAnalysisCalculation();

                vas.Show();
            }
        }

        /// <summary>
        /// Groups consecutive windows with the same target name into [start time, name, gap, gap,
        /// ...]. For example, names A4, A4, H4 at 0.1, 0.2 and 0.3 s with gaps 5, 7 and −3 give
        /// [0.1, A4, 5, 7] and [0.3, H4, −3]. It needs at least one window, and == compares
        /// references that match because all names come from noteName.
        /// </summary>
        private void vibrateAnalysisCalculation()
        {
            vibrateArraylist = new ArrayList();
            vibrateArraylist.Add(new ArrayList());
            ((ArrayList)vibrateArraylist[0]).Add(analysisTimeSeries[0]);
            ((ArrayList)vibrateArraylist[0]).Add(targetNoteName[0]);
            ((ArrayList)vibrateArraylist[0]).Add(gapCent[0]);

            for (int i = 1; i < gapCent.Count; i++)
            {
                if (targetNoteName[i] == targetNoteName[i - 1])
                {
                    ((ArrayList)vibrateArraylist[vibrateArraylist.Count - 1]).Add(gapCent[i]);
                }
                else
                {
                    vibrateArraylist.Add(new ArrayList());
                    ((ArrayList)vibrateArraylist[vibrateArraylist.Count - 1]).Add(analysisTimeSeries[i]);
                    ((ArrayList)vibrateArraylist[vibrateArraylist.Count - 1]).Add(targetNoteName[i]);
                    ((ArrayList)vibrateArraylist[vibrateArraylist.Count - 1]).Add(gapCent[i]);
                }
            }

            // Draws for the time currently in the text box.
            vibrateGraphDraw(0);
        }

        /// <summary>
        /// Plots the cent gaps of the note group covering the chosen time, placed relative to that
        /// time, together with a least-squares line. pts 0 means the text box time is used. The X
        /// range is ±(vibrato trackbar / 10) / 2 and Y is ±50 cents.
        /// </summary>
        public void vibrateGraphDraw(double pts)
        {
            try
            {
                vas.VibrateChart.Series[0].Points.Clear();
                vas.VibrateChart.Series[1].Points.Clear();
                vas.VibrateChart.Series[2].Points.Clear();
                vas.VibrateChart.Titles.Clear();
                vas.VibrateChart.ChartAreas[0].AxisX.Maximum = (vas.TimeTrackBar.Value / 10.0) / 2.0;
                vas.VibrateChart.ChartAreas[0].AxisX.Minimum = -(vas.TimeTrackBar.Value / 10.0) / 2.0;
                vas.VibrateChart.ChartAreas[0].AxisY.Maximum = 50;
                vas.VibrateChart.ChartAreas[0].AxisY.Minimum = -50;
                vas.VibrateChart.ChartAreas[0].AxisX.Crossing = 0;
                vas.VibrateChart.ChartAreas[0].AxisY.Crossing = 0;

                double targetSecond;
                if (pts == 0)
                {
                    targetSecond = Convert.ToDouble(targetSecondText.Text);
                }
                else
                {
                    targetSecond = pts;
                }

                // At time 0, a single point far outside both axes is added and nothing else is
                // drawn.
                if (targetSecond == 0)
                {
                    vas.VibrateChart.Series[0].Points.AddXY(-50000, -50000);
                    return;
                }

                // group is the first group that starts after the time, so group − 1 covers it.
                // With starts 0.1 and 0.3, time 0.25 stops at 1 and uses group 0. A time before
                // the first start gives −1, and the catch swallows the index error.
                int group = 0;
                for (group = 0; group < vibrateArraylist.Count; group++)
                {
                    if (targetSecond < Convert.ToDouble(((ArrayList)vibrateArraylist[group])[0]))
                    {
                        break;
                    }
                }

                ArrayList timeOffsets = new ArrayList();
                ArrayList gapCents = new ArrayList();

                //データが足りない場合の取扱
                if (((ArrayList)vibrateArraylist[group - 1]).Count <= 2)
                    vas.VibrateChart.Series[0].Points.AddXY(-50000, -50000);

                // x = splitTime × (gap position) − (text time − group start). With start 0.1, text
                // time 0.2 and splitTime 0.1, the first gap sits at 0 and the second at 0.1. x is
                // measured from the text box time even when pts is given.
                for (int i = 2; i < ((ArrayList)vibrateArraylist[group - 1]).Count; i++)
                {
                    double xx = splitTime * ((i - 2) + 1) - (Convert.ToDouble(targetSecondText.Text) - Convert.ToDouble(((ArrayList)vibrateArraylist[group - 1])[0]));
                    double yy = Convert.ToDouble(((ArrayList)vibrateArraylist[group - 1])[i]);

                    vas.VibrateChart.Series[0].Points.AddXY(xx, yy);
                    vas.VibrateChart.Series[1].Points.AddXY(xx, yy);
                    timeOffsets.Add(xx);
                    gapCents.Add(yy);
                }

                // The fitted line is evaluated and drawn only at the first and last x.
                double[] coefficients = leastSquareCalculation(timeOffsets, gapCents);

                vas.VibrateChart.Series[2].Points.AddXY(timeOffsets[0], coefficients[0] * (Convert.ToDouble(timeOffsets[0])) + coefficients[1]);
                vas.VibrateChart.Series[2].Points.AddXY(timeOffsets[timeOffsets.Count - 1], coefficients[0] * (Convert.ToDouble(timeOffsets[timeOffsets.Count - 1])) + coefficients[1]);
                vas.TimeToolStripStatusLabel.Text = targetSecondText.Text + " [s]";
                // The note label comes from fftTargetColumn, not from the group.
                vas.NoteLabel.Text = Convert.ToString(targetNoteName[fftTargetColumn]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The slope is a = cov(X, Y) / var(X) and the intercept is b = mean(Y) − a·mean(X). For
        /// example, X 0, 0.1, 0.2 with Y 0, 5, 10 gives var 0.00667 and cov 0.333, so a = 50 and b
        /// = 0. When all X are equal, both are 0 and a is NaN.
        /// </summary>
        private static double[] leastSquareCalculation(ArrayList X, ArrayList Y)
        {
            int n = X.Count;
            double xa = 0.0;//xの平均
            double ya = 0.0;//yの平均

            /*--- 平均を計算する ---*/
            xa = GetAverage(X);
            ya = GetAverage(Y);

            double varX = GetVariance(n, xa, X);
            double varXY = GetCovariance(n, xa, ya, X, Y);

            double a = varXY / varX;
            double b = -a * xa + ya;

            double[] buff =
                {
                    a,
                    b
                };

            return buff;
        }

        /// <summary>
        /// Plain mean; an empty list gives 0 / 0, which is NaN.
        /// </summary>
        private static double GetAverage(ArrayList nums)
        {
            double sum = 0;
            int n = nums.Count;

            for (int i = 0; i < n; i++)
            {
                sum += Convert.ToDouble(nums[i]);
            }
            return sum / n;
        }

        /// <summary>
        /// Population variance: divides by n, not n − 1.
        /// </summary>
        private static double GetVariance(int n, double xa, ArrayList nums)
        {
            double weight = 1.0 / n;
            double sum = 0.0;

            for (int i = 0; i < n; i++)
            {
                sum += System.Math.Pow(Convert.ToDouble(nums[i]) - xa, 2.0);
            }

            return weight * sum;
        }

        /// <summary>
        /// Population covariance. Both lists are read up to n, so Y needs at least as many entries
        /// as X.
        /// </summary>
        private static double GetCovariance(int n, double xa, double ya,
                                             ArrayList xnums, ArrayList ynums)
        {
            double weight = 1.0 / n;
            double sum = 0.0;

            for (int i = 0; i < n; i++)
            {
                sum += (Convert.ToDouble(xnums[i]) - xa) * (Convert.ToDouble(ynums[i]) - ya);
            }

            return weight * sum;
        }
        #endregion



        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container holds both timers, so disposing it stops them along with the
			// form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
		/// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(analysisChartScreen));
            this.freqGraphButton = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.anaToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.anaSettingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.recTextSavetoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.analysisSummaryFileToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
            this.gapCorrectionButton = new System.Windows.Forms.Button();
            this.gapDistributionButton = new System.Windows.Forms.Button();
            this.raiseDistributionButton = new System.Windows.Forms.Button();
            this.brillianceDistributionButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.analysisTimerText = new System.Windows.Forms.Label();
            this.analysisTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.analysisTargetComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.targetSecondText = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.timeTrackBar = new System.Windows.Forms.TrackBar();
            this.comment = new System.Windows.Forms.Label();
            this.analysisProgressBar = new System.Windows.Forms.ProgressBar();
            this.analysisRestTimer = new System.Windows.Forms.Timer(this.components);
            this.analysisSummarySaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.vibrateAnalysisButton = new System.Windows.Forms.Button();
            this.freqCompareButton = new System.Windows.Forms.Button();
            this.analysisToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.analysisSettingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // freqGraphButton
            // 
            this.freqGraphButton.Enabled = false;
            this.freqGraphButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.freqGraphButton.ForeColor = System.Drawing.Color.Maroon;
            this.freqGraphButton.Location = new System.Drawing.Point(12, 40);
            this.freqGraphButton.Name = "freqGraphButton";
            this.freqGraphButton.Size = new System.Drawing.Size(88, 65);
            this.freqGraphButton.TabIndex = 0;
            this.freqGraphButton.TabStop = false;
            this.freqGraphButton.Text = "周波数特性";
            this.freqGraphButton.UseVisualStyleBackColor = true;
            this.freqGraphButton.Click += new System.EventHandler(this.freqGraphButton_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.DarkRed;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anaToolStripButton,
            this.anaSettingToolStripButton,
            this.toolStripSeparator1,
            this.recTextSavetoolStripButton,
            this.analysisSummaryFileToolStripMenuItem});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(394, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // anaToolStripButton
            // 
            this.anaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anaToolStripButton.Image = global::maesto.Properties.Resources.analysisExcute1;
            this.anaToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.anaToolStripButton.Name = "anaToolStripButton";
            this.anaToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.anaToolStripButton.Text = "基礎解析";
            this.anaToolStripButton.Click += new System.EventHandler(this.anaToolStripButton_Click);
            // 
            // anaSettingToolStripButton
            // 
            this.anaSettingToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anaSettingToolStripButton.Image = global::maesto.Properties.Resources.configuration1;
            this.anaSettingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.anaSettingToolStripButton.Name = "anaSettingToolStripButton";
            this.anaSettingToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.anaSettingToolStripButton.Text = "設定";
            this.anaSettingToolStripButton.Click += new System.EventHandler(this.anaSettingToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // recTextSavetoolStripButton
            // 
            this.recTextSavetoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.recTextSavetoolStripButton.Enabled = false;
            this.recTextSavetoolStripButton.Image = global::maesto.Properties.Resources.waveTextSave;
            this.recTextSavetoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.recTextSavetoolStripButton.Name = "recTextSavetoolStripButton";
            this.recTextSavetoolStripButton.Size = new System.Drawing.Size(23, 22);
            this.recTextSavetoolStripButton.Text = "WAVEファイルのテキスト出力";
            this.recTextSavetoolStripButton.Click += new System.EventHandler(this.recTextSavetoolStripButton_Click);
            // 
            // analysisSummaryFileToolStripMenuItem
            // 
            this.analysisSummaryFileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.analysisSummaryFileToolStripMenuItem.Enabled = false;
            this.analysisSummaryFileToolStripMenuItem.Image = global::maesto.Properties.Resources.analysisSummarySave;
            this.analysisSummaryFileToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.analysisSummaryFileToolStripMenuItem.Name = "analysisSummaryFileToolStripMenuItem";
            this.analysisSummaryFileToolStripMenuItem.Size = new System.Drawing.Size(23, 22);
            this.analysisSummaryFileToolStripMenuItem.Text = "解析サマリーの保存";
            this.analysisSummaryFileToolStripMenuItem.Click += new System.EventHandler(this.analysisSummaryFileToolStripMenuItem_Click);
            // 
            // gapCorrectionButton
            // 
            this.gapCorrectionButton.ForeColor = System.Drawing.Color.Maroon;
            this.gapCorrectionButton.Location = new System.Drawing.Point(200, 40);
            this.gapCorrectionButton.Name = "gapCorrectionButton";
            this.gapCorrectionButton.Size = new System.Drawing.Size(88, 65);
            this.gapCorrectionButton.TabIndex = 10;
            this.gapCorrectionButton.TabStop = false;
            this.gapCorrectionButton.Text = "音程矯正";
            this.gapCorrectionButton.UseVisualStyleBackColor = true;
            this.gapCorrectionButton.Click += new System.EventHandler(this.gapCorrectionButton_Click);
            // 
            // gapDistributionButton
            // 
            this.gapDistributionButton.Enabled = false;
            this.gapDistributionButton.ForeColor = System.Drawing.Color.Maroon;
            this.gapDistributionButton.Location = new System.Drawing.Point(12, 111);
            this.gapDistributionButton.Name = "gapDistributionButton";
            this.gapDistributionButton.Size = new System.Drawing.Size(88, 65);
            this.gapDistributionButton.TabIndex = 14;
            this.gapDistributionButton.TabStop = false;
            this.gapDistributionButton.Text = "音程ずれ分布";
            this.gapDistributionButton.UseVisualStyleBackColor = true;
            this.gapDistributionButton.Click += new System.EventHandler(this.gapDistributionButton_Click);
            // 
            // raiseDistributionButton
            // 
            this.raiseDistributionButton.Enabled = false;
            this.raiseDistributionButton.ForeColor = System.Drawing.Color.Maroon;
            this.raiseDistributionButton.Location = new System.Drawing.Point(106, 111);
            this.raiseDistributionButton.Name = "raiseDistributionButton";
            this.raiseDistributionButton.Size = new System.Drawing.Size(88, 65);
            this.raiseDistributionButton.TabIndex = 13;
            this.raiseDistributionButton.TabStop = false;
            this.raiseDistributionButton.Text = "立ち上がりリスト";
            this.raiseDistributionButton.UseVisualStyleBackColor = true;
            this.raiseDistributionButton.Click += new System.EventHandler(this.raiseDistributionButton_Click);
            // 
            // brillianceDistributionButton
            // 
            this.brillianceDistributionButton.Enabled = false;
            this.brillianceDistributionButton.ForeColor = System.Drawing.Color.Maroon;
            this.brillianceDistributionButton.Location = new System.Drawing.Point(200, 111);
            this.brillianceDistributionButton.Name = "brillianceDistributionButton";
            this.brillianceDistributionButton.Size = new System.Drawing.Size(88, 65);
            this.brillianceDistributionButton.TabIndex = 12;
            this.brillianceDistributionButton.TabStop = false;
            this.brillianceDistributionButton.Text = "輝きリスト";
            this.brillianceDistributionButton.UseVisualStyleBackColor = true;
            this.brillianceDistributionButton.Click += new System.EventHandler(this.brillianceDistributionButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(303, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "前回解析時間";
            // 
            // analysisTimerText
            // 
            this.analysisTimerText.AutoSize = true;
            this.analysisTimerText.BackColor = System.Drawing.Color.Transparent;
            this.analysisTimerText.ForeColor = System.Drawing.Color.White;
            this.analysisTimerText.Location = new System.Drawing.Point(328, 152);
            this.analysisTimerText.Name = "analysisTimerText";
            this.analysisTimerText.Size = new System.Drawing.Size(31, 12);
            this.analysisTimerText.TabIndex = 19;
            this.analysisTimerText.Text = "00:00";
            // 
            // analysisTimer
            // 
            this.analysisTimer.Interval = 10;
            this.analysisTimer.Tick += new System.EventHandler(this.analysisTimer_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.analysisTargetComboBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.targetSecondText);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.timeTrackBar);
            this.panel1.Location = new System.Drawing.Point(12, 187);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 78);
            this.panel1.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(19, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "解析ストラテジー";
            // 
            // analysisTargetComboBox
            // 
            this.analysisTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.analysisTargetComboBox.FormattingEnabled = true;
            this.analysisTargetComboBox.Location = new System.Drawing.Point(112, 11);
            this.analysisTargetComboBox.MaxDropDownItems = 20;
            this.analysisTargetComboBox.Name = "analysisTargetComboBox";
            this.analysisTargetComboBox.Size = new System.Drawing.Size(233, 20);
            this.analysisTargetComboBox.TabIndex = 0;
            this.analysisTargetComboBox.TabStop = false;
            this.analysisTargetComboBox.SelectedIndexChanged += new System.EventHandler(this.analysisTargetComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(19, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "解析時刻";
            // 
            // targetSecondText
            // 
            this.targetSecondText.Enabled = false;
            this.targetSecondText.Location = new System.Drawing.Point(308, 43);
            this.targetSecondText.Name = "targetSecondText";
            this.targetSecondText.Size = new System.Drawing.Size(31, 19);
            this.targetSecondText.TabIndex = 22;
            this.targetSecondText.Tag = "targetSecondText";
            this.targetSecondText.Text = "0";
            this.targetSecondText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.targetSecondText.TextChanged += new System.EventHandler(this.targetSecondText_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(342, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "秒";
            // 
            // timeTrackBar
            // 
            this.timeTrackBar.AutoSize = false;
            this.timeTrackBar.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.timeTrackBar.Enabled = false;
            this.timeTrackBar.Location = new System.Drawing.Point(105, 44);
            this.timeTrackBar.Maximum = 300;
            this.timeTrackBar.Name = "timeTrackBar";
            this.timeTrackBar.Size = new System.Drawing.Size(197, 18);
            this.timeTrackBar.SmallChange = 5;
            this.timeTrackBar.TabIndex = 21;
            this.timeTrackBar.TabStop = false;
            this.timeTrackBar.TickFrequency = 30;
            this.timeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.timeTrackBar.Value = 1;
            this.timeTrackBar.Scroll += new System.EventHandler(this.timeTrackBar_Scroll);
            this.timeTrackBar.MouseHover += new System.EventHandler(this.timeTrackBar_MouseHover);
            this.timeTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.timeTrackBar_MouseUp);
            // 
            // comment
            // 
            this.comment.AutoSize = true;
            this.comment.BackColor = System.Drawing.Color.Transparent;
            this.comment.ForeColor = System.Drawing.Color.Black;
            this.comment.Location = new System.Drawing.Point(12, 268);
            this.comment.Name = "comment";
            this.comment.Size = new System.Drawing.Size(38, 12);
            this.comment.TabIndex = 0;
            this.comment.Text = "コメント";
            // 
            // analysisProgressBar
            // 
            this.analysisProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.analysisProgressBar.Location = new System.Drawing.Point(250, 268);
            this.analysisProgressBar.Name = "analysisProgressBar";
            this.analysisProgressBar.Size = new System.Drawing.Size(132, 14);
            this.analysisProgressBar.TabIndex = 0;
            // 
            // analysisRestTimer
            // 
            this.analysisRestTimer.Interval = 300;
            this.analysisRestTimer.Tick += new System.EventHandler(this.analysisRestTimer_Tick);
            // 
            // analysisSummarySaveFileDialog
            // 
            this.analysisSummarySaveFileDialog.Filter = "テキスト（タブ区切り）|*.txt";
            // 
            // vibrateAnalysisButton
            // 
            this.vibrateAnalysisButton.Enabled = false;
            this.vibrateAnalysisButton.ForeColor = System.Drawing.Color.Maroon;
            this.vibrateAnalysisButton.Location = new System.Drawing.Point(294, 40);
            this.vibrateAnalysisButton.Name = "vibrateAnalysisButton";
            this.vibrateAnalysisButton.Size = new System.Drawing.Size(88, 65);
            this.vibrateAnalysisButton.TabIndex = 22;
            this.vibrateAnalysisButton.TabStop = false;
            this.vibrateAnalysisButton.Text = "ヴィブラート診断";
            this.vibrateAnalysisButton.UseVisualStyleBackColor = true;
            this.vibrateAnalysisButton.Click += new System.EventHandler(this.vibrateAnalysisButton_Click);
            // 
            // freqCompareButton
            // 
            this.freqCompareButton.Enabled = false;
            this.freqCompareButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.freqCompareButton.ForeColor = System.Drawing.Color.Maroon;
            this.freqCompareButton.Location = new System.Drawing.Point(106, 40);
            this.freqCompareButton.Name = "freqCompareButton";
            this.freqCompareButton.Size = new System.Drawing.Size(88, 65);
            this.freqCompareButton.TabIndex = 23;
            this.freqCompareButton.TabStop = false;
            this.freqCompareButton.Text = "周波数特性   （比較モード）";
            this.freqCompareButton.UseVisualStyleBackColor = true;
            this.freqCompareButton.Click += new System.EventHandler(this.freqCompareButton_Click);
            // 
            // analysisToolStripButton
            // 
            this.analysisToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.analysisToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("analysisToolStripButton.Image")));
            this.analysisToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.analysisToolStripButton.Name = "analysisToolStripButton";
            this.analysisToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.analysisToolStripButton.Text = "解析実行";
            // 
            // analysisSettingToolStripButton
            // 
            this.analysisSettingToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.analysisSettingToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("analysisSettingToolStripButton.Image")));
            this.analysisSettingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.analysisSettingToolStripButton.Name = "analysisSettingToolStripButton";
            this.analysisSettingToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.analysisSettingToolStripButton.Text = "解析設定";
            // 
            // analysisChartScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(394, 288);
            this.Controls.Add(this.freqCompareButton);
            this.Controls.Add(this.vibrateAnalysisButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gapDistributionButton);
            this.Controls.Add(this.raiseDistributionButton);
            this.Controls.Add(this.brillianceDistributionButton);
            this.Controls.Add(this.gapCorrectionButton);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.freqGraphButton);
            this.Controls.Add(this.analysisTimerText);
            this.Controls.Add(this.analysisProgressBar);
            this.Controls.Add(this.comment);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "analysisChartScreen";
            this.Text = "解析チャート";
            this.Load += new System.EventHandler(this.analysisChartScreen_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.analysisChartScreen_Paint);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
