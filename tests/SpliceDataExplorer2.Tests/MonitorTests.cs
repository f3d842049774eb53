using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    // Wi-Fi connection and the Monitor screen (menu button 1) against the splicer stand-in, whose screen
    // shows its model (top line), the last key or touch it got (middle line) and a screen count (bottom line).
    public class MonitorTests
    {
        private static Form_Monitor Monitor
        {
            get { return App.Field<Form_Monitor>("form_m"); }
        }

        // Connects to the stand-in at address by Wi-Fi, on the Monitor screen, and waits for its first screen.
        private static void Connect(string address)
        {
            App.Ui(() => Monitor.pictureBox_Monitor.BackgroundImage = null);
            App.ConnectWifi(address);
            App.Ui(() => App.Field<Button>("button1").PerformClick());
            App.WaitFor(() => App.Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text == "WI-FI" && Monitor.pictureBox_Monitor.BackgroundImage != null);
        }

        // Sum of the colours of the shown screen over rows y0..y1-1 and columns x0..x1-1.
        private static long Sum(int x0, int x1, int y0, int y1)
        {
            Bitmap b = (Bitmap)Monitor.pictureBox_Monitor.BackgroundImage;
            long s = 0;
            for (int y = y0; y < y1; y++)
            {
                for (int x = x0; x < x1; x++)
                {
                    Color c = b.GetPixel(x, y);
                    s += c.R + c.G + c.B;
                }
            }
            return s;
        }

        private static long KeyLine()
        {
            return Sum(0, 320, 95, 145);
        }

        [Fact]
        public void Wifi_ShowsSplicerScreen_KeyAndTouchReachSplicer()
        {
            Process splicer = App.StartSplicer("S179", "127.0.1.1");
            try
            {
                Connect("127.0.1.1");
                Image img = App.Ui(() => Monitor.pictureBox_Monitor.BackgroundImage);
                Assert.Equal(new Size(320, 240), img.Size);
                Assert.Equal(Color.FromArgb(0, 40, 90).ToArgb(), App.Ui(() => ((Bitmap)img).GetPixel(300, 200).ToArgb()));
                App.WaitFor(() => Monitor.pictureBox_Monitor.BackgroundImage != img);  // screens keep coming

                // a key: sent after the next screen, then the screens go on and show it
                long line = App.Ui(() => KeyLine());
                App.Ui(() => ((Button)Monitor.Controls["button_UP"]).PerformClick());
                App.WaitFor(() => KeyLine() != line);
                Assert.Null(App.Field<string>("key_cmd"));

                // a touch on the screen image
                line = App.Ui(() => KeyLine());
                MethodInfo touch = typeof(Form_Monitor).GetMethod("pictureBox_Monitor_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
                App.Ui(() => touch.Invoke(Monitor, new object[] { Monitor.pictureBox_Monitor, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) }));
                App.WaitFor(() => KeyLine() != line);
            }
            finally
            {
                App.Stop(splicer);
            }
        }

        [Fact]
        public void Wifi_SplicerGoneOrNothingListening_Offline()
        {
            Process splicer = App.StartSplicer("S179", "127.0.1.2");
            Connect("127.0.1.2");
            App.Stop(splicer);
            App.ConnectWifi("127.0.1.9");  // nothing listens there
            System.Threading.Thread.Sleep(1000);
            Assert.Equal("OFFLINE", App.Status());
            Assert.False(App.Field<bool>("wifi_flg"));  // nothing is sent to a connection that was not made
        }

        [Fact]
        public void Wifi_SwitchedBetweenSplicers_OnlyTheCurrentOneStaysConnected()
        {
            Process a = App.StartSplicer("S185", "127.0.1.4");
            Process b = App.StartSplicer("S124", "127.0.1.5");
            try
            {
                Connect("127.0.1.4");
                for (int i = 1; i <= 30; i++)
                {
                    App.ConnectWifi(i % 2 == 1 ? "127.0.1.5" : "127.0.1.4");
                    Assert.Equal("WI-FI", App.Status());
                }
                // a second listener, or the old one closing the new connection, shows by now
                System.Threading.Thread.Sleep(3000);
                Assert.Equal(1, App.Connections(a));
                Assert.Equal(0, App.Connections(b));
                Assert.Equal("WI-FI", App.Status());
            }
            finally
            {
                b.Kill();
                App.Stop(a);
            }
        }

        [Fact]
        public void Flip_TurnsScreen_FullScreenLeftByBack()
        {
            Process splicer = App.StartSplicer("S179", "127.0.1.3");
            try
            {
                Connect("127.0.1.3");
                ToolStripSplitButton flip = App.Field<ToolStripSplitButton>("item_flip");
                // the text is at the left of the splicer's screen: after Flip it is at the right, then back
                App.WaitFor(() => Sum(0, 160, 0, 240) > Sum(160, 320, 0, 240));
                App.Ui(() => flip.PerformButtonClick());
                App.WaitFor(() => Sum(0, 160, 0, 240) < Sum(160, 320, 0, 240));
                App.Ui(() => flip.PerformButtonClick());
                App.WaitFor(() => Sum(0, 160, 0, 240) > Sum(160, 320, 0, 240));

                ToolStripSplitButton back = App.Field<ToolStripSplitButton>("item_back");
                App.Ui(() => ((Button)Monitor.Controls["button_Full"]).PerformClick());
                Assert.True(App.Ui(() => Monitor.pictureBox_Monitor2.Visible && back.Visible));
                App.WaitFor(() => Monitor.pictureBox_Monitor2.BackgroundImage == Monitor.pictureBox_Monitor.BackgroundImage);
                App.Ui(() => back.PerformButtonClick());
                Assert.False(App.Ui(() => Monitor.pictureBox_Monitor2.Visible || back.Visible));
            }
            finally
            {
                App.Stop(splicer);
            }
        }
    }
}
