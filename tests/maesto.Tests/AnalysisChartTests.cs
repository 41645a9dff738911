/*
 * xUnit tests that drive mainscreen end to end. Most run on a recording generated from the four
 * scale frequencies; a few build their own samples and write them with WaveTests.WriteWav. Each
 * test first runs the basic analysis from analysisChartScreen, then clicks a menu item or button.
 * It checks note names, cent gaps, saved text files and drawn images. Dialogs and message boxes
 * are handled by Script objects, built before the click that opens them and disposed after it;
 * their recorded Messages and Done flags are asserted afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace maesto.Tests
{
    public class AnalysisChartTests
    {
        /// <summary>
        /// With the 2-second range and the default 0.1 s columns, these frequencies yield A4 at
        /// column 2, H4 at 7 and Cis5 at 12, five columns (0.5 s) apart.
        /// </summary>
        private static readonly double[] scale = { 440, 494, 554, 587 };

        // 録音を開いて基礎解析まで済ませる
        internal static mainscreen Analysed(string dir, int channels, int bits, int rate)
        {
            return Analysed(Ui.Scale(dir, "scale.wav", channels, bits, rate, scale));
        }

        /// <summary>
        /// Passes the path with the range 0 to end to Ui.Open, picks the first analysis target and
        /// clicks the analyse button, so the returned mainscreen, which the caller disposes, has
        /// its basic analysis done.
        /// </summary>
        private static mainscreen Analysed(string path, double end = 2)
        {
            mainscreen ms = Ui.Start();
            Ui.Open(ms, path, 0, end);
            analysisChartScreen acs = Ui.Chart(ms);
            acs.AnalysisTargetComboBox.SelectedIndex = 0;
            acs.AnaToolStripButton.PerformClick();
            return ms;
        }

        [Fact]
        public void BasicAnalysis_FindsTheNotesAndDrawsTheGraphs()
        {
            using (mainscreen ms = Analysed(WaveTests.TempDir(), 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                Assert.Equal("基礎解析を終了しました。", acs.Comment.Text);
                Assert.Equal(0.1, acs.SplitTime);
                // Each column gets both a note name and a gap, so the two lists stay the same
                // length; at least 15 of the 2 s / 0.1 s columns must be present.
                Assert.Equal(acs.GapCent.Count, acs.TargetNoteName.Count);
                Assert.True(acs.TargetNoteName.Count >= 15);
                Assert.Equal("A4", acs.TargetNoteName[2]);
                double played = Convert.ToDouble(acs.PlayerFrequency[2]);
                Assert.InRange(played, 430, 450);
                // The gap is in cents against centre A 442, 1200 · log2(played / 442), so 440 Hz
                // would give about -7.85 cents; compared to six decimals.
                Assert.Equal(1200 * Math.Log(played / 442, 2), Convert.ToDouble(acs.GapCent[2]), 6);
                // Note names use German spelling: H4 is the 494 Hz B and Cis5 the 554 Hz C sharp.
                Assert.Equal("H4", acs.TargetNoteName[7]);
                Assert.Equal("Cis5", acs.TargetNoteName[12]);
                // The first strategy window must have drawn both its gap graph and its score; the
                // equal-temperament key label carries three trailing spaces.
                statusform1 sf = Ui.Strategies(ms)[0];
                Assert.NotNull(sf.GapPictureBox.Image);
                Assert.NotNull(sf.ScorePictureBox.Image);
                Assert.Equal("平均律   ", Ui.Text(sf, "keyToolStripStatusLabel"));
                // A finished analysis enables the frequency, vibrato and brilliance menu items.
                Assert.True(ms.FreqToolStripMenuItem.Enabled && ms.VibAnaVToolStripMenuItem.Enabled && ms.BrillToolStripMenuItem.Enabled);

                // 一時ファイルが読めなければ、知らせて解析をやめる
                ArrayList set = (ArrayList)acs.FilePathSet[0];
                // Deleting the temp_ copy (directory set[1], name set[0]) makes the second
                // analysis fail to read it; two OK answers are queued and the last message must be
                // the read-failure one.
                File.Delete(set[1] + "\\temp_" + set[0]);
                using (Script s = new Script().Message(DialogResult.OK).Message(DialogResult.OK))
                {
                    acs.AnaToolStripButton.PerformClick();
                    Assert.Equal("ファイル読み込み失敗!!!", s.Messages.Last());
                }
            }
        }

        // 1.2 MHz の録音は 11 kHz に間引けない：一度だけ知らせて解析をやめる
        [Fact]
        public void BasicAnalysis_StopsOnceOnARecordingItCannotThinOut()
        {
            // 240 bytes of 8-bit mono at 1,200,000 Hz are 0.0002 s of silence (128 is the 8-bit
            // midpoint), so the range 0 to 0.0002 spans the whole file.
            string path = Path.Combine(WaveTests.TempDir(), "fast.wav");
            WaveTests.WriteWav(path, 1, 1200000, 8, Enumerable.Repeat((byte)128, 240).ToArray());
            using (mainscreen ms = Ui.Start())
            {
                Ui.Open(ms, path, 0, 0.0002);
                analysisChartScreen acs = Ui.Chart(ms);
                acs.AnalysisTargetComboBox.SelectedIndex = 0;
                using (Script s = new Script())
                {
                    // 200 OK answers are queued so that repeated messages would all be answered
                    // and recorded; Single then asserts that only one appeared.
                    for (int i = 0; i < 200; i++) s.Message(DialogResult.OK);
                    acs.AnaToolStripButton.PerformClick();
                    Assert.Equal("適正なWAVファイルではありません。", s.Messages.Single());
                }
            }
        }

        /// <summary>
        /// Like Analysed but stops after choosing the target, so settings changed next apply to the
        /// first analysis.
        /// </summary>
        private static mainscreen Loaded(string dir)
        {
            mainscreen ms = Ui.Start();
            Ui.Open(ms, Ui.Scale(dir, "scale.wav", 2, 16, 44100, scale), 0, 2);
            Ui.Chart(ms).AnalysisTargetComboBox.SelectedIndex = 0;
            return ms;
        }

        private static void Settings(mainscreen ms, Action<configurationScreen> fill)
        {
            // s.Done is asserted so the test fails if the settings form never reached the fill
            // action.
            using (Script s = new Script().Then(fill))
            {
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "設定(&S)").PerformClick();
                Assert.True(s.Done);
            }
        }

        [Fact]
        public void Settings_ChangeTheNextAnalysis()
        {
            using (mainscreen ms = Loaded(WaveTests.TempDir()))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                string temperament = null;
                Settings(ms, f =>
                {
                    // A 0.04 s split and calibration 10 are entered, and the nested Script answers
                    // the temperament dialog with just intonation in F sharp minor before the
                    // label is read.
                    Ui.Find<ComboBox>(f, "splitTimeComboBox").SelectedItem = "0.04";
                    Ui.Find<TextBox>(f, "calibrationTextBox").Text = "10";
                    using (new Script().Then<temperamentSelectionScreen>(t =>
                    {
                        Ui.Find<RadioButton>(t, "justRadioButton").Checked = true;
                        Ui.Find<RadioButton>(t, "FismollRadioButton").Checked = true;
                        Ui.Click(t, "okayButton");
                    }))
                    {
                        Ui.Click(f, "temperamentButton");
                    }
                    temperament = Ui.Find<Label>(f, "temperamentLabel").Text;
                    Ui.Click(f, "okButton");
                });
                Assert.Equal("純正律 嬰へ短調（Fis moll）", temperament);
                Assert.Equal(0.04, acs.SplitTime);
                Assert.Equal(10, acs.NoteCalibrationFactor);
                Assert.Equal("Fismoll", acs.KeyFlag);

                // With 0.04 s columns A4 now lands at column 5, whose time is 0.04 × 6 = 0.24 s:
                // column i is stamped with its end, (i + 1) × SplitTime.
                acs.AnaToolStripButton.PerformClick();
                Assert.Equal("A4", acs.TargetNoteName[5]);
                Assert.Equal(0.04 * 6, Convert.ToDouble(acs.AnalysisTimeSeries[5]), 9);
                Assert.Equal("純正律 嬰へ短調（Fis moll）   ", Ui.Text(Ui.Strategies(ms)[0], "keyToolStripStatusLabel"));
            }
        }

        [Fact]
        public void Settings_RefuseWhatIsNotANumberAndCancelChangesNothing()
        {
            using (mainscreen ms = Loaded(WaveTests.TempDir()))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                // s is built outside Settings because its message answer and the cancel on the
                // following configurationScreen come after okButton; Ui.Pump is then given s.Done
                // to wait on.
                Script s = new Script();
                Settings(ms, f =>
                {
                    // A=440 is not a number, so OK is refused with a message.
                    Ui.Find<TextBox>(f, "centerATextBox").Text = "A=440";
                    s.Message(DialogResult.OK).Then<configurationScreen>(c => Ui.Click(c, "cancelButton"));
                    Ui.Click(f, "okButton");
                });
                Ui.Pump(() => s.Done);
                Assert.Equal("センターAと音名補正係数には数値を入力して下さい。", s.Messages.Single());
                Settings(ms, f =>
                {
                    Ui.Find<TextBox>(f, "centerATextBox").Text = "440";
                    Ui.Click(f, "cancelButton");
                });
                // Neither the refused entry nor the later cancel changes anything: centre A keeps
                // its default 442 and SplitTime 0.1.
                Assert.Equal(442, acs.CenterA);
                Assert.Equal(0.1, acs.SplitTime);
                s.Dispose();
            }
        }

        [Fact]
        public void FrequencyWindow_ShowsTheSpectrumAtTheChosenTimeSavesItAndTakesSnapshots()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Analysed(dir, 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "周波数特性(&F)").PerformClick();
                freqform fqf = ms.OwnedForms.OfType<freqform>().Single();
                // Setting 0.3 s (column 2, A4) updates the open frequency window's note, strategy
                // name, time label and graph.
                acs.TargetSecondText_Text = "0.3";
                Assert.Equal("A4", fqf.NoteText.Text);
                Assert.Equal("scale.wav", fqf.StrategyNameToolStripStatusLabel.Text);
                Assert.Equal("0.3秒", fqf.SecondToolStripStatusLabel.Text);
                Assert.NotNull(fqf.FreqPictureBox.Image);
                // Checking the log scale must uncheck the linear one.
                Ui.Find<RadioButton>(fqf, "logRadioButton").Checked = true;
                Assert.False(fqf.LinearRadioButton.Checked);

                string text = Path.Combine(dir, "frequency.txt");
                using (Script s = new Script().File((FileDialog)Ui.Field(fqf, "saveFileDialog"), text))
                {
                    ((ToolStripItem)Ui.Field(fqf, "saveToolStripButton")).PerformClick();
                }
                string[] lines = File.ReadAllLines(text);
                Assert.Equal("Frequency[Hz]\tscale.wav 0.3s", lines[0]);
                // The saved spectrum has a header naming the recording and time, then one line per
                // frequency, hence Freq.Count + 1 lines.
                Assert.Equal(acs.Freq.Count + 1, lines.Length);

                using (Script s = new Script().Then<snapShotConfScreen>(f => Ui.Click(f, "okButton")))
                {
                    Ui.Click(fqf, "snapShotButton");
                    Assert.True(s.Done);
                }
                // After one snapshot, entries 1 and 2 of FreqCompArray start with its time and its
                // note name.
                Assert.Equal("0.3", ((ArrayList)fqf.FreqCompArray[1])[0]);
                Assert.Equal("A4", ((ArrayList)fqf.FreqCompArray[2])[0]);

                // 解析の無い時刻 0 では、開いている画面を空にする
                acs.TargetSecondText_Text = "0";
                Assert.Equal("---", fqf.NoteText.Text);
            }
        }

        [Fact]
        public void TimeTrackBar_MovesTheAnalysedTimeAndTheCursors()
        {
            using (mainscreen ms = Analysed(WaveTests.TempDir(), 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                acs.TargetSecondText_Text = "1.2";
                // The track bar counts milliseconds, so 1.2 s is 1200; the FFT column is 1.2 / 0.1
                // - 1 = 11, the column ending at 1.2 s.
                Assert.Equal(1200, acs.TimeTrackBar.Value);
                Assert.Equal(11, acs.FftTargetColumn);
                Assert.Equal("1.2", Ui.Field(Ui.Strategies(ms)[0], "targetSecond"));

                // 空にした時刻は赤線を動かさず、描き直しても落ちない
                acs.TargetSecondText_Text = "";
                Ui.Strategies(ms)[0].Refresh();
                Assert.Equal("1.2", Ui.Field(Ui.Strategies(ms)[0], "targetSecond"));

                acs.TimeTrackBar.Value = 700;
                Ui.Field(acs, "timeTrackBar").GetType();
                // Assigning Value does not raise Scroll, so the private handler is invoked by
                // reflection; 700 ms becomes 0.7 s and column 0.7 / 0.1 - 1 = 6.
                typeof(analysisChartScreen).GetMethod("timeTrackBar_Scroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(acs, new object[] { acs.TimeTrackBar, EventArgs.Empty });
                Assert.Equal("0.7", acs.TargetSecondText_Text);
                Assert.Equal(6, acs.FftTargetColumn);
                Assert.Equal("0.7", Ui.Field(Ui.Strategies(ms)[0], "targetSecond"));
                // Moving the time must not open a frequency window by itself.
                Assert.Empty(ms.OwnedForms.OfType<freqform>());
            }
        }

        [Fact]
        public void FrequencyComparison_DrawsTheChosenSnapshotsSavesAndPrintsThem()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Analysed(dir, 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "周波数特性(&F)").PerformClick();
                freqform fqf = ms.OwnedForms.OfType<freqform>().Single();
                // Two snapshots are taken, at 0.3 s (A4) and 0.8 s (H4), each confirmed with OK on
                // the snapshot settings form.
                foreach (string second in new[] { "0.3", "0.8" })
                {
                    acs.TargetSecondText_Text = second;
                    using (new Script().Then<snapShotConfScreen>(f => Ui.Click(f, "okButton")))
                    {
                        Ui.Click(fqf, "snapShotButton");
                    }
                }

                Script s = new Script().Then<freqCompSelectScreen>(f =>
                {
                    ListBox from = Ui.Find<ListBox>(f, "listBox1");
                    Assert.Equal(2, from.Items.Count);
                    // Only the second snapshot is added, so the first legend names 0.8 s H4 and
                    // the second stays empty; Yes answers the confirmation message.
                    from.SelectedIndex = 1;
                    Ui.Click(f, "addButton");
                    Ui.Click(f, "okButton");
                }).Message(DialogResult.Yes);
                using (s)
                {
                    Ui.Item(ms.MainMenuStrip, "解析(&A)", "周波数比較(&C)").PerformClick();
                }
                Assert.Equal("この設定で周波数を比較します。", s.Messages.Single());
                freqComScreen fcs = ms.OwnedForms.OfType<freqComScreen>().Single();
                Assert.Equal("- scale.wav 0.8s H4", Ui.Find<Label>(fcs, "legendLabel1").Text);
                Assert.Equal("", Ui.Find<Label>(fcs, "legendLabel2").Text);

                string text = Path.Combine(dir, "frequencies.txt");
                using (new Script().File((FileDialog)Ui.Field(fcs, "saveFileDialog"), text))
                {
                    ((ToolStripItem)Ui.Field(fcs, "saveFileToolStripButton")).PerformClick();
                }
                // The saved comparison still names both snapshots in its header, and its line
                // count is tied to FreqCompArray.Count - 2.
                Assert.StartsWith("Frequency[Hz]\tscale.wav 0.3s A4\tscale.wav 0.8s H4", File.ReadAllText(text));
                Assert.Equal(fqf.FreqCompArray.Count - 2, File.ReadAllLines(text).Length);

                // 既定のプリンター（.ci/run が用意する CUPS-PDF）へ印刷する
                string pdf = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
                // Counting the PDF files before printing lets the wait below detect a new one; a
                // missing directory counts as 0.
                int printed = Directory.Exists(pdf) ? Directory.GetFiles(pdf).Length : 0;
                using (new Script().Accept((CommonDialog)Ui.Field(fcs, "printDialog")))
                {
                    ((ToolStripItem)Ui.Field(fcs, "printToolStripButton")).PerformClick();
                }
                Ui.Pump(() => Directory.Exists(pdf) && Directory.GetFiles(pdf).Length > printed, 30);
            }
        }

        [Fact]
        public void FrequencyComparison_SaysSoWithoutSnapshots()
        {
            using (mainscreen ms = Analysed(WaveTests.TempDir(), 2, 16, 44100))
            {
                string said = null;
                Script s = new Script().Then<freqCompSelectScreen>(f =>
                {
                    // The selection form's label is read before its OK is clicked; with nothing
                    // chosen the next message asks for an item to draw.
                    said = Ui.Find<Label>(f, "messageLabel").Text;
                    Ui.Click(f, "okButton");
                }).Message(DialogResult.OK);
                using (s)
                {
                    Ui.Item(ms.MainMenuStrip, "解析(&A)", "周波数比較(&C)").PerformClick();
                }
                Assert.StartsWith("スナップショットがありません。", said);
                Assert.Equal("描画するアイテムを指定して下さい。", s.Messages.Single());
            }
        }

        [Fact]
        public void NoteCorrection_ShowsTheNearestNoteAndTheGapInCents()
        {
            using (mainscreen ms = Analysed(WaveTests.TempDir(), 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                acs.TargetSecondText_Text = "0.3";
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "音程矯正(&N)").PerformClick();
                noteGapInspecterScreen ng = ms.OwnedForms.OfType<noteGapInspecterScreen>().Single();
                // The correction form shows the played frequency rounded to whole hertz, the
                // nearest note, and the gap to one decimal with an explicit plus sign.
                double played = Math.Round(Convert.ToDouble(acs.PlayerFrequency[2]));
                Assert.Equal(Convert.ToString(played), Ui.Find<TextBox>(ng, "freqTextBox").Text);
                Assert.Equal("A4", Ui.Find<Label>(ng, "noteLabel").Text);
                Assert.Equal("+" + Math.Round(1200 * Math.Log(played / 442, 2), 1) + " セント", Ui.Find<Label>(ng, "centLabel").Text);

                // 466 Hz lies below Ais4, 442 × 2^(1/12) ≈ 468.3 Hz: 1200 · log2(466 / 468.3) ≈
                // -8.45, shown as -8.5.
                Ui.Find<TextBox>(ng, "freqTextBox").Text = "466";
                Ui.Click(ng, "calcButton");
                Assert.Equal("Ais4", Ui.Find<Label>(ng, "noteLabel").Text);
                Assert.Equal("-8.5 セント", Ui.Find<Label>(ng, "centLabel").Text);
            }
        }

        [Fact]
        public void GapDistribution_ListsEachNoteWithItsAverageGaps()
        {
            using (mainscreen ms = Analysed(WaveTests.TempDir(), 2, 16, 44100))
            {
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "音程ずれ分布(&D)").PerformClick();
                problemNotesScreen pn = ms.OwnedForms.OfType<problemNotesScreen>().Single();
                ListView list = Ui.Find<ListView>(pn, "noteListView");
                // Each scale note appears once, in scale order; column 1 is its first average gap
                // rounded to one decimal, and column 2 shows --- for A4.
                Assert.Equal(new[] { "A4", "H4", "Cis5", "D5" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                ArrayList a4 = (ArrayList)Ui.Chart(ms).NoteGapScoreList[0];
                Assert.Equal(Convert.ToString(Math.Round(Convert.ToDouble(a4[0]), 1)), list.Items[0].SubItems[1].Text);
                Assert.Equal("---", list.Items[0].SubItems[2].Text);
            }
        }

        [Fact]
        public void RaiseAndBrillianceLists_OpenForTheAnalysedStrategyAndScrollByTheWheel()
        {
            // Ten notes spread over a 5-second range give longer lists to draw and scroll.
            double[] notes = { 262, 294, 330, 349, 392, 440, 494, 523, 587, 659 };
            using (mainscreen ms = Analysed(Ui.Scale(WaveTests.TempDir(), "long.wav", 2, 16, 44100, notes), 5))
            {
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "立ち上がりリスト(&R)").PerformClick();
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "輝きリスト(&B)").PerformClick();
                edgeAnalysisScreen eas = ms.OwnedForms.OfType<edgeAnalysisScreen>().Single();
                Assert.True(eas.Visible);
                Assert.True(ms.OwnedForms.OfType<brillianceAnalysisScreen>().Single().Visible);
                Assert.Equal("輝きリストを表示しました。", Ui.Chart(ms).Comment.Text);

                // 音の間隔の最大は 0.5 秒（1 秒に切り上げ）：1 秒の目盛りは 150 px 先
                System.Drawing.Bitmap first = (System.Drawing.Bitmap)Ui.Find<PictureBox>(eas, "pictureBox1").Image;
                Assert.Equal(System.Drawing.Color.YellowGreen.ToArgb(), first.GetPixel(165, 38).ToArgb());

                // ホイール 1 目盛りで 15 px（表示し直しても同じ）
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "立ち上がりリスト(&R)").PerformClick();
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "輝きリスト(&B)").PerformClick();
                foreach (Form list in new Form[] { eas, ms.OwnedForms.OfType<brillianceAnalysisScreen>().Single() })
                {
                    // OnMouseWheel is protected, so it is invoked by reflection with delta -120,
                    // one notch, on each list form in turn; AutoScrollPosition.Y must then be -15.
                    typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
                    Assert.Equal(-15, ((Panel)Ui.Field(list, "pnlList")).AutoScrollPosition.Y);
                }
            }
        }

        [Fact]
        public void RaiseAndBrillianceLists_OpenForAHeldNoteWithoutChanges()
        {
            // Four equal 440 Hz notes make one held pitch with no note changes.
            using (mainscreen ms = Analysed(Ui.Scale(WaveTests.TempDir(), "held.wav", 2, 16, 44100, new double[] { 440, 440, 440, 440 })))
            {
                // Load の中の例外は Mono では例外の画面になる：それを受け取る
                Exception thrown = null;
                System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown = e.Exception;
                // The handler is removed before asserting so it does not stay attached to
                // Application for later tests.
                Application.ThreadException += caught;
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "立ち上がりリスト(&R)").PerformClick();
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "輝きリスト(&B)").PerformClick();
                Application.ThreadException -= caught;
                Assert.Null(thrown);
                Assert.True(ms.OwnedForms.OfType<edgeAnalysisScreen>().Single().Visible);
                Assert.True(ms.OwnedForms.OfType<brillianceAnalysisScreen>().Single().Visible);
                Assert.Equal("輝きリストを表示しました。", Ui.Chart(ms).Comment.Text);
            }
        }

        // 低めの F6 (1378.3 Hz) と倍音：第4倍音は間引き後 (11025 Hz) の半分を超えるので、その強度は 0（折り返した成分を拾わない）
        [Fact]
        public void BasicAnalysis_TakesNoHarmonicAboveHalfTheSamplingRate()
        {
            string dir = WaveTests.TempDir();
            // Two seconds of 16-bit mono at 44100 Hz; the peak sum 0.4 + 3 × 0.1 = 0.7 keeps
            // samples inside the short range.
            short[] samples = new short[2 * 44100];
            for (int n = 0; n < samples.Length; n++)
            {
                double w = 2 * Math.PI * 1378.3 * n / 44100;
                samples[n] = (short)(32767 * (0.4 * Math.Sin(w) + 0.1 * Math.Sin(2 * w) + 0.1 * Math.Sin(3 * w) + 0.1 * Math.Sin(4 * w)));
            }
            byte[] data = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, data, 0, data.Length);
            WaveTests.WriteWav(Path.Combine(dir, "f6.wav"), 1, 44100, 16, data);
            using (mainscreen ms = Analysed(Path.Combine(dir, "f6.wav")))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                ArrayList harmonics = (ArrayList)Ui.Field(acs, "harmonicFreqIntensity");
                Assert.Equal("F6", acs.TargetNoteName[5]);
                Assert.True(Convert.ToDouble(((ArrayList)harmonics[2])[5]) > 0);
                // Harmonics 2 to 4 are 2756.6, 4134.9 and 5513.2 Hz; half of 11025 is 5512.5, so
                // index 2 (third harmonic) must be positive and index 3 (fourth) exactly 0.
                Assert.Equal(0d, ((ArrayList)harmonics[3])[5]);
            }
        }

        // 300 + 350 + 2100 Hz の和音（2100 Hz が最大）を 1 秒、続いてごく小さな A4 を 1 秒
        [Fact]
        public void Analyses_TakeTheLowestSubharmonicThatPassesAndDropQuietColumns()
        {
            string dir = WaveTests.TempDir();
            short[] samples = new short[2 * 44100];
            for (int n = 0; n < samples.Length; n++)
            {
                double t = (double)n / 44100;
                // First second: 0.1 + 0.1 + 0.4 stays in range; second second: 0.0005 × 32767 ≈
                // 16, far below the chord.
                samples[n] = (short)(32767 * (n < 44100
                    ? 0.1 * Math.Sin(2 * Math.PI * 300 * t) + 0.1 * Math.Sin(2 * Math.PI * 350 * t) + 0.4 * Math.Sin(2 * Math.PI * 2100 * t)
                    : 0.0005 * Math.Sin(2 * Math.PI * 440 * t)));
            }
            byte[] data = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, data, 0, data.Length);
            WaveTests.WriteWav(Path.Combine(dir, "chord.wav"), 1, 44100, 16, data);
            using (mainscreen ms = Analysed(Path.Combine(dir, "chord.wav")))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                // Column 4 lies in the chord and is named D4, about 295 Hz at centre A 442, near
                // the 300 Hz part rather than the loudest 2100 Hz; column 14 (1.4 to 1.5 s) lies
                // in the quiet A4 and is flagged as low volume.
                Assert.Equal("D4", acs.TargetNoteName[4]);
                Assert.Equal("ノイズ: 音量(小)", acs.NoiseAlert[14]);

                Ui.Item(ms.MainMenuStrip, "解析(&A)", "ヴィブラート診断(&V)").PerformClick();
                Ui.Click(ms.OwnedForms.OfType<vibrateAnalysisScreen>().Single(), "detailButton");
                vibrateAnalysisSetting setting = ms.OwnedForms.OfType<vibrateAnalysisSetting>().Single();
                // The detailed vibrato analysis runs with its default range, and its single
                // message is answered OK.
                using (new Script().Message(DialogResult.OK))
                {
                    Ui.Click(setting, "analysisButton");
                }
                ArrayList played = (ArrayList)Ui.Field(setting, "vibPlayerFrequency");
                ArrayList points = (ArrayList)Ui.Field(setting, "vibTargetNotePoint");
                // Point 22 of the vibrato analysis also lands near 300 Hz, and every note point
                // after the first 100 equals 10000.
                Assert.InRange(Convert.ToDouble(played[22]), 295, 305);
                Assert.True(points.Cast<int>().Skip(100).All(p => p == 10000));
                // 基礎解析の音名はそのまま
                Assert.Equal(acs.GapCent.Count, acs.TargetNoteName.Count);
            }
        }

        [Fact]
        public void Vibrato_DrawsTheGapsOfTheNoteAndOpensTheDetailedAnalysis()
        {
            using (mainscreen ms = Analysed(WaveTests.TempDir(), 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                Ui.Item(ms.MainMenuStrip, "解析(&A)", "ヴィブラート診断(&V)").PerformClick();
                vibrateAnalysisScreen vas = ms.OwnedForms.OfType<vibrateAnalysisScreen>().Single();
                Assert.Equal("scale.wav", vas.TargetToolStripStatusLabel.Text);
                acs.TargetSecondText_Text = "0.8";
                System.Windows.Forms.DataVisualization.Charting.Chart chart = vas.VibrateChart;
                // At 0.8 s (H4) the chart holds 5 points in series 0 and 2 in series 2, with the X
                // axis ending at 1.0; track bar value 10 then moves the axis minimum to -0.5.
                Assert.Equal(5, chart.Series[0].Points.Count);
                Assert.Equal(2, chart.Series[2].Points.Count);
                Assert.Equal("H4", vas.NoteLabel.Text);
                Assert.Equal("0.8 [s]", vas.TimeToolStripStatusLabel.Text);
                Assert.Equal(1.0, chart.ChartAreas[0].AxisX.Maximum);
                vas.TimeTrackBar.Value = 10;
                typeof(vibrateAnalysisScreen).GetMethod("timeTrackBar_Scroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(vas, new object[] { vas.TimeTrackBar, EventArgs.Empty });
                Assert.Equal(-0.5, chart.ChartAreas[0].AxisX.Minimum);

                Ui.Click(vas, "detailButton");
                vibrateAnalysisSetting setting = ms.OwnedForms.OfType<vibrateAnalysisSetting>().Single();
                // The end time defaults to 1.9; 1.9秒 is not a number and is refused with the range
                // message.
                Assert.Equal("1.9", Ui.Find<TextBox>(setting, "endTimeTextBox").Text);
                using (Script s = new Script().Message(DialogResult.OK))
                {
                    Ui.Find<TextBox>(setting, "endTimeTextBox").Text = "1.9秒";
                    Ui.Click(setting, "analysisButton");
                    Assert.Equal("録音の範囲内で、開始時刻 < 終了時刻 となるように、6秒間以内で指定して下さい。", s.Messages.Single());
                }
                // 1秒に満たない区間も、途中から始まる区間も解析する
                using (new Script().Message(DialogResult.OK))
                {
                    Ui.Find<TextBox>(setting, "startTimeTextBox").Text = "0.2";
                    Ui.Find<TextBox>(setting, "endTimeTextBox").Text = "0.7";
                    Ui.Click(setting, "analysisButton");
                }
                // The accepted 0.2 to 0.7 s range opens a vibrateResultScreen as an MDI child
                // whose two picture boxes both hold images.
                vibrateResultScreen result = ms.MdiChildren.OfType<vibrateResultScreen>().Single();
                Assert.NotNull(result.GapPictureBox.Image);
                Assert.NotNull(result.ScorePictureBox.Image);
            }
        }

        [Fact]
        public void WaveTextOutput_WritesTimeAndAmplitudeOfTheRange()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Analysed(dir, 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                string text = Path.Combine(dir, "wave.txt");
                using (new Script().Then<recTextSettingScreen>(f =>
                {
                    Ui.Find<TextBox>(f, "startTimeTextBox").Text = "0.5";
                    Ui.Find<TextBox>(f, "endTimeTextBox").Text = "0.6";
                    Ui.Find<TextBox>(f, "fileTextBox").Text = text;
                    Ui.Click(f, "okButton");
                }))
                {
                    ((ToolStripItem)Ui.Field(acs, "recTextSavetoolStripButton")).PerformClick();
                }
                string[] lines = File.ReadAllLines(text);
                // Rows cover every sample time from 0.5 to 0.6 inclusive; the first row is that
                // time, a tab and its wave value.
                int first = acs.Time.Cast<object>().ToList().FindIndex(t => Convert.ToDouble(t) >= 0.5);
                Assert.Equal(acs.Time.Cast<object>().Count(t => Convert.ToDouble(t) >= 0.5 && Convert.ToDouble(t) <= 0.6), lines.Length);
                Assert.Equal(acs.Time[first] + "\t" + acs.WaveData[first], lines[0]);
            }
        }

        [Fact]
        public void AnalysisSummary_SavesOneTabSeparatedRowPerColumn()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Analysed(dir, 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                string text = Path.Combine(dir, "summary.txt");
                using (new Script().File((FileDialog)Ui.Field(acs, "analysisSummarySaveFileDialog"), text))
                {
                    ((ToolStripItem)Ui.Field(acs, "analysisSummaryFileToolStripMenuItem")).PerformClick();
                }
                string[] lines = File.ReadAllText(text).Split('\n');
                Assert.Equal("scale.wav", lines[0]);
                Assert.Equal("時刻[秒]\t演奏周波数\t目標周波数\t音程ずれ[セント]\t音量\t音名\tノイズアラート", lines[2]);
                string[] row = lines[5].Split('\t');
                Assert.Equal(new[] { "0.3", "A4", "OK" }, new[] { row[0], row[5], row[6] });
                // Three lines come before the rows and one after them, hence
                // AnalysisTimeSeries.Count + 4.
                Assert.Equal(acs.AnalysisTimeSeries.Count + 4, lines.Length);
            }
        }
    }
}
