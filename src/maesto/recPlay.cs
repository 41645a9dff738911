/*
 * Records stereo 16-bit 44100 Hz PCM into a WAV file and plays analysed recordings through MCI
 * commands that all act on one alias. Recording runs through a PCMRecorder that hands buffers to
 * PCMData, which writes them only while bRecording is set. Playback finds the chosen entry in the
 * main screen's FilePathSet by matching the combo box text, opens a temp file derived from it and
 * starts playTimer. playTimer polls the position to move the volume line on the matching status
 * form and to sync the analysis screen. The Enabled states of the toolbar buttons act as the
 * play/pause/stop state that the click handlers test.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Runtime;
using System.Media;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using MMSYSTEM;
using LIB;
using RIFF;

namespace maesto
{
	public partial class recPlay : System.Windows.Forms.Form, LIB.IPCMRecorder
	{
		//構造体
		RecordSound m_RecordSound = new RecordSound();

		//クラスのインスタンス生成
		mainscreen m_frm;
		/// <summary>
		/// Analysis screen whose track bar, seconds text and vibration graph follow the playback
		/// position.
		/// </summary>
		analysisChartScreen m_acs;

		//変数
		int normalPro = 0; private System.Windows.Forms.ToolStrip toolStrip;
		/// <summary>
		/// Each element is an ArrayList whose item 0 is the file name shown in the combo box and
		/// whose item 1 is its folder; it is reloaded from m_frm.FilePathSet on every play.
		/// </summary>
		ArrayList filePathSet = new ArrayList();
		/// <summary>
		/// Index into both filePathSet and m_sf; it keeps its previous value when no entry matches
		/// the combo box text.
		/// </summary>
		int anaTargetNum = 0;
		statusform1[]  m_sf = new statusform1[10];
		DateTime iniTime = new DateTime();
		/// <summary>
		/// Shared reply buffer for the MCI status calls; its capacity of 32 is passed as the reply
		/// length, and callers read sb.ToString() after each status call.
		/// </summary>
		StringBuilder sb = new StringBuilder(32);
		/// <summary>
		/// Total length text captured when playback starts; playTimer_Tick compares the position
		/// against it to detect the end.
		/// </summary>
		string recLength;

		//録音を行うインスタンス
		PCMRecorder pcmRecorder;
		//WAVEファイルへ書き込むインスタンス
		WavWriter wavWriter;
		//録音中か？
		bool bRecording;

		/// <summary>
		/// MCI command interface; it returns zero on success, which sound_open passes back to its
		/// caller.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint = "mciSendString")]
		static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, int hwndCallback);


		private System.Windows.Forms.ComboBox playComboBox;

		private System.Windows.Forms.ToolStripButton recToolStripButton;
		private System.Windows.Forms.ToolStripButton playToolStripButton;
		private System.Windows.Forms.ToolStripButton proPlayToolStripButton;
		private System.Windows.Forms.ToolStripButton pauseToolStripButton;
		private System.Windows.Forms.ToolStripButton stopToolStripButton;
		private System.Windows.Forms.SaveFileDialog recordingSaveFileDialog;



		private System.Windows.Forms.Timer recTimer;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Timer playTimer;

		/// <summary>
		/// Exposes the combo box so other forms can fill the list of analysed files.
		/// </summary>
		public System.Windows.Forms.ComboBox PlayComboBox
		{
			set
			{
				playComboBox = value;
			}
			get
			{
				return playComboBox;
			}
		}

		//コンストラクタ
		public recPlay(mainscreen frm, statusform1[] sf, analysisChartScreen acs)
		{
			InitializeComponent();
			//このフォームから親フォームの要素にアクセス出来るようにする
			m_frm = frm;
			m_acs = acs;			//このフォームから解析フォームの要素にアクセス出来るようにする
			m_sf = sf;

		}

		private void recPlay_Load(object sender, System.EventArgs e)
		{

			this.Left = 422;
			this.Top = 421;

			IdleState();

			// The recorder is created once per form load and reused for every recording.
			pcmRecorder = new PCMRecorder(this, this);

			bRecording = false;
		}

		private void RecordingState()
		{
			bRecording = true;

			recToolStripButton.Enabled = false;
			stopToolStripButton.Enabled = true;
		}

		private void IdleState()
		{
			bRecording = false;

			recToolStripButton.Enabled = true;
			stopToolStripButton.Enabled = false;
		}

		//pcmRecorderより呼び出される。
		public void PCMData(Byte[] pcm)
		{
			//録音中の処理
			if (bRecording)
			{
				//WAVEファイルへ書き込む
				wavWriter.Write(pcm, pcm.Length);
			}
		}

		//録音の開始
		private void recToolStripButton_Click(object sender, EventArgs e)
		{
			// An empty path is rejected before any file or device is touched.
			if (saveTextBox.Text.Length <= 0)
			{
				MessageBox.Show("出力ファイル名を設定してください。");
				return;
			}

			//チャンネル数を設定
			int channel = 2;
			//サンプリング周波数を設定
			int samplingRate = 44100;

			//出力ファイルの確認
			try
			{
				// An exception from the existence check or from opening the WavWriter lands in the
				// same catch, so recording never starts without an open writer.
				if (System.IO.File.Exists(saveTextBox.Text) == true)
				{
					if (MessageBox.Show("ファイルを上書きしますか？", this.Text,
						MessageBoxButtons.YesNo) != DialogResult.Yes)
						return;
				}

				//PCM録音のフォーマットを作成する
				WAVEFORMATEX waveFormat = WinMMHelper.WAVEFORMATEX_PCM(channel, samplingRate, 16);
				//WAVEファイルを開く
				wavWriter = new WavWriter(saveTextBox.Text, waveFormat);
			}
			catch
			{
				MessageBox.Show("指定された出力ファイルを開けません。");
				return;
			}

			// Ends any MCI playback on the shared alias before capture begins.
			sound_stop();
			sound_close();

			recToolStripButton.Enabled = false;
			playToolStripButton.Enabled = false;
			proPlayToolStripButton.Enabled = false;
			pauseToolStripButton.Enabled = false;
			stopToolStripButton.Enabled = true;

			// The flag is set before Start so that the first buffers delivered to PCMData are
			// written rather than dropped.
			RecordingState();

			pcmRecorder.Start(channel, samplingRate);

			toolStripStatusLabel1.Text = "録音中";

			iniTime = System.DateTime.Now;
			recTimer.Enabled = true;
		}

		//録音と再生を停止
		private void stopToolStripButton_Click(object sender, EventArgs e)
		{
			// When nothing was recorded, wavWriter is still null, so this block throws and its
			// catch skips IdleState; the button states are reset further down either way.
			try
			{
				recTimer.Enabled = false;

				toolStripStatusLabel1.Text = "停止";
				//録音を停止する
				pcmRecorder.Stop();
				//WAVEファイルを閉じる
				wavWriter.Close();

				IdleState();
			}

			catch {/*何もしない*/ }

			// Stops playback without closing the alias; every play path calls sound_close before
			// opening again.
			try
			{
				//VBのAudio機能で録音ファイルを停止
				Computer myComputer = new Computer();
				myComputer.Audio.Stop();
				sound_stop();
			}
			catch {/*何もしない*/ }

			recTimer.Enabled = false;

			recToolStripButton.Enabled = true;
			playToolStripButton.Enabled = true;
			proPlayToolStripButton.Enabled = true;
			pauseToolStripButton.Enabled = false;
			stopToolStripButton.Enabled = false;

			playTimer.Enabled = false;

			m_acs.timeTrackBar.Value = 0;
			m_acs.TargetSecondText_Text = "0";
		}

		//ファイルダイアログの開き
		private void FileDlgButton_Click(object sender, EventArgs e)
		{
			this.recordingSaveFileDialog.Filter = "WAVE files (*.wav)|*.wav";
			if (this.recordingSaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.saveTextBox.Text = this.recordingSaveFileDialog.FileName;
				// A name without an extension gets one, so "take1" becomes "take1.wav".
				if (System.IO.Path.GetExtension(saveTextBox.Text) == "") saveTextBox.Text+= ".wav";
			}
		}

		//wavファイルを開く
		private void playToolStripButton_Click(object sender, System.EventArgs e)
		{
			if (playComboBox.Items.Count == 0)
			{
				MessageBox.Show("解析済みの録音ファイルを選択してください。");
				return;
			}
			else
			{
				normalPro = 0;

				//一時停止中に再生ボタンを押した時は再生を延長させる
				if (stopToolStripButton.Enabled == true)
				{
					// The play button is disabled while playing and the stop button is disabled
					// when idle, so reaching here means playback is paused and only needs
					// resuming.
					sound_resume();

					recToolStripButton.Enabled = false;
					playToolStripButton.Enabled = false;
					proPlayToolStripButton.Enabled = false;
					pauseToolStripButton.Enabled = true;
				}

				else
				{//通常再生
					filePathSet = m_frm.FilePathSet;

					// Finds the entry whose name equals the selected text; an empty selection
					// returns as soon as the first entry fails to match.
					for (int targetCount = 0; targetCount < filePathSet.Count; targetCount++)
					{
						if (playComboBox.Text == System.Convert.ToString(((ArrayList)filePathSet[targetCount])[0]))
						{
							anaTargetNum = targetCount;
							break;
						}

						else if (playComboBox.Text == "")
						{
							MessageBox.Show("再生音源を選択して下さい。", "注意");
							return;
						}
					}

					sound_stop();
					sound_close();

					recToolStripButton.Enabled = false;
					playToolStripButton.Enabled = false;
					proPlayToolStripButton.Enabled = false;
					pauseToolStripButton.Enabled = true;
					stopToolStripButton.Enabled = true;

					// For example, item 1 "C:\data" and item 0 "a.wav" give "C:\data\temp_a.wav".
					string fileName = (((System.Collections.ArrayList)filePathSet[anaTargetNum])[1]) + @"\" + "temp_" + (((System.Collections.ArrayList)filePathSet[anaTargetNum])[0]);

					// A nonzero MCI result means the temp file could not be opened; the buttons
					// stay in their playing state.
					if (sound_open(fileName) != 0)
					{
						MessageBox.Show("一時ファイル消失の為、再生できません。", "注意");
						return;
					}
					sound_play();

					// int.Parse throws when the status reply is not a plain integer, but recLength
					// is still taken from sb below.
					try { sound_get_length(); }
					catch
					{
						MessageBox.Show("再生ファイル名が長すぎるか、正規英数文字以外が使用されています。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					recLength = sb.ToString();

					playTimer.Enabled = true;

					toolStripStatusLabel1.Text = "再生中";
				}
			}
		}

		private void proPlayToolStripButton_Click(object sender, System.EventArgs e)
		{
			if (playComboBox.Items.Count == 0)
			{
				MessageBox.Show("解析済みの録音ファイルを選択してください。");

				return;
			}

			filePathSet = m_frm.FilePathSet;

			for (int targetCount = 0; targetCount < filePathSet.Count; targetCount++)
			{
				if (playComboBox.Text == System.Convert.ToString(((ArrayList)filePathSet[targetCount])[0]))
				{
					anaTargetNum = targetCount;
					break;
				}

				else if (playComboBox.Text == "")
				{
					MessageBox.Show("再生音源を選択して下さい。", "注意");
					return;
				}
			}

			//モノラル再生ならプロフェッショナル再生できない
			if (m_sf[anaTargetNum].StemonoToolStripStatusLabel_Text == "MONO")
			{
				MessageBox.Show("プロフェッショナル再生は\r\nモノラル録音に対応していません。", "注意");
				return;
			}

			else if (m_sf[anaTargetNum].StemonoToolStripStatusLabel_Text == "STEREO/MONO")
			{
				MessageBox.Show("再生音源が読み込まれていません。", "注意");
				return;
			}

			else
			{
				//フラグをプロフェッショナル再生に
				normalPro = 1;

				//一時停止中に再生ボタンを押した時は再生を延長させる
				if (stopToolStripButton.Enabled == true)
				{
					sound_resume();

					recToolStripButton.Enabled = false;
					playToolStripButton.Enabled = false;
					proPlayToolStripButton.Enabled = false;
					pauseToolStripButton.Enabled = true;
				}

				else
				{
					sound_stop();
					sound_close();

					recToolStripButton.Enabled = false;
					playToolStripButton.Enabled = false;
					proPlayToolStripButton.Enabled = false;
					pauseToolStripButton.Enabled = true;
					stopToolStripButton.Enabled = true;

					proPlay pp;

					try
					{
						// Any exception from proPlay is reported as a missing temp file and ends
						// the click.
						pp = new proPlay();
						pp.Main(((ArrayList)filePathSet[anaTargetNum]));
					}

					catch
					{
						MessageBox.Show("一時ファイル消失の為、再生できません。", "注意");
						return;
					}

					// Same folder and name as normal playback, but with the "pro_temp_" prefix.
					string fileName = (((System.Collections.ArrayList)filePathSet[anaTargetNum])[1]) + @"\" + "pro_temp_" + (((System.Collections.ArrayList)filePathSet[anaTargetNum])[0]);

					sound_open(fileName);
					sound_play();

					try { sound_get_length(); }
					catch
					{
						MessageBox.Show("再生ファイル名が長すぎるか、正規英数文字以外が使用されています。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					recLength = sb.ToString();

					playTimer.Enabled = true;

					toolStripStatusLabel1.Text = "コンサートホール再生";
				}

			}

		}

		//音声を一時停止
		private void pauseToolStripButton_Click(object sender, System.EventArgs e)
		{
			sound_pause();

			recToolStripButton.Enabled = false;

			// Re-enables only the button of the mode that was started, so resuming continues in
			// the same mode.
			if (normalPro == 0)
			{
				playToolStripButton.Enabled = true;
				proPlayToolStripButton.Enabled = false;
			}

			else
			{
				playToolStripButton.Enabled = false;
				proPlayToolStripButton.Enabled = true;
			}

			pauseToolStripButton.Enabled = false;
			stopToolStripButton.Enabled = true;

			toolStripStatusLabel1.Text = "一時停止";
		}

		//再生関連メソッド

		#region mciSendStringで使うメソッド

		private int sound_open(string file_name)
		{
			// Quoting keeps paths with spaces intact; the single alias means only one sound can be
			// open at a time.
			return mciSendString("open \"" + file_name + "\" alias my_sound", null, 0, 0);
		}

		private void sound_close()
		{
			mciSendString("close  my_sound", null, 0, 0);
		}

		private void sound_play()
		{
			mciSendString("play   my_sound", null, 0, 0);
		}

		private void sound_stop()
		{
			mciSendString("stop   my_sound", null, 0, 0);
		}

		private void sound_pause()
		{
			mciSendString("pause  my_sound", null, 0, 0);
		}

		private void sound_resume()
		{
			mciSendString("resume my_sound", null, 0, 0);
		}

		private int sound_get_position()
		{
			// The reply is written into sb and parsed; an empty or non-numeric reply makes
			// int.Parse throw.
			mciSendString("status my_sound position", sb, sb.Capacity, 0);
			return int.Parse(sb.ToString());
		}

		private int sound_get_length()
		{
			mciSendString("status my_sound length", sb, sb.Capacity, 0);
			return int.Parse(sb.ToString());
		}

		#endregion

		//再生操作終了

		//タイマーイベント
		private void recTimer_Tick(object sender, System.EventArgs e)
		{
			DateTime now = System.DateTime.Now;
			TimeSpan iniDiff = now.Subtract(iniTime);

			// Pads single-digit seconds, so 65 seconds elapsed gives TotalMinutes 1 and Seconds 5,
			// shown as "1:05".
			if (iniDiff.Seconds < 10)
			{
				toolStripStatusLabel1.Text = "録音中: " + ((int)iniDiff.TotalMinutes).ToString() + ":0" + iniDiff.Seconds.ToString();
			}

			else
			{
				toolStripStatusLabel1.Text = "録音中: " + ((int)iniDiff.TotalMinutes).ToString() + ":" + iniDiff.Seconds.ToString();
			}
		}

		//音圧ラインを再生タイマーで動かす
		private void playTimer_Tick(object sender, EventArgs e)
		{
			string sample;
			// The return value is ignored and the reply is read back from sb; milliseconds divided
			// by 1000 give seconds, for example 12345 becomes "12.345".
			sound_get_position();
			sample = Convert.ToString((Convert.ToDouble(sb.ToString()) / 1000));

			m_sf[anaTargetNum].lineDrawVolume(sample, anaTargetNum);

			//プレイチャート再生時解析対象に一致しないと再生位置シンクロ出来ない
			try
			{
				// Syncs only when the analysis screen shows the same file; an exception here, such
				// as a track bar value outside its range, is swallowed so playback continues.
				if (playComboBox.Text == m_acs.AnalysisTargetComboBox.Text)
				{
					m_acs.TimeTrackBar.Value = (Convert.ToInt32((Convert.ToDouble(sample)) * 1000));
					m_acs.TargetSecondText_Text= sample;
					//振動グラフ位置の同期
					m_acs.vibrateGraphDraw(Convert.ToDouble(sample));
				}
			}

			catch{/*何もしない*/}

			// Ends playback 100 ms before the reported length: with a length of 60000, it stops
			// once the position exceeds 59900.
			if (Convert.ToDouble(sb.ToString()) > (Convert.ToDouble(recLength) - 100))
			{
				recToolStripButton.Enabled = true;
				playToolStripButton.Enabled = true;
				proPlayToolStripButton.Enabled = true;
				pauseToolStripButton.Enabled = false;
				stopToolStripButton.Enabled = false;

				sound_stop();

				sound_close();

				m_sf[anaTargetNum].lineDrawVolume("0", anaTargetNum);

				toolStripStatusLabel1.Text = "再生終了";

				playTimer.Enabled = false;

				//再生位置シンクの復帰
				m_acs.timeTrackBar.Value = 0;
				m_acs.TargetSecondText_Text = "0";
				// Resets the FFT column on the analysis screen together with the track bar.
				m_acs.FftTargetColumn = 0;
			}

		}

		//色
		private void recPlay_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;


			// Fills the form from black at the top to white at the bottom, and the brush is
			// disposed after each paint.
			LinearGradientBrush lgb = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height),
													Color.Black, Color.White);

			g.FillRectangle(lgb, 0, 0, this.Width, this.Height);
			lgb.Dispose();
		}
	}
}
