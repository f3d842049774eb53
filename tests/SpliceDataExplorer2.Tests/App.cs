using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpliceDataExplorer2.Tests
{
    // The program, started once for all tests as Program.Main starts it, on its own UI thread.
    public static class App
    {
        private static Form_Main main;

        public static Form_Main Main
        {
            get
            {
                if (main == null)
                {
                    Start();
                }
                return main;
            }
        }

        private static void Start()
        {
            MethodInfo entry = typeof(Form_Main).Assembly.EntryPoint;
            Thread ui = new Thread(() => entry.Invoke(null, entry.GetParameters().Length == 0 ? null : new object[] { new string[0] }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            DateTime end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end)
            {
                Form form = Application.OpenForms["Form_Main"];
                if (form != null && form.IsHandleCreated)
                {
                    main = (Form_Main)form;
                    WaitFor(() => main.Visible && Field<Button[]>("menuBtn") != null);  // Form_Load has run
                    return;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("Form_Main did not start");
        }

        // Runs f on the program's UI thread.
        public static T Ui<T>(Func<T> f)
        {
            return (T)Main.Invoke(f);
        }

        public static void Ui(Action a)
        {
            Main.Invoke(a);
        }

        // A private field of Form_Main (the child forms, flags).
        public static T Field<T>(string name)
        {
            return (T)typeof(Form_Main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Main);
        }

        // Waits until cond holds (checked on the UI thread), or fails after seconds.
        public static void WaitFor(Func<bool> cond, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(cond))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }
    
        // The project's root folder (where the solution is).
        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "SpliceDataExplorer2.sln")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                return dir;
            }
        }

        public static string Status()
        {
            return Ui(() => Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
        }

        // Lines the stand-in printed (its commands, "CMD: ..."), by process.
        public static readonly Dictionary<int, List<string>> Output = new Dictionary<int, List<string>>();

        // Starts the splicer stand-in (stubs/Splicer) as model on address:2016, with a fresh copy of
        // the model's sample memory file (Memory(model, address)); returns once it listens.
        public static Process StartSplicer(string model, string address)
        {
            string stub = Path.Combine(Root, "stubs", "Splicer");
            File.Copy(Path.Combine(stub, model + ".txt"), Memory(model, address), true);
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "\"" + Path.Combine(stub, "bin", "Debug", "net48", "Splicer.exe") + "\" " + model + " \"" + Memory(model, address) + "\" " + address + " 2016");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process p = Process.Start(psi);
            List<string> output = new List<string>();
            lock (Output) Output[p.Id] = output;
            p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) { output.Add(e.Data); Console.WriteLine("SPLICER " + e.Data); } };
            p.BeginOutputReadLine();
            DateTime end = DateTime.Now.AddSeconds(20);
            while (true)
            {
                lock (output) if (0 < output.Count) return p;  // its first line comes once it listens
                Assert.True(DateTime.Now < end, "the splicer stand-in did not start");
                Thread.Sleep(100);
            }
        }

        public static string Memory(string model, string address)
        {
            return Path.Combine(Path.GetTempPath(), "splicer_" + model + "_" + address + ".txt");
        }

        // Whether the stand-in p has printed a line ending in text.
        public static bool Said(Process p, string text)
        {
            List<string> output;
            lock (Output) output = Output[p.Id];
            lock (output) return output.Exists(l => l.EndsWith(text));
        }

        // How many connections the stand-in p holds open (its last "connections N" line).
        public static int Connections(Process p)
        {
            List<string> output;
            lock (Output) output = Output[p.Id];
            string last;
            lock (output) last = output.FindLast(l => l.StartsWith("connections "));
            return last == null ? 0 : int.Parse(last.Substring("connections ".Length));
        }

        // Connects the program to a splicer by Wi-Fi as a user does: the Wi-Fi item, the address typed into Form_WiFi, OK;
        // returns once WifiButton_Click has ended (and, connected on the Monitor, once its screen requests run).
        public static void ConnectWifi(string address)
        {
            ToolStripSplitButton wifi = Field<ToolStripSplitButton>("item_wifi");
            Ui(() => typeof(Form_Main).GetField("wifi_ipaddr", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Main, null));
            Main.BeginInvoke(new Action(() => wifi.PerformButtonClick()));
            Form_WiFi dialog = null;
            WaitFor(() => (dialog = (Form_WiFi)Application.OpenForms["Form_WiFi"]) != null && dialog.Visible);
            Ui(() =>
            {
                dialog.textBox_IP.Text = address;
                dialog.button_OK.PerformClick();
            });
            WaitFor(() => Field<string>("wifi_ipaddr") == address && Application.OpenForms["Form_WiFi"] == null, 30);
            WaitFor(() => !Field<System.Timers.Timer>("imgTimer").Enabled);
            Thread.Sleep(200);
        }

        // Starts the model's stand-in on address and connects the program to it.
        public static Process Connect(string model, string address)
        {
            Process p = StartSplicer(model, address);
            try
            {
                ConnectWifi(address);
                Assert.Equal("WI-FI", Status());
            }
            catch
            {
                p.Kill();
                throw;
            }
            return p;
        }

        // Kills the stand-in and waits till the program has let go of it (OFFLINE, its listener ended).
        public static void Stop(Process splicer)
        {
            if (!splicer.HasExited) splicer.Kill();
            WaitFor(() => Settled() && Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text == "OFFLINE");
        }

        // The program's listener thread has ended (one still winding down would close the next connection).
        public static bool Settled()
        {
            Thread t = Field<Thread>("readThread");
            return t == null || (t.ThreadState & System.Threading.ThreadState.Stopped) != 0;
        }
    }
}
