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
        private static readonly double[] scale = { 440, 494, 554, 587 };

        public static double Calibration = 10;

        // 録音を開いて基礎解析まで済ませる
        internal static mainscreen Analysed(string dir, int channels, int bits, int rate)
        {
            string path = Ui.Scale(dir, "scale.wav", channels, bits, rate, scale);
            mainscreen ms = Ui.Start();
            Ui.Open(ms, path, 0, 2);
            analysisChartScreen acs = Ui.Chart(ms);
            acs.AnalysisTargetComboBox.SelectedIndex = 0;
            acs.NoteCalibrationFactor = Calibration;
            acs.AnaToolStripButton.PerformClick();
            return ms;
        }

        [Fact]
        public void BasicAnalysis_FindsTheNotesAndDrawsTheGraphs()
        {
            mainscreen ms = Analysed(WaveTests.TempDir(), 2, 16, 44100);
            try
            {
                analysisChartScreen acs = Ui.Chart(ms);
                Assert.Equal("基礎解析を終了しました。", acs.Comment.Text);
                Assert.Equal(0.1, acs.SplitTime);
                Assert.Equal(acs.GapCent.Count, acs.TargetNoteName.Count);
                Assert.True(acs.TargetNoteName.Count >= 15);
                Assert.Equal("A4", acs.TargetNoteName[2]);
                double played = Convert.ToDouble(acs.PlayerFrequency[2]);
                Assert.InRange(played, 430, 450);
                Assert.Equal(1200 * Math.Log(played / 442, 2), Convert.ToDouble(acs.GapCent[2]), 6);
                Assert.Equal("H4", acs.TargetNoteName[7]);
                Assert.Equal("Cis5", acs.TargetNoteName[12]);
                statusform1 sf = Ui.Strategies(ms)[0];
                Assert.NotNull(sf.GapPictureBox.Image);
                Assert.NotNull(sf.ScorePictureBox.Image);
                Assert.Equal("平均律   ", Ui.Text(sf, "keyToolStripStatusLabel"));
                Assert.True(ms.FreqToolStripMenuItem.Enabled && ms.VibAnaVToolStripMenuItem.Enabled && ms.BrillToolStripMenuItem.Enabled);
            }
            finally
            {
                ms.Dispose();
            }
        }
    }
}
