using System;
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
                if (form != null && form.IsHandleCreated && form.Visible)
                {
                    main = (Form_Main)form;
                    Ui(() => Application.DoEvents());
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
    }
}
