/*
 * Makes a hall-reverb copy of a temporary WAV file. Samples are scaled to -1 to 1, and each
 * channel gets eight delayed copies of its own input mixed in at decaying gains. Even channels use
 * delayL and odd channels use delayR. The result is clipped and written as pro_temp_<name> in the
 * same folder, with the same channel count, rate and bit depth.
 */
using System;
using System.Collections;
using System.IO;
using MMSYSTEM;
using RIFF;

namespace maesto
{
	/// <summary>
	/// コンサートホール再生用に、解析対象の一時ファイルへ残響（遅れて減衰する反射音）を加える
	/// </summary>
	public class proPlay
	{
		//反射音の遅れ（秒）。左右で少しずらして広がりを出す
		private static readonly double[] delayL = { 0.021, 0.037, 0.053, 0.079, 0.113, 0.151, 0.197, 0.251 };
		private static readonly double[] delayR = { 0.027, 0.043, 0.061, 0.089, 0.127, 0.167, 0.211, 0.269 };
		/// <summary>
		/// The k-th reflection has gain 0.45 * 0.72^k, so the eighth is about 0.045. The gains sum
		/// to about 1.49, so loud input can go past ±1 and is clipped below.
		/// </summary>
		private const double firstGain = 0.45;
		private const double decay = 0.72;

		//entry: mainscreen.FilePathSet の一行 [ファイル名, フォルダ, パス, 秒数]
		public void Main(ArrayList entry)
		{
			string folder = Convert.ToString(entry[1]);
			string name = Convert.ToString(entry[0]);
			// Only entry[0] and entry[1] are used, and a missing temp_ file throws before any
			// decoding.
			string input = folder + "\\temp_" + name;
			if (!File.Exists(input))
			{
				throw new FileNotFoundException("一時ファイルがありません。", input);
			}

			CwavName.Cwav wav = new CwavName.Cwav();
			if (!wav.loadWav(input))
			{
				throw new InvalidDataException(input);
			}
			int channels = wav.getChannels();
			int bits = wav.getBitsPerSample();
			int rate = (int)wav.getSamplesPerSec();

			//-1〜1 の値にそろえる
			double[] x;
			if (wav.is16bitsPerSample())
			{
				short[] w16 = wav.getWaveData16();
				x = new double[w16.Length];
				// 16-bit samples are signed and divided by 32768, while 8-bit samples are unsigned
				// and centred on 128.
				for (int i = 0; i < x.Length; i++) x[i] = w16[i] / 32768.0;
			}
			else
			{
				byte[] w8 = wav.getWaveData8();
				x = new double[w8.Length];
				for (int i = 0; i < x.Length; i++) x[i] = (w8[i] - 128) / 128.0;
			}

			double[] y = new double[x.Length];
			// Samples are interleaved, so sample n of channel ch sits at index n * channels + ch.
			int frames = x.Length / channels;
			for (int ch = 0; ch < channels; ch++)
			{
				double[] delays = (ch % 2 == 0) ? delayL : delayR;
				for (int n = 0; n < frames; n++)
				{
					double v = x[n * channels + ch];
					double gain = firstGain;
					for (int k = 0; k < delays.Length; k++)
					{
						// The delay in samples is truncated, so 0.021 s at 44100 Hz gives 926.
						// Echoes are taken from x, not y, so there is no feedback, and echoes
						// before the start of the data are skipped.
						int d = (int)(delays[k] * rate);
						if (n - d >= 0) v += gain * x[(n - d) * channels + ch];
						gain *= decay;
					}
					y[n * channels + ch] = System.Math.Max(-1.0, System.Math.Min(1.0, v));
				}
			}

			byte[] data;
			if (bits == 16)
			{
				data = new byte[y.Length * 2];
				for (int i = 0; i < y.Length; i++)
				{
					// A value of +1.0 would give 32768, which is clamped to 32767. The low byte is
					// written first, in the little-endian order WAV uses.
					short s = (short)System.Math.Max(short.MinValue, System.Math.Min(short.MaxValue, System.Math.Round(y[i] * 32768.0)));
					data[i * 2] = (byte)(s & 0xff);
					data[i * 2 + 1] = (byte)((s >> 8) & 0xff);
				}
			}
			else
			{
				data = new byte[y.Length];
				for (int i = 0; i < y.Length; i++)
				{
					// A value of -1 maps to 0 and +1 maps to 256, which is clamped to 255.
					data[i] = (byte)System.Math.Max(0, System.Math.Min(255, System.Math.Round(y[i] * 128.0) + 128));
				}
			}

			// The output goes next to the input, and the header is rebuilt from the values read
			// rather than copied.
			WavWriter ww = new WavWriter(folder + "\\pro_temp_" + name, WinMMHelper.WAVEFORMATEX_PCM(channels, rate, bits));
			ww.Write(data, data.Length);
			ww.Close();
		}
	}
}
