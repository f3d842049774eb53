using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    // Splice data (menu button 4) against the splicer stand-in: Form_Info_Splice (S179), Form_Info_Splice2 (S185, S124).
    public class SpliceTests
    {
        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        // Starts the model's stand-in, connects, and opens the splice screen as a user does (Monitor, then Splice).
        static Form Open(string model, string address, out Process splicer)
        {
            splicer = App.Connect(model, address);
            Form form = App.Field<Form>(model == "S179" ? "form_s" : "form_s2");
            foreach (string b in new[] { "button1", "button4" })
            {
                Button bt = App.Field<Button>(b);
                App.Main.BeginInvoke(new Action(() => bt.PerformClick()));
                // the click returns once the progress dialog has closed
                App.WaitFor(() => App.Field<Panel>("panel1").Enabled && Application.OpenForms["Dialog_Progress"] == null, 30);
            }
            return form;
        }

        static string Cell(DataGridView grid, int row, string header)
        {
            DataGridViewColumn col = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == header);
            return Convert.ToString(grid[col.Index, row].Value);
        }

        // Runs a save method of the form (it shows a progress dialog) and waits for it to end.
        static void Save(Form form, string method, string arg)
        {
            MethodInfo m = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            App.Main.BeginInvoke(new Action(() => m.Invoke(form, new object[] { arg })));
            Assert.True(SpinWait(() => Application.OpenForms["Dialog_Progress"] != null));
            App.WaitFor(() => Application.OpenForms["Dialog_Progress"] == null, 30);
        }

        static bool SpinWait(Func<bool> cond)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!App.Ui(cond) && DateTime.Now < end) System.Threading.Thread.Sleep(20);
            return App.Ui(cond);
        }

        [Theory]
        [InlineData("S179", "127.0.3.1")]
        [InlineData("S185", "127.0.3.2")]
        [InlineData("S124", "127.0.3.3")]
        public void Splice_ListsRecordsInTheirColumns_EmptyRowForSE_ImagesOfTheChosenRecord(string model, string address)
        {
            Process splicer;
            Form form = Open(model, address, out splicer);
            try
            {
                DataGridView grid = Get<DataGridView>(form, "dataGridView1");
                string[] pics = model == "S179" ? new[] { "pictureBox_X", "pictureBox_Y" } : new[] { "pictureBox_XS", "pictureBox_YS", "pictureBox_XE", "pictureBox_YE" };
                App.Ui(() =>
                {
                    Assert.Equal(model == "S179" ? 19 : model == "S185" ? 31 : 15 + 6 * 12, grid.ColumnCount);
                    Assert.Equal(7, grid.RowCount);
                    Assert.Equal(7, Get<DataGridView>(form, "dataGridView3").RowCount);
                    Assert.Equal(new[] { "00001", "00002", "00003", "", "00005", "00006", "00007" }, Enumerable.Range(0, 7).Select(r => Cell(grid, r, "No.")));
                    // LD 00004 is answered SE LD: an empty row
                    Assert.All(grid.Rows[3].Cells.Cast<DataGridViewCell>(), c => Assert.Equal("", Convert.ToString(c.Value)));
                    Assert.Equal("2024/03/11 08:45:33", Cell(grid, 2, "Date"));
                    Assert.Equal("23.5", Cell(grid, 2, "Temperature[deg.C]"));
                    Assert.Equal("1202", Cell(grid, 2, "Arc Count"));
                    Assert.Equal("87", Cell(grid, 2, "Arc Power"));
                    Assert.Equal("DS-DS", Cell(grid, 2, "Program Name"));
                    Assert.Equal(model, Cell(grid, 2, "Model"));
                    Assert.Equal("No Error", Cell(grid, 4, model == "S124" ? "Splice Result 1" : "Splice Result"));
                    if (model == "S179")
                    {
                        Assert.Equal("179001", Cell(grid, 2, "Serial"));
                        Assert.Equal("15.2", Cell(grid, 2, "Gap[um]"));
                        Assert.Equal("0.06", Cell(grid, 2, "Estimated Loss[dB]"));
                        Assert.Equal("LOSS_OVER", Cell(grid, 2, "Splice Result"));
                        Assert.Equal("0003", Cell(grid, 2, "Images"));
                        Assert.Equal("DSF G.653", Cell(grid, 2, "Right Fiber"));
                    }
                    else if (model == "S185")
                    {
                        Assert.Equal("28.5", Cell(grid, 2, "Estimated Extinction Ratio[dB]"));
                        Assert.Equal("CORE", Cell(grid, 2, "Align Type"));
                        Assert.Equal("LOSS_OVER", Cell(grid, 2, "Splice Result"));
                        Assert.Equal("1.02", Cell(grid, 2, "Firmware Version"));
                        Assert.Equal("0005", Cell(grid, 2, "Before Images"));
                        Assert.Equal("0006", Cell(grid, 2, "After Images"));
                        Assert.Equal("DSF", Cell(grid, 2, "Right Fiber Type"));
                        Assert.Equal("185002", Cell(grid, 2, "Serial"));
                        Assert.Equal("", Cell(grid, 2, "RMS"));
                        Assert.Equal("0.016", Cell(grid, 4, "RMS"));
                    }
                    else
                    {
                        Assert.Equal("0005", Cell(grid, 2, "Before Images"));
                        Assert.Equal("0006", Cell(grid, 2, "After Images"));
                        Assert.Equal("1", Cell(grid, 2, "Arc Comp."));
                        Assert.Equal("124003", Cell(grid, 2, "Serial"));
                        Assert.Equal("LOSS_OVER", Cell(grid, 2, "Splice Result 2"));
                        Assert.Equal("0.06", Cell(grid, 2, "Estimated Loss[dB] 4"));
                        Assert.Equal("", Cell(grid, 1, "Estimated Loss[dB] 3"));
                    }
                    // the first record's images came with the list
                    Assert.All(pics, p => Assert.NotNull(Get<PictureBox>(form, p).BackgroundImage));
                    Assert.Equal("1", grid.Rows[0].HeaderCell.Value);
                });

                // choosing the empty row clears the images; choosing a record brings its own
                App.Ui(() => grid.CurrentCell = grid[0, 3]);
                App.Ui(() => Assert.All(pics, p => Assert.Null(Get<PictureBox>(form, p).BackgroundImage)));
                App.Ui(() => grid.CurrentCell = grid[0, 5]);
                App.Ui(() => Assert.All(pics, p => Assert.Equal(new System.Drawing.Size(320, 240), Get<PictureBox>(form, p).BackgroundImage.Size)));
            }
            finally
            {
                App.Stop(splicer);
            }
        }

        [Theory]
        [InlineData("S179", "127.0.3.4")]
        [InlineData("S185", "127.0.3.5")]
        [InlineData("S124", "127.0.3.6")]
        public void Splice_SavesCsvOfTheDateRange_AndImagesOfTheChosenRecords(string model, string address)
        {
            Process splicer;
            Form form = Open(model, address, out splicer);
            string dir = Path.Combine(Path.GetTempPath(), "splice_test_" + model);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            try
            {
                string csv = Path.Combine(dir, "splice.csv");
                File.WriteAllText(csv, "old\r\n");
                App.Ui(() =>
                {
                    Get<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2024, 3, 4);
                    Get<DateTimePicker>(form, "dateTimePicker2").Value = new DateTime(2024, 3, 11);
                });
                Save(form, "com_csv_save", csv);
                string[] lines = File.ReadAllLines(csv);
                if (model == "S124")
                {
                    // a block per record: its fields, then a line per fiber
                    Assert.Equal(new[] { "No.,00003,,,,,", "No.,00005,,,,," }, lines.Where(l => l.StartsWith("No.,")).OrderBy(l => l));
                    Assert.Contains("Date,2024/03/11 08:45:33,,,,,", lines);
                    Assert.Contains("2,0.04,0.4,0.3,0.2,15.2,LOSS_OVER", lines);
                    Assert.Equal(8, lines.Count(l => char.IsDigit(l[0])));
                }
                else
                {
                    Assert.StartsWith("No.,", lines[0]);
                    Assert.Equal(new[] { "00003", "00005" }, lines.Skip(1).Select(l => l.Split(',')[0]).OrderBy(n => n));
                    string[] rec = lines.Single(l => l.StartsWith("00003,")).Split(',');
                    string[] head = lines[0].Split(',');
                    Assert.Equal(model == "S185" ? head.Length - 1 : head.Length, rec.Length);   // no RMS on this record
                    Assert.Equal("2024/03/11 08:45:33", rec[Array.IndexOf(head, "Date")]);
                    Assert.Equal("1202", rec[Array.IndexOf(head, "Arc Count")]);
                    Assert.Equal("LOSS_OVER", rec[Array.IndexOf(head, "Splice Result")]);
                }

                // images of the records chosen in dataGridView3: the empty row has none
                DataGridView choice = Get<DataGridView>(form, "dataGridView3");
                App.Ui(() =>
                {
                    choice[0, 2].Value = 1;
                    choice[0, 3].Value = 1;
                    choice[0, 6].Value = 1;
                });
                Save(form, "com_img_save", dir);
                dir = Path.Combine(dir, "Splice_image");  // as the Master's save lays them
                string[] files = Directory.GetFiles(dir, "*.png").Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(model == "S179" ? new[] { "00003_X.png", "00003_Y.png", "00007_X.png", "00007_Y.png" }
                    : new[] { "00003_EX.png", "00003_EY.png", "00003_SX.png", "00003_SY.png", "00007_EX.png", "00007_EY.png", "00007_SX.png", "00007_SY.png" }, files);
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(Path.Combine(dir, files[0])))
                {
                    Assert.Equal(new System.Drawing.Size(320, 240), img.Size);
                }
            }
            finally
            {
                App.Stop(splicer);
            }
        }
    }
}
