/*
 * Shared helpers for the UI tests. Script queues answers for windows that will appear later. Ui
 * finds controls, menu items and private fields, waits on conditions, starts the main window,
 * loads recordings, and writes test WAV files. A menu click that opens a modal dialog does not
 * return until the dialog closes, so Script answers from a WinForms timer, which keeps ticking
 * inside the modal loop on the same UI thread. Several helpers read Mono dialog internals by field
 * name through Ui.Field, so they depend on those names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace maesto.Tests
{
    // モーダルな画面が出たら、UIスレッドのタイマーで順に答える
    internal class Script : IDisposable
    {
        /// <summary>
        /// Steps run strictly in order. A step returns false while its window is not there yet and
        /// stays at the head of the queue.
        /// </summary>
        private readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread every 30 ms, including inside modal message
        /// loops.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 30 };
        public readonly List<string> Messages = new List<string>();

        public Script()
        {
            // Each tick runs every step that is ready, so several answers can be given in one
            // tick. The first step that is not ready ends the tick.
            timer.Tick += (s, e) => { while (steps.Count > 0 && steps.Peek()()) steps.Dequeue(); };
            timer.Start();
        }

        /// <summary>
        /// True once all queued steps have run. Tests assert it after the click to prove each
        /// expected window appeared.
        /// </summary>
        public bool Done { get { return steps.Count == 0; } }

        public Script Then<T>(Action<T> act) where T : Form
        {
            steps.Enqueue(() =>
            {
                // Takes the most recently opened visible form of type T.
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return false;
                // タイマーの外で動かす（そこからモーダルな画面が開いても次の手順に進めるように）
                f.BeginInvoke((MethodInvoker)(() => act(f)));
                return true;
            });
            return this;
        }

        // 条件が満たされたら動かす（再生中は画面の更新が続き、DoEvents が再生の終わりまで戻らないことがあるため）
        public Script When(Func<bool> until, Action act)
        {
            steps.Enqueue(() =>
            {
                // Polled on each tick until the condition holds. The action then runs directly
                // inside the tick.
                if (!until()) return false;
                act();
                return true;
            });
            return this;
        }

        // Mono の MessageBox に答え、その文を残す
        public Script Message(DialogResult answer)
        {
            steps.Enqueue(() =>
            {
                // Found by the runtime type name, and only while visible.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.GetType().Name == "MessageBoxForm");
                if (f == null) return false;
                // Setting DialogResult closes the modal box and returns that answer to the code
                // that showed it.
                Messages.Add((string)Ui.Field(f, "msgbox_text"));
                f.DialogResult = answer;
                return true;
            });
            return this;
        }

        // Mono のファイルダイアログにファイル名を入れて開く（保存する）
        public Script File(FileDialog dialog, string path)
        {
            steps.Enqueue(() =>
            {
                // The dialog's inner form is read from a private field and may not exist until the
                // dialog opens.
                Form f = (Form)Ui.Field(dialog, "form");
                if (f == null || !f.Visible) return false;
                // Typing the path and clicking the open/save button are posted with BeginInvoke,
                // so they run after the tick returns.
                f.BeginInvoke((MethodInvoker)(() =>
                {
                    ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = path;
                    ((Button)Ui.Field(dialog, "openSaveButton")).PerformClick();
                }));
                return true;
            });
            return this;
        }

        // Mono の印刷ダイアログなどを OK で閉じる
        public Script Accept(CommonDialog dialog)
        {
            steps.Enqueue(() =>
            {
                Form f = (Form)Ui.Field(dialog, "form");
                if (f == null || !f.Visible) return false;
                // Setting DialogResult on the inner form closes it with OK.
                f.DialogResult = DialogResult.OK;
                return true;
            });
            return this;
        }

        public void Dispose()
        {
            // Disposing the timer stops further ticks, so any steps still queued never run.
            timer.Dispose();
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Walks from the runtime type through its base types, because GetField with Instance does
        /// not return private fields declared on a base class. Throws MissingFieldException if no
        /// level has the field.
        /// </summary>
        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static string Text(object o, string name)
        {
            return ((ToolStripItem)Field(o, name)).Text;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and requires exactly one match.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        public static ToolStripItem Item(ToolStrip strip, params string[] path)
        {
            // Matches exact Text, so mnemonic ampersands must be included. Every level before the
            // last must be a ToolStripDropDownItem.
            ToolStripItem item = strip.Items.Cast<ToolStripItem>().Single(x => x.Text == path[0]);
            for (int i = 1; i < path.Length; i++)
            {
                item = ((ToolStripDropDownItem)item).DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == path[i]);
            }
            return item;
        }

        public static void Pump(Func<bool> until, double seconds = 20)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            // Polls with DoEvents every 10 ms until the condition holds or the limit passes. The
            // final assert turns a timeout into a test failure.
            while (!until() && DateTime.Now < limit)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(until());
        }

        // 起動画面を閉じて主画面を開く
        public static mainscreen Start()
        {
            mainscreen ms = new mainscreen();
            using (new Script().Then<bootingScreen>(f => f.Close()))
            {
                ms.Show();
            }
            return ms;
        }

        public static analysisChartScreen Chart(mainscreen ms)
        {
            // The last undisposed form, so after a closed chart is reopened the new form is
            // returned.
            return ms.OwnedForms.OfType<analysisChartScreen>().Last(f => !f.IsDisposed);
        }

        public static recPlay Player(mainscreen ms)
        {
            return ms.OwnedForms.OfType<recPlay>().Last(f => !f.IsDisposed);
        }

        public static statusform1[] Strategies(mainscreen ms)
        {
            // The main window's private array of strategy forms, indexed by slot.
            return (statusform1[])Field(ms, "m_sf");
        }

        // ファイル > 開く > 録音ファイル で WAV を開き、解析区間を指定する
        public static void Open(mainscreen ms, string path, double start, double end)
        {
            // Both steps are queued before the click. Convert.ToString formats the seconds with
            // the current culture's decimal separator.
            using (Script s = new Script()
                .File((FileDialog)Field(ms, "waveOpenFileDialog"), path)
                .Then<analysisTermIndicationScreen>(f =>
                {
                    Find<TextBox>(f, "startTimeTextBox").Text = Convert.ToString(start);
                    Find<TextBox>(f, "endTimeTextBox").Text = Convert.ToString(end);
                    Click(f, "okButton");
                }))
            {
                Item(ms.MainMenuStrip, "ファイル(&F)", "開く(&O)", "録音ファイル(&R)").PerformClick();
                Assert.True(s.Done);
            }
        }

        // 音階（0.5秒ずつ）の 16bit ステレオまたは 8bit モノラルの WAV を作る
        public static string Scale(string dir, string name, int channels, int bits, int rate, double[] freqs)
        {
            // Half the rate gives 0.5 s per note. For example, 8000 Hz gives 4000 samples per
            // note, and four notes in 8-bit mono make 16000 bytes.
            int perNote = rate / 2;
            byte[] data = new byte[freqs.Length * perNote * channels * bits / 8];
            int p = 0;
            for (int n = 0; n < freqs.Length * perNote; n++)
            {
                // Amplitude 0.5. The phase follows n across the whole file rather than restarting
                // at each note.
                double v = 0.5 * Math.Sin(2 * Math.PI * freqs[n / perNote] * n / rate);
                for (int c = 0; c < channels; c++)
                {
                    if (bits == 16)
                    {
                        // 16-bit samples are written little-endian, low byte first, peaking at 0.5
                        // × 32767 ≈ 16383.
                        short s = (short)(v * 32767);
                        data[p++] = (byte)(s & 0xff);
                        data[p++] = (byte)((s >> 8) & 0xff);
                    }
                    else
                    {
                        // 8-bit WAV samples are unsigned around 128, so v between −0.5 and 0.5
                        // maps to about 64 to 191.
                        data[p++] = (byte)(128 + v * 127);
                    }
                }
            }
            string path = Path.Combine(dir, name);
            WaveTests.WriteWav(path, channels, rate, bits, data);
            return path;
        }
    }
}
