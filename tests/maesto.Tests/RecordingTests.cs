/*
 * Checks two audio parts without the main window. PCMRecorder, fed from the WAV named by
 * MAESTRO_WAVEIN, must hand its frames on in order. proPlay must turn a temp_ copy into a
 * pro_temp_ copy with decaying reflections. The class implements IPCMRecorder itself, and each
 * PCMData call appends to the received stream. xUnit creates a new instance for each test, so that
 * stream starts empty.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using LIB;
using Xunit;

namespace maesto.Tests
{
    public class RecordingTests : IPCMRecorder
    {
        /// <summary>
        /// Collects every PCM block the recorder hands to this class.
        /// </summary>
        private MemoryStream received = new MemoryStream();

        void IPCMRecorder.PCMData(byte[] pcm)
        {
            received.Write(pcm, 0, pcm.Length);
        }

        [Fact]
        public void PCMRecorder_HandsOnTheFramesOfTheWaveInSourceInOrder()
        {
            string dir = WaveTests.TempDir();
            // 2 × 8000 is the ramp's size, per the comment.
            byte[] source = WaveTests.Ramp16(2 * 8000);   // 16bit ステレオ 44100Hz 約0.18秒
            WaveTests.WriteWav(Path.Combine(dir, "in.wav"), 2, 44100, 16, source);
            Environment.SetEnvironmentVariable("MAESTRO_WAVEIN", Path.Combine(dir, "in.wav"));
            try
            {
                using (Form owner = new Form())
                {
                    owner.CreateControl();
                    // Reading Handle forces the owner's native window to exist before the recorder
                    // is given the owner.
                    IntPtr handle = owner.Handle;
                    PCMRecorder recorder = new PCMRecorder(owner, this);
                    recorder.Start(2, 44100);
                    DateTime limit = DateTime.Now.AddSeconds(10);
                    // Pumps messages until four bytes past the source have arrived, which covers
                    // the first byte after it, or until 10 s pass.
                    while (received.Length < source.Length + 4 && DateTime.Now < limit)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    recorder.Stop();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MAESTRO_WAVEIN", null);
            }
            byte[] got = received.ToArray();
            Assert.True(got.Length > source.Length);
            for (int i = 0; i < source.Length; i++) Assert.Equal(source[i], got[i]);
            Assert.Equal(0, got[source.Length]);   // 終わった後は無音
        }

        [Fact]
        public void ProPlay_AddsDecayingReflectionsInTheSameFormatAndLength()
        {
            string dir = WaveTests.TempDir();
            // 8000 stereo frames at 8000 Hz make one second of 16-bit audio.
            int rate = 8000, frames = 8000;
            short[] s = new short[frames * 2];
            s[100 * 2] = 20000;         // L のクリック
            s[100 * 2 + 1] = 20000;     // R のクリック
            byte[] data = new byte[s.Length * 2];
            Buffer.BlockCopy(s, 0, data, 0, data.Length);
            // Only the temp_ copy is written. The path in the entry below points at a hall.wav
            // that this test never creates.
            WaveTests.WriteWav(dir + "\\temp_hall.wav", 2, rate, 16, data);

            // Same layout as a FilePathSet entry: name, directory, full path, and a double.
            ArrayList entry = new ArrayList { "hall.wav", dir, Path.Combine(dir, "hall.wav"), 1.0 };
            new proPlay().Main(entry);

            CwavName.Cwav wav = new CwavName.Cwav();
            Assert.True(wav.loadWav(dir + "\\pro_temp_hall.wav"));
            Assert.True(wav.isStereo() && wav.is16bitsPerSample());
            Assert.Equal((uint)rate, wav.getSamplesPerSec());
            short[] o = wav.getWaveData16();
            Assert.Equal(s.Length, o.Length);
            // The click passes through at full value, and every sample before it stays zero.
            Assert.Equal(20000, o[100 * 2]);
            for (int i = 0; i < 100 * 2; i++) Assert.Equal(0, o[i]);

            // クリックの後の L の反射音: 遅れて現れ、しだいに小さくなる
            var peaks = new System.Collections.Generic.List<int>();
            // Collects each nonzero left sample after the click frame. At least four must appear,
            // each positive and smaller than the one before.
            for (int n = 101; n < frames; n++) if (o[n * 2] != 0) peaks.Add(o[n * 2]);
            Assert.True(peaks.Count >= 4);
            for (int k = 1; k < peaks.Count; k++) Assert.True(peaks[k] < peaks[k - 1] && peaks[k] > 0);

            // An entry whose temp_ copy was never written makes Main throw FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => new proPlay().Main(new ArrayList { "gone.wav", dir, "", 1.0 }));
        }
    }
}
