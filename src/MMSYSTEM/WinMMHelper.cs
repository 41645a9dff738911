/*
 * Builds the PCM format description that the recorder passes to waveInOpen and the WAV writer
 * copies into its header.
 */
using System;
using System.Runtime.InteropServices;

namespace MMSYSTEM
{
    /// <summary>
    /// Win32 の WAVEFORMATEX 構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct WAVEFORMATEX
    {
        /// <summary>
        /// Pack = 2 keeps the struct at 18 bytes. Default alignment would pad it to 20 after
        /// cbSize.
        /// </summary>
        public ushort wFormatTag;
        public ushort nChannels;
        public uint nSamplesPerSec;
        public uint nAvgBytesPerSec;
        public ushort nBlockAlign;
        public ushort wBitsPerSample;
        public ushort cbSize;
    }

    public static class WinMMHelper
    {
        public const ushort WAVE_FORMAT_PCM = 1;

        /// <summary>
        /// PCM のフォーマットを作成する
        /// </summary>
        public static WAVEFORMATEX WAVEFORMATEX_PCM(int channels, int samplesPerSec, int bitsPerSample)
        {
            WAVEFORMATEX format = new WAVEFORMATEX();
            format.wFormatTag = WAVE_FORMAT_PCM;
            format.nChannels = (ushort)channels;
            format.nSamplesPerSec = (uint)samplesPerSec;
            format.wBitsPerSample = (ushort)bitsPerSample;
            // Example: 2 channels of 16 bits give a 4-byte block, so at 44100 Hz nAvgBytesPerSec
            // is 176400.
            format.nBlockAlign = (ushort)(channels * bitsPerSample / 8);
            format.nAvgBytesPerSec = (uint)(samplesPerSec * format.nBlockAlign);
            format.cbSize = 0;
            return format;
        }
    }
}
