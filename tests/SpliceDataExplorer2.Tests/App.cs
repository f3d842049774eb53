using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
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

        // Starts the splicer stand-in (stubs/Splicer) as model on address:2016, with a fresh copy of
        // the model's sample memory file; returns once it accepts connections.
        public static Process StartSplicer(string model, string address)
        {
            string stub = Path.Combine(Root, "stubs", "Splicer");
            string memory = Path.Combine(Path.GetTempPath(), "splicer_" + model + "_" + address + ".txt");
            File.Copy(Path.Combine(stub, model + ".txt"), memory, true);
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "\"" + Path.Combine(stub, "bin", "Debug", "net48", "Splicer.exe") + "\" " + model + " \"" + memory + "\" " + address + " 2016");
            psi.UseShellExecute = false;
            Process p = Process.Start(psi);
            DateTime end = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try
                {
                    using (TcpClient c = new TcpClient(address, 2016))
                    {
                        return p;
                    }
                }
                catch (SocketException)
                {
                    Assert.True(DateTime.Now < end, "the splicer stand-in did not start");
                    Thread.Sleep(200);
                }
            }
        }

        // Connects the program to a splicer by Wi-Fi as a user does: the Wi-Fi item, the address typed into Form_WiFi, OK.
        public static void ConnectWifi(string address)
        {
            ToolStripSplitButton wifi = Field<ToolStripSplitButton>("item_wifi");
            Main.BeginInvoke(new Action(() => wifi.PerformButtonClick()));
            Form_WiFi dialog = null;
            WaitFor(() => (dialog = (Form_WiFi)Application.OpenForms["Form_WiFi"]) != null && dialog.Visible);
            Ui(() =>
            {
                dialog.textBox_IP.Text = address;
                dialog.button_OK.PerformClick();
            });
            WaitFor(() => Application.OpenForms["Form_WiFi"] == null, 30);
        }
    }
}
