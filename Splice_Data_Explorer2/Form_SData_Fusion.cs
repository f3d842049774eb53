using System;
using System.IO;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_SData_Fusion : Form
    {
        private bool pm_flg;      //PM のプログラムを表示中
        private bool read_flg;    //一覧を読込済み
        private bool busy_flg;    //表示中はイベントを無視
        private int row_no = -1;  //表示中のプログラム
        private int prot_no;      //FUSION_PROTECT の行 + 1

        public Form_SData_Fusion()
        {
            InitializeComponent();
            //col4 からパラメータの値
            for (int i = 0; i < 100; i++)
            {
                dataGridView1.Columns.Add("P" + i, "");
                dataGridView1.Columns[i + 4].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i + 4].Visible = false;
            }
        }

        //一覧を表示 (初回、再表示の指定、Remote の Client/Master では splicer から読む)
        public void com_data_set(string s_data)
        {
            Form_Main fm = (Form_Main)MdiParent;
            if (read_flg && fm.com_Web_sflag() == 0)
            {
                com_CellEnter(row_no < 0 ? 0 : row_no);
                return;
            }
            busy_flg = true;
            row_no = -1;
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            prot_no = 0;
            if (pm_flg)
            {
                fm.ComUsb_Pm();
            }
            else
            {
                prot_no = fm.ComUsb_Fusion(s_data);
            }
            dataGridView1.Columns[2].HeaderText = pm_flg ? "" : "Left";
            dataGridView1.Columns[3].HeaderText = pm_flg ? "Fiber" : "Right";
            for (int i = 4; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].Visible = i - 4 < dataGridView2.RowCount;
                if (i - 4 < dataGridView2.RowCount) dataGridView1.Columns[i].HeaderText = "" + dataGridView2[0, i - 4].Value;
            }
            busy_flg = false;
            read_flg = true;
            com_CellEnter(0);
        }

        //メニューのボタンはフュージョンから
        public void com_pm_flg()
        {
            if (pm_flg) read_flg = false;
            pm_flg = false;
        }

        //プログラムを選んで表示
        public void com_CellEnter(int row)
        {
            if (row < 0 || row >= dataGridView1.RowCount) return;
            busy_flg = true;
            dataGridView1.CurrentCell = dataGridView1[0, row];
            com_Cell_set(row);
        }

        //プログラムのパラメータを表示 (未読なら読む)
        private void com_Cell_set(int row)
        {
            Form_Main fm = (Form_Main)MdiParent;
            busy_flg = true;
            row_no = row;
            if (("" + dataGridView1[0, row].Value).Length != 0 && dataGridView1[2, row].Value == null)
            {
                if (pm_flg)
                {
                    fm.ComUsb_Pm_Data(row + 1);
                }
                else
                {
                    fm.ComUsb_Fusion_Data(row + 1);
                }
            }
            fm.Web_Line_End_set(row, "F");
            for (int j = 0; j < dataGridView2.RowCount && j + 4 < dataGridView1.ColumnCount; j++)
            {
                dataGridView2[1, j].Value = dataGridView1[j + 4, row].Value;
            }
            //プロテクト中はプロテクト以外を変更不可
            bool lock_flg = prot_no > 0 && prot_no <= dataGridView2.RowCount && "" + dataGridView2[1, prot_no - 1].Value != "0";
            for (int j = 0; j < dataGridView2.RowCount; j++)
            {
                dataGridView2[1, j].ReadOnly = lock_flg && j != prot_no - 1;
            }
            busy_flg = false;
        }

        //次の com_data_set で読み直す
        public void com_Redisplay_flag()
        {
            read_flg = false;
        }

        private void button_Fus_Click(object sender, EventArgs e)
        {
            Form_Main fm = (Form_Main)MdiParent;
            pm_flg = false;
            read_flg = false;
            //Master のボタンは PI ALL_FUSION_BT
            com_data_set(fm.com_Web_sflag() == 2 ? "_BT" : "");
        }

        private void button_Pm_Click(object sender, EventArgs e)
        {
            pm_flg = true;
            read_flg = false;
            com_data_set("");
        }

        //全プログラムを読む
        private void button_All_Click(object sender, EventArgs e)
        {
            Form_Main fm = (Form_Main)MdiParent;
            if (pm_flg)
            {
                fm.ComUsb_Pm_All_Set();
            }
            else
            {
                fm.ComUsb_Fusion_All_Set();
            }
            com_CellEnter(row_no);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (busy_flg || e.RowIndex == row_no) return;
            com_Cell_set(e.RowIndex);
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Form_SData_Fusion.com_Limit_Format(dataGridView2, e);
        }

        //値を変えたら PC W で書込み、読み直して表示
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (busy_flg || e.ColumnIndex != 1 || row_no < 0) return;
            int row = row_no;
            string name = "" + dataGridView2[0, e.RowIndex].Value;
            string val = "" + dataGridView2[1, e.RowIndex].Value;
            int dec = int.Parse("" + dataGridView2[3, e.RowIndex].Value);
            if (val == "" + dataGridView1[e.RowIndex + 4, row].Value) return;
            BeginInvoke(new Action(() =>
            {
                string cmd = com_PC_W(row + 1, pm_flg ? "ALL_PM" : "ALL_FUSION", name, val, dec);
                if (com_write((Form_Main)MdiParent, cmd, "F"))
                {
                    dataGridView1[2, row].Value = null;
                }
                com_CellEnter(row);
            }));
        }

        //上下限 (col4, col5) は小数桁で表示
        internal static void com_Limit_Format(DataGridView dgv, DataGridViewCellFormattingEventArgs e)
        {
            double v;
            if (e.RowIndex < 0 || (e.ColumnIndex != 4 && e.ColumnIndex != 5)) return;
            if (!double.TryParse("" + e.Value, out v)) return;
            e.Value = (v / Math.Pow(10, int.Parse("0" + dgv[3, e.RowIndex].Value))).ToString();
            e.FormattingApplied = true;
        }

        //PC W ddd ALL_X NAME raw (raw = 値 x 10^小数桁), 数値でなければ null
        internal static string com_PC_W(int no, string all_x, string name, string val, int dec)
        {
            double v;
            if (!double.TryParse(val, out v)) return null;
            return string.Format("PC W {0:D3} {1} {2} {3}", no, all_x, name, Math.Round(v * Math.Pow(10, dec)));
        }

        //splicer へ送る (Remote の Master はファイルにして com_tcp_change_data)、送ったら true
        internal static bool com_write(Form_Main fm, string cmd, string sf_data)
        {
            if (cmd == null) return false;
            if (fm.com_Web_sflag() == 2)
            {
                string sf_name = "";
                fm.FCreate_File_Name(ref sf_name);
                File.WriteAllText(sf_name, cmd + "\r\n");
                fm.com_tcp_change_data(sf_data);
                return false;
            }
            fm.ComUsb_Command_set(cmd);
            return true;
        }
    }
}
