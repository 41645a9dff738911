/*
 * Records 16-bit PCM from the default input device through winmm and hands each filled buffer to
 * an IPCMRecorder on the owner control's UI thread. Start opens the device and queues BUFFER_COUNT
 * unmanaged buffers, each holding 0.1 s of audio. The device-thread callback copies the recorded
 * bytes and posts them to the UI thread, which delivers them and re-queues the same buffer. Stop
 * tears this down. The hWaveIn handle is the shared state: every posted delivery checks it before
 * touching the device.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MMSYSTEM;

namespace LIB
{
    /// <summary>
    /// 録音データを受け取る側
    /// </summary>
    public interface IPCMRecorder
    {
        /// <summary>
        /// Receives a fresh copy of each non-empty buffer, always on the owner's UI thread.
        /// </summary>
        void PCMData(byte[] pcm);
    }

    /// <summary>
    /// winmm.dll の waveIn で既定の録音デバイスから 16bit PCM を録音する
    /// </summary>
    public class PCMRecorder
    {
        /// <summary>
        /// Mirrors the native wave header in sequential layout. It is kept in unmanaged memory
        /// because the driver holds the pointer while the buffer is queued.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WAVEHDR
        {
            public IntPtr lpData;
            public uint dwBufferLength;
            public uint dwBytesRecorded;
            public IntPtr dwUser;
            public uint dwFlags;
            public uint dwLoops;
            public IntPtr lpNext;
            public IntPtr reserved;
        }

        private delegate void WaveInProc(IntPtr hwi, uint uMsg, IntPtr dwInstance, IntPtr dwParam1, IntPtr dwParam2);

        [DllImport("winmm.dll")]
        private static extern int waveInOpen(out IntPtr phwi, int uDeviceID, ref WAVEFORMATEX pwfx, WaveInProc dwCallback, IntPtr dwInstance, int fdwOpen);
        [DllImport("winmm.dll")]
        private static extern int waveInPrepareHeader(IntPtr hwi, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        private static extern int waveInUnprepareHeader(IntPtr hwi, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        private static extern int waveInAddBuffer(IntPtr hwi, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        private static extern int waveInStart(IntPtr hwi);
        [DllImport("winmm.dll")]
        private static extern int waveInReset(IntPtr hwi);
        [DllImport("winmm.dll")]
        private static extern int waveInClose(IntPtr hwi);

        private const int WAVE_MAPPER = -1;
        private const int CALLBACK_FUNCTION = 0x30000;
        private const uint WIM_DATA = 0x3C0;
        private const int BUFFER_COUNT = 4;

        private Control owner;
        private IPCMRecorder recorder;
        /// <summary>
        /// Kept in a field so the delegate stays reachable by the garbage collector as long as
        /// native code may call the function pointer passed to waveInOpen.
        /// </summary>
        private WaveInProc callback;
        private IntPtr hWaveIn = IntPtr.Zero;
        private IntPtr[] headers = new IntPtr[BUFFER_COUNT];
        private static readonly int headerSize = Marshal.SizeOf(typeof(WAVEHDR));

        public PCMRecorder(Control owner, IPCMRecorder recorder)
        {
            this.owner = owner;
            this.recorder = recorder;
            callback = new WaveInProc(waveInCallback);
        }

        public void Start(int channels, int samplingRate)
        {
            WAVEFORMATEX format = WinMMHelper.WAVEFORMATEX_PCM(channels, samplingRate, 16);
            int result = waveInOpen(out hWaveIn, WAVE_MAPPER, ref format, callback, IntPtr.Zero, CALLBACK_FUNCTION);
            if (result != 0)
            {
                // Cleared so that a later Stop returns early instead of freeing buffers that were
                // never allocated.
                hWaveIn = IntPtr.Zero;
                throw new InvalidOperationException("waveInOpen: " + result);
            }

            //0.1秒分のバッファを複数用意する
            int bufferLength = (int)format.nAvgBytesPerSec / 10;
            // Example: mono at 44100 Hz gives 88200 bytes per second, so each buffer holds 8820
            // bytes.
            for (int i = 0; i < BUFFER_COUNT; i++)
            {
                WAVEHDR hdr = new WAVEHDR();
                hdr.lpData = Marshal.AllocHGlobal(bufferLength);
                hdr.dwBufferLength = (uint)bufferLength;
                headers[i] = Marshal.AllocHGlobal(headerSize);
                Marshal.StructureToPtr(hdr, headers[i], false);
                waveInPrepareHeader(hWaveIn, headers[i], headerSize);
                waveInAddBuffer(hWaveIn, headers[i], headerSize);
            }
            waveInStart(hWaveIn);
        }

        public void Stop()
        {
            if (hWaveIn == IntPtr.Zero) return;
            // The handle is cleared before the reset so that deliveries still queued for the UI
            // thread see a different handle and skip re-adding headers that are about to be freed.
            IntPtr hwi = hWaveIn;
            hWaveIn = IntPtr.Zero;
            waveInReset(hwi);
            for (int i = 0; i < BUFFER_COUNT; i++)
            {
                waveInUnprepareHeader(hwi, headers[i], headerSize);
                // lpData is read back from the header before the header block itself is freed.
                WAVEHDR hdr = (WAVEHDR)Marshal.PtrToStructure(headers[i], typeof(WAVEHDR));
                Marshal.FreeHGlobal(hdr.lpData);
                Marshal.FreeHGlobal(headers[i]);
                headers[i] = IntPtr.Zero;
            }
            waveInClose(hwi);
        }

        //録音デバイスのスレッドから呼ばれる
        private void waveInCallback(IntPtr hwi, uint uMsg, IntPtr dwInstance, IntPtr dwParam1, IntPtr dwParam2)
        {
            if (uMsg != WIM_DATA) return;
            // Only WIM_DATA carries a filled header in dwParam1. The bytes are copied here, on the
            // device thread, because the same buffer goes back to the driver afterwards.
            WAVEHDR hdr = (WAVEHDR)Marshal.PtrToStructure(dwParam1, typeof(WAVEHDR));
            byte[] pcm = new byte[hdr.dwBytesRecorded];
            Marshal.Copy(hdr.lpData, pcm, 0, pcm.Length);
            IntPtr header = dwParam1;
            //UIスレッドで受け渡し、バッファを再び録音に回す
            owner.BeginInvoke((MethodInvoker)delegate
            {
                // This check also drops deliveries left over from an earlier session. An empty
                // buffer is not passed on, but it is still re-queued.
                if (hWaveIn != hwi) return;
                if (pcm.Length > 0) recorder.PCMData(pcm);
                waveInAddBuffer(hwi, header, headerSize);
            });
        }
    }
}
