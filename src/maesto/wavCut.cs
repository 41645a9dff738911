/*
 * Main cuts a time range out of a WAV: it loads args[0], turns the samples back into bytes, clamps
 * the start and end seconds to whole frames inside the recording, and writes those bytes as PCM
 * with the same format to args[1].
 */
using System;
using MMSYSTEM;
using RIFF;

namespace maesto
{
	/// <summary>
	/// WAVファイルの指定区間を切り出して別ファイルに保存する
	/// </summary>
	public class wavCut
	{
		//args[0] 入力ファイル名, args[1] 出力ファイル名, args[2] 開始秒, args[3] 終了秒
		public void Main(string[] args)
		{
			CwavName.Cwav wav = new CwavName.Cwav();
			if(!wav.loadWav(args[0]))
			{
				throw new System.IO.InvalidDataException(args[0]);
			}
			int channels = wav.getChannels();
			int bits = wav.getBitsPerSample();
			int rate = (int)wav.getSamplesPerSec();

			//WAVデータをバイト列に戻す
			byte[] data;
			if(wav.is16bitsPerSample())
			{
				short[] w16 = wav.getWaveData16();
				data = new byte[w16.Length*2];
				Buffer.BlockCopy(w16, 0, data, 0, data.Length);
			}
			else
			{
				data = wav.getWaveData8();
			}

			int blockAlign = channels*bits/8;
			long frameCount = data.Length/blockAlign;
			// Seconds become frames by flooring: 0.5 s at 44100 Hz is frame 22050, byte offset
			// 88200 with blockAlign 4 (2 channels, 16 bits).
			long startFrame = (long)System.Math.Floor(System.Convert.ToDouble(args[2])*rate);
			long endFrame = (long)System.Math.Floor(System.Convert.ToDouble(args[3])*rate);
			startFrame = System.Math.Max(0, System.Math.Min(startFrame, frameCount));
			// An end before the start, or past the data, yields an empty or shortened cut, never a
			// negative length.
			endFrame = System.Math.Max(startFrame, System.Math.Min(endFrame, frameCount));

			int length = (int)((endFrame-startFrame)*blockAlign);
			byte[] cut = new byte[length];
			Array.Copy(data, startFrame*blockAlign, cut, 0, length);

			WavWriter ww = new WavWriter(args[1], WinMMHelper.WAVEFORMATEX_PCM(channels, rate, bits));
			ww.Write(cut, length);
			ww.Close();
		}
	}
}
