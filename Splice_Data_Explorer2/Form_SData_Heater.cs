using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_SData_Heater : Form
    {
        private bool read_flg;    //一覧を読込済み
        private bool busy_flg;    //表示中はイベントを無視
        private int row_no = -1;  //表示中のプログラム
        private int prot_no;      //HEAT_PROTECT の行 + 1

        public Form_SData_Heater()
        {
            InitializeComponent();
            //col3 からパラメータの値
            for (int i = 0; i < 100; i++)
            {
                dataGridView1.Columns.Add("P" + i, "");
                dataGridView1.Columns[i + 3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i + 3].Visible = false;
            }
        }

        //一覧を表示 (初回、再表示の指定、Remote の Client/Master では splicer から読む)
        public void com_data_set()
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
            prot_no = fm.ComUsb_Heater();
            for (int i = 3; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].Visible = i - 3 < dataGridView2.RowCount;
                if (i - 3 < dataGridView2.RowCount) dataGridView1.Columns[i].HeaderText = "" + dataGridView2[0, i - 3].Value;
            }
            busy_flg = false;
            read_flg = true;
            com_CellEnter(0);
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
                fm.ComUsb_Heater_Data(row + 1);
            }
            fm.Web_Line_End_set(row, "H");
            for (int j = 0; j < dataGridView2.RowCount && j + 3 < dataGridView1.ColumnCount; j++)
            {
                dataGridView2[1, j].Value = dataGridView1[j + 3, row].Value;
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

        //全プログラムを読む
        private void button_All_Click(object sender, EventArgs e)
        {
            ((Form_Main)MdiParent).ComUsb_Heater_All_Set();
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
            if (val == "" + dataGridView1[e.RowIndex + 3, row].Value) return;
            BeginInvoke(new Action(() =>
            {
                string cmd = Form_SData_Fusion.com_PC_W(row + 1, "ALL_HEATER", name, val, dec);
                if (Form_SData_Fusion.com_write((Form_Main)MdiParent, cmd, "H"))
                {
                    dataGridView1[2, row].Value = null;
                }
                com_CellEnter(row);
            }));
        }
    }
}
