/*
 * Reads a RIFF/WAVE file into one header struct and one sample array, exposes the format fields
 * through getters and setters, and writes the data back out under a fixed 44-byte header. loadWav
 * checks the RIFF and WAVE tags, then walks chunks until it reaches "data". It fills wave16data
 * when bitsPerSample is 16 and wave08data otherwise. saveWav picks the array with the same test,
 * so the array matching the current bitsPerSample must have been filled by a load before saving.
 * Failures show a message box and return false instead of throwing.
 */
using System;
using System.IO;

namespace CwavName
{
    //dotNET: wave File Chunk (.wav)
    public class Cwav
    {
        /// <summary>
        /// One chunk header as read in the chunk walk: its four-byte ID and its 32-bit size, which
        /// BinaryReader reads little-endian.
        /// </summary>
        private struct tagChank
        {
            public byte[] hdrFmtData;
            public uint   sizeOfFmtData;
        }
        /// <summary>
        /// Field order matches the byte order wavHeaderWrite emits: 12 bytes of RIFF header, 8 plus
        /// 16 for fmt, and 8 for the data header, 44 in total.
        /// </summary>
        private struct tagSWaveFileHeader
        {	// WAV(16bSample)の構造体
            public byte[] hdrRiff;      /* 4: "RIFF" */
            public uint   sizeOfFile;   /* 4: size of File */
            public byte[] hdrWave;      /* 4: "WAVE" */
            public byte[] fmtID;        /* 4: "fmt " */
            /// <summary>
            /// loadWav never stores the fmt size it reads here; it uses that size only to skip to
            /// the next chunk, and the writer forces 16.
            /// </summary>
            public uint   sizeOfFmt;    /* 4: Is 16 or 18, 18 has 18-size field just before data */
            //	PCMMWAVEFORMAT
            //	16 byte
            public ushort formatTag;      //: WAVE_FORMAT_PCM
            public ushort channels;       //: 1-mono, 2-stereo
            public uint   samplesPerSec;  //: 44100
            /// <summary>
            /// Copied as read and written back unchanged; nothing in this class recomputes it from
            /// the rate or block size.
            /// </summary>
            public uint   bytesPerSec;    //: 176400 (SampleRate[44100] * BlockSize[4])
            public ushort blockAlign;     //: Stereo=4, Mono=2
            public ushort bitsPerSample;  //: t ypical 8 or 16
		
            public byte[] dataID;       /* 4: "data" */
            public uint   sizeOfData;   /* 4: size of wave frames */
        };
        private const ushort WAV_MONORAL = 1;
        private const ushort WAV_STEREO  = 2;
		
        /// <summary>
        /// Shared state: loadWav and the setters fill it, and wavHeaderWrite serialises it.
        /// </summary>
        private tagSWaveFileHeader wfp;
        /// <summary>
        /// A load fills only one of the two arrays; the other keeps its earlier value. Samples are
        /// stored in file order, so stereo data stays interleaved.
        /// </summary>
        private byte[] wave08data;  /* Mono=和, Stereo=L+R */
        private Int16[] wave16data; /* Mono=和, Stereo=L+R */
		
        /* constructed */
        public Cwav()
        {
            //WAVEファイルのヘッダーチャンク情報設定
            wfp = new tagSWaveFileHeader();
            // loadWav uses these lengths as read counts and Array.Copy lengths, so each buffer
            // must stay four bytes long.
            wfp.hdrRiff     = new byte[4]; /* 4: "RIFF" */
            wfp.hdrWave     = new byte[4]; /* 4: "WAVE" */
            wfp.fmtID       = new byte[4]; /* 4: "fmt " */
            wfp.sizeOfFmt   = 16; /* 4: Is 16 or 18, 18 has 18-size field just before data */
            wfp.dataID      = new byte[4]; /* 4: "data" */
        }
		
