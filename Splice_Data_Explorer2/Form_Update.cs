using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Update : Form
    {
        public Form_Update()
        {
            InitializeComponent();
        }

        //画面表示: 機種とファームのバージョン (VG)
        public void com_data_set()
        {
            label_Status.Text = "";
            progressBar1.Value = 0;
            ((Form_Main)MdiParent).ComUsb_Version(true);
        }

        //ファイル選択 (NAME.talveren, NAME がファームのバージョン: Web_C_waitConn の VX と同じ)
        private void button2_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = textBox2.Text;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                com_file_set(openFileDialog1.FileName);
            }
        }

        public void com_file_set(string f_name)
        {
            textBox2.Text = Path.GetDirectoryName(f_name);
            textBox3.Text = Path.GetFileName(f_name);
            label_N_Ver.Text = Path.GetFileNameWithoutExtension(f_name);
            //Master: Clientへファイルを渡す (VX)
            ((Form_Main)MdiParent).Web_talveren_set(label_N_Ver.Text, f_name);
            if (0 < label_F_Ver.Text.Length)
            {
                but_Update.Enabled = true;
                but_Update.BackColor = Color.Navy;
            }
        }

        //アップデート
        private void but_Update_Click(object sender, EventArgs e)
        {
            Form_Main fm = (Form_Main)MdiParent;
            //Master (com_Web_Hide)
            if (fm.Text.Contains("<Master>"))
            {
                fm.Web_ComUsb_Update();
            }
            else
            {
                fm.ComUsb_Update(Path.Combine(textBox2.Text, textBox3.Text));
            }
        }

        //取り消し: 選んだファイルを外す (Master は VG DW で Client も)
        private void button3_Click(object sender, EventArgs e)
        {
            textBox3.Text = "";
            label_N_Ver.Text = "";
            but_Update.Enabled = false;
            but_Update.BackColor = SystemColors.Control;
            Form_Main fm = (Form_Main)MdiParent;
            if (fm.Text.Contains("<Master>"))
            {
                fm.com_send("VG DW");
            }
        }
    }
}
