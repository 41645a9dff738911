/*
 * Shows a fixed, read-only operation guide in a scrolling text box with a close button, painted
 * over a maroon-to-white gradient background.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace maesto
{
    /// <summary>
    /// オペレーションガイド
    /// </summary>
    public class operationHelpScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox guideTextBox;
        private System.Windows.Forms.Button closeButton;

        public operationHelpScreen(mainscreen frm)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// The guide uses "\r\n" line breaks because a multiline Windows TextBox only breaks lines
        /// on CR LF. Being read-only, the box lets the user scroll and copy the text but not edit
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.guideTextBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // guideTextBox
            // 
            this.guideTextBox.Location = new System.Drawing.Point(12, 12);
            this.guideTextBox.Multiline = true;
            this.guideTextBox.Name = "guideTextBox";
            this.guideTextBox.ReadOnly = true;
            this.guideTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.guideTextBox.Size = new System.Drawing.Size(456, 300);
            this.guideTextBox.Text = "1. 録音ファイルを開く\r\n"
                + "   ファイル ＞ 開く ＞ 録音ファイル で WAV ファイルを選び、解析する区間（開始・終了の秒）を指定します。\r\n"
                + "   ストラテジー画面に音量グラフが表示されます。\r\n\r\n"
                + "2. 基礎解析\r\n"
                + "   解析チャートで解析ストラテジーを選び、基礎解析ボタン（解析 ＞ 解析実行）を押します。\r\n"
                + "   音程ずれのグラフと楽譜がストラテジー画面に表示されます。\r\n\r\n"
                + "3. 設定\r\n"
                + "   解析チャートの設定ボタン（解析 ＞ 設定）で、分割時間・感度・センターA・音名補正係数・音律を変えられます。\r\n"
                + "   設定は次の基礎解析から使われます。\r\n\r\n"
                + "4. 解析チャート\r\n"
                + "   時刻バーで解析時刻を選び、周波数特性・周波数比較・音程矯正・音程ずれ分布・\r\n"
                + "   立ち上がりリスト・輝きリスト・ヴィブラート診断を表示します。\r\n\r\n"
                + "5. プレイチャート\r\n"
                + "   録音・解析した音源の再生・一時停止・停止と、コンサートホール再生ができます。\r\n";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(393, 322);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // operationHelpScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 355);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.guideTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "operationHelpScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "オペレーションガイド";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.operationHelpScreen_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void operationHelpScreen_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.Maroon, Color.White);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();
        }
    }
}
