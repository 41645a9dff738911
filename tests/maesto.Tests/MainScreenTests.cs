/*
 * Drives the main MDI window through its menus and checks startup, the cap on strategy windows,
 * loading a recording with an analysis range, refusing bad ranges, exit, reopening closed charts,
 * window arrangement, the help entries, and closing strategies. Most tests start the window with
 * Ui.Start. Before a menu click that opens modal dialogs, a test queues the answers in a Script,
 * whose timer replies while the click is still blocked. Recordings are sine scales that Ui.Scale
 * writes into a temporary directory, and Ui.Open picks the file and types the start and end
 * seconds. Private state such as m_sf and the file dialog is read by reflection through Ui.Field.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace maesto.Tests
{
    public class MainScreenTests
    {
        /// <summary>
        /// Four note frequencies for Ui.Scale. Each note lasts half a second, so a file built from
        /// this array is two seconds long, which the 0.5–1.5 and 0–2 ranges below depend on.
        /// </summary>
        private static readonly double[] scale = { 440, 494, 554, 587 };

        [Fact]
        public void Start_ShowsTheSplashThenBothChartsAndOneNewStrategy()
        {
            // Built here rather than with Ui.Start so the boot-screen step can set a flag. Unlike
            // Ui.Start, this step does not close the screen.
            mainscreen ms = new mainscreen();
            bool splash = false;
            // The Script exists before Show, so its timer is already polling for a visible
            // bootingScreen when Show runs.
            using (new Script().Then<bootingScreen>(f => splash = true))
            {
                ms.Show();
            }
            try
            {
                Assert.True(splash);
                // Ui.Chart and Ui.Player take the last undisposed owned form of each type, so this
                // checks that both chart windows exist and are shown.
                Assert.True(Ui.Chart(ms).Visible && Ui.Player(ms).Visible);
                Assert.Equal("New Strategy", ms.MdiChildren.Single().Text);
                Assert.True(ms.MainMenuStrip.Enabled);
            }
            finally
            {
                // Disposed in finally so a failed assertion does not leave the window open for
                // later tests.
                ms.Dispose();
            }
        }

        [Fact]
        public void NewStrategy_OpensAWindowOnlyOnceTheLastOneIsUsed()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Ui.Start())
            {
                // Ui.Item matches exact item text, including the ampersand mnemonic, and throws
                // unless each level has exactly one match.
                ToolStripItem menu = Ui.Item(ms.MainMenuStrip, "ファイル(&F)", "新規作成(&N)");
                // 閉じた新規画面は作り直す
                ms.MdiChildren.Single().Close();
                // The two clicks after closing the only child leave one window. The first
                // recreates the blank strategy, and the second adds nothing while that blank
                // window is still unused.
                menu.PerformClick();
                menu.PerformClick();
                Assert.Single(ms.MdiChildren);
                ms.MdiChildren.Single().Close();
                // No child is open, so loading a.wav creates its own window titled with the file
                // name. The first toolbar button then adds a blank New Strategy, because no unused
                // window remains.
                Ui.Open(ms, Ui.Scale(dir, "a.wav", 1, 8, 8000, scale), 0, 1);
                ((ToolStrip)Ui.Field(ms, "toolStrip")).Items[0].PerformClick();
                Assert.Equal(new[] { "a.wav", "New Strategy" }, ms.MdiChildren.Select(f => f.Text).ToArray());

                // 20個を超えるとメッセージ
                for (int i = 0; i < 19; i++)
                {
                    // Two windows exist before the loop. Since 2 + 19 would be 21 but the count
                    // checked below is 20, one of these opens must fill the blank New Strategy
                    // window instead of adding one.
                    Ui.Open(ms, Ui.Scale(dir, "s" + i + ".wav", 1, 8, 8000, new double[] { 440 }), 0, 0.5);
                }
                // At 20 windows, New only shows the limit message. The Script answers it with OK
                // and keeps its text.
                using (Script s = new Script().Message(DialogResult.OK))
                {
                    menu.PerformClick();
                    // Single shows that the click raised exactly one message box and no window.
                    Assert.Equal("ストラテジー作成は20個までです。", s.Messages.Single());
                }
                Assert.Equal(20, ms.MdiChildren.Length);

                // 21個目の録音は、読み込みの失敗を知らせて何も加えない
                using (Script s = new Script().File((FileDialog)Ui.Field(ms, "waveOpenFileDialog"), Ui.Scale(dir, "t.wav", 1, 8, 8000, scale))
                    .Message(DialogResult.OK).Message(DialogResult.OK))
                {
                    Ui.Item(ms.MainMenuStrip, "ファイル(&F)", "開く(&O)", "録音ファイル(&R)").PerformClick();
                    Assert.Equal("ストラテジー作成は20個までです。", s.Messages[0]);
                }
                // The refused file adds no FilePathSet entry: a.wav plus the 19 scale files make
                // 20.
                Assert.Equal(20, ms.FilePathSet.Count);
            }
        }

        [Fact]
        public void OpenRecording_FillsTheStrategyAndCutsTheRange()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Ui.Start())
            {
                // 16-bit stereo at 44100 Hz, analysed from 0.5 to 1.5 s.
                Ui.Open(ms, Ui.Scale(dir, "stereo.wav", 2, 16, 44100, scale), 0.5, 1.5);
                statusform1 sf = Ui.Strategies(ms)[0];
                Assert.Equal("44100Hz", Ui.Text(sf, "sampleFreqToolStripStatusLabel"));
                Assert.Equal("16bit", Ui.Text(sf, "bitRateToolStripStatusLabel"));
                Assert.Equal("STEREO", sf.StemonoToolStripStatusLabel_Text);
                Assert.Equal("stereo.wav", sf.Text);
                Assert.NotNull(sf.VolumeLPictureBox.Image);
                Assert.NotNull(sf.VolumeRPictureBox.Image);
                Assert.NotNull(sf.TimeScalePictureBox.Image);
                // Element 3 of the first FilePathSet entry is read as a double and compared to six
                // places. It is 1.0 here, the same as 1.5 − 0.5.
                Assert.Equal(1.0, Convert.ToDouble(((ArrayList)ms.FilePathSet[0])[3]), 6);
                CwavName.Cwav cut = new CwavName.Cwav();
                // The cut copy sits beside the source as temp_ plus the file name. One second of
                // 44100 Hz stereo holds 44100 × 2 = 88200 16-bit samples.
                Assert.True(cut.loadWav(dir + "\\temp_stereo.wav"));
                Assert.Equal(44100 * 2, cut.getWaveData16().Length);

                // 8-bit mono at 22050 Hz, analysed over the whole two seconds (four half-second
                // notes).
                Ui.Open(ms, Ui.Scale(dir, "mono.wav", 1, 8, 22050, scale), 0, 2);
                statusform1 sf2 = Ui.Strategies(ms)[1];
                Assert.Equal("8bit", Ui.Text(sf2, "bitRateToolStripStatusLabel"));
                Assert.Equal("MONO", sf2.StemonoToolStripStatusLabel_Text);
                Assert.NotNull(sf2.VolumeLPictureBox.Image);
                // A mono recording leaves the right-channel volume picture empty.
                Assert.Null(sf2.VolumeRPictureBox.Image);
                // Both chart windows list the loaded recordings in load order.
                Assert.Equal(new[] { "stereo.wav", "mono.wav" }, Ui.Chart(ms).AnalysisTargetComboBox.Items.Cast<string>().ToArray());
                Assert.Equal(new[] { "stereo.wav", "mono.wav" }, Ui.Player(ms).PlayComboBox.Items.Cast<string>().ToArray());
            }
        }

        [Fact]
        public void AnalysisRange_RefusesWhatIsOutsideTheRecordingAndCancelLoadsNothing()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Ui.Start())
            {
                // Each pair is start and end text: end before start, end past the two-second file,
                // a negative start, and a non-numeric start.
                string[][] wrong = { new[] { "1", "0.5" }, new[] { "0", "9" }, new[] { "-1", "1" }, new[] { "a", "1" } };
                // The timer starts in the constructor, but every step waits for its own window, so
                // queuing all steps before the click loses nothing.
                Script s = new Script().File((FileDialog)Ui.Field(ms, "waveOpenFileDialog"), Ui.Scale(dir, "a.wav", 1, 8, 8000, scale));
                foreach (string[] w in wrong)
                {
                    // For each bad pair, the texts and OK go into the range dialog, and then the
                    // refusal message is answered with OK. The next Then step only succeeds if the
                    // range dialog is visible again.
                    s.Then<analysisTermIndicationScreen>(f =>
                    {
                        Ui.Find<TextBox>(f, "startTimeTextBox").Text = w[0];
                        Ui.Find<TextBox>(f, "endTimeTextBox").Text = w[1];
                        Ui.Click(f, "okButton");
                    }).Message(DialogResult.OK);
                }
                // Cancel ends the attempts without loading.
                s.Then<analysisTermIndicationScreen>(f => Ui.Click(f, "cancelButton"));
                using (s)
                {
                    Ui.Item(ms.MainMenuStrip, "ファイル(&F)", "開く(&O)", "録音ファイル(&R)").PerformClick();
                    // Done proves that every queued step ran, so the range dialog reappeared after
                    // each of the four refusals.
                    Assert.True(s.Done);
                }
                // One message per bad pair.
                Assert.Equal(4, s.Messages.Count);
                Assert.Empty(ms.FilePathSet);
                Assert.Empty(Ui.Chart(ms).AnalysisTargetComboBox.Items);
                // The blank startup strategy in slot 0 stays unfilled, so its mono/stereo label is
                // still empty.
                Assert.Equal("", Ui.Strategies(ms)[0].StemonoToolStripStatusLabel_Text);
            }
        }

        [Fact]
        public void Exit_ClosesTheProgram()
        {
            // Not in a using block, because exiting disposes the window itself.
            mainscreen ms = Ui.Start();
            Ui.Open(ms, Ui.Scale(WaveTests.TempDir(), "a.wav", 1, 8, 8000, scale), 0, 1);
            // The Exit item shows a message box, answered Yes, before the window is disposed.
            using (new Script().Message(DialogResult.Yes))
            {
                Ui.Item(ms.MainMenuStrip, "ファイル(&F)", "終了(&E)").PerformClick();
            }
            Assert.True(ms.IsDisposed);
        }

        [Fact]
        public void View_ReopensAClosedChartWithTheLoadedStrategies()
        {
            using (mainscreen ms = Ui.Start())
            {
                Ui.Open(ms, Ui.Scale(WaveTests.TempDir(), "a.wav", 1, 8, 8000, scale), 0, 1);
                // After closing, Ui.Chart and Ui.Player skip the disposed forms, so the lookups
                // below return the reopened ones.
                Ui.Chart(ms).Close();
                Ui.Player(ms).Close();
                Ui.Item(ms.MainMenuStrip, "表示(&V)", "解析チャート(&A)").PerformClick();
                Ui.Item(ms.MainMenuStrip, "表示(&V)", "プレイチャート(&P)").PerformClick();
                // The reopened windows are refilled from the recordings already loaded.
                Assert.Equal("a.wav", Ui.Chart(ms).AnalysisTargetComboBox.Items.Cast<string>().Single());
                Assert.Equal("a.wav", Ui.Player(ms).PlayComboBox.Items.Cast<string>().Single());
                Assert.True(Ui.Chart(ms).Visible && Ui.Player(ms).Visible);
            }
        }

        [Fact]
        public void Window_CascadesAndTilesTheStrategies()
        {
            using (mainscreen ms = Ui.Start())
            {
                Ui.Open(ms, Ui.Scale(WaveTests.TempDir(), "a.wav", 1, 8, 8000, scale), 0, 1);
                // Two strategy children: the a.wav one and a new blank one.
                Ui.Item(ms.MainMenuStrip, "ファイル(&F)", "新規作成(&N)").PerformClick();
                Form[] sf = ms.MdiChildren;
                // Tiling gives both children equal width, the same left edge, and different tops.
                Ui.Item(ms.MainMenuStrip, "ウィンドウ(&W)", "並べて表示(&T)").PerformClick();
                Assert.Equal(sf[0].Width, sf[1].Width);
                Assert.True(sf[0].Top != sf[1].Top && sf[0].Left == sf[1].Left);
                // Cascading offsets both top and left.
                Ui.Item(ms.MainMenuStrip, "ウィンドウ(&W)", "重ねて表示(&C)").PerformClick();
                Assert.True(sf[0].Top != sf[1].Top && sf[0].Left != sf[1].Left);
            }
        }

        [Fact]
        public void Help_ShowsTheGuideTheManualRegistrationAndVersion()
        {
            using (mainscreen ms = Ui.Start())
            {
                Ui.Item(ms.MainMenuStrip, "ヘルプ(&H)", "オペレーションガイド(&G)").PerformClick();
                // The guide opens as a visible owned form of the main window.
                Assert.True(ms.OwnedForms.OfType<operationHelpScreen>().Single().Visible);

                bool registration = false;
                // The registration dialog is modal, so the step records that it appeared and
                // closes it with its OK button.
                using (new Script().Then<registrationScreen>(f => { registration = true; Ui.Click(f, "okButton"); }))
                {
                    Ui.Item(ms.MainMenuStrip, "ヘルプ(&H)", "ユーザー登録(&R)").PerformClick();
                }
                Assert.True(registration);

                Ui.Item(ms.MainMenuStrip, "ヘルプ(&H)", "MAESTROのヴァージョン情報(&A)").PerformClick();
                versionScreen vs = ms.OwnedForms.OfType<versionScreen>().Single();
                // The version label text is compared exactly.
                Assert.Equal("バージョン 1.0.0.0", Ui.Find<Label>(vs, "versionLabel").Text);

                // このマシンには PDF を開くものがない：手元のマニュアルを画面に出し、それも無ければ知らせる
                string cwd = Environment.CurrentDirectory;
                // An empty temporary directory as the working directory means the manual lookup
                // finds nothing at first.
                Environment.CurrentDirectory = WaveTests.TempDir();
                try
                {
                    using (Script s = new Script().Message(DialogResult.OK))
                    {
                        Ui.Item(ms.MainMenuStrip, "ヘルプ(&H)", "オンラインマニュアル(&M)").PerformClick();
                        Assert.Equal("有効なマニュアルが見つかりませんでした。\nサンプル工房へお問い合わせください。", s.Messages.Single());
                    }
                    // A file named maestro_manual.pdf holding just a PDF header line is enough for
                    // the manual to appear in an owned form that contains a WebBrowser.
                    File.WriteAllText("maestro_manual.pdf", "%PDF-1.4");
                    Ui.Item(ms.MainMenuStrip, "ヘルプ(&H)", "オンラインマニュアル(&M)").PerformClick();
                    Assert.True(ms.OwnedForms.Single(f => f.Controls.OfType<WebBrowser>().Any()).Visible);
                }
                finally
                {
                    // Restored in finally so later code resolves relative paths against the
                    // previous directory.
                    Environment.CurrentDirectory = cwd;
                }
            }
        }

        [Fact]
        public void StrategyClose_AsksAndTakesTheStrategyOutOfBothLists()
        {
            using (mainscreen ms = Ui.Start())
            {
                string dir = WaveTests.TempDir();
                string path = Ui.Scale(dir, "a.wav", 1, 8, 8000, scale);
                string last = Ui.Scale(dir, "b.wav", 1, 8, 8000, scale);
                Ui.Open(ms, path, 0, 1);
                Ui.Open(ms, last, 0, 1);
                Form a = ms.MdiChildren.First(f => f.Text == "a.wav");
                // Closing a strategy asks for confirmation. No cancels the close, and the form
                // stays alive.
                using (Script s = new Script().Message(DialogResult.No))
                {
                    a.Close();
                    Assert.Equal("このストラテジーを終了しますか？", s.Messages.Single());
                }
                Assert.False(a.IsDisposed);
                using (new Script().Message(DialogResult.Yes))
                {
                    a.Close();
                }
                Assert.True(a.IsDisposed);
                // Yes disposes the form and removes a.wav from both combo boxes.
                Assert.Equal("b.wav", Ui.Chart(ms).AnalysisTargetComboBox.Items.Cast<string>().Single());
                Assert.Equal("b.wav", Ui.Player(ms).PlayComboBox.Items.Cast<string>().Single());

                // 閉じた録音を開き直すと、同じ番号の新しい画面と両方のリストに戻る
                Ui.Open(ms, path, 0, 1);
                // Slot 0 of m_sf held the disposed a.wav form and now holds a live new one.
                Assert.Equal("a.wav", Ui.Strategies(ms)[0].Text);
                Assert.False(Ui.Strategies(ms)[0].IsDisposed);
                // The reopened file is appended after b.wav, not put back in its old place.
                Assert.Equal(new[] { "b.wav", "a.wav" }, Ui.Chart(ms).AnalysisTargetComboBox.Items.Cast<string>());
                Assert.Equal(new[] { "b.wav", "a.wav" }, Ui.Player(ms).PlayComboBox.Items.Cast<string>());

                // 最後の録音の開き直しを取り消しても、次の録音は新しい画面に開く
                using (new Script().Message(DialogResult.Yes))
                {
                    // Closes b.wav, which sits in slot 1.
                    Ui.Strategies(ms)[1].Close();
                }
                // Reopening b.wav but cancelling the range dialog must not bring slot 1 back to
                // life.
                using (new Script().File((FileDialog)Ui.Field(ms, "waveOpenFileDialog"), last).Then<analysisTermIndicationScreen>(f => Ui.Click(f, "cancelButton")))
                {
                    Ui.Item(ms.MainMenuStrip, "ファイル(&F)", "開く(&O)", "録音ファイル(&R)").PerformClick();
                }
                Assert.True(Ui.Strategies(ms)[1].IsDisposed);
                // The next recording goes to slot 2, a new form, while slot 1 stays disposed.
                Ui.Open(ms, Ui.Scale(dir, "c.wav", 1, 8, 8000, scale), 0, 1);
                Assert.Equal("c.wav", Ui.Strategies(ms)[2].Text);
            }
        }
    }
}
