using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    // Arc check (button5), captured images (button6) and error records (button7) against the splicer stand-in.
    public class RecordsTests
    {
        // Connects to a fresh stand-in and presses the menu button (Monitor first, so the press is not ignored).
        private static Process Open(string model, string address, string button)
        {
            Process p = App.Connect(model, address);
            App.Ui(() =>
            {
                App.Field<Button>("button1").PerformClick();
                App.Field<Button>(button).PerformClick();
            });
            return p;
        }

        private static string[] Row(DataGridView grid, int row)
        {
            return App.Ui(() => grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray());
        }

        private static void Select(DataGridView grid, int row)
        {
            App.Ui(() => grid.CurrentCell = grid.Rows[row].Cells[0]);
        }

        // The image the stand-in sends for a command ("CD A 0003 X"), read straight from it.
        private static Bitmap Fetch(string address, string cmd)
        {
            using (TcpClient c = new TcpClient(address, 2016))
            {
                NetworkStream s = c.GetStream();
                byte[] b = Encoding.ASCII.GetBytes(cmd);
                s.Write(b, 0, b.Length);
                MemoryStream m = new MemoryStream();
                byte[] buf = new byte[65536];
                int head = -1, size = 0;
                while (head < 0 || m.Length < head + size)
                {
                    m.Write(buf, 0, s.Read(buf, 0, buf.Length));
                    string text = Encoding.ASCII.GetString(m.ToArray());
                    if (head < 0 && (head = text.IndexOf("BM")) >= 0) size = int.Parse(text.Split(' ')[4]);
                }
                return new Bitmap(new MemoryStream(m.ToArray(), head, size));
            }
        }

        // The picture box shows what the stand-in sends for cmd (pixel for pixel).
        private static void Shows(PictureBox box, string address, string cmd)
        {
            using (Bitmap want = Fetch(address, cmd))
            {
                Assert.True(App.Ui(() => box.BackgroundImage != null && Pixels(box.BackgroundImage).SequenceEqual(Pixels(want))), cmd);
            }
        }

        private static byte[] Pixels(Image image)
        {
            using (Bitmap bmp = new Bitmap(image))
            {
                BitmapData d = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] b = new byte[d.Stride * d.Height];
                System.Runtime.InteropServices.Marshal.Copy(d.Scan0, b, 0, b.Length);
                bmp.UnlockBits(d);
                return b;
            }
        }

        [Fact]
        public void Arc_ListsRecords_ShowsImagesOfSelected_SavesChosen()
        {
            const string ip = "127.0.4.1";
            Process p = Open("S179", ip, "button5");
            try
            {
                Form_Info_Arc form = App.Field<Form_Info_Arc>("form_a");
                Assert.Equal(3, App.Ui(() => form.dataGridView1.RowCount));
                Assert.Equal(new[] { "2024/03/02 08:30:00", "0001", "20.5", "1012", "85", "2", "1000", "12.5", "12.0", "0.5", "0001", "0002", "ARC CHECK OK", "S179", "179001" }, Row(form.dataGridView1, 0));
                Assert.True(Row(form.dataGridView1, 1).All(v => v == ""));  // SE AD
                Shows(form.pictureBox_XS, ip, "CD A 0001 X");
                Shows(form.pictureBox_YE, ip, "CD A 0002 Y");

                Select(form.dataGridView1, 2);
                Shows(form.pictureBox_YS, ip, "CD A 0003 Y");
                Shows(form.pictureBox_XE, ip, "CD A 0004 X");
                Select(form.dataGridView1, 1);
                Assert.True(App.Ui(() => form.pictureBox_XS.BackgroundImage == null && form.pictureBox_YE.BackgroundImage == null));

                string dir = Path.Combine(Path.GetTempPath(), "records_arc");
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                App.Ui(() =>
                {
                    form.dataGridView1.ClearSelection();
                    form.dataGridView1.Rows[0].Selected = true;
                    form.dataGridView1.Rows[2].Selected = true;
                    form.com_Image_Save(dir);
                });
                string[] files = Directory.GetFiles(Path.Combine(dir, "ArcCheck_image")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "Arc_0001_After_X.png", "Arc_0001_After_Y.png", "Arc_0001_Before_X.png", "Arc_0001_Before_Y.png",
                    "Arc_0003_After_X.png", "Arc_0003_After_Y.png", "Arc_0003_Before_X.png", "Arc_0003_Before_Y.png" }, files);
                using (Bitmap saved = new Bitmap(Path.Combine(dir, "ArcCheck_image", "Arc_0003_After_Y.png")))
                using (Bitmap want = Fetch(ip, "CD A 0004 Y"))
                {
                    Assert.Equal(Pixels(want), Pixels(saved));
                }
            }
            finally
            {
                App.Stop(p);
            }
        }

        [Fact]
        public void Arc_S124_FiberColumnsAndImageNumbers()
        {
            const string ip = "127.0.4.4";
            Process p = Open("S124", ip, "button5");
            try
            {
                Form_Info_Arc form = App.Field<Form_Info_Arc>("form_a");
                string[] row = Row(form.dataGridView1, 2);
                Assert.Equal(new[] { "2024/03/11 08:00:15", "0003", "22.5", "1012", "85", "0", "1002", "0.5", "0003", "0004", "ARC CHECK RETRY", "S124", "124003", "4", "0.1", "0.2", "No Error" }, row.Take(17));
                Assert.Equal("ARC_OFFSET", row[14 + 3 * 2 + 2]);
                Assert.False(App.Ui(() => form.dataGridView1.Columns[14 + 3 * 4].Visible));
                Assert.True(Row(form.dataGridView1, 1).All(v => v == ""));
                Select(form.dataGridView1, 2);
                Shows(form.pictureBox_XS, ip, "CD A 0003 X");
                Shows(form.pictureBox_YE, ip, "CD A 0004 Y");

                // Remote Client: the Master's selection of row 2 (QQ A 2) fetches the same images
                App.Ui(() => App.Main.FCreate_Arc_Image_get(2));
                using (Bitmap x2 = new Bitmap(Path.Combine(Path.GetTempPath(), "web_dir", "X2.png")))
                using (Bitmap want = Fetch(ip, "CD A 004 X"))
                {
                    Assert.Equal(Pixels(want), Pixels(x2));
                }
            }
            finally
            {
                App.Stop(p);
                Directory.Delete(Path.Combine(Path.GetTempPath(), "web_dir"), true);  // as the Client's upload does
            }
        }

        [Fact]
        public void Capture_ListsDates_ShowsImagesOfSelected()
        {
            const string ip = "127.0.4.2";
            Process p = Open("S185", ip, "button6");
            try
            {
                Form_Capture form = App.Field<Form_Capture>("form_c");
                Assert.Equal(4, App.Ui(() => form.dataGridView1.RowCount));
                Assert.Equal(new[] { "2024/03/04 14:00:00" }, Row(form.dataGridView1, 1));
                Shows(form.pictureBox_X, ip, "CD C 0001 X");
                Select(form.dataGridView1, 3);
                Shows(form.pictureBox_X, ip, "CD C 0004 X");
                Shows(form.pictureBox_Y, ip, "CD C 0004 Y");
            }
            finally
            {
                App.Stop(p);
            }
        }

        [Fact]
        public void Error_ListsRecords_DetailsAndImagesOfSelected()
        {
            const string ip = "127.0.4.3";
            Process p = Open("S185", ip, "button7");
            try
            {
                Form_Info_Error form = App.Field<Form_Info_Error>("form_e");
                Assert.Equal(4, App.Ui(() => form.dataGridView1.RowCount));
                string[] want = { "2024/03/12 09:05:00", "0004", "E310", "25.0", "1013", "1103", "5", "83", "0005", "0006", "SM-SM AUTO", "SMF G.652", "SMF G.652", "SMF", "SMF", "S185", "185002" };
                Assert.Equal(want, Row(form.dataGridView1, 3));
                Assert.True(Row(form.dataGridView1, 2).All(v => v == ""));  // SE ER
                Select(form.dataGridView1, 3);
                Assert.Equal(want, App.Ui(() => form.dataGridView2.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray()));
                Shows(form.pictureBox_XS, ip, "CD E 0005 X");
                Shows(form.pictureBox_YE, ip, "CD E 0006 Y");
                Select(form.dataGridView1, 2);
                Assert.True(App.Ui(() => form.pictureBox_XS.BackgroundImage == null && form.pictureBox_XE.BackgroundImage == null));
            }
            finally
            {
                App.Stop(p);
            }
        }
    }
}
