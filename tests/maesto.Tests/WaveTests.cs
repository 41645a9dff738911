/*
 * Tests a split-radix FFT routine, a tool that cuts a time range out of a WAV file, and how the
 * WAV loader handles bad input. Shared helpers make a fresh temp directory, write PCM WAV files
 * through WavWriter and build a 16-bit ramp. The cut test writes a file, runs wavCut on it and
 * reads the result back with Cwav.
 */
using System;
using System.IO;
using System.Linq;
using BelraVan.Math.OrthogonalTransform;
using MMSYSTEM;
using RIFF;
using Xunit;

namespace maesto.Tests
{
    public class WaveTests
    {
        internal static string TempDir()
        {
            // The "N" GUID format adds 32 hex digits, so each call gets a directory of its own;
            // nothing here deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "maesto_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static void WriteWav(string path, int channels, int rate, int bits, byte[] data)
        {
            WavWriter ww = new WavWriter(path, WinMMHelper.WAVEFORMATEX_PCM(channels, rate, bits));
            ww.Write(data, data.Length);
            ww.Close();
        }

        internal static byte[] Ramp16(int samples)
        {
            short[] s = new short[samples];
            // Each sample is distinct, so a read-back value shows its position: i=0 gives -3000
            // and i=3999 gives 24993, which still fits in a short.
            for (int i = 0; i < samples; i++) s[i] = (short)(i * 7 - 3000);
            byte[] b = new byte[samples * 2];
            // The shorts' bytes are copied in host byte order, the same order BitConverter.ToInt16
            // reads back in the cut test.
            Buffer.BlockCopy(s, 0, b, 0, b.Length);
            return b;
        }

        [Fact]
        public void FourieTransform_PutsASineInItsBinAndMatchesTheDirectTransform()
        {
            int n = 1024;
            Complex[] x = new Complex[n];
            for (int j = 0; j < n; j++) x[j] = new Complex(3.0 * Math.Sin(2 * Math.PI * 37 * j / n), 0);
            Complex[] X = new FourieTransform().SplitRadixFourieTransform(n, x);
            // A real sine of amplitude 3 splits into bins 37 and n-37, each of magnitude 3·1024/2
            // = 1536. The expected value is 1536² = 2359296, so norm is taken as the squared
            // magnitude.
            Assert.Equal(Math.Pow(3.0 * n / 2, 2), X[37].norm, 6);
            Assert.Equal(Math.Pow(3.0 * n / 2, 2), X[n - 37].norm, 6);
            // Exactly 37 periods fit in n samples, so no energy leaks into the neighbouring bin or
            // into DC.
            Assert.True(X[36].norm < 1e-6 && X[0].norm < 1e-6);

            int m = 16;
            Random rnd = new Random(5);
            Complex[] y = new Complex[m];
            for (int j = 0; j < m; j++) y[j] = new Complex(rnd.NextDouble() - 0.5, rnd.NextDouble() - 0.5);
            Complex[] Y = new FourieTransform().SplitRadixFourieTransform(m, y);
            // Each bin is checked against a direct O(m²) DFT that uses the forward sign,
            // e^(-2πijk/m), with the complex product written out as real and imaginary parts.
            for (int k = 0; k < m; k++)
            {
                double re = 0, im = 0;
                for (int j = 0; j < m; j++)
                {
                    double a = -2 * Math.PI * j * k / m;
                    re += y[j].r * Math.Cos(a) - y[j].i * Math.Sin(a);
                    im += y[j].r * Math.Sin(a) + y[j].i * Math.Cos(a);
                }
                Assert.Equal(re, Y[k].r, 9);
                Assert.Equal(im, Y[k].i, 9);
            }
        }

        [Fact]
        public void WavCut_KeepsExactlyTheFramesOfTheRangeInTheInputFormat()
        {
            string dir = TempDir();
            // 16bit ステレオ 1000Hz 2秒 → 0.5〜1.25秒
            byte[] stereo = Ramp16(2 * 2000);
            WriteWav(Path.Combine(dir, "s.wav"), 2, 1000, 16, stereo);
            new wavCut().Main(new string[] { Path.Combine(dir, "s.wav"), Path.Combine(dir, "s_cut.wav"), Convert.ToString(0.5), Convert.ToString(1.25) });
            CwavName.Cwav cut = new CwavName.Cwav();
            Assert.True(cut.loadWav(Path.Combine(dir, "s_cut.wav")));
            Assert.True(cut.isStereo() && cut.is16bitsPerSample());
            Assert.Equal(1000u, cut.getSamplesPerSec());
            short[] w = cut.getWaveData16();
            // 0.5–1.25 s at 1000 Hz is frames 500..1249, which is 750 frames of 2 channels, or
            // 1500 shorts.
            Assert.Equal(750 * 2, w.Length);
            // A stereo frame is 4 bytes. The first short is frame 500's left sample, and the last
            // is frame 1249's right sample at byte offset +2.
            Assert.Equal(BitConverter.ToInt16(stereo, 500 * 4), w[0]);
            Assert.Equal(BitConverter.ToInt16(stereo, 1249 * 4 + 2), w[w.Length - 1]);

            // 8bit モノラル 800Hz 1秒 → 0.25〜0.5秒
            byte[] mono = new byte[800];
            for (int i = 0; i < mono.Length; i++) mono[i] = (byte)(i % 256);
            WriteWav(Path.Combine(dir, "m.wav"), 1, 800, 8, mono);
            new wavCut().Main(new string[] { Path.Combine(dir, "m.wav"), Path.Combine(dir, "m_cut.wav"), Convert.ToString(0.25), Convert.ToString(0.5) });
            // The same Cwav instance is reused, so loading must replace the earlier stereo, 16-bit
            // state.
            Assert.True(cut.loadWav(Path.Combine(dir, "m_cut.wav")));
            Assert.False(cut.isStereo() || cut.is16bitsPerSample());
            Assert.Equal(800u, cut.getSamplesPerSec());
            byte[] b = cut.getWaveData8();
            // 0.25–0.5 s at 800 Hz is bytes 200..399 of the 8-bit mono data.
            Assert.Equal(200, b.Length);
            for (int i = 0; i < b.Length; i++) Assert.Equal(mono[200 + i], b[i]);
        }

        [Fact]
        public void Cwav_RefusesAFileThatIsNotAWholeRiffWaveAndLetsTheFileGo()
        {
            string dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "a.wav"), "this is not a wave file at all");
            Assert.False(new CwavName.Cwav().loadWav(Path.Combine(dir, "a.wav")));
            // The RIFF header has form type AVI rather than WAVE.
            File.WriteAllBytes(Path.Combine(dir, "b.wav"), System.Text.Encoding.ASCII.GetBytes("RIFF\0\0\0\0AVI LIST"));
            Assert.False(new CwavName.Cwav().loadWav(Path.Combine(dir, "b.wav")));

            // 途中で切れた録音も、保存するデータの無いものも、失敗したあとファイルを開いたままにしない
            string cut = Path.Combine(dir, "c.wav");
            WriteWav(cut, 1, 1000, 16, Ramp16(100));
            // The file is cut to 100 of its bytes, so the data chunk ends early.
            using (FileStream f = File.Open(cut, FileMode.Open)) f.SetLength(100);
            // The Script scope supplies two OK dialog results and records each message shown.
            using (Script s = new Script().Message(System.Windows.Forms.DialogResult.OK).Message(System.Windows.Forms.DialogResult.OK))
            {
                Assert.False(new CwavName.Cwav().loadWav(cut));
                // FileMode.Create succeeds here only if the failed call released the file, and it
                // also leaves the file empty. That gives saveWav, on a Cwav holding no data,
                // nothing to save.
                File.Open(cut, FileMode.Create).Dispose();
                Assert.False(new CwavName.Cwav().saveWav(cut));
                File.Open(cut, FileMode.Create).Dispose();
                Assert.Equal(new[] { "ファイルの終端に達しました." }, s.Messages.Take(1));
            }
        }
    }
}
