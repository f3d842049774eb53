using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    // Remote mode against the WebDAV stand-in (stubs/webdav): the test process holds the Master (App.Main),
    // the Client is a second copy of the program (own TMPDIR, own Xvfb display) driven with xdotool.
    public class RemoteTests
    {
        private const string Title = "Splice Data Explorer2";

        [Fact]
        public void Remote_ClientShares_MasterGetsVersionScreenArcRecordsAndChat()
        {
            string id = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Process splicer = App.StartSplicer("S179", "127.0.0.2");
            Copy client = null;
            try
            {
                EnsureWebdav();
                ToMonitor();
                client = Copy.Start();
                client.Click(StatusItem("item_wifi"));                  // Wi-Fi: the Client's own splicer stand-in
                client.WaitWindow("^Wi-Fi$");
                client.Type("127.0.0.2");
                Thread.Sleep(2000);
                client.Click(StatusItem("item_remote"));                // Remote: share it under the ID
                client.WaitWindow("^Remote$");
                client.Type(id);
                client.WaitTitle("<Client>  [" + id + "]");

                PictureBox screen = App.Field<Form_Monitor>("form_m").pictureBox_Monitor;
                App.Ui(() => screen.BackgroundImage = null);
                StartMaster(id);
                App.WaitFor(() => App.Main.Text.Contains("<Master>  [" + id + "]"), 30);
                Assert.Equal("S179", App.Field<string>("no_Model"));    // the Client's VG, through UP/Version
                Assert.Equal("2.10", App.Field<string>("no_Version"));
                App.WaitFor(() => !App.Field<bool>("disp_flg_m") && screen.BackgroundImage != null, 30);  // the Client's screen (CL AX)
                Assert.Equal(320, App.Ui(() => screen.BackgroundImage.Width));

                // a data screen: Arc check, its records read on the Client's splicer
                App.Ui(() => App.Field<Button>("button5").PerformClick());
                DataGridView arc = App.Field<Form_Info_Arc>("form_a").dataGridView1;
                Assert.Equal(3, App.Ui(() => arc.RowCount));
                Assert.Equal("0001", App.Ui(() => arc[1, 0].Value.ToString()));
                Assert.Equal("2024/03/11 08:00:15", App.Ui(() => arc[0, 2].Value.ToString()));
                App.Ui(() => App.Field<Button>("button1").PerformClick());

                // chat: the Master opens it, both dialogs show; two own lines in a row, then one back
                Dialog_Chat chat = App.Field<Dialog_Chat>("dia_chat");
                App.Ui(() => App.Field<ToolStripSplitButton>("item_chat").PerformButtonClick());
                App.WaitFor(() => chat.Visible, 30);
                client.WaitWindow("^Chat$");
                foreach (string line in new[] { "hello from the master", "second line from the master" })
                {
                    App.Ui(() =>
                    {
                        chat.textBox_Msg.Text = line;
                        chat.button_Send.PerformClick();
                    });
                    client.WaitLog("IN:UU " + line);
                }
                Rectangle box = client.Geometry("^Chat$");
                client.Click(new Point(box.X + 150, box.Y + 231));
                client.Type("line from the client");
                App.WaitFor(() => chat.richTextBox_Msg.Text.Contains("line from the client"));
                Assert.Equal(new[] { "hello from the master", "second line from the master" }, App.Ui(() => chat.richTextBox_Msg.Lines.Take(2).ToArray()));
                App.Ui(() => chat.button_End.PerformClick());
                client.WaitLog("IN:UUEND");
                Assert.False(App.Ui(() => chat.Visible));

                // both end Remote mode
                Point disconnect = StatusItem("item_remote");
                App.Ui(() => App.Field<ToolStripSplitButton>("item_remote").PerformButtonClick());
                Assert.Equal(0, App.Field<int>("web_s_flg"));
                client.Click(disconnect);
                client.WaitTitle("<Client>", false);
            }
            finally
            {
                if (App.Field<int>("web_s_flg") != 0) App.Ui(() => App.Field<ToolStripSplitButton>("item_remote").PerformButtonClick());
                if (client != null) client.Kill();
                App.Stop(splicer);
            }
        }

        [Fact]
        public void Remote_MasterWithUnsharedOrEmptyId_IsRefused()
        {
            EnsureWebdav();
            ToMonitor();
            Dialog_Password dlg = OpenPassword();
            App.Ui(() => dlg.button_OK.PerformClick());                 // empty: not sent, stays
            Assert.True(App.Ui(() => dlg.Visible));
            Assert.Equal("", App.Ui(() => dlg.label_Msg.Text));
            App.Ui(() =>
            {
                dlg.textBox_Id.Text = "nobody" + Guid.NewGuid().ToString("N").Substring(0, 8);
                dlg.button_OK.PerformClick();
            });
            Assert.True(App.Ui(() => dlg.Visible));                     // no Client shares it: says so, stays
            Assert.Equal(Properties_String15, App.Ui(() => dlg.label_Msg.Text));
            Assert.Null(dlg.strId);
            App.Ui(() => dlg.CancelButton.PerformClick());
            App.WaitFor(() => Application.OpenForms["Dialog_Password"] == null && App.Field<int>("web_s_flg") == 0);
            Assert.False(App.Ui(() => App.Main.Text.Contains("<Master>")));
        }

        private const string Properties_String15 = "No splicer is shared under this ID.";

        [Fact]
        public void Remote_ClientWhoseSplicerDoesNotAnswer_IsToldAndStaysLocal()
        {
            EnsureWebdav();
            Process splicer = App.Connect("S179", "127.0.6.1");
            try
            {
                App.Ui(() => App.Field<Button>("button1").PerformClick());
                App.Main.BeginInvoke(new Action(() => App.Field<ToolStripSplitButton>("item_remote").PerformButtonClick()));
                Dialog_Password dlg = null;
                App.WaitFor(() => (dlg = (Dialog_Password)Application.OpenForms["Dialog_Password"]) != null && dlg.Visible);
                Run("kill", "-STOP " + splicer.Id, null);               // no answer to VG
                App.Ui(() =>
                {
                    dlg.textBox_Id.Text = "q" + Guid.NewGuid().ToString("N").Substring(0, 8);
                    dlg.button_OK.PerformClick();
                });
                Form told = null;
                App.WaitFor(() => (told = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is Dialog_Password))) != null, 30);
                App.Ui(() => told.Close());
                App.WaitFor(() => App.Field<int>("web_s_flg") == 0);
                Assert.DoesNotContain("<Client>", App.Ui(() => App.Main.Text));
                PictureBox screen = App.Field<Form_Monitor>("form_m").pictureBox_Monitor;
                Image shown = App.Ui(() => screen.BackgroundImage);
                Run("kill", "-CONT " + splicer.Id, null);
                App.WaitFor(() => screen.BackgroundImage != shown);     // the Monitor goes on
            }
            finally
            {
                Run("kill", "-CONT " + splicer.Id, null);
                if (App.Field<int>("web_s_flg") != 0) App.Ui(() => App.Field<ToolStripSplitButton>("item_remote").PerformButtonClick());
                App.Stop(splicer);
            }
        }

        // The program's listeners for the bridge (chat, the Client's commands) end when the bridge closes its side.
        [Fact]
        public void Remote_ListenersForTheBridge_EndWhenItCloses()
        {
            foreach (string[] l in new[] { new[] { "Web_Chat_Start", "2019", "tMain_chat", "Web_Chat_Stop" }, new[] { "Web_C_Tsvstart", "2018", "tMain", "Web_C_Tsvstop" } })
            {
                Call(l[0]);
                try
                {
                    new TcpClient("127.0.0.1", int.Parse(l[1])).Close();
                    Assert.True(App.Field<Thread>(l[2]).Join(5000), l[0]);
                }
                finally
                {
                    Call(l[3]);
                }
            }
        }

        private static void Call(string method)
        {
            App.Ui(() => typeof(Form_Main).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App.Main, null));
        }

        // Shift+Remote on the in-process copy (the Master path reads Control.ModifierKeys), then the ID.
        private static Dialog_Password OpenPassword()
        {
            Point p = App.Ui(() => App.Main.PointToScreen(StatusItem("item_remote")));
            Point q = App.Ui(() => App.Main.PointToScreen(StatusItem("toolStripStatusLabel1")));
            Xdotool(null, "mousemove " + q.X + " " + q.Y + " click 1 sleep 0.3 mousemove " + p.X + " " + p.Y
                + " keydown shift sleep 0.3 click 1 sleep 0.3 keyup shift");
            Dialog_Password dlg = null;
            App.WaitFor(() => (dlg = (Dialog_Password)Application.OpenForms["Dialog_Password"]) != null && dlg.Visible);
            return dlg;
        }

        private static void StartMaster(string id)
        {
            Dialog_Password dlg = OpenPassword();
            App.Ui(() =>
            {
                dlg.textBox_Id.Text = id;
                dlg.button_OK.PerformClick();
            });
        }

        // The Monitor screen (Remote shows only there): reached through a connection, to the Client's stand-in.
        private static void ToMonitor()
        {
            if (App.Field<int>("Gam_No") == 0 && App.Ui(() => App.Field<ToolStripSplitButton>("item_remote").Visible)) return;
            App.ConnectWifi("127.0.0.2");
            App.Ui(() => App.Field<Button>("button1").PerformClick());
            App.WaitFor(() => App.Field<ToolStripSplitButton>("item_remote").Visible);
        }

        // Centre of a status strip item, in Form_Main's client coordinates (the same in both copies).
        private static Point StatusItem(string name)
        {
            return App.Ui(() =>
            {
                ToolStripItem item = App.Field<ToolStripItem>(name);
                Rectangle b = item.Bounds;
                Point p = item.Owner.PointToScreen(new Point(b.X + b.Width / 2, b.Y + b.Height / 2));
                return App.Main.PointToClient(p);
            });
        }

        internal static void EnsureWebdav()
        {
            try
            {
                new WebClient().DownloadString("http://127.0.0.1/remote/remote.txt");
            }
            catch (WebException)
            {
                Run("bash", "\"" + Path.Combine(App.Root, "stubs", "webdav", "webdav.sh") + "\" start", null);
            }
        }

        private static string Xdotool(string display, string args)
        {
            return Run("xdotool", args, display);
        }

        internal static string Run(string file, string args, string display)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            if (display != null) psi.EnvironmentVariables["DISPLAY"] = display;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        // The second copy: mono "Splice Data Explorer2.exe" with its own TMPDIR, on its own Xvfb (Xvfb -displayfd).
        private class Copy
        {
            private Process xvfb;
            private Process mono;
            private string display;
            private string log;
            private Point origin;

            public static Copy Start()
            {
                Copy c = new Copy();
                string dir = Path.Combine(Path.GetTempPath(), "sde2_client_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                c.log = Path.Combine(dir, "client.log");
                ProcessStartInfo psi = new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1280x1024x24");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                c.xvfb = Process.Start(psi);
                c.display = ":" + c.xvfb.StandardOutput.ReadLine().Trim();
                string exe = Path.Combine(App.Root, "Splice_Data_Explorer2", "bin", "Debug", "net48", Title + ".exe");
                psi = new ProcessStartInfo("sh", "-c 'exec mono \"" + exe + "\" > \"" + c.log + "\" 2>&1'");
                psi.UseShellExecute = false;
                psi.EnvironmentVariables["TMPDIR"] = dir;
                psi.EnvironmentVariables["DISPLAY"] = c.display;
                c.mono = Process.Start(psi);
                c.origin = c.Geometry("^" + Title).Location;
                Thread.Sleep(1000);
                return c;
            }

            public void Click(Point client)
            {
                Xdotool(display, "mousemove " + (origin.X + client.X) + " " + (origin.Y + client.Y) + " click 1");
            }

            // Types into the focused field, then Enter (the dialogs' default button).
            public void Type(string text)
            {
                Thread.Sleep(300);
                Xdotool(display, "type \"" + text + "\"");
                Xdotool(display, "key Return");
            }

            public Rectangle Geometry(string name)
            {
                string w = "";
                Wait(() => (w = Xdotool(display, "search --onlyvisible --name \"" + name + "\"")) != "", "no window " + name);
                string[] g = Xdotool(display, "getwindowgeometry --shell " + w.Split('\n')[0]).Split('\n');
                Func<string, int> v = k => int.Parse(Array.Find(g, l => l.StartsWith(k + "=")).Substring(k.Length + 1));
                return new Rectangle(v("X"), v("Y"), v("WIDTH"), v("HEIGHT"));
            }

            public void WaitWindow(string name)
            {
                Geometry(name);
            }

            public void WaitTitle(string title, bool shown = true)
            {
                Wait(() => Xdotool(display, "search --name \"" + Title + "\" getwindowname %@").Contains(title) == shown, "title " + title);
            }

            public void WaitLog(string line)
            {
                Wait(() => File.ReadAllText(log).Contains(line), "the Client did not get " + line);
            }

            public void Kill()
            {
                foreach (Process p in new[] { mono, xvfb })
                {
                    if (p != null && !p.HasExited) p.Kill();
                }
            }

            private static void Wait(Func<bool> cond, string what)
            {
                DateTime end = DateTime.Now.AddSeconds(30);
                while (!cond())
                {
                    Assert.True(DateTime.Now < end, what);
                    Thread.Sleep(200);
                }
            }
        }
    }
}