        public bool loadWav(string fName)
        {
            // Holds the stream offset where the fmt body starts, and then where it ends.
            long fmtPtr = -1;
            BinaryReader BinRd = null;
			
            try
            {
                BinRd = new BinaryReader(File.OpenRead(fName));
				
                // Twelve bytes hold the RIFF ID, the file size and the WAVE tag. A shorter file is
                // rejected before any read.
                if(BinRd.BaseStream.Length < 12)
                {	// ファイルサイズ chek
                    Console.WriteLine("ファイルが短すぎる.");
                    BinRd.Close();
                    return false;
                }
				
                // In Windows everything must begin with a RIFF
                wfp.hdrRiff = BinRd.ReadBytes(wfp.hdrRiff.Length);
                // The tag bytes are decoded to a string and compared exactly, so any other four
                // bytes return false.
                string rifID = System.Text.Encoding.UTF8.GetString(wfp.hdrRiff);
				
                if (rifID != "RIFF")
                {
                    BinRd.Close();
                    return false;
                }
				
                //ファイルサイズ
                wfp.sizeOfFile = BinRd.ReadUInt32();
                
                // Now we need to check the format type
                wfp.hdrWave = BinRd.ReadBytes(wfp.hdrWave.Length);
                string datID = System.Text.Encoding.UTF8.GetString(wfp.hdrWave);
				
                if (datID != "WAVE")
                {
                    BinRd.Close();
                    return false;
                }
				
                tagChank chkWav = new tagChank();
                chkWav.hdrFmtData   = new byte[4]; // 4: "fmt ", "data"
				
                // Each pass reads an 8-byte chunk header, and only "data" leaves the loop. If no
                // data chunk exists, ReadUInt32 eventually throws EndOfStreamException, and the
                // handler below returns false.
                while (true) 
                {
                    // get chunk-Data id and size
                    chkWav.hdrFmtData   = BinRd.ReadBytes(chkWav.hdrFmtData.Length);
                    datID               = System.Text.Encoding.UTF8.GetString(chkWav.hdrFmtData);				
                    chkWav.sizeOfFmtData =  BinRd.ReadUInt32();

                    if (datID == "fmt ")
                    {	// copy subchunkFmtID
                        Array.Copy(chkWav.hdrFmtData, wfp.fmtID, wfp.fmtID.Length);
                        // Marks the start of the fmt body so the stream can be repositioned by the
                        // declared size after the 16 fixed bytes are read.
                        fmtPtr = BinRd.BaseStream.Position;

                        wfp.formatTag       = BinRd.ReadUInt16();
                        wfp.channels        = BinRd.ReadUInt16();
                        wfp.samplesPerSec   = BinRd.ReadUInt32();
                        wfp.bytesPerSec     = BinRd.ReadUInt32();
                        wfp.blockAlign      = BinRd.ReadUInt16();
                        wfp.bitsPerSample   = BinRd.ReadUInt16();
			
                        //ストリーム位置セット
                        fmtPtr += chkWav.sizeOfFmtData;
                        // This skips any extra fmt bytes. For an 18-byte fmt, the body starts at
                        // offset 20, so the next chunk is read from 38.
                        BinRd.BaseStream.Position = fmtPtr;
                    }
                    else if (datID == "data")
                    {	// copy waveData size
                        fmtPtr = BinRd.BaseStream.Position; // remeber
                        Array.Copy(chkWav.hdrFmtData, wfp.dataID, wfp.dataID.Length);
                        wfp.sizeOfData = chkWav.sizeOfFmtData;
                        break;
                    }
                    else
                    {
                        // Unrecognised chunks are skipped whole by their declared size.
                        BinRd.BaseStream.Position += chkWav.sizeOfFmtData; // 次のチャンクに移動
                    }
                }
                // get true waveData size with bitsPerSample(8 or 16)
                int wFrameMax = (int)(wfp.sizeOfData / (wfp.bitsPerSample/8));
                int ctr;

                // The sample count is the data size divided by bytes per sample. For example,
                // 176400 bytes at 16 bits gives 88200 Int16 values, and at 8 bits it is the byte
                // count itself. A bitsPerSample below 8 makes the divisor 0, and the
                // DivideByZeroException is caught below.
                if( is16bitsPerSample() )
                {
                    wave16data = new Int16[wFrameMax];

                    for (ctr=0; ctr<wFrameMax; ctr++)
                    {
                        // Reads signed little-endian 16-bit values. A truncated data chunk throws
                        // EndOfStreamException here.
                        wave16data[ctr]  = BinRd.ReadInt16();
                    }
                }
                else
                {
                    wave08data = new byte[wFrameMax];
                    // ReadBytes replaces the allocated array. At end of stream it returns fewer
                    // bytes without throwing.
                    wave08data = BinRd.ReadBytes(wFrameMax);
                }
                BinRd.Close();
            }
            catch (System.IO.EndOfStreamException) 
            {
                // EndOfStreamException is an IOException and hence a SystemException, so this
                // handler must come before the general one to give its own message.
                System.Windows.Forms.MessageBox.Show("ファイルの終端に達しました.");
                return false;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show( ex.Message);
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early returns inside the try.
                if (BinRd != null) BinRd.Close();
            }
            return true;
        }
        public byte[] getWaveData8()
        {
            return wave08data;
        }
        public Int16[] getWaveData16()
        {
            return wave16data;
        }
		
