using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_SData_System : Form
    {
        private bool busy_flg;    //表示中はイベントを無視

        public Form_SData_System()
        {
            InitializeComponent();
        }

        //splicer から読んで表示
        public void com_data_set()
        {
            busy_flg = true;
            dataGridView2.Rows.Clear();
            ((Form_Main)MdiParent).ComUsb_System();
            busy_flg = false;
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Form_SData_Fusion.com_Limit_Format(dataGridView2, e);
        }

        //値を変えたら PC W で書込み、読み直して表示
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (busy_flg || e.ColumnIndex != 1) return;
            string name = "" + dataGridView2[0, e.RowIndex].Value;
            string val = "" + dataGridView2[1, e.RowIndex].Value;
            int dec = int.Parse("" + dataGridView2[3, e.RowIndex].Value);
            if (val == "" + dataGridView2[6, e.RowIndex].Value) return;
            BeginInvoke(new Action(() =>
            {
                string cmd = Form_SData_Fusion.com_PC_W(0, "ALL_SYSTEM", name, val, dec);
                if (Form_SData_Fusion.com_write((Form_Main)MdiParent, cmd, "S") || cmd == null)
                {
                    com_data_set();
                }
            }));
        }
    }
}
