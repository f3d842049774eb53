using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    //スプライスデータの一覧（Form_Info_Splice, Form_Info_Splice2 共通）
    internal static class Splice_List
    {
        //自前のスプライサはComUsb_Spliceが書いたsplice_d.csvから（SEは空の行）、dataGridView3に選択の行
        public static void com_Rows_set(DataGridView grid, DataGridView choice, int web_flg, int splice_cnt)
        {
            if (web_flg == 0 && 0 < splice_cnt)
            {
                foreach (string line in File.ReadAllLines(Path.Combine(Path.GetTempPath(), "splice_d.csv")))
                {
                    grid.Rows.Add((line == "SE") ? new string(',', grid.ColumnCount - 1).Split(',') : line.Split(','));
                }
            }
            for (int i = 0; i < grid.RowCount; i++)
            {
                choice.Rows.Add(0, "");
            }
        }

        //期間のCSV保存（Masterは Client側のsplice_data_setが作る）
        public static void com_csv_save(Form form, DateTimePicker from, DateTimePicker to, string header, int splice_cnt, string sf_name)
        {
            Form_Main main = (Form_Main)form.MdiParent;
            string sno = from.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            string eno = to.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            if (main.com_Web_sflag() == 2)
            {
                string sf_data = "s " + sno.Replace("/", "_") + " " + eno.Replace("/", "_");
                using (Dialog_Progress Pro_Dlg = new Dialog_Progress(Properties.Resources.String12,
                    new DoWorkEventHandler((s, e) => main.com_tcp_capture(sf_data, sf_name, Path.GetTempPath(), false, (BackgroundWorker)s)), null))
                {
                    Pro_Dlg.ShowDialog(form);
                }
                return;
            }
            File.WriteAllText(sf_name, header, Encoding.GetEncoding("Shift_JIS"));
            main.ComUsb_Splice_cnt(splice_cnt, sno, eno, sf_name);
        }

        //dataGridView3（選択）とdataGridView1の行を合わせる
        public static void com_Scroll(DataGridView from, DataGridView to)
        {
            if (0 <= from.FirstDisplayedScrollingRowIndex && from.FirstDisplayedScrollingRowIndex < to.RowCount)
            {
                to.FirstDisplayedScrollingRowIndex = from.FirstDisplayedScrollingRowIndex;
            }
        }
    }
}
