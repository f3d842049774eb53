using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    // Fusion (button2), heater (button3) and system (Shift+button8) settings against the splicer stand-in.
    public class SettingsTests
    {
        // Starts the stand-in, connects, and opens the screen of menu button `button` (Gam_No `gam`) afresh.
        private static Process Open(string model, string address, string button, int gam)
        {
            Process p = App.Connect(model, address);
            App.Ui(() =>
            {
                App.Field<Form_SData_Fusion>("form_f").com_Redisplay_flag();
                App.Field<Form_SData_Heater>("form_h").com_Redisplay_flag();
                if (App.Field<int>("Gam_No") == gam) App.Field<Button>("button1").PerformClick();
                if (gam == 8) SystemKey();
                App.Field<Button>(button).PerformClick();
            });
            return p;
        }

        // Shift+button8: button1_Click takes web_sys_flg as Shift, as Web_C_waitConn sets it for "PI ALL_SYSTEM".
        private static void SystemKey()
        {
            typeof(Form_Main).GetField("web_sys_flg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(App.Main, true);
        }

        private static string Memory(string model, string address)
        {
            return File.ReadAllText(App.Memory(model, address));
        }

        // The value shown for a parameter in dataGridView2.
        private static string Param(DataGridView g, string name, int col = 1)
        {
            return App.Ui(() =>
            {
                for (int i = 0; i < g.RowCount; i++)
                {
                    if ("" + g[0, i].Value == name) return "" + g[col, i].Value;
                }
                return null;
            });
        }

        private static int Row(DataGridView g, string name)
        {
            return App.Ui(() =>
            {
                for (int i = 0; i < g.RowCount; i++)
                {
                    if ("" + g[0, i].Value == name) return i;
                }
                return -1;
            });
        }

        // Program 3 is not held (SE NC): its row stays blank (not one in the heater list) and program 4 stays in row 4.
        // Program 4 is protected (FUSION_PROTECT 1): only FUSION_PROTECT may be changed.
        [Fact]
        public void Fusion_ListsProgramsAndPm_WithScaledParameters_MissingProgramBlank()
        {
            int heater = App.Ui(() => App.Field<Form_SData_Heater>("form_h").dataGridView1.RowCount);
            Process p = Open("S185", "127.0.2.1", "button2", 1);
            try
            {
                Form_SData_Fusion f = App.Field<Form_SData_Fusion>("form_f");
                Assert.Equal(300, App.Ui(() => f.dataGridView1.RowCount));
                Assert.Equal(heater, App.Ui(() => App.Field<Form_SData_Heater>("form_h").dataGridView1.RowCount));
                Assert.Equal("SM-SM AUTO", App.Ui(() => f.dataGridView1[0, 0].Value));
                Assert.Equal("SMF G.652", App.Ui(() => f.dataGridView1[2, 0].Value));
                Assert.Equal("15", Param(f.dataGridView2, "GAP"));
                Assert.Equal("um", Param(f.dataGridView2, "GAP", 2));
                Assert.Equal("500", Param(f.dataGridView2, "GAP", 5));
                Assert.Equal("0.1", Param(f.dataGridView2, "LOSS_LIMIT"));
                Assert.Equal("1.25", Param(f.dataGridView2, "ECF"));

                App.Ui(() => f.button_All.PerformClick());
                Assert.Equal("", App.Ui(() => f.dataGridView1[0, 2].Value));
                Assert.Null(App.Ui(() => f.dataGridView1[2, 2].Value));
                Assert.Equal("DS-DS", App.Ui(() => f.dataGridView1[0, 3].Value));
                Assert.Equal("DSF G.653", App.Ui(() => f.dataGridView1[3, 3].Value));
                Assert.Equal("18", App.Ui(() => f.dataGridView1[5, 3].Value));
                App.Ui(() => f.com_CellEnter(3));
                Assert.Equal("110", Param(f.dataGridView2, "ARC_POWER"));
                int arc = Row(f.dataGridView2, "ARC_POWER"), prot = Row(f.dataGridView2, "FUSION_PROTECT");
                Assert.True(App.Ui(() => f.dataGridView2[1, arc].ReadOnly));
                Assert.False(App.Ui(() => f.dataGridView2[1, prot].ReadOnly));

                App.Ui(() => f.button_Pm.PerformClick());
                Assert.Equal(100, App.Ui(() => f.dataGridView1.RowCount));
                Assert.Equal("PANDA 1550", App.Ui(() => f.dataGridView1[3, 0].Value));
                App.Ui(() => f.com_CellEnter(2));
                Assert.Equal("BOWTIE-BOWTIE", App.Ui(() => f.dataGridView1[0, 2].Value));
                Assert.Equal("90", Param(f.dataGridView2, "THETA_OFFSET"));
                Assert.Equal("20", Param(f.dataGridView2, "EXTINCTION_LIMIT"));
            }
            finally { App.Stop(p); }
        }

        [Fact]
        public void Heater_ListsProgramsWithScaledParameters()
        {
            Process p = Open("S179", "127.0.2.3", "button3", 2);
            try
            {
                Form_SData_Heater h = App.Field<Form_SData_Heater>("form_h");
                Assert.Equal(100, App.Ui(() => h.dataGridView1.RowCount));
                Assert.Equal("60mm Standard", App.Ui(() => h.dataGridView1[0, 0].Value));
                Assert.Equal("60mm sleeve 40s", App.Ui(() => h.dataGridView1[2, 0].Value));
                Assert.Equal("60", Param(h.dataGridView2, "SLEEVE_LENGTH"));
                Assert.Equal("190", Param(h.dataGridView2, "HEAT_TEMP"));
                Assert.Equal("degC", Param(h.dataGridView2, "HEAT_TEMP", 2));
                App.Ui(() => h.com_CellEnter(4));
                Assert.Equal("Micro 25mm", App.Ui(() => h.dataGridView1[0, 4].Value));
                Assert.Equal("25", Param(h.dataGridView2, "SLEEVE_LENGTH"));
            }
            finally { App.Stop(p); }
        }

        [Fact]
        public void System_ListsSettingsWithScaledValues_LeavingOutHidden()
        {
            Process p = Open("S124", "127.0.2.4", "button8", 8);
            try
            {
                Form_SData_System s = App.Field<Form_SData_System>("form_t");
                Assert.Equal(new[] { "AUTO_POWER_OFF", "LCD_BRIGHTNESS", "TEMP_OFFSET", "PRESS_OFFSET", "BUZZER", "ARC_COMP_LIMIT" },
                    App.Ui(() => { string[] n = new string[s.dataGridView2.RowCount]; for (int i = 0; i < n.Length; i++) n[i] = "" + s.dataGridView2[0, i].Value; return n; }));
                Assert.Equal("-1.2", Param(s.dataGridView2, "TEMP_OFFSET"));
                Assert.Equal("1.25", Param(s.dataGridView2, "PRESS_OFFSET"));
                Assert.Equal("1.5", Param(s.dataGridView2, "ARC_COMP_LIMIT"));
                Assert.Equal("10", Param(s.dataGridView2, "AUTO_POWER_OFF"));
            }
            finally { App.Stop(p); }
        }

        // An edited value goes out as PC W (scaled back to raw), reaches the stand-in and is shown as read back.
        [Fact]
        public void ChangedValue_ReachesSplicer_AndIsReadBack()
        {
            Process p = Open("S179", "127.0.2.5", "button3", 2);
            try
            {
                Form_SData_Heater h = App.Field<Form_SData_Heater>("form_h");
                int len = Row(h.dataGridView2, "SLEEVE_LENGTH");
                App.Ui(() => { h.dataGridView2[1, len].Value = "45.5"; });
                App.WaitFor(() => Memory("S179", "127.0.2.5").Contains("PC R 001 ALL_HEATER HEAT_TIME 40 HEAT_TEMP 190 FINISH_TEMP 100 SLEEVE_LENGTH 455 "));
                App.WaitFor(() => "45.5" == "" + h.dataGridView1[len + 3, 0].Value && "45.5" == "" + h.dataGridView2[1, len].Value);

                Form_SData_System s = App.Field<Form_SData_System>("form_t");
                App.Ui(() => { SystemKey(); App.Field<Button>("button8").PerformClick(); });
                int t = Row(s.dataGridView2, "TEMP_OFFSET");
                App.Ui(() => { s.dataGridView2[1, t].Value = "2.5"; });
                App.WaitFor(() => Memory("S179", "127.0.2.5").Contains(" TEMP_OFFSET 25 "));
                App.WaitFor(() => s.dataGridView2.RowCount > t && "2.5" == "" + s.dataGridView2[6, t].Value);
            }
            finally { App.Stop(p); }
        }
    }
}
