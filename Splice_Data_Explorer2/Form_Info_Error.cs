using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Info_Error : Form
    {
        //ComUsb_Error が入れる列（dataGridView2 に1行ずつ）
        private string[] Error_Name = { "Date", "No.", "Error Code", "Temperature[deg.C]", "Pressure[hPa]", "Arc Count", "Arc Comp.", "Arc Power", "Before Images", "After Images", "Program Name", "Left Fiber", "Right Fiber", "Model", "Serial" };
        private string[] Error_Name_S185 = { "Date", "No.", "Error Code", "Temperature[deg.C]", "Pressure[hPa]", "Arc Count", "Arc Comp.", "Arc Power", "Before Images", "After Images", "Program Name", "Left Fiber", "Right Fiber", "Left Fiber Type", "Right Fiber Type", "Model", "Serial" };

        private string Model_name = "";
        private string Serial_no = "";
        private bool com_flg;
        //画像（ComUsb_Error_Capture が写す）
        private byte[] s_data1 = new byte[820000];
        private byte[] s_data2 = new byte[820000];
        private byte[] s_data3 = new byte[820000];
        private byte[] s_data4 = new byte[820000];

        public Form_Info_Error()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
            Form_Main fm = (Form_Main)MdiParent;
            fm.com_Web_flag(ref Model_name);
            string[] names = Model_name.Contains("S185") ? Error_Name_S185 : Error_Name;
            com_flg = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView2.Rows.Clear();
            foreach (string name in names)
            {
                dataGridView1.Columns.Add(name, name);
                dataGridView2.Rows.Add(name, "");
            }
            pictureBox_XS.BackgroundImage = null;
            pictureBox_YS.BackgroundImage = null;
            pictureBox_XE.BackgroundImage = null;
            pictureBox_YE.BackgroundImage = null;

            fm.ComUsb_Error(ref Serial_no);

            com_flg = false;
            if (0 < dataGridView1.RowCount)
            {
                com_CellEnter(0);
                //Client: 1行目の画像を一覧と一緒に渡す
                fm.Web_End_set(0, "E", true);
            }
        }

        public void com_CellEnter(int row_no)
        {
            Form_Main fm = (Form_Main)MdiParent;
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                dataGridView2[1, i].Value = dataGridView1[i, row_no].Value;
            }
            if (fm.com_Web_sflag() != 2)
            {
                pictureBox_XS.BackgroundImage = null;
                pictureBox_YS.BackgroundImage = null;
                pictureBox_XE.BackgroundImage = null;
                pictureBox_YE.BackgroundImage = null;
            }
            fm.Web_Line_set("E", row_no);
            fm.ComUsb_Error_Capture(row_no, Convert.ToString(dataGridView1[8, row_no].Value), Convert.ToString(dataGridView1[9, row_no].Value), s_data1, s_data2, s_data3, s_data4);
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (com_flg) return;
            Cursor cp = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            com_CellEnter(e.RowIndex);
            Cursor.Current = cp;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog(this) != DialogResult.OK) return;
                com_Image_Save(fbd.SelectedPath);
            }
        }

        //選択した記録の画像を f_dir\Failure_image に保存
        public void com_Image_Save(string f_dir)
        {
            List<string> lines = new List<string>();
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (!dataGridView1.Rows[i].Selected) continue;
                string no = Convert.ToString(dataGridView1[1, i].Value);
                Capture_Save.com_Line_add(lines, "CD E ", Convert.ToString(dataGridView1[8, i].Value), "Error_" + no + "_Before");
                Capture_Save.com_Line_add(lines, "CD E ", Convert.ToString(dataGridView1[9, i].Value), "Error_" + no + "_After");
            }
            Capture_Save.com_Save(this, lines, "E", "cap_Error.csv", "Failure_image", f_dir);
        }
    }
}
