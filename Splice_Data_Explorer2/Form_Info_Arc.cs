using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Info_Arc : Form
    {
        //ComUsb_Arc が入れる列（S124 は Fiber Count のあとにファイバ毎に3列）
        private string[] Arc_Name = { "Date", "No.", "Temperature[deg.C]", "Pressure[hPa]", "Arc Power", "Arc Comp.", "Arc Count", "Left Melt-back[um]", "Right Melt-back[um]", "Axis Offset[um]", "Before Images", "After Images", "Message", "Model", "Serial" };
        private string[] Arc_Name_S124 = { "Date", "No.", "Temperature[deg.C]", "Pressure[hPa]", "Arc Power", "Arc Comp.", "Arc Count", "Axis Offset[um]", "Before Images", "After Images", "Message", "Model", "Serial", "Fiber Count" };
        private string[] Arc_S124 = { "Left Melt-back[um]", "Right Melt-back[um]", "Result" };
        private const int Fiber_Max = 12;

        private string Model_name = "";
        private string Serial_no = "";
        private bool com_flg;
        //画像（ComUsb_Arc_Capture が写す）
        private byte[] s_data1 = new byte[820000];
        private byte[] s_data2 = new byte[820000];
        private byte[] s_data3 = new byte[820000];
        private byte[] s_data4 = new byte[820000];

        public Form_Info_Arc()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
            Form_Main fm = (Form_Main)MdiParent;
            fm.com_Web_flag(ref Model_name);
            com_flg = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            if (Model_name.Contains("S124"))
            {
                foreach (string name in Arc_Name_S124) dataGridView1.Columns.Add(name, name);
                for (int i = 1; i <= Fiber_Max; i++)
                {
                    foreach (string name in Arc_S124) dataGridView1.Columns.Add("F" + i + name, "Fiber " + i + " " + name);
                }
            }
            else
            {
                foreach (string name in Arc_Name) dataGridView1.Columns.Add(name, name);
            }
            pictureBox_XS.BackgroundImage = null;
            pictureBox_YS.BackgroundImage = null;
            pictureBox_XE.BackgroundImage = null;
            pictureBox_YE.BackgroundImage = null;

            fm.ComUsb_Arc(ref Serial_no);

            //S124: 使われないファイバの列は隠す
            int j0 = Model_name.Contains("S124") ? Arc_Name_S124.Length : dataGridView1.ColumnCount;
            for (int j = j0; j < dataGridView1.ColumnCount; j++)
            {
                bool vflg = false;
                foreach (DataGridViewRow row in dataGridView1.Rows) vflg |= row.Cells[j].Value != null;
                dataGridView1.Columns[j].Visible = vflg;
            }
            com_flg = false;
            if (0 < dataGridView1.RowCount)
            {
                com_CellEnter(0);
                //Client: 1行目の画像を一覧と一緒に渡す（空の行なら FCreate_Arc が済ませている）
                if (dataGridView1[0, 0].Value.ToString() != "")
                {
                    fm.Web_End_set(0, "A", true);
                }
            }
        }

        //Before / After の画像番号の列
        private int com_Image_Column()
        {
            return Model_name.Contains("S124") ? 8 : 10;
        }

        public void com_CellEnter(int row_no)
        {
            Form_Main fm = (Form_Main)MdiParent;
            int sn = com_Image_Column();
            if (fm.com_Web_sflag() != 2)
            {
                pictureBox_XS.BackgroundImage = null;
                pictureBox_YS.BackgroundImage = null;
                pictureBox_XE.BackgroundImage = null;
                pictureBox_YE.BackgroundImage = null;
            }
            fm.Web_Line_set("A", row_no);
            fm.ComUsb_Arc_Capture(row_no, Convert.ToString(dataGridView1[sn, row_no].Value), Convert.ToString(dataGridView1[sn + 1, row_no].Value), s_data1, s_data2, s_data3, s_data4);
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

        //選択した記録の画像を f_dir\ArcCheck_image に保存
        public void com_Image_Save(string f_dir)
        {
            int sn = com_Image_Column();
            List<string> lines = new List<string>();
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (!dataGridView1.Rows[i].Selected) continue;
                string no = Convert.ToString(dataGridView1[1, i].Value);
                Capture_Save.com_Line_add(lines, "CD A ", Convert.ToString(dataGridView1[sn, i].Value), "Arc_" + no + "_Before");
                Capture_Save.com_Line_add(lines, "CD A ", Convert.ToString(dataGridView1[sn + 1, i].Value), "Arc_" + no + "_After");
            }
            Capture_Save.com_Save(this, lines, "A", "cap_Arc.csv", "ArcCheck_image", f_dir);
        }
    }
}
