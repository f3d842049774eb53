using System;
using System.Drawing;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Dialog_Chat : Form
    {
        public Dialog_Chat()
        {
            InitializeComponent();
        }

        //自分の発言は右寄せ・青 (相手の発言は Form_Main.SetText1 が左寄せ・黒で追加)
        private void button_Send_Click(object sender, EventArgs e)
        {
            string msg = textBox_Msg.Text.Trim();
            if (msg == "") return;
            ((Form_Main)Owner).com_chat_send(msg);
            //行を先に入れてから選んで色と寄せを付ける (末尾で付けると Mono の RichTextBox は右寄せの行の後で落ちる)
            int start = richTextBox_Msg.TextLength;
            richTextBox_Msg.SelectionStart = start;
            richTextBox_Msg.SelectedText = msg + "\r\n";
            richTextBox_Msg.Select(start, msg.Length);
            richTextBox_Msg.SelectionColor = Color.Blue;
            richTextBox_Msg.SelectionAlignment = HorizontalAlignment.Right;
            richTextBox_Msg.Select(richTextBox_Msg.TextLength, 0);
            richTextBox_Msg.ScrollToCaret();
            textBox_Msg.Text = "";
            textBox_Msg.Focus();
        }

        private void Dialog_Chat_VisibleChanged(object sender, EventArgs e)
        {
            //親画面の右上に表示
            if (Visible && Owner != null)
            {
                Location = new Point(Owner.Right - Width - 20, Owner.Top + 80);
            }
        }

        private void button_End_Click(object sender, EventArgs e)
        {
            ((Form_Main)Owner).com_chat_flag(false);
            Hide();
        }

        private void Dialog_Chat_FormClosing(object sender, FormClosingEventArgs e)
        {
            //閉じても破棄せず、終了と同じ
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                button_End.PerformClick();
            }
        }
    }
}
