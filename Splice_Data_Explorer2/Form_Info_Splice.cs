using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    //S179のスプライスデータ
    public partial class Form_Info_Splice : Form
    {
        //表の列（ComUsb_Spliceが入れる順）、CSVの見出し（splice_data_setと同じ）
        private const string Column_Name = "No.,Date,Temperature[deg.C],Pressure[hPa],Gap[um],Arc Count,Estimated Loss[dB],Left Angle[deg],Right Angle[deg],Relative Angle[deg],Arc Power,Arc Comp.,Splice Result,Images,Program Name,Left Fiber,Right Fiber,Model,Serial";
        private const string Csv_Name = "No.,Images,Arc Count,Date,Temperature[deg.C],Pressure[hPa],Program Name,Left Fiber,Right Fiber,Arc Power,Arc Comp.,Estimated Loss[dB],Gap[um],Left Angle[deg],Right Angle[deg],Relative Angle[deg],Splice Result,Model,Serial\r\n";

        private Form_Main main;
        private int splice_cnt;
        private int web_flg;
        private int in_flag = 1;
        private int header_no = 1;
        private bool page_flg;
        private byte[] s_data1 = new byte[820000];
        private byte[] s_data2 = new byte[820000];

        public Form_Info_Splice()
        {
            InitializeComponent();
            string[] names = Column_Name.Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                dataGridView1.Columns.Add("Column" + i, names[i]);
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void Form_Info_Splice_Load(object sender, EventArgs e)
        {
            main = (Form_Main)MdiParent;
        }

        public void com_data_set()
        {
            string serial = "";
            splice_cnt = 0;
            in_flag = 0;
            dataGridView1.Rows.Clear();
            dataGridView3.Rows.Clear();
            pictureBox_X.BackgroundImage = null;
            pictureBox_Y.BackgroundImage = null;
            main.ComUsb_Splice(ref splice_cnt, ref serial, ref web_flg);
            Splice_List.com_Rows_set(dataGridView1, dataGridView3, web_flg, splice_cnt);
            com_HeaderCell_No(main.Web_Splice_start_No());
            button_up.Visible = (web_flg != 0);
            button_down.Visible = (web_flg != 0);
            in_flag = 1;
            if (dataGridView1.RowCount == 0) return;
            com_CellEnter(0);
            //Client: 一覧と1件目の画像をMasterへ（ページ送りはWeb_Splice_Clientが送る）
            if (web_flg == 1 && !page_flg)
            {
                main.Web_End_set(0, "S", true);
            }
        }

        public void com_HeaderCell_No(int no)
        {
            header_no = no;
            //Web_C_waitConnから：この後のcom_data_setで付ける
            if (InvokeRequired) return;
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                dataGridView1.Rows[i].HeaderCell.Value = (header_no + i).ToString();
            }
        }

        public void com_inflag(int flag)
        {
            in_flag = flag;
        }

        public void com_CellEnter(int row_no)
        {
            if (row_no < 0 || dataGridView1.RowCount <= row_no) return;
            if (main.com_Web_sflag() == 2)
            {
                main.Web_Line_set("S", row_no);
            }
            else
            {
                pictureBox_X.BackgroundImage = null;
                pictureBox_Y.BackgroundImage = null;
            }
            main.ComUsb_Splice_Capture(row_no, Convert.ToString(dataGridView1[13, row_no].Value), s_data1, s_data2);
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (in_flag == 0) return;
            com_CellEnter(e.RowIndex);
        }

        private void button_up_Click(object sender, EventArgs e)
        {
            page_flg = true;
            com_HeaderCell_No(main.Web_Splice_up());
            page_flg = false;
        }

        private void button_down_Click(object sender, EventArgs e)
        {
            page_flg = true;
            com_HeaderCell_No(main.Web_Splice_down());
            page_flg = false;
        }

        //CSV保存
        private void button_csv_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "splice.csv";
            sfd.Filter = "CSV (*.csv)|*.csv|All files (*.*)|*.*";
            sfd.FilterIndex = main.com_get_FilterIndex();
            if (sfd.ShowDialog(this) != DialogResult.OK) return;
            main.com_set_FilterIndex(sfd.FilterIndex);
            com_csv_save(sfd.FileName);
        }

        private void com_csv_save(string sf_name)
        {
            Splice_List.com_csv_save(this, dateTimePicker1, dateTimePicker2, Csv_Name, splice_cnt, sf_name);
        }

        //画像保存（dataGridView3で選んだデータ）
        private void button_img_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog(this) != DialogResult.OK) return;
            com_img_save(fbd.SelectedPath);
        }

        private void com_img_save(string f_dir)
        {
            List<string> lines = new List<string>();
            for (int i = 0; i < dataGridView3.RowCount; i++)
            {
                string no = Convert.ToString(dataGridView1[13, i].Value);
                if (Convert.ToInt32(dataGridView3[0, i].Value) == 0 || no == "" || int.Parse(no) == 0) continue;
                string comd = string.Format("CD S {0:D4}", int.Parse(no));
                string name = dataGridView1[0, i].Value + "_";
                lines.Add(comd + " X," + name + "X.png");
                lines.Add(comd + " Y," + name + "Y.png");
            }
            Capture_Save.com_Save(this, lines, "S", "cap_Splice.csv", "Splice_image", f_dir);
        }

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            Splice_List.com_Scroll(dataGridView1, dataGridView3);
        }

        private void dataGridView3_Scroll(object sender, ScrollEventArgs e)
        {
            Splice_List.com_Scroll(dataGridView3, dataGridView1);
        }

        private void dataGridView3_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dataGridView3.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
