/*
 * Streams PCM bytes into a WAVE file. The constructor writes a 44-byte header with both size
 * fields zeroed, Write appends data and adds to a running byte count, and Close patches the two
 * sizes before closing the file.
 */
using System;
using System.IO;
using MMSYSTEM;

namespace RIFF
{
    /// <summary>
    /// PCM データを RIFF/WAVE ファイルへ書き込む
    /// </summary>
    public class WavWriter
    {
        private BinaryWriter writer;
        private uint dataLength = 0;

        public WavWriter(string fileName, WAVEFORMATEX format)
        {
            writer = new BinaryWriter(File.Open(fileName, FileMode.Create));
            writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
            writer.Write((uint)0);                      // Close で確定
            writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
            // The fmt chunk length of 16 covers the six fields below, so cbSize is not written.
            writer.Write((uint)16);
            writer.Write(format.wFormatTag);
            writer.Write(format.nChannels);
            writer.Write(format.nSamplesPerSec);
            writer.Write(format.nAvgBytesPerSec);
            writer.Write(format.nBlockAlign);
            writer.Write(format.wBitsPerSample);
            writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
            writer.Write((uint)0);                      // Close で確定
        }

        public void Write(byte[] data, int length)
        {
            writer.Write(data, 0, length);
            dataLength += (uint)length;
        }

        public void Close()
        {
            // A null writer marks the file as closed, so a second Close does nothing.
            if (writer == null) return;
            // Offset 4 holds the RIFF size (file length minus 8) and offset 40 the data size. With
            // 1000 data bytes they become 1036 and 1000.
            writer.Seek(4, SeekOrigin.Begin);
            writer.Write(dataLength + 36);
            writer.Seek(40, SeekOrigin.Begin);
            writer.Write(dataLength);
            writer.Close();
            writer = null;
        }
    }
}
