using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Capture : Form
    {
        private string Serial_no = "";
        private bool com_flg;
        //画像（ComUsb_C_Capture が写す）
        private byte[] s_data1 = new byte[820000];
        private byte[] s_data2 = new byte[820000];

        public Form_Capture()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
            Form_Main fm = (Form_Main)MdiParent;
            com_flg = true;
            dataGridView1.Rows.Clear();
            pictureBox_X.BackgroundImage = null;
            pictureBox_Y.BackgroundImage = null;
            //Remote(Master) ではキャプチャ画像を受け取る道がない
            button_Save.Enabled = fm.com_Web_sflag() != 2;

            fm.ComUsb_Capture(ref Serial_no);

            com_flg = false;
            if (0 < dataGridView1.RowCount)
            {
                com_CellEnter(0);
                //Client: 1行目の画像を一覧と一緒に渡す
                fm.Web_End_set(0, "C", true);
            }
        }

        public void com_CellEnter(int row_no)
        {
            Form_Main fm = (Form_Main)MdiParent;
            if (fm.com_Web_sflag() != 2)
            {
                pictureBox_X.BackgroundImage = null;
                pictureBox_Y.BackgroundImage = null;
            }
            fm.Web_Line_set("C", row_no);
            fm.ComUsb_C_Capture(string.Format("{0:D4}", row_no + 1), s_data1, s_data2);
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

        //選択した記録の画像を f_dir\Captured_image に保存
        public void com_Image_Save(string f_dir)
        {
            List<string> lines = new List<string>();
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (!dataGridView1.Rows[i].Selected) continue;
                string no = string.Format("{0:D4}", i + 1);
                Capture_Save.com_Line_add(lines, "CD C ", no, "Capture_" + no);
            }
            Capture_Save.com_Save(this, lines, "C", "cap_Capture.csv", "Captured_image", f_dir);
        }
    }
}
