using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    //記録の画像の保存（Arc Check, Capture, Error 共通）
    //"コマンド,ファイル名" の一覧を Work_dir の cap_*.csv に書き、1枚ずつ Com_Capture_get で保存する
    //Remote(Master) では cap_*.csv を Client に渡して com_tcp_capture で受け取る
    internal class Capture_Save
    {
        private Form_Main fm;
        private string sf_data;
        private string sf_name;
        private string d_name;
        private string[] lines;

        //画像番号が 0 以外なら X, Y の2枚を一覧に加える
        public static void com_Line_add(List<string> lines, string comd, string no, string f_name)
        {
            if (no == "" || int.Parse(no) == 0) return;
            lines.Add(comd + no + " X," + f_name + "_X.png");
            lines.Add(comd + no + " Y," + f_name + "_Y.png");
        }

        //f_dir の下の d_name フォルダに保存（Remote と同じ置き方）
        public static void com_Save(Form form, List<string> lines, string sf_data, string sf_name, string d_name, string f_dir)
        {
            if (lines.Count == 0) return;
            Capture_Save cs = new Capture_Save();
            cs.fm = (Form_Main)form.MdiParent;
            cs.sf_data = sf_data;
            cs.sf_name = sf_name;
            cs.d_name = d_name;
            cs.lines = lines.ToArray();
            File.WriteAllLines(Path.Combine(Path.GetTempPath(), sf_name), cs.lines);
            using (Dialog_Progress dp = new Dialog_Progress(form.Text, new DoWorkEventHandler(cs.ProgressDialog_DoWork), f_dir))
            {
                dp.ShowDialog(form);
            }
        }

        private void ProgressDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            string f_dir = (string)e.Argument;
            if (fm.com_Web_sflag() == 2)
            {
                fm.com_tcp_capture(sf_data, sf_name, f_dir, true, bw);
                return;
            }
            string dir = Path.Combine(f_dir, d_name);
            Directory.CreateDirectory(dir);
            for (int i = 0; i < lines.Length; i++)
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                bw.ReportProgress(i * 100 / lines.Length, i + " / " + lines.Length);
                string[] cnk = lines[i].Split(',');
                fm.Com_Capture_get(cnk[0], Path.Combine(dir, cnk[1]));
            }
            bw.ReportProgress(100, lines.Length + " / " + lines.Length);
        }
    }
}
