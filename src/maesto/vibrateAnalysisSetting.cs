/*
 * Lets the user choose a start and end time inside a recording held by analysisChartScreen, then
 * runs a vibrato pitch analysis over that slice and draws the results into a vibrateResultScreen.
 * The OK handler checks the range, creates the result window and calls waveAnalysis. waveAnalysis
 * copies the sample slice and runs a fixed pipeline: one windowed block of 2^power samples per
 * splitTime column, Fourier transform, peak and subharmonic pitch detection, nearest-note matching
 * with cent deviation, noise marking and graphing. Each stage reads the ArrayList fields filled by
 * the stage before it, so the stages must run in that order. The note table in the chart screen's
 * NoteFrequencies is rebuilt on every run and shared with that screen.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Media;
using CdrawWaveName;
using BelraVan.Math;
using BelraVan.Math.OrthogonalTransform;

namespace maesto
{
    /// <summary>
    /// Holds every intermediate result of the last analysis in instance fields, most of which
    /// parameterClear and Initialization empty at the start of each run.
    /// </summary>
    public class vibrateAnalysisSetting : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox startTimeTextBox;
        private System.Windows.Forms.TextBox endTimeTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button analysisButton;

        /// <summary>
        /// Main window: supplies FilePathSet for matching the selected score and becomes owner and
        /// MDI parent of the result window.
        /// </summary>
        private mainscreen m_frm;
        /// <summary>
        /// Chart screen that owns the recording: its Time and WaveData supply the samples, and its
        /// CenterA, KeyFlag, NoteCalibrationFactor, SensitivityValue and StaffCharacter steer the
        /// analysis.
        /// </summary>
        private analysisChartScreen m_acs = null;
        /// <summary>
        /// Result window, created on OK and reused while it is still open; the graphing stage draws
        /// into its picture boxes.
        /// </summary>
        private vibrateResultScreen vrs = null;

        //各種パラメーター
        private int anaTargetNum = 0;
        private double splitTime = 0.01; // フーリエ変換を行なう短時間の波形の単位時間
        /// <summary>
        /// Exponent of the transform length: each column is transformed over 2^power samples.
        /// </summary>
        private int power = 0;
        /// <summary>
        /// Number of columns analysed, one less than the number of splitTime steps: 6 s / 0.01 =
        /// 600 steps gives 599.
        /// </summary>
        private int columnNumber = 0;
        /// <summary>
        /// Largest spectrum magnitude over all columns and over bins up to 8192, used by the noise
        /// filter to scale its cutoff.
        /// </summary>
        private double maxWaveNorm = 0;
        /// <summary>
        /// Selected duration rounded up to whole seconds, exposed through public_xLangeMaxTotal.
        /// </summary>
        private int xLangeMaxTotal = 0;
        private double vibRecordTime = 0;
        /// <summary>
        /// Sample interval, taken from the second entry of the chart screen's Time list.
        /// </summary>
        private double vibSampling = 0;
        /// <summary>
        /// Time stamps and samples of the selected slice, copied in waveAnalysis.
        /// </summary>
        private ArrayList vibTime = new ArrayList();
        private ArrayList vibWaveData = new ArrayList();
        /// <summary>
        /// One list per column holding the windowed samples fed to the transform.
        /// </summary>
        private ArrayList vibSoundSource = new ArrayList();
        /// <summary>
        /// One list per column of spectrum magnitudes, parallel to vibFreq.
        /// </summary>
        private ArrayList vibWaveNorm = new ArrayList();
        /// <summary>
        /// log10 of each bin's frequency; bin 0 holds 0.0001 instead.
        /// </summary>
        private ArrayList vibFreq = new ArrayList();
        /// <summary>
        /// Detected frequency per column, as a plain value rather than log10.
        /// </summary>
        private ArrayList vibPlayerFrequency = new ArrayList();
        private ArrayList vibTargetNoteFrequency = new ArrayList();
        /// <summary>
        /// Index into NoteFrequencies of each column's nearest note; the noise filter overwrites
        /// rejected columns with 10000.
        /// </summary>
        private ArrayList vibTargetNotePoint = new ArrayList();
        private ArrayList vibTargetNoteName = new ArrayList();
        /// <summary>
        /// Scratch list of distances from one column's frequency to each note, rebuilt per column.
        /// </summary>
        private ArrayList vibSubFrequency = new ArrayList();
        private ArrayList vibGapFrequency = new ArrayList();
        /// <summary>
        /// Deviation in cents per column, or 0 when it lies outside ±50.
        /// </summary>
        private ArrayList vibGapCent = new ArrayList();
        /// <summary>
        /// Start time of each column relative to the slice start, splitTime times the column index.
        /// </summary>
        private ArrayList vibAnalysisTimeSeries = new ArrayList();
      

        public vibrateAnalysisSetting(mainscreen frm, analysisChartScreen acs)
        {
            // Keeps only references here; the time boxes are filled in the Load handler.
            InitializeComponent();
            m_frm = frm;
            m_acs = acs;
        }

        /// <summary>
        /// メインフレーム画面のサイズを取得し、センター表示候補とする
        /// </summary>
        private void vibrateAnalysisSetting_Load(object sender, EventArgs e)
        {
            // Centres the dialog on the primary screen's bounds.
            int iWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int iHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            this.Left = (iWidth - this.Width) / 2;
            this.Top = (iHeight - this.Height) / 2;

            startTimeTextBox.Text = "0";

            // The default end time is the recording length truncated to 0.1 s and capped at 6 s:
            // 4.37 gives 4.3, and 8.2 gives 6.
            if (Math.Floor(m_acs.RecordTime * 10) / 10 <= 6)
            {
                endTimeTextBox.Text = Convert.ToString(Math.Floor(m_acs.RecordTime * 10) / 10);
            }
            else
            {
                endTimeTextBox.Text = "6";
            }

        }

        private void vibrateAnalysisSetting_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Fills the whole form with a vertical orange-to-white gradient; a new brush is made
            // on each paint and disposed right after use.
            System.Drawing.Drawing2D.LinearGradientBrush brushL = new LinearGradientBrush(
                new Point(0, 0), new Point(0, this.Height), Color.Orange, Color.White);
            g.FillRectangle(brushL, 0, 0, this.Width, this.Height);
            brushL.Dispose();
        }

        private void analysisButton_Click(object sender, System.EventArgs e)
        {
            double start, end;
            // Rejects non-numeric text, a negative start, an empty or reversed range, an end
            // beyond the recording and spans over 6 s; for example 1.5 to 7.6 is refused as 6.1 s
            // long.
            if (!double.TryParse(startTimeTextBox.Text, out start) || !double.TryParse(endTimeTextBox.Text, out end)
                || start < 0 || end <= start || end > m_acs.RecordTime || end - start > 6)
            {
                MessageBox.Show("録音の範囲内で、開始時刻 < 終了時刻 となるように、6秒間以内で指定して下さい。", "注意");
                return;
            }
            DialogResult result = MessageBox.Show("この設定で解析します。",
                    "ヴィブラート解析実行",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // A new result window is built only when none is open; an open one is just brought
                // forward and no new analysis runs, so changed times take effect only after it is
                // closed.
                if (vrs == null || vrs.IsDisposed)
                {
                    vrs = new vibrateResultScreen(this);
                    m_frm.AddOwnedForm(vrs);
                    vrs.MdiParent = m_frm;
                    // Must run after vrs is assigned, because analysisGraphing draws into vrs's
                    // picture boxes, and before Show so the window opens with the graphs already
                    // drawn.
                    waveAnalysis();
                    vrs.Show();
                }
                else
                {
                    vrs.Activate();
                }
            }
        }

        /// <summary>
        /// Exposes the duration rounded up to whole seconds that waveAnalysis stores; the setter
        /// lets other code replace it.
        /// </summary>
        public int public_xLangeMaxTotal
        {
            get
            {
                return xLangeMaxTotal;
            }
            set
            {
                xLangeMaxTotal = value;
            }
        }






        private void waveAnalysis()
        {
            // Empties the lists from a previous run, including the copied slice, before anything
            // is read.
            parameterClear();

            anaTargetNum = 0;
            // With no analysis target in the combo box the run ends here and nothing is drawn.
            if (m_acs.AnalysisTargetComboBox.Items.Count == 0)
            {
                return;
            }
            else
            {
                //楽譜番号の取得
                for (int num = 0; num < m_frm.FilePathSet.Count; num++)
                {
                    //コンボボックス上の楽譜名と一致する楽譜のポインタを検索
                    if (m_acs.AnalysisTargetComboBox.Text == Convert.ToString(((ArrayList)m_frm.FilePathSet[num])[0]))
                    {
                        // If no entry matches, anaTargetNum stays 0. The empty-text check below
                        // sits inside the loop after a failed comparison, so it is reached only
                        // when FilePathSet has entries.
                        anaTargetNum = num;
                        break;
                    }
                    //解析対象楽譜が決定されていない場合
                    if (m_acs.AnalysisTargetComboBox.Text == "")
                    {
                        MessageBox.Show("解析ストラテジーを選択して下さい。", "注意");
                        return;
                    }
                }

                //解析対象波形の呼び出し
                vibRecordTime = Convert.ToDouble(endTimeTextBox.Text) -
                                            Convert.ToDouble(startTimeTextBox.Text);
                // For example, 2.3 s selected gives 3.
                xLangeMaxTotal = Convert.ToInt32(Math.Ceiling(vibRecordTime));
                try
                {
                    // Copies floor(duration / Time[1]) samples starting at index round(start /
                    // Time[1]). With Time[1] = 1/44100, a start of 1.0 and an end of 3.0 copy
                    // 88200 samples from index 44100. The empty catch stops copying at the first
                    // index past the recording and keeps the samples already copied.
                    for (int ii = 0; ii < Math.Floor((Convert.ToDouble(endTimeTextBox.Text) - Convert.ToDouble(startTimeTextBox.Text)) / Convert.ToDouble(m_acs.Time[1])); ii++)
                    {
                        vibTime.Add(m_acs.Time[Convert.ToInt32(Convert.ToDouble(startTimeTextBox.Text) / Convert.ToDouble(m_acs.Time[1])) + ii]);
                        vibWaveData.Add(m_acs.WaveData[Convert.ToInt32(Convert.ToDouble(startTimeTextBox.Text) / Convert.ToDouble(m_acs.Time[1])) + ii]);
                    }
                }
                catch { }


                //カーソルを待ち時間形に
                this.Cursor = Cursors.WaitCursor;

                // Time[1] is used as the sample step here, as in the copy loop above.
                vibSampling = Convert.ToDouble(m_acs.Time[1]);

                // Clears the result lists again but not vibTime and vibWaveData, which now hold
                // the slice.
                Initialization();
                m_acs.NoteFrequencies.Clear();
                //楽譜の音符番号と対象音符の周波数のデータセットを構築
                FrequencyLibrary fq = new FrequencyLibrary();
                // Rebuilds the 108-entry note table from the reference pitch and key flag. Later
                // stages find the nearest note by its index in this table, and NoteName is indexed
                // the same way.
                for (int i = 0; i < 108; i++)
                {
                    m_acs.NoteFrequencies.Add(fq.notes(m_acs.CenterA, m_acs.KeyFlag)[i]);
                }



                //解析前処理
                analysisPreprocessing();

                //フーリエ変換
                analysisFourierTransform();

                //演奏周波数の検出
                analysisPlayerFrequencyInspection();

                //正解音の検出
                analysisCorrectFrequencyInspection();

                //音高評価に基づいたノイズフィルター処理を行う
                analysisNoiseFiltering();

                //グラフの描画
                analysisGraphing();

                // Restored only when every stage returns normally; an exception in a stage leaves
                // the wait cursor showing.
                this.Cursor = Cursors.Default;
            }
        }

        private void analysisPreprocessing()
        {
            // power is the smallest exponent with 2^power at least the number of samples per
            // second: an interval of 1/44100 gives log2 44100 ≈ 15.43, so power = 16 and each
            // block has 65536 samples.
            power = Convert.ToInt16(Math.Ceiling(Math.Log(1 / vibSampling, 2)));

            // columnNumberBuffer - 1 blocks are built below, the same count as columnNumber.
            columnNumber = Convert.ToInt32(Math.Floor(vibRecordTime / splitTime)) - 1;
            int columnNumberBuffer = Convert.ToInt32(Math.Floor(vibRecordTime / splitTime));
            int nn = 0;
            int kk = 0;
            // Finds nn, the offset of the sample whose time from the slice start is closest to
            // splitTime. The search stops at the first kk where the next sample is further from
            // 0.01 s than this one. At 44100 samples per second that is kk = 441, the number of
            // samples per column.
            for (kk = 0; kk < 100000; kk++)
            {
                if (Math.Abs(Convert.ToDouble(vibTime[kk+1]) - Convert.ToDouble(vibTime[0]) - splitTime) > Math.Abs(Convert.ToDouble(vibTime[kk]) - Convert.ToDouble(vibTime[0]) - splitTime))
                {
                    nn = kk;
                    break;
                }
            }
            // Number of nn-sample passes needed to fill one block: ceil(65536 / 441) = 149.
            int Loop = Convert.ToInt16(Math.Ceiling(Math.Pow(2, power) / nn));

            // Column ii uses the nn samples starting at ii * nn. Its block repeats that segment
            // pass after pass, scaling each sample by a half-sine of ((pass - 1) * nn + kk) /
            // (2^power - 1), until count reaches 2^power.
            for (int ii = 0; ii < columnNumberBuffer - 1; ii++)
            {
                //アレイのインスタンス化
                vibSoundSource.Add(new ArrayList());
                int count = 0;
                try
                {
                    for (int jj = 1; jj < Loop + 1; jj++)
                    {
                        // Even passes run the segment backwards and odd passes forwards, so each
                        // join repeats the sample on either side of it; both directions stop once
                        // 2^power samples are written.
                        if (jj % 2 == 0)
                        {
                            for (kk = nn - 1; kk > -1; kk--)
                            {
                                if (count < Math.Pow(2, power))
                                {
                                    ((ArrayList)vibSoundSource[ii]).Add(Convert.ToDouble(vibWaveData[kk + ii * nn]) * Math.Sin(Convert.ToDouble((jj - 1) * nn + kk) / (Math.Pow(2, power) - 1) * Math.PI));
                                }
                                else
                                {
                                    break;
                                }
                                count++;
                            }
                        }
                        else
                        {
                            for (kk = 0; kk < nn; kk++)
                            {
                                if (count < Math.Pow(2, power))
                                {
                                    ((ArrayList)vibSoundSource[ii]).Add(Convert.ToDouble(vibWaveData[kk + ii * nn]) * Math.Sin(Convert.ToDouble((jj - 1) * nn + kk) / (Math.Pow(2, power) - 1) * Math.PI));
                                }
                                else
                                {
                                    break;
                                }
                                count++;
                            }
                        }
                    }
                }
                catch { }

            }
        }

        private void analysisFourierTransform()
        {
            // The two buffers of length 2^power are reused for every column; comp1 gets the real
            // samples with a zero imaginary part.
            Complex[] comp1 = new Complex[Convert.ToInt32(Math.Pow(2, power))];
            Complex[] comp2 = new Complex[Convert.ToInt32(Math.Pow(2, power))];


            maxWaveNorm = 0;
            // Transforms only the first columnNumber blocks of vibSoundSource.
            for (int ii = 0; ii < columnNumber; ii++)
            {
                vibWaveNorm.Add(new ArrayList());
                for (int jj = 0; jj < Math.Pow(2, power); jj++)
                {
                    comp1[jj] = new Complex();
                    comp1[jj].r = Convert.ToDouble(((ArrayList)vibSoundSource[ii])[jj]);
                    comp1[jj].i = 0;
                }

                comp2.Initialize();

                FourieTransform ft = new FourieTransform();
                // The split-radix transform returns each column's spectrum; its magnitudes (norm)
                // become that column's list in vibWaveNorm.
                comp2 = ft.SplitRadixFourieTransform(Convert.ToInt32(Math.Pow(2, power)), comp1);

                for (int jj = 0; jj < comp2.Length; jj++)
                {
                    // Bins above index 8192 are stored as 0, so the peak searches and maxWaveNorm
                    // see only bins 0 to 8192.
                    if (jj > 8192)
                    {
                        ((ArrayList)vibWaveNorm[ii]).Add(0d);
                    }
                    else
                    {
                        ((ArrayList)vibWaveNorm[ii]).Add(comp2[jj].norm);
                        maxWaveNorm = Math.Max(maxWaveNorm, comp2[jj].norm);
                    }
                }
            }

            // Bin ii has frequency ii / (interval * 2^power), stored as log10. At 44100 samples
            // per second and 65536 bins, bin 654 is about 440.1, stored as ≈ 2.644. Bin 0 would
            // need log10(0), so it gets 0.0001.
            for (int ii = 0; ii < comp2.Length; ii++)
            {
                if (ii == 0)
                {
                    vibFreq.Add(0.0001);
                }
                else
                {
                    vibFreq.Add(Math.Log10(1 / vibSampling / Math.Pow(2, power) * ii));
                }

            }
            comp1 = null;
            comp2 = null;
        }

        private void analysisPlayerFrequencyInspection()
        {
            /// <summary>
            /// フーリエ変換によって得られた周波数特性から
            /// 演奏音のおおまかな周波数を検出
            /// </summary>
            int ll = 0;
            // The first estimate per column is the frequency of the strongest bin, turned back
            // from log10 with 10^x.
            for (ll = 0; ll < columnNumber; ll++)
            {
                //最大値検索クラスのインスタンス化
                SeekingMax sm = new SeekingMax();
                int maxPoint = sm.maxPoint((ArrayList)vibWaveNorm[ll]);
                vibPlayerFrequency.Add(Math.Pow(10, Convert.ToDouble(vibFreq[maxPoint])));
            }


            /// <summary>
            /// おおまかに予測された周波数f0に見られる母音の合音成分のうち、
            /// それぞれの母音における最大値f1~f5と各母音の基本音（裾野）f0の
            /// フーリエ波形における高さを評価することで
            /// 真の演奏音の周波数を決定
            /// </summary>
            for (int ii = 0; ii < columnNumber; ii++)
            {
                //最大値検索クラスのインスタンス化
                SeekingMax sm1 = new SeekingMax();
                int maxPoint1 = sm1.maxPoint((ArrayList)vibWaveNorm[ii]);

                //音符の合音成分の各点列の参照
                ArrayList harmonicPosition = new ArrayList();
                // Candidate bins are the peak bin divided by 2 to 7: a peak at bin 1308 gives 654,
                // 436, 327, 261, 218 and 186. A peak at bin 7 or lower uses the peak bin itself
                // six times.
                for (ll = 1; ll < 7; ll++)
                {
                    try
                    {
                        //最大値付近のおおよその周波数の裾野を求める
                        if (maxPoint1 > 7)
                        {
                            harmonicPosition.Add(Convert.ToInt16(Math.Floor((double)maxPoint1 / (ll + 1))));
                        }
                        else
                        {
                            harmonicPosition.Add(maxPoint1);
                        }

                    }
                    catch
                    {
                        // Reached when the Int16 conversion throws; the pass with ll == 2 then
                        // adds the peak bin and every other pass adds half of it.
                        if (ll == 2)
                        {
                            harmonicPosition.Add(maxPoint1);
                        }
                        else
                        {
                            harmonicPosition.Add(Convert.ToInt16(Math.Floor(maxPoint1 / 2.0)));
                        }
                    }

                }

                //各参照点周りのおおよその周波数の母音情報を抜き出し
                ArrayList nearBy = new ArrayList();
                // Each candidate moves to the strongest bin within ±5 of it. An index outside the
                // list falls back to the candidate's own magnitude, so the window always has 11
                // entries and the returned position minus 5 is the shift.
                for (int nn = 0; nn < 6; nn++)
                {
                    ArrayList nearByArray = new ArrayList();
                    for (ll = -5; ll < 6; ll++)
                    {
                        try
                        {
                            nearByArray.Add(Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(harmonicPosition[nn]) + ll]));
                        }
                        catch
                        {
                            nearByArray.Add(Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(harmonicPosition[nn])]));
                        }
                    }
                    nearBy.Add(sm1.maxPoint(nearByArray) - 5 + Convert.ToInt32(harmonicPosition[nn]));
                }

                //取得したおおよその周波数の流れに沿って参照点に補正をかけ、最終的な補正された参照点を得る
                if ((Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(nearBy[5])]) * m_acs.NoteCalibrationFactor) > Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[maxPoint1]))
                {
                    vibPlayerFrequency[ii] = Math.Pow(10, Convert.ToDouble(vibFreq[Convert.ToInt32(nearBy[5])]));
                }
                else if ((Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(nearBy[4])]) * m_acs.NoteCalibrationFactor) > Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[maxPoint1]))
                {
                    vibPlayerFrequency[ii] = Math.Pow(10, Convert.ToDouble(vibFreq[Convert.ToInt32(nearBy[4])]));
                }
                else if ((Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(nearBy[3])]) * m_acs.NoteCalibrationFactor) > Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[maxPoint1]))
                {
                    vibPlayerFrequency[ii] = Math.Pow(10, Convert.ToDouble(vibFreq[Convert.ToInt32(nearBy[3])]));
                }
                else if ((Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(nearBy[2])]) * m_acs.NoteCalibrationFactor) > Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[maxPoint1]))
                {
                    vibPlayerFrequency[ii] = Math.Pow(10, Convert.ToDouble(vibFreq[Convert.ToInt32(nearBy[2])]));
                }
                else if ((Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(nearBy[1])]) * m_acs.NoteCalibrationFactor) > Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[maxPoint1]))
                {
                    vibPlayerFrequency[ii] = Math.Pow(10, Convert.ToDouble(vibFreq[Convert.ToInt32(nearBy[1])]));
                }
                else if ((Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[Convert.ToInt16(nearBy[0])]) * m_acs.NoteCalibrationFactor) > Convert.ToDouble(((ArrayList)vibWaveNorm[ii])[maxPoint1]))
                {
                    vibPlayerFrequency[ii] = Math.Pow(10, Convert.ToDouble(vibFreq[Convert.ToInt32(nearBy[0])]));
                }
            }
        }

        private void analysisCorrectFrequencyInspection()
        {
            /// <summary>
            /// 一連の処理を終え確定された演奏音の周波数prfから正解音を検出し、
            /// シアンセント値、得点点列を設定
            /// </summary>
            vibTargetNoteFrequency.Clear();
            vibTargetNotePoint.Clear();
            vibSubFrequency.Clear();

            // For each column, the nearest note is the one with the smallest absolute difference
            // in frequency across the whole NoteFrequencies table.
            for (int ii = 0; ii < columnNumber; ii++)
            {
                vibSubFrequency.Clear();
                for (int jj = 0; jj < m_acs.NoteFrequencies.Count; jj++)
                {
                    vibSubFrequency.Add(Math.Abs(Convert.ToDouble(m_acs.NoteFrequencies[jj]) - Convert.ToDouble(vibPlayerFrequency[ii])));
                }

                SeekingMin sm = new SeekingMin();
                int minPoint = sm.minPoint(vibSubFrequency);

                //音の高さの評価に必要なデータのアレイへの格納
                vibTargetNoteFrequency.Add(Convert.ToDouble(m_acs.NoteFrequencies[minPoint]));
                // NoteName is read at the same position, so it must line up with NoteFrequencies.
                vibTargetNoteName.Add(Convert.ToString(m_acs.NoteName[minPoint]));
                // Indexing vibTargetNoteFrequency by ii works because that list was cleared at the
                // start of this method.
                vibGapFrequency.Add(Convert.ToDouble(vibPlayerFrequency[ii]) - Convert.ToDouble(vibTargetNoteFrequency[ii]));
                vibTargetNotePoint.Add(minPoint);
            }

            //ギャップのシアンセントへの変換
            for (int ii = 0; ii < columnNumber; ii++)
            {
                // Cents are 1200 * log2(played / target): 445 against 440 gives 1200 *
                // log2(1.01136) ≈ 19.6. Values beyond ±50 are stored as 0.
                if ((1200 * Math.Log(Convert.ToDouble(vibPlayerFrequency[ii]) / Convert.ToDouble(vibTargetNoteFrequency[ii]), 2) > 50) | (1200 * Math.Log(Convert.ToDouble(vibPlayerFrequency[ii]) / Convert.ToDouble(vibTargetNoteFrequency[ii]), 2) < -50))
                {
                    vibGapCent.Add(0);
                }
                else
                {
                    vibGapCent.Add(1200 * Math.Log(Convert.ToDouble(vibPlayerFrequency[ii]) / Convert.ToDouble(vibTargetNoteFrequency[ii]), 2));
                }
                // Column 3, for example, starts at 0.03 s.
                vibAnalysisTimeSeries.Add(splitTime * ii);
            }
        }

        private void analysisNoiseFiltering()
        {
            // The end columns, and every column whose note differs from both neighbours, are
            // marked with 10000. Marking in place does not change later results, because a marked
            // column already differed from the column after it. At least two columns are needed.
            if ((int)vibTargetNotePoint[0] != (int)vibTargetNotePoint[1])
            {
                vibTargetNotePoint[0] = 10000;
            }
            if ((int)vibTargetNotePoint[vibTargetNotePoint.Count-1] != (int)vibTargetNotePoint[vibTargetNotePoint.Count-2])
            {
                vibTargetNotePoint[vibTargetNotePoint.Count-1] = 10000;
            }
            for (int jj = 1; jj < (vibTargetNotePoint.Count - 1); jj++)
            {
                if ((int)vibTargetNotePoint[jj] != (int)vibTargetNotePoint[jj - 1] && (int)vibTargetNotePoint[jj] != (int)vibTargetNotePoint[jj + 1])
                {
                    vibTargetNotePoint[jj] = 10000;
                }
            }

            /// <summary>
            /// 音のフーリエ変換上のパワースペクトルの最大値を10の指数で分解し、その指数の距離以内の音しか音が高さ評価をしないようにしたノイズフィルター
            /// 大編成のフーリエ変換したグラフの予測曲線の下部が広い場合は、パワースペクトルの値をさらに小さくしてもよいのかもしれない
            /// </summary>
            double threshold = 0.1;  // 閾値までの指数として使用
            // threshold becomes the number of times maxWaveNorm can be divided by 10 and stay at
            // least 1: 3500 gives 350, 35, 3.5 and then 0.35, so threshold is 3. Below 10 it keeps
            // 0.1.
            for (int jj = 0; jj < 100; jj++)
            {
                if (maxWaveNorm / Math.Pow(10,(jj+1)) < 1)
                {
                    break;
                }
                else
                {
                    threshold = jj + 1;
                }
            }

            //感度設定に基づいた比例定数の計算
            double s = 0;
            // Sensitivity settings from 100 down to 10, in steps of 10, map to offsets from -1.5
            // down to -6, and any other value gives -10. A higher setting raises the cutoff, so
            // more quiet columns are rejected.
            if ((int)m_acs.SensitivityValue == 100)
            {
                s = -1.5;
            }
            else if ((int)m_acs.SensitivityValue == 90)
            {
                s = -2;
            }
            else if ((int)m_acs.SensitivityValue == 80)
            {
                s = -2.5;
            }
            else if ((int)m_acs.SensitivityValue == 70)
            {
                s = -3;
            }
            else if ((int)m_acs.SensitivityValue == 60)
            {
                s = -3.5;
            }
            else if ((int)m_acs.SensitivityValue == 50)
            {
                s = -4;
            }
            else if ((int)m_acs.SensitivityValue == 40)
            {
                s = -4.5;
            }
            else if ((int)m_acs.SensitivityValue == 30)
            {
                s = -5;
            }
            else if ((int)m_acs.SensitivityValue == 20)
            {
                s = -5.5;
            }
            else if ((int)m_acs.SensitivityValue == 10)
            {
                s = -6;
            }
            else
            {
                s = -10;
            }

            // A column is rejected when its largest magnitude over all 2^power bins is below
            // 10^(threshold + s): a threshold of 3 and sensitivity 80 give 10^0.5 ≈ 3.16.
            for (int jj = 0; jj < columnNumber; jj++)
            {
                double wavemax = 0;
                for (int kk = 0; kk < Math.Pow(2, power); kk++)
                {
                    wavemax = Math.Max(Convert.ToDouble(((ArrayList)vibWaveNorm[jj])[kk]), wavemax);
                }
                if (s != 0)
                {
                    if (wavemax < Math.Pow(10, (threshold + s)))
                    {
                        vibTargetNotePoint[jj] = 10000;
                    }
                }
            }
            for (int jj = 0; jj < columnNumber; jj++)
            {
                // Columns whose detected frequency is below 124 are rejected too, whatever their
                // level.
                if (Convert.ToDouble(vibPlayerFrequency[jj]) < 124)
                {
                    vibTargetNotePoint[jj] = 10000;
                }
            }
        }

        private void analysisGraphing()
        {
            /// <summary>
            /// ギャップを折れ線グラフの形式で加工しピクチャボックスに描画を行う
            /// 得点をXY座標の点列を折れ線グラフと同様の方法で加工し描画を行う
            /// </summary>
            vrs.GapPictureBox.Refresh();
            vrs.ScorePictureBox.Refresh();

            // The time axis spans whole seconds: a 4.3 s slice is drawn over 5.
            double totalTime = Math.Ceiling(vibRecordTime);
            GraphingCentGap gcg3 = new GraphingCentGap();
            // Plots each column's cent deviation against its start time.
            gcg3.DrawGraphMain(vrs.GapPictureBox, 50, 125, 747, 20, vibAnalysisTimeSeries, vibGapCent, totalTime);

            GraphingScore gs3 = new GraphingScore(m_frm);
            // Plots the per-column note indexes, including the 10000 marks, in splitTime steps on
            // the score graph.
            gs3.DrawGraphMain(vrs.ScorePictureBox,
                vibTargetNotePoint,
                m_acs.StaffCharacter,
                splitTime,
                totalTime,
                0);

            return;
        }

        private void Initialization()
        {
            // Unlike parameterClear, this keeps vibTime, vibWaveData, vibTargetNotePoint and
            // vibSubFrequency; waveAnalysis calls it after the slice has been copied.
            vibSoundSource.Clear();
            vibWaveNorm.Clear();
            vibFreq.Clear();
            vibPlayerFrequency.Clear();
            vibTargetNoteFrequency.Clear();
            vibGapFrequency.Clear();
            vibGapCent.Clear();
            vibTargetNoteName.Clear();
            m_acs.NoteFrequencies.Clear();
        }

        private void parameterClear()
        {
            // Runs first in waveAnalysis and empties the per-run lists, including the copied
            // slice.
            vibFreq.Clear();
            vibGapCent.Clear();
            vibGapFrequency.Clear();
            m_acs.NoteFrequencies.Clear();
            vibPlayerFrequency.Clear();
            vibSoundSource.Clear();
            vibSubFrequency.Clear();
            vibTargetNoteFrequency.Clear();
            vibTargetNoteName.Clear();
            vibTargetNotePoint.Clear();
            vibTime.Clear();
            vibWaveData.Clear();
            vibWaveNorm.Clear();
        }





        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Container for designer components; Dispose releases it when one was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vibrateAnalysisSetting));
            this.listBox = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.startTimeTextBox = new System.Windows.Forms.TextBox();
            this.endTimeTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.analysisButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 12;
            this.listBox.Location = new System.Drawing.Point(12, 135);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(342, 148);
            this.listBox.TabIndex = 0;
            this.listBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "解析時刻を設定して下さい。（解析時間の最大値は6秒間）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(205, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "秒";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(205, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "秒";
            // 
            // startTimeTextBox
            // 
            this.startTimeTextBox.Location = new System.Drawing.Point(150, 49);
            this.startTimeTextBox.Name = "startTimeTextBox";
            this.startTimeTextBox.Size = new System.Drawing.Size(49, 19);
            this.startTimeTextBox.TabIndex = 20;
            this.startTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // endTimeTextBox
            // 
            this.endTimeTextBox.Location = new System.Drawing.Point(150, 79);
            this.endTimeTextBox.Name = "endTimeTextBox";
            this.endTimeTextBox.Size = new System.Drawing.Size(49, 19);
            this.endTimeTextBox.TabIndex = 23;
            this.endTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(84, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "終了時刻";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(84, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "開始時刻";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(12, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "既存の解析";
            // 
            // analysisButton
            // 
            this.analysisButton.Location = new System.Drawing.Point(279, 292);
            this.analysisButton.Name = "analysisButton";
            this.analysisButton.Size = new System.Drawing.Size(75, 23);
            this.analysisButton.TabIndex = 27;
            this.analysisButton.Text = "OK";
            this.analysisButton.UseVisualStyleBackColor = true;
            this.analysisButton.Click += new System.EventHandler(this.analysisButton_Click);
            // 
            // vibrateAnalysisSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 327);
            this.Controls.Add(this.analysisButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.startTimeTextBox);
            this.Controls.Add(this.endTimeTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "vibrateAnalysisSetting";
            this.Text = "ヴィブラート解析の設定";
            this.Load += new System.EventHandler(this.vibrateAnalysisSetting_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.vibrateAnalysisSetting_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
