using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    public class UpdateTests
    {
        static Form_Update Form { get { return App.Field<Form_Update>("form_u"); } }

        // Connected to a fresh stand-in at address, on the update screen through menu button 8.
        static Process Show(string model, string address)
        {
            Process p = App.Connect(model, address);
            App.Ui(() => App.Field<Button>("button1").PerformClick());
            App.Ui(() => App.Field<Button>("button8").PerformClick());
            return p;
        }

        static string File_(string name, int size)
        {
            byte[] bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            string file = Path.Combine(Path.GetTempPath(), name + ".talveren");
            File.WriteAllBytes(file, bytes);
            return file;
        }

        [Fact]
        public void Screen_ShowsModelAndVersion_UpdateOnlyWithAFileChosen()
        {
            Form_Update f = Form;
            App.Ui(() => f.button3.PerformClick());  // no file chosen
            Process splicer = Show("S185", "127.0.5.1");
            try
            {
                Assert.Equal("S185", App.Ui(() => f.label_Name.Text));
                Assert.Equal("1.10", App.Ui(() => f.label_F_Ver.Text));
                Assert.False(App.Ui(() => f.but_Update.Enabled));

                string file = File_("S185_V1.20", 100);
                App.Ui(() => f.com_file_set(file));
                Assert.Equal(Path.GetDirectoryName(file), App.Ui(() => f.textBox2.Text));
                Assert.Equal("S185_V1.20.talveren", App.Ui(() => f.textBox3.Text));
                Assert.Equal("S185_V1.20", App.Ui(() => f.label_N_Ver.Text));
                Assert.True(App.Ui(() => f.but_Update.Enabled));

                App.Ui(() => f.button3.PerformClick());
                Assert.Equal("", App.Ui(() => f.label_N_Ver.Text));
                Assert.False(App.Ui(() => f.but_Update.Enabled));
            }
            finally
            {
                App.Stop(splicer);
            }
        }

        [Fact]
        public void Update_SendsTheFileInPacketsThenRestartsAndReconnects()
        {
            Process splicer = Show("S179", "127.0.5.2");
            try
            {
                Form_Update f = Form;
                string file = File_("S179_V2.20", 8192 * 2 + 1000);
                App.Ui(() => f.com_file_set(file));
                App.Ui(() => f.but_Update.PerformClick());
                App.WaitFor(() => App.Said(splicer, "CMD: RS"));
                Assert.True(App.Said(splicer, "CMD: UP AP " + (8192 * 2 + 1000)));
                Assert.True(App.Said(splicer, "UP AP received " + (8192 * 2 + 1000) + " bytes"));
                Assert.True(App.Said(splicer, "UP AP MD5 " + BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(file)))));
                Assert.Equal("OFFLINE", App.Ui(() => App.Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
                Assert.Equal("", App.Ui(() => f.label_F_Ver.Text));

                // timer1 reconnects on its 8th tick (5 s each): start from the 7th
                typeof(Form_Main).GetField("wifi_rs_cnt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(App.Main, 7);
                App.WaitFor(() => f.label_F_Ver.Text == "2.10", 15);  // connected, VG answered
                Assert.Equal("WI-FI", App.Ui(() => App.Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
            }
            finally
            {
                App.Stop(splicer);
            }
        }
    }
}
