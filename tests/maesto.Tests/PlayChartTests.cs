/*
 * Tests the recording and playback window. The tests record from the WAV file named by the
 * MAESTRO_WAVEIN environment variable, pause, resume and stop playback while the analysis chart's
 * time display follows, and check the reverberated stereo playback, which is refused for mono.
 * Buttons are pressed through private ToolStripItem fields. State is read from the status label,
 * whose texts are compared exactly. Playback is waited on with Ui.Pump or a Script When step, each
 * with a time limit, never with a bare sleep.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace maesto.Tests
{
    public class PlayChartTests
    {
        /// <summary>
        /// Toolbar buttons are private fields, reached by reflection.
        /// </summary>
        private static void Press(recPlay rp, string button)
        {
            ((ToolStripItem)Ui.Field(rp, button)).PerformClick();
        }

        private static string Status(recPlay rp)
        {
            return Ui.Text(rp, "toolStripStatusLabel1");
        }

        [Fact]
        public void Record_WritesWhatTheDeviceHandsOnToTheWaveFileUntilStop()
        {
            string dir = WaveTests.TempDir();
            byte[] source = WaveTests.Ramp16(2 * 20000);
            WaveTests.WriteWav(Path.Combine(dir, "in.wav"), 2, 44100, 16, source);
            // Set before the main window starts and cleared in finally, so later tests do not see
            // it.
            Environment.SetEnvironmentVariable("MAESTRO_WAVEIN", Path.Combine(dir, "in.wav"));
            mainscreen ms = Ui.Start();
            try
            {
                recPlay rp = Ui.Player(ms);
                string output = Path.Combine(dir, "rec.wav");
                Ui.Find<TextBox>(rp, "saveTextBox").Text = output;
                Press(rp, "recToolStripButton");
                Assert.Equal("録音中", Status(rp));
                // Waits until the output holds more than the 44-byte canonical WAV header plus
                // every source byte, so the recording has run past the end of the source.
                Ui.Pump(() => new FileInfo(output).Length > 44 + source.Length);
                Press(rp, "stopToolStripButton");
                Assert.Equal("停止", Status(rp));

                CwavName.Cwav wav = new CwavName.Cwav();
                Assert.True(wav.loadWav(output));
                // The output keeps the source format: stereo, 16-bit, 44100 Hz.
                Assert.True(wav.isStereo() && wav.is16bitsPerSample());
                Assert.Equal(44100u, wav.getSamplesPerSec());
                short[] got = wav.getWaveData16();
                Assert.True(got.Length * 2 > source.Length);
                // Every source sample must appear, in order, at the start of the recorded data.
                for (int i = 0; i < source.Length / 2; i++) Assert.Equal(BitConverter.ToInt16(source, i * 2), got[i]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MAESTRO_WAVEIN", null);
                ms.Dispose();
            }
        }

        [Fact]
        public void Record_AsksForTheFileNameFirst()
        {
            using (mainscreen ms = Ui.Start())
            {
                recPlay rp = Ui.Player(ms);
                using (Script s = new Script().Message(DialogResult.OK))
                {
                    Press(rp, "recToolStripButton");
                    Assert.Equal("出力ファイル名を設定してください。", s.Messages.Single());
                }
                Assert.NotEqual("録音中", Status(rp));
            }
        }

        [Fact]
        public void Play_PausesResumesAndStopsWhileTheAnalysedTimeFollows()
        {
            using (mainscreen ms = AnalysisChartTests.Analysed(WaveTests.TempDir(), 2, 16, 44100))
            {
                analysisChartScreen acs = Ui.Chart(ms);
                recPlay rp = Ui.Player(ms);
                // Index 0 is the first and only loaded recording of the analysed screen.
                rp.PlayComboBox.SelectedIndex = 0;
                Press(rp, "playToolStripButton");
                Assert.Equal("再生中", Status(rp));
                int track = 0;
                // The pause is pressed from a When step on the UI timer once the displayed second
                // passes 0.3. The track bar value is captured at that moment.
                using (Script s = new Script().When(() => Convert.ToDouble(acs.TargetSecondText_Text) > 0.3, () =>
                {
                    track = acs.TimeTrackBar.Value;
                    Press(rp, "pauseToolStripButton");
                }))
                {
                    Ui.Pump(() => s.Done);
                }
                // The track bar had moved past 300 when pause was pressed.
                Assert.True(track > 300);
                Assert.Equal("一時停止", Status(rp));
                // A 0.3 s wait lets the display settle. The text is then captured and must not
                // change over the next 0.5 s while paused.
                DateTime wait = DateTime.Now.AddSeconds(0.3);
                Ui.Pump(() => DateTime.Now > wait);
                string paused = acs.TargetSecondText_Text;
                wait = DateTime.Now.AddSeconds(0.5);
                Ui.Pump(() => DateTime.Now > wait);
                Assert.Equal(paused, acs.TargetSecondText_Text);

                // Resuming must move the displayed time again.
                Press(rp, "playToolStripButton");
                Ui.Pump(() => acs.TargetSecondText_Text != paused);
                Press(rp, "stopToolStripButton");
                Assert.Equal("停止", Status(rp));
                // Stop resets the track bar to 0.
                Assert.Equal(0, acs.TimeTrackBar.Value);

                Press(rp, "playToolStripButton");
                // Plays to the end with a 10 s limit. Afterwards the displayed time reads 0.
                Ui.Pump(() => Status(rp) == "再生終了", 10);
                Assert.Equal("0", acs.TargetSecondText_Text);

                // 一時ファイルが無ければ、知らせて再生しない
                System.Collections.ArrayList set = (System.Collections.ArrayList)acs.FilePathSet[0];
                // A FilePathSet entry holds the file name at [0] and the directory at [1]. The
                // temporary copy is the directory plus temp_ and the name.
                File.Delete(set[1] + "\\temp_" + set[0]);
                using (Script s = new Script().Message(DialogResult.OK))
                {
                    Press(rp, "playToolStripButton");
                    Assert.Equal("一時ファイル消失の為、再生できません。", s.Messages.Single());
                }
            }
        }

        [Fact]
        public void ConcertHall_PlaysTheReverberatedCopyOfAStereoRecording()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Ui.Start())
            {
                // Two notes at 8000 Hz stereo make a one-second file, analysed in full.
                Ui.Open(ms, Ui.Scale(dir, "hall.wav", 2, 16, 8000, new double[] { 440, 494 }), 0, 1);
                recPlay rp = Ui.Player(ms);
                rp.PlayComboBox.SelectedIndex = 0;
                Press(rp, "proPlayToolStripButton");
                Assert.Equal("コンサートホール再生", Status(rp));
                // The reverberated copy is written as pro_temp_ plus the file name in the
                // recording's directory.
                Assert.True(File.Exists(dir + "\\pro_temp_hall.wav"));
                // Stopped before dispose so playback does not outlive the test.
                Press(rp, "stopToolStripButton");
            }
        }

        [Fact]
        public void ConcertHall_IsRefusedForAMonoRecording()
        {
            string dir = WaveTests.TempDir();
            using (mainscreen ms = Ui.Start())
            {
                Ui.Open(ms, Ui.Scale(dir, "stereo.wav", 2, 16, 8000, new double[] { 440, 494 }), 0, 1);
                Ui.Open(ms, Ui.Scale(dir, "mono.wav", 1, 8, 8000, new double[] { 440, 494 }), 0, 1);
                recPlay rp = Ui.Player(ms);
                // ステレオの録音を再生して止めてから、モノラルの録音を選ぶ
                rp.PlayComboBox.SelectedIndex = 0;
                Press(rp, "playToolStripButton");
                Press(rp, "stopToolStripButton");
                // Index 1 is the mono recording, because items follow load order.
                rp.PlayComboBox.SelectedIndex = 1;
                using (Script s = new Script().Message(DialogResult.OK))
                {
                    Press(rp, "proPlayToolStripButton");
                    Assert.Equal("プロフェッショナル再生は\r\nモノラル録音に対応していません。", s.Messages.Single());
                }
                // The refusal writes no pro_temp_ copy.
                Assert.False(File.Exists(dir + "\\pro_temp_mono.wav"));
            }
        }
    }
}