        /// <summary>
        /// True only when channels is exactly 2; mono and any other count give false.
        /// </summary>
        public bool isStereo()
        {
            bool result = false;
            try
            {
                if(wfp.channels == WAV_STEREO)
                {
                    result =true;
                }
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                result =false;
            }
            return result;
        }
        /// <summary>
        /// Only exactly 16 counts. This single test decides which array loadWav fills and which one
        /// saveWav writes.
        /// </summary>
        public bool is16bitsPerSample()
        {
            bool result = false;
			
            try
            {
                if(wfp.bitsPerSample == 16)
                {
                    result =true;
                }
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                result =false;
            }
            return result;
        }
        public ushort getFormatTag()
        {
            try
            {
                return wfp.formatTag;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            // Reached only if the catch above runs.
            return 0;
        }
        public void setFormatTag(ushort formatTag)
        {
            try
            {
                wfp.formatTag = formatTag;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public ushort getChannels()
        {
            try
            {
                return wfp.channels;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return 0;
        }
		
        /// <summary>
        /// Only the header field changes; blockAlign, bytesPerSec and the sample data are not
        /// adjusted to match.
        /// </summary>
        public void setChannels(ushort channels)
        {
            try
            {
                wfp.channels = channels;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public uint getSamplesPerSec()
        {
            try
            {
                return wfp.samplesPerSec;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return 0;
        }
        public void setSamplesPerSec(uint samplesPerSec)
        {
            try
            {
                wfp.samplesPerSec = samplesPerSec;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public uint getBytesPerSec()
        {
            try
            {
                return wfp.bytesPerSec;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return 0;
        }
        public void setBytesPerSec(uint bytesPerSec)
        {
            try
            {
                wfp.bytesPerSec = bytesPerSec;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public ushort getBlockAlign()
        {
            try
            {
                return wfp.blockAlign;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return 0;
        }
        public void setBlockAlign(ushort blockAlign)
        {
            try
            {
                wfp.blockAlign = blockAlign;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public ushort getBitsPerSample()
        {
            try
            {
                return wfp.bitsPerSample;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return 0;
        }
        /// <summary>
        /// Only the header changes, not the samples. saveWav then writes the array matching the new
        /// value, which may be the one loadWav did not fill.
        /// </summary>
        public void setBitsPerSample(ushort bitsPerSample)
        {
            try
            {
                wfp.bitsPerSample = bitsPerSample;
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Writes a fixed canonical header. Chunks skipped by loadWav are not reproduced, and any
        /// fmt bytes past 16 are dropped.
        /// </summary>
        private bool wavHeaderWrite( BinaryWriter bw )
        {
            try
            {
                bw.Write(wfp.hdrRiff,   0, wfp.hdrRiff.Length);
                // The RIFF size counts everything after its own 8 bytes. For example, a data size
                // of 176400 gives 176436.
                wfp.sizeOfFile = ( wfp.sizeOfData + 44 ) - 8;
                bw.Write(wfp.sizeOfFile);
                bw.Write(wfp.hdrWave,   0, wfp.hdrWave.Length);
				
                bw.Write(wfp.fmtID,     0, wfp.fmtID.Length);
                wfp.sizeOfFmt = 16;
                bw.Write(wfp.sizeOfFmt);
                bw.Write(wfp.formatTag);
                bw.Write(wfp.channels);
                bw.Write(wfp.samplesPerSec);
                bw.Write(wfp.bytesPerSec);
                bw.Write(wfp.blockAlign);
                bw.Write(wfp.bitsPerSample);
				
                // The tag bytes and sizeOfData are the values loadWav read; nothing here
                // recomputes the size from the array length.
                bw.Write(wfp.dataID,    0, wfp.dataID.Length);
                bw.Write(wfp.sizeOfData);
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
        public bool saveWav(string outFName)
        {
            BinaryWriter BinWr = null;
            try
            {
                // FileMode.Create truncates an existing file before the header is written.
                BinWr = new BinaryWriter(File.Open(outFName, FileMode.Create));
                if(!wavHeaderWrite(BinWr))
                {
                    System.Windows.Forms.MessageBox.Show("wavHeaderWriteでエラー発生.");
                    BinWr.Close();
                    return false;
                }
                int ctr;
				
                // Uses the same test as loadWav, so the array written is the one a load with
                // unchanged bitsPerSample filled.
                if(is16bitsPerSample())
                {
                    for (ctr = 0; ctr < wave16data.Length; ctr++)
                    {
                        // Each Int16 is written as two little-endian bytes, matching how loadWav
                        // read it.
                        BinWr.Write(wave16data[ctr]);
                    }
                }
                else
                {
                    BinWr.Write(wave08data);
                }
                BinWr.Close();
            }
            catch (SystemException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // Closes the writer whether the save finished or returned early.
                if (BinWr != null) BinWr.Close();
            }
            return true;
        }
    };
};
