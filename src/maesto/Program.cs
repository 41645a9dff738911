/*
 * Enables visual styles, then runs the message loop on mainscreen until that form closes.
 */
using System;
using System.Windows.Forms;

namespace maesto
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new mainscreen());
        }
    }
}
