/*
 * Records audio through the Windows MCI string interface. recStartBtnClick opens a new waveaudio
 * device under the alias recsound and starts recording. preserveButtonClick saves that alias to a
 * file and then closes it, so it must follow recStartBtnClick.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace maesto
{
    class RecordSound
    {
        //録音関係
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int mciSendString(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);

        public void recStartBtnClick()
        {
            //録音の開始
            mciSendString("open new Type waveaudio Alias recsound", "", 0, 0);
            mciSendString("record recsound", "", 0, 0);
        }

        public bool preserveButtonClick(string recordingSaveFileName)
        {
            //録音したものを指定されたファイルに保存する（保存できなければ録音を残したまま false を返す）
            int Result;
            Result = mciSendString("save recsound \"" + recordingSaveFileName + "\"", "", 0, 0);
            // MCI returns 0 on success. On any other result the alias stays open, so the caller
            // can retry with another name.
            if (Result != 0)
            {
                return false;
            }

            //録音操作を終了する
            mciSendString("close recsound ", "", 0, 0);
            return true;
        }

    }
}
