using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Management;  //追加分
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;

using System.IO.Compression;

using DocumentFormat.OpenXml.Packaging;

using SDE2_tcp;

namespace Splice_Data_Explorer2
{
    public partial class Form_Main : Form
    {
        private Button[] menuBtn;
        private int p_cnt;
        private int pp_cnt;
        private int Gam_No;
        private bool started;
        private bool started_f;
        private bool fin;
        private bool com_flg;
        private bool msg_flg;
        private string com_data;
        private string key_cmd;

        private bool pic_flg;
        private int pic_cnt;
        private int pic_max;

        private bool img_flg;
        private int img_cnt;

        private bool wifi_rs_flg;
        private int wifi_rs_cnt;

        private bool flip_flg;
        //20180110
        private bool sync_flg;
        //20181128
        private bool wifi_flg;
        private string wifi_ipaddr;
        private System.Net.Sockets.TcpClient tcpClient;
        private Thread readThread;

        private string[] buttonName;
        //20181208
        private System.Timers.Timer imgTimer;
        private System.Timers.Timer imgTimer2;
        private System.Timers.Timer imgTimer3;
        private DateTime dtNow_s;
        private DateTime dtNow_c;
        //201181228
        private bool web_flg;
        private bool web_sys_flg;
        private bool disp_flg;
        private bool disp_flg_m;
        //20181205
        private bool chat_flg;
        private int web_s_flg;
        private int line_cnt;
        private int splice_max;
        //20181211
        private string ver_name;
        //20190405
        private NetworkStream stream;
        private int data_max_cnt;
        private int bak_cnt = 0;
        private string check_day;
        private BackgroundWorker bw_splice;
        private int max_flg;
        //202004
        private Socket sock_chat;
        private Socket newSock_chat;
        private Thread tMain_chat;
        //202002
        private bool FGwfile = false;
        private Socket sock;
        private Socket newSock;
        private Thread tMain;
        //202004
        private Thread tx;
        //20190115
        private bool ini_flg;

        //20190405
        public Form_Main()
        {
            InitializeComponent();
        }

        //20180110
        private void Form_Load(object sender, EventArgs e)
        {
            //20181211
            Button[] btns = new Button[] { button1, button2, button3, button4, button5, button6, button7, button8 };
            buttonName = new string[btns.Length];
            for (int i = 0; i < btns.Length; i++)
            {
                buttonName[i] = btns[i].Text;
                btns[i].Text = "";
            }
            //20181203
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName myAssemblyName = myAssembly.GetName();
            Text = myAssemblyName.Name + "     " +
            myAssemblyName.Version.Major.ToString() + "." +
            myAssemblyName.Version.Minor.ToString() + "." +
            myAssemblyName.Version.Build.ToString();
            ver_name = Text;

            Gam_No = 0;
            MinimumSize = Size;
            IsMdiContainer = true;
            //form_sが最前面以外の場合、data_errorがと入ってくることがあります。
            //formの起動順に注意してください
            form_m.MdiParent = this;
            form_s.MdiParent = this;
            //20181118
            form_s2.MdiParent = this;

            form_a.MdiParent = this;
            form_e.MdiParent = this;
            form_c.MdiParent = this;
            form_f.MdiParent = this;
            form_h.MdiParent = this;
            form_u.MdiParent = this;
            form_t.MdiParent = this;
            dia_chat.Owner = this;

            form_s.Show();
            //20181118
            form_s2.Show();
            form_e.Show();
            form_a.Show();
            form_c.Show();
            form_f.Show();
            form_h.Show();
            form_u.Show();
            form_t.Show();
            form_m.Show();

            //20181208
            //Timer
            imgTimer = new System.Timers.Timer();
            imgTimer.AutoReset = true;
            imgTimer.Interval = 500d;
            imgTimer.Elapsed += new System.Timers.ElapsedEventHandler(imgTimer_Tick);
            imgTimer.Enabled = false;
            //Timer2
            imgTimer2 = new System.Timers.Timer();
            imgTimer2.AutoReset = true;
            imgTimer2.Interval = 2000d;
            imgTimer2.Elapsed += new System.Timers.ElapsedEventHandler(imgTimer_Tick2);
            imgTimer2.Enabled = false;
            //Timer3
            imgTimer3 = new System.Timers.Timer();
            imgTimer3.AutoReset = true;
            imgTimer3.Interval = 10000d;
            imgTimer3.Elapsed += new System.Timers.ElapsedEventHandler(imgTimer_Tick3);
            imgTimer3.Enabled = false;
            //20181128
            item_wifi.Text = "Wi-Fi";
            item_wifi.Image = new Bitmap(GetType(), "WiFi.bmp");
            item_wifi.ImageTransparentColor = Color.White;
            item_wifi.ButtonClick += new EventHandler(WifiButton_Click);
            statusStrip1.Items.Add(item_wifi);
            item_back.Text = "Back";
            item_back.Font = new Font("Arial", 12, FontStyle.Bold);
            item_back.Image = new Bitmap(GetType(), "Go.bmp");
            item_back.ImageTransparentColor = Color.Black;
            item_back.ButtonClick += new EventHandler(MenuGoback_Click);
            statusStrip1.Items.Add(item_back);
            item_back.Visible = false;
            //20181206
            item_chat.Text = "Chat";
            item_chat.Image = new Bitmap(GetType(), "Chat.bmp");
            item_chat.ImageTransparentColor = Color.White;
            item_chat.ButtonClick += new EventHandler(Chat_Click);
            statusStrip1.Items.Add(item_chat);
            item_chat.Visible = false;
            //20181207
            item_flip.Text = "Flip";
            item_flip.Image = new Bitmap(GetType(), "Flip.bmp");
            item_flip.ImageTransparentColor = Color.White;
            item_flip.ButtonClick += new EventHandler(Flip_Click);
            statusStrip1.Items.Add(item_flip);
            item_flip.Visible = true;
            //20181206
            item_remote.Text = "Remote";
            item_remote.Image = new Bitmap(GetType(), "Remote.bmp");
            item_remote.ImageTransparentColor = Color.White;
            item_remote.ButtonClick += new EventHandler(com_Web_Remote);
            statusStrip1.Items.Add(item_remote);
            item_remote.Visible = true;
            tcpSv.tcp_init();
            //202002
            Fcreate_dir_init();
            ComUsb_Port_Open();

            menuBtn = new Button[] { button1, button2, button3, button4, button5, button6, button7, button8 };
            button1_MouseEnter(button1, e);  //初期状態を押した状態に
        }

        private void com_Web_Remote(object sender, System.EventArgs e)
        {

            if (web_s_flg == 0) 
            {
                imgTimer.Enabled = false; 
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    com_Web_Server();
                } 
                else if (started || wifi_flg)
                {
                    com_Web_Client();
                }
                fin = true;
            } 
            else
            {
                com_Web_End();
            }
        }

        private void com_Web_Client()
        {
            com_flg = true;
            pic_flg = false;

            //20181128
            web_s_flg = 1;

            Dialog_Password dlg = new Dialog_Password();
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                web_Id = dlg.strId;
                ComUsb_Command("VG");
                if (com_data != null) tcpSv.tcp_ver_set(com_data.Replace("\r\n", ""));
                string chk_data = tcpSv.com_Check_farm_UP(false);
                string[] ret_data = chk_data.Replace("\r\n", "").Split(' ');
                if (ret_data.Length <= 3)
                {
                    MessageBox.Show(Properties.Resources.String16);
                    com_Web_End();
                    imgTimer.Enabled = true;    //モニタに戻る
                    return;
                }
                imgTimer2.Interval = 20000d;
                Web_C_Tsvstart();
                tcpSv.tcp_client_start();
                com_Web_Hide(0);
            }
            else
            {
                web_s_flg = 0;
            }
            com_flg = false;
            pic_flg = false;
            imgTimer.Enabled = true;
        }

        private void com_Web_Server()
        {
            //20181128
            web_s_flg = 2;

            Dialog_Password dlg = new Dialog_Password();
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                web_Id = dlg.strId;
                //202004
                Web_Chat_Start();
                imgTimer2.Interval = 20000d;
                tcpSv.tcp_start();
                Thread.Sleep(300);
                //201209
                wifi_ipaddr = "127.0.0.1";
                web_flg = true;
                fin = true;
                com_wifi_end();
                com_wifi_start();
                string chk_data = tcpSv.com_Check_farm_UP(false);
                string[] ret_data = chk_data.Replace("\r\n", "").Split(' ');
                if (3 < ret_data.Length)
                {
                    no_Model = ret_data[2];
                    no_Version = ret_data[1];
                    if (!no_Model.Contains("S185"))
                    {
                        form_m.button1_Right_Display.BackgroundImage = Properties.Resources.Refresh;
                        form_m.button1_Right_Display.Visible = true;
                    }
                    else
                    {
                        form_m.button1_Right_Display.BackgroundImage = Properties.Resources.Right;
                        form_m.button1_Right_Display.Visible = true;
                        form_m.button1_Left.Visible = true;
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.String15);
                    com_Web_End();
                    return;
                }
                com_send("CL AX");
                disp_flg_m = true;
                com_Web_Hide(1);
            }
            else
            {
                web_s_flg = 0;
                if (wifi_flg)
                {
                    com_wifi_start();
                }
            }
        }

        private void com_Web_End()
        {
            if (!started)
            {
                item_wifi.Visible = true;
            }

            if (web_s_flg == 1)
            {
                imgTimer2.Interval = 2000d;
                Web_C_Tsvstop();
                tcpSv.tcp_client_end();
            }
            else if (web_s_flg == 2)
            {
                com_send("SDE2END");
                imgTimer2.Interval = 2000d;
                web_flg = false;
                tcpSv.tcp_end();
                //202004
                Web_Chat_Stop();
                //Masterで受けた画像の大きさのままでは、自分のスプライサの画像が入らない
                data1 = new byte[pd_max];
                data2 = new byte[pd_max];
                data3 = new byte[pd_max];
                data4 = new byte[pd_max];
            }
            if (no_Model.Contains("S185"))
            {
                form_s2.button_up.Visible = false;
                form_s2.button_down.Visible = false;
            }
            else if (no_Model.Contains("S124"))
            {
                form_s2.button_up.Visible = false;
                form_s2.button_down.Visible = false;
                form_m.button1_Right_Display.BackgroundImage = Properties.Resources.Right;
                form_m.button1_Right_Display.Visible = false;
            }
            else
            {
                form_s.button_up.Visible = false;
                form_s.button_down.Visible = false;
                form_m.button1_Right_Display.BackgroundImage = Properties.Resources.Right;
                form_m.button1_Right_Display.Visible = false;
            }
            com_Web_Hide(2);
        }

        private void com_Web_Hide(int hide_no)
        {
            imgTimer3.Enabled = false;
            string cap = ver_name;
            Color col = Color.White;
            switch (hide_no)
            {
                case 0:
                    item_remote.Text = "Disconnect";
                    col = Color.LightCyan;
                    cap = ver_name + "      <Client>  [" + web_Id + "]";
                    break;
                case 1:
                    item_remote.Text = "Disconnect";
                    col = Color.LightCyan;
                    cap = ver_name + "      <Master>  [" + web_Id + "]";
                    item_wifi.Visible = false;
                    imgTimer3.Enabled = true;
                    break;
                default:
                    item_remote.Text = "Remote";
                    web_s_flg = 0;
                    break;
            }
            //20181208
            if (web_s_flg == 0)
            {
                item_chat.Visible = false;
            }
            else
            {
                item_chat.Visible = true;
            }
            button1.BackColor = col;
            button2.BackColor = col;
            button3.BackColor = col;
            button4.BackColor = col;
            button5.BackColor = col;
            button6.BackColor = col;

            //20181211
            button7.BackColor = col;
            button8.BackColor = col;
            Text = cap;
        }

        //20180110
        private void timer1_Tick(object sender, EventArgs e)
        {
            //パソコンに新たにUSBを挿した場合、繋げるための処置
            ComUsb_Port_Open();
        }

        //20181128
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                timer1.Enabled = false;
                imgTimer.Enabled = false;
                imgTimer2.Enabled = false;
                imgTimer3.Enabled = false;

                fin = true;
                //20181228
                com_Web_End();
                Thread.Sleep(300);
                com_wifi_end();
            }
            catch
            {
            }
        }

        //20181128
        private void WifiButton_Click(object sender, EventArgs e)
        {

            Form_WiFi WifiForm = new Form_WiFi();
            WifiForm.ShowDialog();
            wifi_ipaddr = WifiForm.strIP;
            WifiForm.Dispose();
            if (wifi_ipaddr != null)
            {
                if (wifi_ipaddr != "")
                {
                    fin = true;
                    com_wifi_end();
                    com_wifi_start();
                }
            }
        }

        //20181128
        //20190405
        private void com_wifi_start()
        {
            try
            {
                bool ping = com_wifi_tcp();
                if (!ping)
                {
                    return;
                }

                readThread = new Thread(this.com_ClientListen);
                readThread.Start();

                toolStripStatusLabel1.Text = "WI-FI";
                if (Gam_No == 0)
                {
                    Thread.Sleep(100);
                    //201209
                    if (!web_flg)
                    {
                        imgTimer.Enabled = true;
                    }
                    dtNow_s = DateTime.Now;
                }
                wifi_flg = true;
                if (Gam_No == 7)
                {
                    ComUsb_Version(true);
                }
            }
            catch
            {
            }
            finally
            {
                wifi_flg = tcpClient != null && tcpClient.Connected;
            }
        }

        //20181128
        private bool com_wifi_tcp()
        {
            bool flg = false;
            try
            {
                tcpClient = new System.Net.Sockets.TcpClient();
                IAsyncResult ret = tcpClient.BeginConnect(wifi_ipaddr, s_port, null, null);
                bool success = ret.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5));
                if (success)
                {
                    tcpClient.EndConnect(ret);
                    stream = tcpClient.GetStream();
                    flg = true;
                }
            }
            catch
            {
            }
            return flg;
        }

        //20181128
        private void com_wifi_end()
        {
            try
            {
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    DateTime dtNow_ss = DateTime.Now;
                    Console.WriteLine(dtNow_ss.ToString("HH:mm:ss(fff) WIFI-END"));
                    tcpClient.Client.Shutdown(SocketShutdown.Both);
                    tcpClient.Close();
                    imgTimer.Enabled = false;
                    tcpClient = null;
                }
                if (readThread != null)
                {
                    //finで終わる場合、受信スレッドが閉じた接続で終わるのを待つ（次の接続を閉じないように）
                    if (fin && readThread != Thread.CurrentThread)
                    {
                        readThread.Join();
                    }
                    readThread.Abort();
                }

            }
            catch
            {
            }
            finally
            {
                try
                {
                    wifi_flg = false;
                    item_wifi.Visible = true;
                    toolStripStatusLabel1.Text = "OFFLINE";
                }
                catch
                {
                }
            }
        }

        //20190405
        private void com_ClientListen()
        {
            stream = tcpClient.GetStream();
            try
            {
                while (true)
                {
                    int rcvByte = stream.Read(data, 0, data.Length);

                    if (rcvByte != 0)
                    {

                        Array.Copy(data, 0, p_data, counter, rcvByte);
                        counter = counter + rcvByte;
                        if (com_flg)
                        {
                            //20181203
                            string s = Encoding.UTF8.GetString(p_data);

                            if (pic_flg)
                            {
                                if (30 < counter)
                                {
                                    if (pic_max == 0)
                                    {
                                        //201209
                                        if (web_flg)
                                        {
                                            Array.Copy(p_data, 0, data_p, 0, counter);
                                            pp_cnt = counter;
                                            counter = 0;
                                            sync_flg = false;
                                            fin = false;
                                            Console.WriteLine("MAX:" + pic_max + ":" + pic_cnt);
                                        }
                                        else
                                        {
                                            string[] split = s.Split(' ');
                                            pic_max = int.Parse(split[4]);
                                            pic_cnt = s.IndexOf("BM6");
                                        }
                                    }
                                    else if (counter >= pic_max + pic_cnt)
                                    {
                                        data_p = Enumerable.Repeat((byte)0xFF, pd_max).ToArray();

                                        System.Array.Copy(p_data, pic_cnt, data_p, 0, pic_max);
                                        System.Array.Copy(p_data, pic_cnt, data_f, 0, pic_max);

                                        pp_cnt = pic_max;
                                        counter = 0;

                                        sync_flg = false;
                                        fin = false;
                                    }
                                }
                                else
                                {
                                    if (3 < counter)
                                    {
                                        string buf_End = s.Substring(0, 3);
                                        if (buf_End.Contains("SE "))
                                        {
                                            //COMポート側ではエラー
                                            //wifi側では正常時
                                            if (6 < counter)
                                            {
                                                buf_End = s.Substring(0, 6);
                                                if (buf_End.Contains("SE END"))
                                                {
                                                    //正常に終わった場合
                                                    com_data = "SE END";
                                                }
                                            }
                                            counter = 0;

                                            sync_flg = false;
                                            fin = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //20181211
                                if (s.Contains("\r\n"))
                                {
                                    //wifi側の場合、改行コードで分離されて取ってこれられます。
                                    //201209
                                    string[] retData = s.Replace("\r\n", "\n").Split('\n');
                                    com_data = retData[0];
                                    for (int i = 1; i < retData.Length - 1; i++)
                                    {
                                        com_data = com_data + "\r\n" + retData[i];
                                    }
                                    com_data = com_data + "\r\n";
                                    sync_flg = false;
                                    fin = false;

                                    if (key_cmd != null)
                                    {
                                        com_flg = false;
                                        key_cmd = null;
                                        //202002
                                        if (!web_flg)
                                        {
                                            if (FGwfile)
                                            {
                                                Thread.Sleep(100);
                                            }
                                            com_send("CL A");
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            imgTimer.Enabled = false;

                            if (web_s_flg == 2)
                            {
                                //202001
                                p_cnt = counter;

                                MemoryStream msg = new MemoryStream(p_data);
                                Image img = new Bitmap(msg);
                                if (flip_flg)
                                {
                                    img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                }
                                form_m.pictureBox_Monitor.BackgroundImage = img;
                                form_m.pictureBox_Monitor2.BackgroundImage = img;
                                
                                disp_flg_m = false;
                                
                                sync_flg = false;
                                counter = 0;

                                continue;
                            }
                            else
                            {
                                if (!img_flg)
                                {
                                    string[] cnk2 = { "0", "0", "0", "0", "0", "0" };

                                    for (int n = 0; n <= 5; n++)
                                    {
                                        cnk2[n] = data[n].ToString("X");
                                    }

                                    img_cnt = 0;

                                    if (cnk2[0] == "42" && cnk2[1] == "4D")
                                    {
                                        img_cnt = Convert.ToInt32((cnk2[5] + cnk2[4] + cnk2[3] + cnk2[2]), 16);
                                    }
                                    if (img_cnt == 0)
                                    {
                                        counter = 0;
                                        continue;
                                    }
                                    else
                                    {
                                        img_flg = true;
                                    }
                                }

                                if (img_cnt <= counter)
                                {
                                    data_t = Enumerable.Repeat((byte)0xFF, pd_max).ToArray();

                                    System.Array.Copy(p_data, 0, data_t, 0, counter);

                                    MemoryStream msg = new MemoryStream(p_data);
                                    Image img = new Bitmap(msg);
                                    if (flip_flg)
                                    {
                                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    }

                                    form_m.pictureBox_Monitor.BackgroundImage = img;
                                    form_m.pictureBox_Monitor2.BackgroundImage = img;

                                    sync_flg = false;
                                    //201209
                                    p_cnt = counter;
                                    counter = 0;
                                    if (fin)
                                    {
                                        continue;
                                    }
                                    if (key_cmd == null)
                                    {
                                        //202002
                                        if (!web_flg)
                                        {
                                            if (FGwfile)
                                            {
                                                FGwfile = false;
                                                disp_flg = true;
                                            }
                                            com_send("CL A");
                                        }
                                    }
                                    else
                                    {
                                        com_flg = true;
                                        com_send(key_cmd);
                                        //202002
                                        if (web_s_flg == 1)
                                        {
                                            FGwfile = true;
                                        }
                                    }
                                    //201209
                                    if (disp_flg)
                                    {
                                        com_tcp_capture_up(Work_dir);
                                        tcpSv.tcp_set_cmd("CL");
                                        disp_flg = false;
                                    }
                                }
                            }
                        }
                        dtNow_s = DateTime.Now;
                    }
                    else
                    {
                        Console.WriteLine("ホストが切断されました");
                        com_wifi_end();
                        break;
                    }
                }
            }
            catch (ThreadAbortException)
            {                //ホストが切断された場合
                //201210
                if (!fin)
                {
                    com_wifi_start();
                }
                Console.WriteLine("その他");
                
            }
            catch (Exception ex)
            {
                Console.WriteLine("受信エラー:" + ex.ToString());
                if (!web_flg)
                {
                    com_wifi_end();
                }
            }    
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            form_m.Width = ClientSize.Width - 6;
            form_m.Height = ClientSize.Height - 30;
            form_s.Width = form_m.Width;
            form_s.Height = form_m.Height;
            //20181118
            form_s2.Width = form_m.Width;
            form_s2.Height = form_m.Height;

            form_a.Width = form_m.Width;
            form_a.Height = form_m.Height;
            form_e.Width = form_m.Width;
            form_e.Height = form_m.Height;
            form_c.Width = form_m.Width;
            form_c.Height = form_m.Height;
            form_f.Width = form_m.Width;
            form_f.Height = form_m.Height;
            form_h.Width = form_m.Width;
            form_h.Height = form_m.Height;
            form_u.Width = form_m.Width;
            form_u.Height = form_m.Height;
            form_t.Width = form_m.Width;
            form_t.Height = form_m.Height;

            button1_MouseEnter(button1, e);  //初期状態を押した状態に
        }

        private void button1_MouseEnter(object sender, EventArgs e)
        {
            int cntMax = 8;     // Btの数
            int bW = panel1.Width / (cntMax + 1);
            Button bt = (Button)sender;
            int bt_num = int.Parse(bt.Name.Substring(6, 1)) - 1;
            if (menuBtn == null) return;

            for (int i = 0; i < cntMax; i++)
            {
                menuBtn[i].Width = i == bt_num ? bW * 2 : bW;
                menuBtn[i].Left = i * bW + (i > bt_num ? bW : 0);
                menuBtn[i].ImageAlign = (i == bt_num) ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                menuBtn[i].Text = i == bt_num ? buttonName[i] : "";
            }
        }

        //20180110
        private void button1_Click(object sender, EventArgs e)
        {
            if (disp_flg_m) return;

            if (serialPort1.IsOpen == false || started == false)
            {
                if (wifi_flg == false)
                {
                    return;
                }
            }

            Button bt = (Button)sender;
            //20181211
            int bt_num = int.Parse(bt.Name.Substring(6, 1)) - 1;

            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && bt_num == 7)
            {
                bt_num = 8;
            }
            //20181204
            if (web_sys_flg == true)
            {
                bt_num = 8;
                web_sys_flg = false;
            }
            if (Gam_No == bt_num) return;
            Cursor cp = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            panel1.Enabled = false;
            fin = true;
            imgTimer2.Enabled = true;
            //20181211
            while (sync_flg)
            {
                Thread.Sleep(10);
            }
            dtNow_s = DateTime.Now;

            imgTimer2.Enabled = false;
            com_flg = false;

            pic_flg = false;
            Gam_No = bt_num;

            //201209
            if (!web_flg)
            {
                imgTimer.Enabled = (bt_num > 0) ? false : true;
            }
            com_flg = (bt_num > 0) ? true : false;

            item_flip.Visible = (Gam_No == 0) ? true : false;
            item_remote.Visible = (Gam_No == 0) ? true : false;
            //20181208
            if (item_remote.Visible && item_remote.Text == "Disconnect")
            {
                item_chat.Visible = true;
            }
            else
            {
                item_chat.Visible = false;
            }
            //20181218
            if ((web_s_flg == 1) && (bt_num == 0))
            {
                disp_flg = true;
            }
            //201209
            if ((web_s_flg == 2) && (bt_num == 0))
            {
                imgTimer3.Enabled = true;
            }
            else
            {
                imgTimer3.Enabled = false;
            }
            if (web_flg && bt_num == 0)
            {
                com_send("CL AX");
                disp_flg_m = true;
            }
            //20181205
            if (web_flg == false && bt_num != 0)
            {
                ComUsb_Version_Serial();
            }
            
            switch (Gam_No)
            {
                case 0:
                    form_m.BringToFront();
                    break;
                case 1:
                    form_f.com_pm_flg();
                    form_f.com_data_set("");
                    form_f.BringToFront();
                    break;
                case 2:
                    form_h.com_data_set();
                    form_h.BringToFront();
                    break;
                case 3:
                    //20181118
                    if(no_Model.Contains("S179"))
                    {
                        form_s.com_data_set();
                        form_s.BringToFront();
                    }
                    else
                    {
                        form_s2.com_data_set();
                        form_s2.BringToFront();
                    }
                    break;
                case 4:
                    form_a.com_data_set();
                    form_a.BringToFront();
                    break;
                case 5:
                    form_c.com_data_set();
                    form_c.BringToFront();
                    break;
                case 6:
                    form_e.com_data_set();
                    form_e.BringToFront();
                    break;
                case 7:
                    form_u.com_data_set();
                    form_u.BringToFront();
                    break;
                //20181211
                case 8:
                    form_t.com_data_set();
                    form_t.BringToFront();
                    break;
            }
            Application.DoEvents();
            panel1.Enabled = true;
            Cursor.Current = cp;
        }

        private void imgTimer_Tick(Object sender, EventArgs e)
        {
            //201209
            imgTimer.Enabled = false;
            if (Gam_No != 0) return;
            fin = false;
            com_flg = false;

            //201210
            counter = 0;
            img_flg = false;
            img_cnt = 0;

            com_send("CL A");
        }

        private void imgTimer_Tick2(Object sender, EventArgs e)
        {
            DateTime dtNow_ss = DateTime.Now;
            Console.WriteLine(dtNow_ss.ToString("HH:mm:ss(fff) T-STOP"));
            imgTimer2.Enabled = false;
            fin = false;

            //201210
            img_flg = false;
            sync_flg = false;
        }

        private void imgTimer_Tick3(Object sender , EventArgs e)
        {
            com_send("CL AD");
        }

        private void com_imgTimer3_Reset()
        {
            if ((web_s_flg == 2) && (Gam_No == 0))
            {
                imgTimer3.Enabled = false;
                imgTimer3.Enabled = true;
            }

        }
        public int ComUsb_Port_Open()
        {
            try
            {
                //20190221
                foreach (ManagementObject mo in mcW32SerPort.GetInstances())
                {
                    if (mo.GetPropertyValue("Caption").ToString().Contains("PRINENO") && web_s_flg != 2)
                    {
                        if (serialPort1.IsOpen == false)
                        {
                            if (msg_flg == true) return 0;  //無限の悪循環を避ける為

                            try
                            {
                                serialPort1.PortName = mo.GetPropertyValue("DeviceID").ToString();

                                if (wifi_flg)
                                {
                                    if (web_s_flg == 1) return 0;
                                    com_Web_End();

                                    if (imgTimer.Enabled)
                                    {
                                        imgTimer.Enabled = false;
                                    }
                                    else
                                    {
                                        DateTime dtNow_ss = DateTime.Now;
                                        Console.WriteLine(dtNow_ss.ToString("HH:mm:ss(fff) PEND"));
                                        fin = true;
                                        imgTimer2.Enabled = true;
                                        while (sync_flg)
                                        {
                                            Thread.Sleep(10);
                                        }

                                        imgTimer2.Enabled = false;
                                    }
                                    com_wifi_end();
                                    Thread.Sleep(200);
                                }

                                serialPort1.Open();
                                Console.WriteLine(System.DateTime.Now.ToString("HH:mm:ss(fff) POpen=") + serialPort1.PortName);
                                while (0 < serialPort1.BytesToRead)
                                {
                                    serialPort1.DiscardInBuffer();
                                    Thread.Sleep(5);
                                }

                                counter = 0;
                                if (started_f)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                }
                                if (ComUsb_Command_Start() == false)
                                {
                                    serialPort1.Close();
                                    return 0;
                                }
                                string[] check = com_data.Replace("\r\n", "").Split(' ');
                                if (3 < check.Length)
                                {
                                    no_Model = check[2];
                                    no_Version = check[1];
                                    if (no_Model.Contains("S185"))
                                    {
                                        form_m.button1_Right_Display.Visible = true;
                                        form_m.button1_Left.Visible = true;
                                    }
                                    else
                                    {
                                        form_m.button1_Right_Display.Visible = false;
                                        form_m.button1_Left.Visible = false;
                                    }
                                }

                                Console.WriteLine("ONLINE");
                                started = true;
                                started_f = true;
                                toolStripStatusLabel1.Text = "ONLINE";

                                if (Gam_No == 0)
                                {
                                    imgTimer.Enabled = true;
                                }
                                if (Gam_No == 7)
                                {
                                    ComUsb_Version(false);
                                }
                                item_wifi.Visible = false;
                            }
                            catch
                            {
                                toolStripStatusLabel1.Text = "OFFLINE";
                                //20181204
                                msg_flg = true;
                                MessageBox.Show(Properties.Resources.String1);
                                msg_flg = false;
                            }
                        }
                        else
                        {
                            if (!started)
                            {
                                serialPort1.DiscardInBuffer();  //バッファクリア
                                serialPort1.DiscardOutBuffer();  //バッファクリア
                                item_wifi.Visible = true;
                                toolStripStatusLabel1.Text = "OFFLINE";
                                serialPort1.Close();
                            }
                        }
                        return 0;
                    }
                }
                if (serialPort1.IsOpen == true)
                {
                    form_u.label_Name.Text = "";
                    form_u.label_F_Ver.Text = "";
                    try
                    {
                        serialPort1.DiscardInBuffer();  //バッファクリア
                        serialPort1.DiscardOutBuffer();  //バッファクリア
                        //20181204
                        if (web_s_flg != 1)
                        {
                            item_wifi.Visible = true;
                        }
                        started = false;
                        toolStripStatusLabel1.Text = "OFFLINE";
                        serialPort1.Close();
                    }
                    catch
                    {

                    }
                }
                if (wifi_flg && (Gam_No == 0) && (web_s_flg == 0))  //wifiでホームの場合
                {
                    //20181228
                    if (((dtNow_s == dtNow_c) && (!web_flg)))
                    {
                        com_wifi_end();

                    }
                    dtNow_c = dtNow_s;
                }

                //再接続処理中でwifi接続完了
                if (wifi_rs_flg)
                {
                    if (6 < wifi_rs_cnt++)
                    {
                        com_wifi_start();
                        wifi_rs_flg = false;
                    }
                }
            }
            catch
            {
            }
           return -1;
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //20181128
            if (counter < 0) return;
            if (serialPort1.IsOpen == false) return;
            try
            {
                while (0 < serialPort1.BytesToRead)
                {
                    int rcvByte = serialPort1.BytesToRead;

                    serialPort1.Read(data, counter, rcvByte);  // Receipt processing for write from port

                    counter = counter + rcvByte;

                    
                    if (com_flg == false && img_flg == false)
                    {
                        string[] cnk2 = { "0", "0", "0", "0", "0", "0" };
                        img_cnt = 0;
                        for (int n = 0; n <= 5; n++)
                        {
                            cnk2[n] = data[n].ToString("X");
                        }

                        if (cnk2[0] == "42" && cnk2[1] == "4D")
                        {
                            img_cnt = Convert.ToInt32((cnk2[5] + cnk2[4] + cnk2[3] + cnk2[2]), 16);
                        }
                        if (img_cnt == 0)
                        {
                            return;
                        }
                        else
                        {
                            img_flg = true;
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                if (com_flg)
                {
                    //20181128
                    string buf = System.Text.Encoding.ASCII.GetString(data);
                    if (pic_flg)
                    {
                        if (30 < counter)
                        {
                            if (pic_max == 0)
                            {
                                string[] split = buf.Split(' ');

                                pic_max = int.Parse(split[4]);
                                pic_cnt = buf.IndexOf("BM6");
                            }
                            else if (counter >= pic_max + pic_cnt)
                            {
                                serialPort1.DiscardInBuffer();
                                System.Array.Copy(data, pic_cnt, data_p, 0, pic_max);
                                System.Array.Copy(data, pic_cnt, data_f, 0, pic_max);

                                pp_cnt = pic_max;
                                counter = 0;

                                sync_flg = false;
                                fin = false;
                            }
                        }
                        else
                        {
                            if (3 < counter)
                            {
                                string buf_End = buf.Substring(0, 3);
                                if (buf_End.Contains("SE "))
                                {
                                    serialPort1.DiscardInBuffer();
                                    counter = 0;
                                    sync_flg = false;
                                    fin = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        string buf_End = buf.Substring(0, counter);
                        if (buf_End.Contains("\r\n"))
                        {
                            com_data = buf_End;

                            //comの場合は"\r\n"が入ってからコントロールします。
                            fin = false;
                            serialPort1.DiscardInBuffer();
                            sync_flg = false;
                            //20190405
                            if (key_cmd != null)
                            {
                                //USBの場合、改行コードで分離しなくても改行コードまでの単位で取ってこれられます
                                com_flg = false;
                                key_cmd = null;
                                //202002
                                if (FGwfile)
                                {
                                    Thread.Sleep(100);
                                }
                                com_send("CL A");
                            }
                        }
                    }
                }

                else
                {
                    imgTimer.Enabled = false;
                    if (img_cnt <= counter)
                    {
                        Array.Copy(data, 0, p_data, 0, counter);

                        p_cnt = counter;
                        serialPort1.DiscardInBuffer();
                        MemoryStream msg = new MemoryStream(data);
                        Image img = new Bitmap(msg);
                        if (flip_flg)
                        {
                            img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        }
                        form_m.pictureBox_Monitor.BackgroundImage = img;
                        form_m.pictureBox_Monitor2.BackgroundImage = img;
                        disp_flg_m = false;
                        counter = 0;
                        sync_flg = false;
                        if (fin)
                        {
                            return;
                        }
                        if (key_cmd == null)
                        {
                            //202002
                            if (FGwfile)
                            {
                                FGwfile = false;
                                disp_flg = true;
                            }
                            com_send("CL A");
                        }
                        else
                        {
                            com_flg = true;
                            com_send(key_cmd);
                            //202002
                            if (web_s_flg == 1)
                            {
                                FGwfile = true;
                            }
                        }
                        //201209
                        if (disp_flg)
                        {
                            com_tcp_capture_up(Work_dir);
                            tcpSv.tcp_set_cmd("CL");
                            disp_flg = false;
                        }
                    }
                }
                dtNow_s = DateTime.Now;
            }
            catch
            {
            }
        }

        public void ComUsb_Monitor_Image_Copy(byte[] s_data)
        {
            if (wifi_flg == false || web_s_flg == 2)
            {
                Array.Copy(p_data, 0, s_data, 0, p_cnt);
            }
            else
            {
                Array.Copy(data_t, 0, s_data, 0, p_cnt);
            }
        }

        public Image ComUsb_Image(byte[] s_data)
        {
            MemoryStream msg = new MemoryStream(s_data);
            return new Bitmap(msg);            
        }

        public void ComUsb_send(string cmd)
        {
            string buf = null;
            if (serialPort1.IsOpen == false && wifi_flg == false) return;
            com_imgTimer3_Reset();

            switch (cmd)
            {
                case "POWER":
                    buf = "KC PS POWER";
                    break;
                case "HEAT":
                    buf = "KC PS HEAT";
                    break;
                case "ESC":
                    buf = "KC PS ESC";
                    break;
                case "UP":
                    buf = "KC PS UP";
                    break;
                case "DOWN":
                    buf = "KC PS DOWN";
                    break;
                case "ENTER":
                    buf = "KC PS ENTER";
                    break;
                case "MENU":
                    buf = "KC PS MENU";
                    break;
                case "START":
                    buf = "KC PS START";
                    break;
                case "DISPLAY":
                    buf = "CL AD";
                    break;
                //20201112
                case "LEFT":
                    {
                        buf = "KC PS LEFT";
                        break;
                    }
                case "RIGHT":
                    {
                        if (no_Model.Contains("S185"))
                        {
                            buf = "KC PS RIGHT";
                        }
                        else
                        {
                            buf = "CL AD";
                        }
                        break;
                    }
            }

            if (web_flg == false)
            {
                //key_cmdに格納し、画像受信後に送信します
                key_cmd = buf;
                return;
            }

            com_send(buf);
        }
          
        public void ComUsb_Version(bool com_vg)
        {
            if (com_vg)
            {
                ComUsb_Command("VG");
            }
            if (com_data == null) return;
            if (com_data.Length == 0) return;
            if (com_data.Contains("SE ")) return;
            string[] check = com_data.Replace("\r\n", "").Split(' ');
            form_u.label_Name.Text = check[2];
            form_u.label_F_Ver.Text = check[1];

            if (0 < form_u.label_N_Ver.Text.Length)
            {
                form_u.but_Update.Enabled = true;
                form_u.but_Update.BackColor = Color.Navy;
                if (web_s_flg == 1)
                {
                    tcpSv.tcp_ver_set(com_data.Replace("\r\n", ""));
                    tcpSv.tcp_set_cmd("END");
                }
            }
        }

        //202005
        public void ComUsb_Version_Serial()
        {
            try
            {
                ComUsb_Command("VG");
                if (com_data == null) return;
                if (com_data.Length == 0) return;
                if (com_data.Contains("SE ")) return;
                string[] check = com_data.Replace("\r\n", "").Split(' ');
                no_Model = check[2];
                no_Version = check[1];

                if (no_Model.Contains("S185"))
                {
                    form_m.button1_Right_Display.Visible = true;
                    form_m.button1_Left.Visible = true;
                }
                else
                {
                    form_m.button1_Right_Display.Visible = false;
                    form_m.button1_Left.Visible = false;
                }
                ComUsb_Command("SR");
                if (com_data == null) return;
                if (com_data.Contains("SE ")) return;
                string[] check1 = com_data.Replace("\r\n", "").Split(' ');
                no_Serial = check1[1];
            }
            catch
            {
            }
        }
        public void ComUsb_Update(string file_name)
        {
            byte[] file_data = File.ReadAllBytes(file_name);
            int data_cnt = file_data.Length;
            string up_cmd = "UP AP " + data_cnt.ToString();

            string buf = ComUsb_Command_set(up_cmd);
            if (buf.Contains("SE "))
            {
                return;
            }
            fin = true;
            com_flg = true;
            int nSizePerPacket = 8192;
            form_u.label_Status.Text = Properties.Resources.String2;
            form_u.progressBar1.Minimum = 0;
            form_u.progressBar1.Maximum = data_cnt;
            form_u.progressBar1.Value = 0;
            try
            {
                //20181211
                timer1.Enabled = false;
                int i = 0;
                while (0 < data_cnt)
                {
                    int size = Math.Min(nSizePerPacket, data_cnt);
                    byte[] data_S = new byte[size];

                    System.Array.Copy(file_data, (i * nSizePerPacket), data_S, 0, size);
                    if(!wifi_flg)
                    {
                        serialPort1.Write(data_S, 0, size);
                    }
                    else
                    {
                        stream.Write(data_S, 0, size);
                    }
                    //20181011
                    Thread.Sleep(63);

                    form_u.progressBar1.Value = i * nSizePerPacket;
                    i++;
                    Application.DoEvents();
                    data_cnt = data_cnt - nSizePerPacket;
                }
                form_u.label_Status.Text = Properties.Resources.String3;
                form_u.Refresh();
                imgTimer2.Enabled = true;
                while (fin)
                {
                    Thread.Sleep(100);
                }

                imgTimer2.Enabled = false;
                form_u.label_Name.Text = "";
                form_u.label_F_Ver.Text = "";
                fin = true;
                
                com_flg = true;
                com_send("RS");
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff) RS"));
                Thread.Sleep(100);
                wifi_rs_cnt = 0;
                if (wifi_flg)
                {
                    wifi_rs_flg = true;
                }
                com_wifi_end();
                serialPort1.DiscardInBuffer();  //バッファクリア
                serialPort1.DiscardOutBuffer();  //バッファクリア
                serialPort1.Close();
            }
            catch
            {

            }
            timer1.Enabled = true;
        }

        //20181228
        public void com_send(string write_data)
        {
            sync_flg = true;
            counter = 0;
            try
            {
                System.Console.WriteLine("COM-G:" + (Gam_No) + ":" + wifi_flg + ":" + write_data);
                //20181204
                if (!wifi_flg)
                {
                    serialPort1.Write(write_data + "\r\n");
                }
                else
                {
                    p_data = Enumerable.Repeat((byte)0xFF, pd_max).ToArray();
                    Byte[] send = System.Text.Encoding.UTF8.GetBytes(write_data);
                    stream.Write(send, 0, send.Length);
                }
            }
            catch
            {
            }
        }

        //20181210
        public string ComUsb_Command_set(string write_data)
        {
            fin = true;
            com_flg = true;
            try
            {
                com_send(write_data);
                imgTimer2.Enabled = true;
                while (fin)
                {
                    Thread.Sleep(0);
                }
                imgTimer2.Enabled = false;
            }
            catch
            {
            }

            if (com_data != null)
            {
                return com_data.Replace("\r\n", "\n");
            }
            else
            {
                return null;
            }
        }

        //20181203
        public void ComUsb_Command(string write_data)
        {
            com_flg = true;
            counter = 0;
            com_data = null;
            pic_flg = false;
            fin = true;
            try
            {
                //201209
                if (!started_f && !wifi_flg)
                {
                    return;
                }
                
                com_send(write_data);
                imgTimer2.Enabled = true;
                while (fin)
                {
                    Thread.Sleep(0);
                }

                imgTimer2.Enabled = false;
                Console.WriteLine("RET:" + com_data);
            }
            catch
            {
            }
        }
        
        public bool ComUsb_Command_Start()
        {
            counter = 0;
            com_data = null;
            pic_flg = false;
            fin = true;
            com_flg = true;
            //最初のデータは強制的に取る（前回のデータが残っていることも考慮して）
            if (0 < serialPort1.BytesToRead)
            {
                serialPort1.ReadExisting();
            }
            try
            {
                serialPort1.Write("VG" + "\r\n");
            }
            catch
            {
            }

            int i = 0;
            while (fin)
            {
                System.Threading.Thread.Sleep(1);
                if (100 < i++) return false;
            }
            if (com_data.Contains("VG") == false) return false;

            return true;
        }

        public string ComUsb_Check()
        {
            return toolStripStatusLabel1.Text;
        }

        public bool ComUsb_Capture_get(string send_data)
        {
            bool flg = false;
            fin = true;
            com_flg = true;
            pic_flg = true;

            pic_max = 0;
            pp_cnt = 0;

            counter = 0;
            try
            {
                com_send(send_data);
                imgTimer2.Enabled = true;

                //次のデータを取得
                while (fin)
                {
                    Thread.Sleep(0);
                }
                imgTimer2.Enabled = false;
                System.Threading.Thread.Sleep(1);

                return flg;
            }
            catch
            {
                return flg;
            }
        }

        public void Com_Capture_get(string send_data, string sf_name)
        {
            //20181128
            fin = true;
            com_flg = true;
            pic_flg = true;

            pic_max = 0;
            pp_cnt = 0;

            counter = 0;
            try
            {
                com_send(send_data);
                imgTimer2.Enabled = true;

                //次のデータを取得
                while (fin)
                {
                    Thread.Sleep(0);
                }
                imgTimer2.Enabled = false;

                System.Threading.Thread.Sleep(1);
                if (pp_cnt != 0)
                {
                    //追加201209
                    ImageConverter ic = new ImageConverter();
                    Image img = (Image)ic.ConvertFrom(data_f);
                    img.Save(sf_name, System.Drawing.Imaging.ImageFormat.Png);
                    img.Dispose();
                }
            }
            catch
            {
            }
        }

     
        //ここからです。ComPort系
        public void ComUsb_Splice(ref int mno, ref string Serial_no, ref int wflg)
        {
            Serial_no = no_Serial;
            wflg = web_s_flg;
            ComUsb_Command("LD NUM");

            if (com_data == null)
            {
                if (web_s_flg == 1)
                {
                    tcpSv.tcp_set_cmd("END");
                }
                return;
            }
            //ファイルから表示
            if (web_s_flg == 2)
            {
                splice_len = 1;
                if (no_Model.Contains("S179"))
                {
                    form_s.com_HeaderCell_No(1);
                }
                else
                {
                    form_s2.com_HeaderCell_No(1);
                }
                FCreate_Splice_Display();
                mno = splice_max;
                return;
            }

            if (com_data.Contains("SE "))
            {
                if (web_s_flg == 1)
                {
                    tcpSv.tcp_set_cmd("END");
                }
                return;
            }
            string[] check = com_data.Replace("\r\n", "").Split(' ');
            int no = int.Parse(check[2]);
            if (no == 0)
            {
                tcpSv.tcp_set_cmd("END");
            }
            mno = no;
            //web_clit
            if (web_s_flg == 1)
            {
                //202006
                splice_max = no;

                //表示は100件単位
                int max = splice_len * 100;
                if (max < no) no = max;

                if (no == 0) return;
                int start = 1;
                if (web_s_flg != 0 && splice_len != 1) start = splice_len * 100 - 99;

                //202006
                if (no_Model.Contains("S179"))
                {
                    for (int i = start; i <= no; i++)
                    {
                        string lch = string.Format("LD {0:D5}", i);
                        ComUsb_Command(lch);

                        if (com_data.IndexOf("SE LD") == 0)
                        {
                            form_s.dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');

                            string[] check_Split1 = check1[0].Split(' ');

                            string[] check_Date = check_Split1[2].Split('/');
                            //表示する（年/月/日）が出るので、年を後ろに持っていく
                            string date = check_Date[2] + "/" + check_Date[1] + "/" + check_Date[0] + " " + check_Split1[3];
                            string icon_w = (check_Split1[14] == "NULL") ? "No Error" : check_Split1[14];

                            form_s.dataGridView1.Rows.Add(
                                check_Split1[1],
                                date,
                                check_Split1[4],
                                check_Split1[5],
                                check_Split1[6],
                                check_Split1[7],
                                check_Split1[8],
                                check_Split1[9],
                                check_Split1[10],
                                check_Split1[11],
                                check_Split1[12],
                                check_Split1[13],
                                icon_w,
                                check_Split1[15],
                                check1[1],
                                check1[2],
                                check1[3],
                                no_Model,
                                no_Serial);
                        }
                    }
                }
                else if (no_Model.Contains("S185"))
                {
                    for (int i = start; i <= no; i++)
                    {
                        string lch = string.Format("LD {0:D5}", i);
                        ComUsb_Command(lch);

                        if (com_data.IndexOf("SE LD") == 0)
                        {
                            form_s2.dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');

                            string[] check_Split1 = check1[0].Split(' ');

                            string[] check_Date = check_Split1[2].Split('/');
                            string date = check_Date[2] + "/" + check_Date[1] + "/" + check_Date[0] + " " + check_Split1[3];

                            string icon_w = (check_Split1[21] == "NULL") ? "No Error" : check_Split1[21];

                            if (check1.Length <= 7)
                            {
                                form_s2.dataGridView1.Rows.Add(
                                check_Split1[1],
                                date,
                                check_Split1[4],
                                check_Split1[5],
                                check_Split1[6],
                                check_Split1[7],
                                check_Split1[8],
                                check_Split1[9],
                                check_Split1[10],
                                check_Split1[11],
                                check_Split1[12],
                                check_Split1[13],
                                check_Split1[14],
                                check_Split1[15],
                                check_Split1[16],
                                check_Split1[17],
                                check_Split1[18],
                                check_Split1[19],
                                check_Split1[20],
                                icon_w,
                                check_Split1[22],
                                check_Split1[23],
                                check_Split1[24],
                                check1[1],
                                check1[2],
                                check1[3],
                                check1[4],
                                check1[5],
                                no_Model,
                                no_Serial);
                            }
                            else
                            {
                                form_s2.dataGridView1.Rows.Add(
                                check_Split1[1],
                                date,
                                check_Split1[4],
                                check_Split1[5],
                                check_Split1[6],
                                check_Split1[7],
                                check_Split1[8],
                                check_Split1[9],
                                check_Split1[10],
                                check_Split1[11],
                                check_Split1[12],
                                check_Split1[13],
                                check_Split1[14],
                                check_Split1[15],
                                check_Split1[16],
                                check_Split1[17],
                                check_Split1[18],
                                check_Split1[19],
                                check_Split1[20],
                                icon_w,
                                check_Split1[22],
                                check_Split1[23],
                                check_Split1[24],
                                check1[1],
                                check1[2],
                                check1[3],
                                check1[4],
                                check1[5],
                                no_Model,
                                no_Serial,
                                check1[6]);
                            }
                        }
                    }
                }
                else
                {
                    for (int i = start; i <= no; i++)
                    {
                        string lch = string.Format("LD {0:D5}", i);
                        ComUsb_Command(lch);

                        if (com_data.IndexOf("SE LD") == 0)
                        {
                            form_s2.dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');

                            string[] check_Split1 = check1[0].Split(' ');

                            string[] check_Date = check_Split1[2].Split('/');
                            //表示する（年/月/日）が出るので、年を後ろに持っていく
                            string date = check_Date[2] + "/" + check_Date[1] + "/" + check_Date[0] + " " + check_Split1[3];

                            int len = check1.Length - 5;
                            string s = check_Split1[1] + "," + date + "," + check_Split1[4] + "," + check_Split1[5] + "," + check_Split1[6]
                                    + "," + check_Split1[7] + "," + check_Split1[8] + "," + check_Split1[9] + "," + check_Split1[10] + "," + check1[len + 1]
                                    + "," + check1[len + 2] + "," + check1[len + 3] + "," + no_Model + "," + no_Serial + "," + len.ToString();
                            for (int s_l = 1; s_l <= len; s_l++)
                            {
                                string[] check_Split3 = check1[s_l].Split(' ');
                                string icon = (check_Split3[6] == "NULL") ? "No Error" : check_Split3[6];
                                s += "," + check_Split3[1] + "," + check_Split3[2] + "," + check_Split3[3] + "," + check_Split3[4] + "," + check_Split3[5] + "," + icon;
                            }
                            string[] datacsv = s.Split(',');
                            form_s2.dataGridView1.Rows.Add(datacsv);
                        }
                    }
                }
                //202006
                FCreate_Splice();
                return;
            }

            if (no == 0)
            {
                return;
            }

            Dialog_Progress Pro_Dlg = new Dialog_Progress(Properties.Resources.String7, new DoWorkEventHandler(ProgressDialog_DoWork), no);
            Pro_Dlg.ShowDialog(this);
            Pro_Dlg.Dispose();
        }

        // ProgressDialog用のイベントハンドラ
        public void ProgressDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = (BackgroundWorker)sender;
            int no = (int)e.Argument; // DoWorkEventArgsのArgumentに渡された値
            string temp = System.IO.Path.GetTempPath();
            string file_save = Path.Combine(temp, "splice_d.csv");
            using (StreamWriter sw = new StreamWriter(file_save, false))
            {
                //202006
                int start = 1;
                if (web_s_flg != 0 && splice_len != 1) start = splice_len * 100 - 99;

                for (int i = start; i <= no; i++)
                {
                    if (serialPort1.IsOpen == false || started == false)
                    {
                        if (wifi_flg == false)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    string lch = string.Format("LD {0:D5}", i);
                    ComUsb_Command(lch);
                    if (com_data == null)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (com_data.IndexOf("SE LD") == 0)
                    {
                        sw.WriteLine("SE");
                    }
                    else if (com_data.Contains(lch))
                    {
                        try
                        {
                            string[] check = com_data.Replace("\r\n", "\n").Split('\n');

                            string[] check_Split = check[0].Split(' ');

                            string[] check_Date = check_Split[2].Split('/');
                            //表示する（年/月/日）が出るので、年を後ろに持っていく
                            string date = check_Date[2] + "/" + check_Date[1] + "/" + check_Date[0];

                            if (no_Model.Contains("S179"))
                            {
                                string icon = (check_Split[14] == "NULL") ? "No Error" : check_Split[14];
                                sw.WriteLine(check_Split[1] + "," + date + " " + check_Split[3] + "," + check_Split[4] + "," + check_Split[5] + "," + check_Split[6]
                                    + "," + check_Split[7] + "," + check_Split[8] + "," + check_Split[9] + "," + check_Split[10] + "," + check_Split[11]
                                    + "," + check_Split[12] + "," + check_Split[13] + "," + icon + "," + check_Split[15] + "," + check[1] + "," + check[2] + "," + check[3] + "," + no_Model + "," + no_Serial);
                            }
                            else if (no_Model.Contains("S185"))
                            {
                                string icon = (check_Split[21] == "NULL") ? "No Error" : check_Split[21];
                                if (check.Length <= 7)
                                {
                                    sw.WriteLine(check_Split[1] + "," + date + " " + check_Split[3] + "," + check_Split[4] + "," + check_Split[5] + "," + check_Split[6]
                                    + "," + check_Split[7] + "," + check_Split[8] + "," + check_Split[9] + "," + check_Split[10] + "," + check_Split[11]
                                    + "," + check_Split[12] + "," + check_Split[13] + "," + check_Split[14] + "," + check_Split[15] + "," + check_Split[16] + "," + check_Split[17] + "," + check_Split[18] + "," + check_Split[19] + "," + check_Split[20]
                                    + "," + icon + "," + check_Split[22] + "," + check_Split[23] + "," + check_Split[24] + "," + check[1] + "," + check[2] + "," + check[3] + "," + check[4] + "," + check[5] + "," + no_Model + "," + no_Serial);

                                }
                                else
                                {
                                    sw.WriteLine(check_Split[1] + "," + date + " " + check_Split[3] + "," + check_Split[4] + "," + check_Split[5] + "," + check_Split[6]
                                        + "," + check_Split[7] + "," + check_Split[8] + "," + check_Split[9] + "," + check_Split[10] + "," + check_Split[11]
                                        + "," + check_Split[12] + "," + check_Split[13] + "," + check_Split[14] + "," + check_Split[15] + "," + check_Split[16] + "," + check_Split[17] + "," + check_Split[18] + "," + check_Split[19] + "," + check_Split[20]
                                        + "," + icon + "," + check_Split[22] + "," + check_Split[23] + "," + check_Split[24] + "," + check[1] + "," + check[2] + "," + check[3] + "," + check[4] + "," + check[5] + "," + no_Model + "," + no_Serial + "," + check[6]);
                                }
                            }
                            else
                            {
                                int len = check.Length - 5;
                                string s = check_Split[1] + "," + date + " " + check_Split[3] + "," + check_Split[4] + "," + check_Split[5] + "," + check_Split[6]
                                    + "," + check_Split[7] + "," + check_Split[8] + "," + check_Split[9] + "," + check_Split[10] + "," + check[len + 1]
                                    + "," + check[len + 2] + "," + check[len + 3] + "," + no_Model + "," + no_Serial + "," + len.ToString();
                                for (int s_l = 1; s_l <= len; s_l++)
                                {
                                     string[] check_Split3 = check[s_l].Split(' ');
                                     string icon = (check_Split3[6] == "NULL") ? "No Error" : check_Split3[6];
                                    s += "," + check_Split3[1] + "," + check_Split3[2] + "," + check_Split3[3] + "," + check_Split3[4] + "," + check_Split3[5] + "," + icon;
                                }
                                sw.WriteLine(s);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                    //キャンセル
                    if (bgWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    System.Threading.Thread.Sleep(0);
                    bgWorker.ReportProgress(i, i.ToString() + " / " + (no));
                }
            }
            e.Result = no; // 処理が完了したら結果を設定
        }

        //202001
        //202006
        public void ComUsb_Splice_Capture(int row_no,string data_no, byte[] s_data1, byte[] s_data2)
        {
            if (data_no == "" || int.Parse(data_no) == 0) return;

            line_cnt = row_no;

            if (web_s_flg == 2)
            {
                System.Array.Copy(data1, 0, s_data1, 0, data1.Length);
                System.Array.Copy(data2, 0, s_data2, 0, data2.Length);
                return;
            }

            //CD S 0001 X
            string comd = "CD S " + data_no + " X";
            ComUsb_Capture_get(comd);
            Console.WriteLine("RET:" + pp_cnt);
            if (pp_cnt != 0)
            {
                //追加201209
                MemoryStream msg1 = new MemoryStream(data_p);
                form_s.pictureBox_X.BackgroundImage = new Bitmap(msg1);
                msg1.Close();
                Array.Copy(data_p, 0, s_data1, 0, pp_cnt);
                //2020012
                Array.Copy(data_p, 0, data1, 0, pp_cnt);
            }

            //CD S 0001 Y
            comd = "CD S " + data_no + " Y";
            ComUsb_Capture_get(comd);
            Console.WriteLine("RET:" + pp_cnt);
            if (pp_cnt != 0)
            {
                //追加201209
                MemoryStream msg1 = new MemoryStream(data_p);
                form_s.pictureBox_Y.BackgroundImage = new Bitmap(msg1);
                msg1.Close();
                Array.Copy(data_p, 0, s_data2, 0, pp_cnt);
                //2020012
                Array.Copy(data_p, 0, data2, 0, pp_cnt);
            }
        }

        //202011
        public void ComUsb_Splice_Capture_2(int row_no, string data_no, string data_no1, byte[] s_data1, byte[] s_data2, byte[] s_data3, byte[] s_data4)
        {
            line_cnt = row_no;

            if (web_s_flg == 2)
            {
                System.Array.Copy(data1, 0, s_data1, 0, data1.Length);
                System.Array.Copy(data2, 0, s_data2, 0, data2.Length);
                System.Array.Copy(data3, 0, s_data3, 0, data3.Length);
                System.Array.Copy(data4, 0, s_data4, 0, data4.Length);
                return;
            }
            //CD S 0001 X
            if (data_no != "" && int.Parse(data_no) != 0)
            {
                string comd = "CD S " + data_no + " X";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_s2.pictureBox_XS.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data1, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data1, 0, pp_cnt);
                }

                //CD S 0001 Y
                comd = "CD S " + data_no + " Y";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_s2.pictureBox_YS.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data2, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data2, 0, pp_cnt);
                }
            }
            if (data_no1 != "" && int.Parse(data_no1) != 0)
            {
                //CD S 0001 X
                string comd = "CD S " + data_no1 + " X";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_s2.pictureBox_XE.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data3, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data3, 0, pp_cnt);
                }

                //CD S 0001 Y
                comd = "CD S " + data_no1 + " Y";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_s2.pictureBox_YE.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data4, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data4, 0, pp_cnt);
                }
            }
        }

        //202007
        public void ComUsb_Splice_cnt(int mno,string sno,string eno,string fsname)
        {
            data_max_cnt = mno;
            bak_cnt = mno;
            day_start = sno;
            day_end = eno;
            set_name = fsname;
            bw_flg = true;
            Console.WriteLine("start:" + sno + "  end:" + eno);
            Dialog_Progress Pro_Dlg = new Dialog_Progress(Properties.Resources.String12, new DoWorkEventHandler(ProgressDialog_FCsv_All_set), mno);
            Pro_Dlg.ShowDialog(this);
            Pro_Dlg.Dispose();
        }

        //202001
        //202006
        //20190405
        public void ProgressDialog_FCsv_All_set(object sender, DoWorkEventArgs e)
        {
            bw_splice = (BackgroundWorker)sender;

            if (bak_cnt<100)
            {
                com_csv_SFWrite(day_start, day_end, set_name);
                return;
            }

            //画像の時刻に合わせて最後のデータ番号を探す
            DateTime date = DateTime.Parse(day_start);
            date = date.AddDays(0);
            check_day = date.ToString("yyyyMMdd");
            int ret = ComUsb_DCheck_get(bak_cnt);
            if (ret != -1)
            {
                com_csv_SFWrite(day_start, day_end, set_name);
            }
        }
        //ここからイメージの時刻に合わせて最後のデータ番号を探す
        //basic
        //202006
        public int ComUsb_DCheck_get(int mno)
        {
            data_max_cnt = mno;
            int start = 1;
            int end = mno;
            int dat = mno / 10;
            int set_no = ComUsb_DCheck_check(start, end, dat);
            if (set_no <= 0) return set_no;
            start = len_no[set_no - 1];
            end = len_no[set_no];
            data_max_cnt = end;
            if ((end - start) < 200) return 1;
            dat = (end - start) / 10;
            set_no = ComUsb_DCheck_check(start, end, dat);
            if (set_no <= 0) return 0;
            data_max_cnt = len_no[set_no];
            return set_no;
        }



        //basic
        //202006
        public int ComUsb_DCheck_check(int sno, int eno, int dno)
        {
            len_no[0] = sno;
            len_no[9] = eno;
            for (int i = 1; i <= 8; i++)
            {
                len_no[i] = sno + (dno * i);
            }

            int fg1 = 0;
            int fg2 = 0;
            int idx;
            for (idx = 9; 0 <= idx; idx--)
            {
                string lch = string.Format("LD {0:D5}", len_no[idx]);
                fg2 = ComUsb_DCheck_cnt(lch);
                if (idx == 9 && 0 <= fg2) break;
                if (idx == 9) fg1 = fg2;
                if (fg2 != fg1) break;
                fg1 = fg2;
            }
            if (idx == 9) return 0;
            if (idx == -1) return -1;
            return idx + 1;
        }

        //対象の日付との比較結果を返す
        public int ComUsb_DCheck_cnt(string send_d)
        {
            ComUsb_Command(send_d);

            if (com_data == null) return 0;
            if (com_data.IndexOf("SE ") == 0) return 0;
            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');
            string[] check = check1[0].Split(' ');
            //2016/07/07の形
            string[] data = check[2].Split('/');
            string c_data = data[2] + data[1] + data[0];
            int ret = c_data.CompareTo(check_day);
            return ret;
        }

        //202006
        //202007
        //20190405
        private void com_csv_SFWrite(string sno, string eno, string sf_name)
        {
            int i, j;
            int cnt = 0;
            string sCSV = null;
            StreamWriter sr = new StreamWriter(sf_name, true, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                for (i = data_max_cnt; 0 < i; i--)
                {
                    if(bw_flg)
                    {
                        bw_splice.ReportProgress(cnt, cnt + " / " + data_max_cnt);
                    }
                
                    string lch = string.Format("LD {0:D5}", i);
                    ComUsb_Command(lch);

                    if (com_data == null) { cnt++; continue; }
                    if (com_data.IndexOf("SE LD") == 0) { cnt++; continue; }

                    string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');

                    string[] check = check1[0].Split(' ');
                    string[] data = check[2].Split('/');
                    string cnk_data = data[2] + "/" + data[1] + "/" + data[0];
                    int sret = cnk_data.CompareTo(sno);
                    int eret = cnk_data.CompareTo(eno);
                    if (0 <= sret && eret <= 0)
                    {
                        if (no_Model.Contains("S179"))
                        {
                            string icon = (check[14] == "NULL") ? "No Error" : check[14];
                            sCSV = check[1] + "," + check[15] + "," + check[7] + ","
                            + cnk_data + " " + check[3] + "," + check[4] + "," + check[5] + "," + check1[1] + "," + check1[2] + "," + check1[3] + ","
                            + check[12] + "," + check[13] + "," + check[8] + "," + check[6] + "," + check[9] + "," + check[10] + "," + check[11] + "," + icon + "," + no_Model + "," + no_Serial;
                            sr.WriteLine(sCSV);
                        }
                        else if (no_Model.Contains("S185"))
                        {
                            string icon = (check[21] == "NULL") ? "No Error" : check[21];
                            if (check1.Length <= 7)
                            {
                                sCSV = check[1] + "," + check[23] + "," + check[24] + "," + check[7] + ","
                                    + cnk_data + " " + check[3] + "," + check[4] + "," + check[5] + "," + check1[1] + "," + check1[2] + "," + check1[3] + "," + check1[4] + "," + check1[5] + ","
                                    + check[22] + "," + check[12] + "," + check[13] + "," + check[8] + "," + check[14] + "," + check[15] + "," + check[6] + "," + check[9] + "," + check[10]
                                    + "," + check[11] + "," + check[20] + "," + check[16] + "," + check[17] + "," + check[18] + "," + check[19] + "," + icon + "," + no_Model + "," + no_Serial;
                            }
                            else
                            {
                                sCSV = check[1] + "," + check[23] + "," + check[24] + "," + check[7] + ","
                                    + cnk_data + " " + check[3] + "," + check[4] + "," + check[5] + "," + check1[1] + "," + check1[2] + "," + check1[3] + "," + check1[4] + "," + check1[5] + ","
                                    + check[22] + "," + check[12] + "," + check[13] + "," + check[8] + "," + check[14] + "," + check[15] + "," + check[6] + "," + check[9] + "," + check[10]
                                    + "," + check[11] + "," + check[20] + "," + check[16] + "," + check[17] + "," + check[18] + "," + check[19] + "," + icon + "," + no_Model + "," + no_Serial + "," + check1[6];
                            }
                            sr.WriteLine(sCSV);
                        }
                        else
                        {
                            int cnt_max = check1.Length - 5;
                            sr.Write(Splice_Name_S124[0] + "," + check[1] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[1] + "," + check[9] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[2] + "," + check[10] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[3] + "," + check[6] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[4] + "," + cnk_data + " " + check[3] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[5] + "," + check[4] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[6] + "," + check[5] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[7] + "," + check1[cnt_max + 1] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[8] + "," + check1[cnt_max + 2] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[9] + "," + check1[cnt_max + 3] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[10] + "," + check[7] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[11] + "," + check[8] + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[12] + "," + no_Model + ",,,,,\r\n");
                            sr.Write(Splice_Name_S124[13] + "," + no_Serial + ",,,,,\r\n");
                            sr.Write(Splice_S124 + "\r\n");
                            for (j = 1; j <= cnt_max; j++)
                            {
                                string[] check_Split3 = check1[j].Split(' ');
                                string icon = (check_Split3[6] == "NULL") ? "No Error" : check_Split3[6];
                                sCSV = j + "," + check_Split3[1] + "," + check_Split3[2] + "," + check_Split3[3] + "," + check_Split3[4] + "," + check_Split3[5] + "," + icon;
                                sr.WriteLine(sCSV);
                            }
                        }
                    }
                    if (0 < eret) break;
                    cnt++;
                }
            }
            finally
            {
                sr.Close();
            }
        }

        //202005
        public void ComUsb_Error(ref string Serial_no)
        {
            Serial_no = no_Serial;
            ComUsb_Command("ER NUM");

            try
            {
                if (com_data == null)
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                    return;
                }
                if (web_s_flg == 2)
                {
                    FCreate_Error_Display();
                    return;
                }

                if (com_data.Contains("SE "))
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                    return;
                }
                string[] check = com_data.Split(' ');
                int no = int.Parse(check[2]);
                if (no == 0)
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                }

                if (no_Model.Contains("S185"))
                {
                    for (int i = 1; i <= no; i++)
                    {
                        string lch = string.Format("ER {0:D4}", i);
                        ComUsb_Command(lch);

                        if (com_data.IndexOf("SE ER") == 0)
                        {
                            form_e.dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');
                            string[] cnk_data = check1[0].Split(' ');
                            string[] date = cnk_data[2].Split('/');
                            string cnk = date[2] + "/" + date[1] + "/" + date[0];

                            form_e.dataGridView1.Rows.Add(
                                cnk + " " + cnk_data[3],
                                cnk_data[1],
                                cnk_data[4],
                                cnk_data[5],
                                cnk_data[6],
                                cnk_data[7],
                                cnk_data[8],
                                cnk_data[9],
                                cnk_data[10],
                                cnk_data[11],
                                check1[1],
                                check1[2],
                                check1[3],
                                check1[4],
                                check1[5],
                                no_Model,
                                no_Serial);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= no; i++)
                    {
                        string lch = string.Format("ER {0:D4}", i);
                        ComUsb_Command(lch);

                        if (com_data.IndexOf("SE ER") == 0)
                        {
                            form_e.dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');
                            string[] cnk_data = check1[0].Split(' ');
                            string[] date = cnk_data[2].Split('/');
                            string cnk = date[2] + "/" + date[1] + "/" + date[0];

                            form_e.dataGridView1.Rows.Add(
                                cnk + " " + cnk_data[3],
                                cnk_data[1],
                                cnk_data[4],
                                cnk_data[5],
                                cnk_data[6],
                                cnk_data[7],
                                cnk_data[8],
                                cnk_data[9],
                                cnk_data[10],
                                cnk_data[11],
                                check1[1],
                                check1[2],
                                check1[3],
                                no_Model,
                                no_Serial);
                        }
                    }
                }
            }
            catch
            {
            }
            if (web_s_flg == 1)
            {
                FCreate_Error();
            }
        }
        //202001
        //202005
        public void ComUsb_Error_Capture(int row_no,string data_no,string data_no1, byte[] s_data1, byte[] s_data2, byte[] s_data3, byte[] s_data4)
        {

            line_cnt = row_no;

            if (web_s_flg == 2)
            {
                System.Array.Copy(data1, 0, s_data1, 0, data1.Length);
                System.Array.Copy(data2, 0, s_data2, 0, data2.Length);
                System.Array.Copy(data3, 0, s_data3, 0, data3.Length);
                System.Array.Copy(data4, 0, s_data4, 0, data4.Length);
                return;
            }

            if (data_no != "" && int.Parse(data_no) != 0)
            {
                //CD E 0001 X
                string comd = "CD E " + data_no + " X";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_e.pictureBox_XS.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data1, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data1, 0, pp_cnt);
                }

                //CD E 0001 Y
                comd = "CD E " + data_no + " Y";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_e.pictureBox_YS.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data2, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data2, 0, pp_cnt);
                }
            }
            if (data_no1 != "" && int.Parse(data_no1) != 0)
            {
                //CD E 0001 X
                string comd = "CD E " + data_no1 + " X";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_e.pictureBox_XE.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data3, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data3, 0, pp_cnt);
                }

                //CD E 0001 Y
                comd = "CD E " + data_no1 + " Y";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_e.pictureBox_YE.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data4, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data4, 0, pp_cnt);
                }
            }
        }

        //202005
        public void ComUsb_Arc(ref string Serial_no)
        {
            Serial_no = no_Serial;
            ComUsb_Command("AD NUM");

            try
            {
                if (com_data == null)
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                    return;
                }
                if (web_s_flg == 2)
                {
                    FCreate_Arc_Display();
                    return;
                }

                if (com_data.Contains("SE "))
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                    return;
                }
                string[] check = com_data.Replace("\r\n", "").Split(' ');
                int no = int.Parse(check[2]);
                if (no == 0)
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                }

                if (no_Model.Contains("S124"))
                {
                    for (int i = 1; i <= no; i++)
                    {
                        string lch = string.Format("AD {0:D4}", i);
                        ComUsb_Command(lch);

                        if (com_data == null || com_data.IndexOf("SE AD") == 0)
                        {
                            form_a.dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');
                            string[] check_Split = check1[0].Split(' ');
                            string[] check_Date = check_Split[2].Split('/');
                            string check_D = check_Date[2] + "/" + check_Date[1] + "/" + check_Date[0];

                            int cnk = check1.Length - 3;

                            string s = check_D + " " + check_Split[3] + "," + check_Split[1] + "," + check_Split[4] + "," + check_Split[5] + "," + check_Split[6]
                                    + "," + check_Split[7] + "," + check_Split[8] + "," + check_Split[9] + "," + check_Split[10] + "," + check_Split[11] + "," + check1[cnk + 1] + "," + no_Model + "," + no_Serial + "," + cnk.ToString();
                            for (int s_l = 1; s_l <= cnk; s_l++)
                            {
                                string[] check_Split3 = check1[s_l].Split(' ');
                                string icon = (check_Split3[3] == "NULL") ? "No Error" : check_Split3[3];
                                s += "," + check_Split3[1] + "," + check_Split3[2] + "," + icon;
                            }
                            string[] data = s.Split(',');
                            form_a.dataGridView1.Rows.Add(data);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= no; i++)
                    {
                        string lch = string.Format("AD {0:D4}", i);
                        ComUsb_Command(lch);

                        if (com_data == null || com_data.IndexOf("SE AD") == 0)
                        {
                            form_a.dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string[] check1 = com_data.Replace("\r\n", "\n").Split('\n');
                            string[] check_Split = check1[0].Split(' ');
                            string[] check_Date = check_Split[2].Split('/');
                            string check_D = check_Date[2] + "/" + check_Date[1] + "/" + check_Date[0];

                            form_a.dataGridView1.Rows.Add(
                                check_D + " " + check_Split[3],
                                check_Split[1],
                                check_Split[4],
                                check_Split[5],
                                check_Split[6],
                                check_Split[7],
                                check_Split[8],
                                check_Split[9],
                                check_Split[10],
                                check_Split[11],
                                check_Split[12],
                                check_Split[13],
                                check1[1],
                                no_Model,
                                no_Serial);
                        }
                    }
                }
            }
            catch
            {
            }
            if (web_s_flg == 1)
            {
                FCreate_Arc();
            }
        }
        //202001
        //202011
        public void ComUsb_Arc_Capture(int row_no, string data_no, string data_no1, byte[] s_data1, byte[] s_data2, byte[] s_data3, byte[] s_data4)
        {
            line_cnt = row_no;

            if (web_s_flg == 2)
            {
                System.Array.Copy(data1, 0, s_data1, 0, data1.Length);
                System.Array.Copy(data2, 0, s_data2, 0, data2.Length);
                System.Array.Copy(data3, 0, s_data3, 0, data3.Length);
                System.Array.Copy(data4, 0, s_data4, 0, data4.Length);
                return;
            }

            if (data_no != "" && int.Parse(data_no) != 0)
            {
                //CD A 001 X
                string comd = "CD A " + data_no + " X";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_a.pictureBox_XS.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data1, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data1, 0, pp_cnt);
                }

                //CD A 001 Y
                comd = "CD A " + data_no + " Y";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_a.pictureBox_YS.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data2, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data2, 0, pp_cnt);
                }
            }

            if (data_no1 != "" && int.Parse(data_no1) != 0)
            {
                //CD A 001 X
                string comd = "CD A " + data_no1 + " X";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_a.pictureBox_XE.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data3, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data3, 0, pp_cnt);
                }

                //CD A 001 Y
                comd = "CD A " + data_no1 + " Y";
                ComUsb_Capture_get(comd);
                Console.WriteLine("RET:" + pp_cnt);
                if (pp_cnt != 0)
                {
                    //追加201209
                    MemoryStream msg1 = new MemoryStream(data_p);
                    form_a.pictureBox_YE.BackgroundImage = new Bitmap(msg1);
                    msg1.Close();
                    Array.Copy(data_p, 0, s_data4, 0, pp_cnt);
                    //2020012
                    Array.Copy(data_p, 0, data4, 0, pp_cnt);
                }
            }
        }

        //202005
        public void ComUsb_Capture(ref string Serial_no)
        {
            Serial_no = no_Serial;
            ComUsb_Command("CD C NUM");
            try
            {
                if (com_data == null)
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                    return;
                }
                if (web_s_flg == 2)
                {
                    FCreate_Captured_Display();
                    return;
                }

                if (com_data.Contains("SE "))
                {
                    if (web_s_flg == 1)
                    {
                        tcpSv.tcp_set_cmd("END");
                    }
                    return;
                }
                string[] check = com_data.Split(' ');
                //20190111
                if (com_data.Length != 0)
                {
                    int cnt;
                    if (no_Model.Contains("S185"))
                    {
                        cnt = int.Parse(check[3]);
                    }
                    else
                    {
                        cnt = int.Parse(check[2]);
                    }
                    if (cnt == 0)
                    {
                        if (web_s_flg == 1)
                        {
                            tcpSv.tcp_set_cmd("END");
                        }
                    }
                    for (int i = 1; i <= cnt; i++)
                    {
                        string lch = string.Format("CD C {0:D4} D", i);
                        ComUsb_Command(lch);

                        string[] check2 = com_data.Split(' ');
                        string check3 = check2[4].Substring(0, 4);
                        string check4 = check2[4].Substring(4, 2);
                        string check5 = check2[4].Substring(6, 2);
                        string check6 = check2[4].Substring(8, 2);
                        string check7 = check2[4].Substring(10, 2);
                        string check8 = check2[4].Substring(12, 2);
                        string check_D = check3 + "/" + check4 + "/" + check5 + " " + check6 + ":" + check7 + ":" + check8;

                        form_c.dataGridView1.Rows.Add(check_D);
                    }
                }
            }
            catch
            {
            }

            if (web_s_flg == 1)
            {
                FCreate_Captured();
            }
        }

        //202001
        public void ComUsb_C_Capture(string data_no, byte[] s_data1, byte[] s_data2)
        {
            if (web_s_flg == 2)
            {
                System.Array.Copy(data1, 0, s_data1, 0, data1.Length);
                System.Array.Copy(data2, 0, s_data2, 0, data2.Length);
                return;
            }
            //CD C 001 X
            string comd = "CD C " + data_no + " X";
            ComUsb_Capture_get(comd);
            Console.WriteLine("RET:" + pp_cnt);
            if (pp_cnt != 0)
            {
                //追加201209
                MemoryStream msg1 = new MemoryStream(data_p);
                form_c.pictureBox_X.BackgroundImage = new Bitmap(msg1);
                msg1.Close();
                Array.Copy(data_p, 0, s_data1, 0, pp_cnt);
                //2020012
                Array.Copy(data_p, 0, data1, 0, pp_cnt);
            }

            //CD C 001 Y
            comd = "CD C " + data_no + " Y";
            ComUsb_Capture_get(comd);
            Console.WriteLine("RET:" + pp_cnt);
            if (pp_cnt != 0)
            {
                //追加201209
                MemoryStream msg1 = new MemoryStream(data_p);
                form_c.pictureBox_Y.BackgroundImage = new Bitmap(msg1);
                msg1.Close();
                Array.Copy(data_p, 0, s_data2, 0, pp_cnt);
                //2020012
                Array.Copy(data_p, 0, data2, 0, pp_cnt);
            }
        }

        public int ComUsb_Pm()
        {
            int ret = 1;

            try
            {
                ComUsb_Command("PI ALL_PM");
                if (com_data == null) return 0;

                if (web_s_flg == 2)
                {
                    FCreate_Fusion_Display(0);
                    return 1;
                }

                int n = 1;
                if (com_data.Contains("ALL_PM"))
                {
                    n = 2;
                }
                string[] check = com_data.Replace("\r\n", "").Split(' ');
                int len_check = check.Length / 5;
                for (int i = 0; i < len_check; i++)
                {
                    int index_no = (i * 5) + n;
                    form_f.dataGridView2.Rows.Add(check[index_no], "", check[index_no + 4], check[index_no + 1], check[index_no + 2], check[index_no + 3]);
                }

                for (int i = 1; i <= 100; i++)
                {
                    string buf = string.Format("NC R ROT {0:D3} N", i);
                    ComUsb_Command(buf);
                    if (com_data.IndexOf("SE NC") == 0)
                    {
                        form_f.dataGridView1.Rows.Add("", "");
                    }
                    else
                    {
                        if (com_data.IndexOf(buf) != 0) ret = 0;
                        string[] check1 = com_data.Replace("\r\n", "").Split(' ');
                        int cntMax1 = check1.Length;
                        if (check1.Length > 6)
                        {
                            for (int j = 6; j < cntMax1; j++)
                            {
                                check1[5] = check1[5] + " " + check1[j];
                            }
                        }
                        form_f.dataGridView1.Rows.Add(check1[5], check1[5]);
                    }
                }
            }
            catch
            {
            }
            if (web_s_flg == 1)
            {
                FCreate_Fusion();
            }
            return ret;
        }

        public void ComUsb_Pm_Data(int data_no)
        {
            try
            {
                if (web_s_flg == 2)
                {
                    Web_Line_set2("F", data_no - 1);
                    return;
                }

                int len;
                double rate = 0;
                string buf;
                string cnk1 = string.Format("{0:D3}", data_no);
                string send_d = "NC R ROT " + cnk1 + " F";
                ComUsb_Command(send_d);
                string[] check1 = com_data.Replace("\r\n", "").Split(' ');

                int cntMax1 = check1.Length;
                if (check1.Length > 6)
                {
                    for (int j = 6; j < cntMax1; j++)
                    {
                        check1[5] = check1[5] + " " + check1[j];
                    }
                }
                form_f.dataGridView1[2, data_no - 1].Value = "";
                form_f.dataGridView1[3, data_no - 1].Value = check1[5];

                send_d = "PC R " + cnk1 + " ALL_PM";
                ComUsb_Command(send_d);
                int n = 4;
                if (0 <= com_data.IndexOf("ALL_PM"))
                {
                    n = 5;
                }
                string[] check2 = com_data.Replace("\r\n", "").Split(' ');
                int check_len = (check2.Length - 3) / 2;
                for (int j = 0; j < check_len; j++)
                {
                    len = (j * 2) + n;
                    buf = check2[len];
                    //double[0.1,0.01,0.001]
                    int v1 = int.Parse(form_f.dataGridView2[3, j].Value.ToString());
                    switch (v1)
                    {
                        case 1:
                            rate = double.Parse(buf) * 0.1;
                            break;
                        case 2:
                            rate = double.Parse(buf) * 0.01;
                            break;
                        case 3:
                            rate = double.Parse(buf) * 0.001;
                            break;
                    }
                    if (v1 != 0) buf = rate.ToString();
                    form_f.dataGridView1[j + 4, data_no - 1].Value = buf;
                }
            }
            catch
            {
            }
        }

        public void ComUsb_Pm_All_Set()
        {
            if (web_s_flg == 2)
            {
                com_tcp_all_data("P");
                return;
            }
            for (int i = 0; i < form_f.dataGridView1.RowCount; i++)
            {
                if ((form_f.dataGridView1[0, i].Value.ToString().Length != 0) && (form_f.dataGridView1[2, i].Value == null))
                {
                    ComUsb_Pm_Data(i + 1);
                }
            }
            if (web_s_flg == 1)
            {
                FCreate_Fusion();
            }
        }

        public int ComUsb_Fusion(string s_data)
        {
            int ret = 0;
            try
            {
                ComUsb_Command("PI ALL_FUSION" + s_data);
                if (com_data == null) return 0;

                if (web_s_flg == 2)
                {
                    return FCreate_Fusion_Display(0);
                }
                int n = 1;
                if (0 <= com_data.IndexOf("ALL_FUSION"))
                {
                    n = 2;
                }
                string[] check = com_data.Replace("\r\n", "").Split(' ');
                int len_check = check.Length / 5;
                for (int i = 0; i < len_check; i++)
                {
                    int index_no = (i * 5) + n;
                    form_f.dataGridView2.Rows.Add(check[index_no], "", check[index_no + 4], check[index_no + 1], check[index_no + 2], check[index_no + 3]);
                    if (check[index_no] == "FUSION_PROTECT") { ret = i + 1; }
                }

                if (ret == 0) Console.WriteLine(com_data);

                for (int i = 1; i <= 300; i++)
                {
                    string buf = string.Format("NC R FUS {0:D3} N", i);
                    ComUsb_Command(buf);
                    if (0 <= com_data.IndexOf("SE NC"))
                    {
                        form_f.dataGridView1.Rows.Add("", "");
                        continue;
                    }
                    if (com_data.IndexOf(buf) != 0) ret = 0;
                    string[] check1 = com_data.Replace("\r\n", "").Split(' ');
                    int cntMax1 = check1.Length;
                    if (check1.Length > 6)
                    {
                        for (int j = 6; j < cntMax1; j++)
                        {
                            check1[5] = check1[5] + " " + check1[j];
                        }
                    }
                    form_f.dataGridView1.Rows.Add(check1[5], check1[5]);
                }
            }
            catch
            {
            }
            if (web_s_flg == 1)
            {
                FCreate_Fusion();
            }
            return ret;
        }

        public void ComUsb_Fusion_Data(int data_no)
        {
            try
            {
                if (web_s_flg == 2)
                {
                    Web_Line_set2("F", data_no - 1);
                    return;
                }

                int len;
                double rate = 0;
                string buf;
                string cnk1 = string.Format("{0:D3}", data_no);
                string send_d = "NC R FUS " + cnk1 + " L";
                ComUsb_Command(send_d);
                string[] check1 = com_data.Replace("\r\n", "").Split(' ');
                int cntMax1 = check1.Length;
                if (check1.Length > 6)
                {
                    for (int j = 6; j < cntMax1; j++)
                    {
                        check1[5] = check1[5] + " " + check1[j];
                    }
                }
                form_f.dataGridView1[2, data_no - 1].Value = check1[5];

                send_d = "NC R FUS " + cnk1 + " R";
                ComUsb_Command(send_d);
                string[] check2 = com_data.Replace("\r\n", "").Split(' ');
                int cntMax2 = check2.Length;
                if (check2.Length > 6)
                {
                    for (int j = 6; j < cntMax2; j++)
                    {
                        check2[5] = check2[5] + " " + check2[j];
                    }
                }
                form_f.dataGridView1[3, data_no - 1].Value = check2[5];

                send_d = "PC R " + cnk1 + " ALL_FUSION";
                ComUsb_Command(send_d);
                int n = 4;
                if (0 <= com_data.IndexOf("ALL_FUSION"))
                {
                    n = 5;
                }
                string[] check3 = com_data.Replace("\r\n", "").Split(' ');
                int check_len = (check3.Length - 3) / 2;
                for (int j = 0; j < check_len; j++)
                {
                    len = (j * 2) + n;
                    buf = check3[len];
                    //double[0.1,0.01,0.001]
                    int v1 = int.Parse(form_f.dataGridView2[3, j].Value.ToString());
                    switch (v1)
                    {
                        case 1:
                            rate = double.Parse(buf) * 0.1;
                            break;
                        case 2:
                            rate = double.Parse(buf) * 0.01;
                            break;
                        case 3:
                            rate = double.Parse(buf) * 0.001;
                            break;
                    }
                    if (v1 != 0) buf = rate.ToString();
                    form_f.dataGridView1[j + 4, data_no - 1].Value = buf;
                }
            }
            catch
            {
            }
        }

        public void ComUsb_Fusion_All_Set()
        {
            if (web_s_flg == 2)
            {
                com_tcp_all_data("F");
                return;
            }
            for (int i = 0; i < form_f.dataGridView1.RowCount; i++)
            {
                if ((form_f.dataGridView1[0, i].Value.ToString().Length != 0) && (form_f.dataGridView1[2, i].Value == null))
                {
                    ComUsb_Fusion_Data(i + 1);
                }
            }
            if (web_s_flg == 1)
            {
                FCreate_Fusion();
            }
        }

        public int ComUsb_Heater()
        {
            int ret = 0;
            try
            {
                ComUsb_Command("PI ALL_HEATER");
                if (com_data == null) return 0;

                if (web_s_flg == 2)
                {
                    return FCreate_Heater_Display(0);
                }

                int n = 1;
                if (0 <= com_data.IndexOf("ALL_HEATER"))
                {
                    n = 2;
                }
                string[] check = com_data.Replace("\r\n", "").Split(' ');
                int len_check = check.Length / 5;
                for (int i = 0; i < len_check; i++)
                {
                    int index_no = (i * 5) + n;
                    form_h.dataGridView2.Rows.Add(check[index_no], "", check[index_no + 4], check[index_no + 1], check[index_no + 2], check[index_no + 3]);
                    if (check[index_no] == "HEAT_PROTECT") { ret = i + 1; }
                }

                for (int i = 1; i <= 100; i++)
                {
                    string buf = string.Format("NC R HEA {0:D3} N", i);
                    ComUsb_Command(buf);
                    if (0 <= com_data.IndexOf("SE NC"))
                    {
                        form_h.dataGridView1.Rows.Add("", "");
                        continue;
                    }
                    string[] check1 = com_data.Replace("\r\n", "").Split(' ');
                    int cntMax1 = check1.Length;
                    if (check1.Length > 6)
                    {
                        for (int j = 6; j < cntMax1; j++)
                        {
                            check1[5] = check1[5] + " " + check1[j];
                        }
                    }
                    form_h.dataGridView1.Rows.Add(check1[5], check1[5]);
                }
            }
            catch
            {
            }
            if (web_s_flg == 1)
            {
                FCreate_Heater();
            }
            return ret;
        }

        public void ComUsb_Heater_Data(int data_no)
        {
            try
            {
                if (web_s_flg == 2)
                {
                    Web_Line_set2("H", data_no - 1);
                    return;
                }

                int len;
                double rate = 0;
                string buf;
                string cnk1 = string.Format("{0:D3}", data_no);
                string send_d = "NC R HEA " + cnk1 + " I";
                ComUsb_Command(send_d);
                string[] check1 = com_data.Replace("\r\n", "").Split(' ');
                int cntMax1 = check1.Length;
                if (check1.Length > 6)
                {
                    for (int j = 6; j < cntMax1; j++)
                    {
                        check1[5] = check1[5] + " " + check1[j];
                    }
                }
                form_h.dataGridView1[2, data_no - 1].Value = check1[5];

                send_d = "PC R " + cnk1 + " ALL_HEATER";
                ComUsb_Command(send_d);
                string[] check2 = com_data.Replace("\r\n", "").Split(' ');
                int n = 4;
                if (0 <= com_data.IndexOf("ALL_HEATER"))
                {
                    n = 5;
                }
                int check_len = (check2.Length - 3) / 2;
                for (int j = 0; j < check_len; j++)
                {
                    len = (j * 2) + n;
                    buf = check2[len];
                    //double[0.1,0.01,0.001]
                    int v1 = int.Parse(form_h.dataGridView2[3, j].Value.ToString());
                    switch (v1)
                    {
                        case 1:
                            rate = double.Parse(buf) * 0.1;
                            break;
                        case 2:
                            rate = double.Parse(buf) * 0.01;
                            break;
                        case 3:
                            rate = double.Parse(buf) * 0.001;
                            break;
                    }
                    if (v1 != 0) buf = rate.ToString();
                    form_h.dataGridView1[j + 3, data_no - 1].Value = buf;
                }
            }
            catch
            {
            }
        }
        public void ComUsb_Heater_All_Set()
        {
            if (web_s_flg == 2)
            {
                com_tcp_all_data("H");
                return;
            }
            for (int i = 0; i < form_h.dataGridView1.RowCount; i++)
            {
                if ((form_h.dataGridView1[0, i].Value.ToString().Length != 0) && (form_h.dataGridView1[2, i].Value == null))
                {
                    ComUsb_Heater_Data(i + 1);
                }
            }
            if (web_s_flg == 1)
            {
                FCreate_Heater();
            }
        }
        //20181203
        public void ComUsb_System()
        {
            try
            {
                ComUsb_Command("PI ALL_SYSTEM");
                if (com_data == null) return;

                if (web_s_flg == 2)
                {
                    FCreate_System_Display();
                    return;
                }
                int n = 1;
                if (0 <= com_data.IndexOf("ALL_SYSTEM"))
                {
                    n = 2;
                }
                string[] check = com_data.Replace("\r\n", "").Split(' ');
                int len_check = check.Length / 5;
                for (int i = 0; i < len_check; i++)
                {
                    int index_no = (i * 5) + n;
                    if (check[index_no] == "LANGUAGE") continue;
                    if (check[index_no] == "PASSWORD") continue;
                    if (check[index_no] == "SERIAL_NUMBER") continue;
                    if (check[index_no] == "MACHINE_TYPE") continue;
                    form_t.dataGridView2.Rows.Add(check[index_no], "", check[index_no + 4], check[index_no + 1], check[index_no + 2], check[index_no + 3]);
                }
                ComUsb_Command("PC R 000 ALL_SYSTEM");
                string[] check1 = com_data.Replace("\r\n", "").Split(' ');
                len_check = (check1.Length - 3) / 2;
                double rate = 0;
                string buf;
                int cnt = 0;
                for (int i = 0; i < len_check; i++)
                {
                    int len = (i * 2) + n + 3;
                    if (check1[len - 1] == "LANGUAGE") continue;
                    if (check1[len - 1] == "PASSWORD") continue;
                    if (check1[len - 1] == "SERIAL_NUMBER") continue;
                    if (check1[len - 1] == "MACHINE_TYPE") continue;

                    buf = check1[len];
                    //double[0.1,0.01,0.001]
                    int v1 = int.Parse(form_t.dataGridView2[3, cnt].Value.ToString());
                    switch (v1)
                    {
                        case 1:
                            rate = double.Parse(buf) * 0.1;
                            break;
                        case 2:
                            rate = double.Parse(buf) * 0.01;
                            break;
                        case 3:
                            rate = double.Parse(buf) * 0.001;
                            break;
                    }
                    if (v1 != 0) buf = rate.ToString();
                    form_t.dataGridView2[1, cnt].Value = buf;
                    form_t.dataGridView2[6, cnt].Value = buf;
                    cnt++;
                }
            }
            catch
            {
            }
            if (web_s_flg == 1)
            {
                FCreate_System();
            }
        }

        //20181205
        public void ComUsb_TC_Command_set(string write_data)
        {
            if (serialPort1.IsOpen == false && wifi_flg == false) return;
            com_imgTimer3_Reset();
            if (web_flg == false)
            {
                key_cmd = "TC " + write_data;
                return;
            }
            com_send("TC " + write_data);
        }

        private void Form_ResizeEnd(object sender, EventArgs e)
        {
            form_m.DrawChange();
        }

        //202001
        private void Form_Main_SizeChanged(object sender, EventArgs e)
        {
            //202003
            if (FormWindowState.Maximized == this.WindowState)
            {
                Console.WriteLine("最大化されました");
                max_flg = 1;
                form_m.DrawChange();
            } 
            else if (this.WindowState == FormWindowState.Normal && max_flg == 1) 
            {
                Console.WriteLine("通常になりました");
                form_m.DrawChange();
                max_flg = 0;
            }
        }

        //202003
        public void item_chg(int cmd)
        {
            item_back.Visible = (0 == cmd) ? false : true;
        }
        //202003
        private void MenuGoback_Click(object sender, EventArgs e)
        {
            Form_Monitor frm = (Form_Monitor)System.Windows.Forms.Application.OpenForms["Form_Monitor"];
            frm.FULL_chg();
            item_back.Visible = false;
            form_m.DrawChange();
        }

        //20181207
        private void Flip_Click(object sender, System.EventArgs e)
        {
            flip_flg = (flip_flg) ? false : true;
            if (web_s_flg == 2)
            {
                Bitmap clon = new Bitmap(form_m.pictureBox_Monitor.BackgroundImage);
                clon.RotateFlip(RotateFlipType.Rotate180FlipNone);
                form_m.pictureBox_Monitor.BackgroundImage = clon;
                form_m.pictureBox_Monitor2.BackgroundImage = clon;
            }
        }

        //20181205
        public void Chat_Click(object sender, System.EventArgs e)
        {
            if (chat_flg) return;

            if (web_s_flg == 1)
            {
                tcpSv.tcp_set_chat("UUSTART");
                return;
            }
            else
            {
                com_send("UUSTART");
                com_data = null;
                fin = true;
                imgTimer2.Interval = 5000d;
                try
                {
                    imgTimer2.Enabled = true;
                    while (fin)
                    {
                        Thread.Sleep(0);
                    }
                    imgTimer2.Enabled = false;
                }
                catch
                {
                }
            }
            imgTimer2.Interval = 20000d;
            sync_flg = false;
            if (com_data == null)
            {
                com_flg = false;
                return;
            }
            dia_chat.Show();
        }
        //20181205
        //20190405
        public void com_chat_flag(bool flag_d)
        {
            if (chat_flg != flag_d)
            {
                Console.WriteLine("====UUEND====");
                if (web_s_flg == 2)
                {
                    com_send("UUEND");
                }
                else
                {
                    tcpSv.tcp_set_chat("UUEND");
                }
            }
            if (tx != null) tx.Abort();
            chat_flg = flag_d;
        }

        //20181206
        //20190405
        public void com_chat_send(string write_data)
        {
            try
            {
                if (web_s_flg == 2)
                {
                    com_send("UU " + write_data + "\r\n");
                }
                else
                {
                    tcpSv.tcp_set_chat("UU " + write_data);
                }
            }
            catch
            {
            }
        }
        //202001
        //20190405
        public bool ComWeb_Init_Cipher(string s_id)
        {
            return tcpSv.tcp_Cipher(web_s_flg, s_id);
        }
        //202001
        //20190405
        public void com_tcp_capture(string sf_data, string sf_name, string f_dir, bool fflg, BackgroundWorker bw)
        {
            int rNm = 1;
            bw.ReportProgress(0, "0 / 40");
            if (fflg) tcpSv.tcp_set_file(Work_dir, sf_name);

            imgTimer2.Interval = 5000d;
            try
            {
                ComUsb_Command("II " + sf_data);
                int loop = 0;
                while (loop < 40)
                {
                    bw.ReportProgress(rNm, rNm + " / 40");
                    if (com_data != null) break;
                    Console.WriteLine("-UPW_Timer-");
                    fin = true;
                    imgTimer2.Enabled = true;
                    while (fin)
                    {
                        Thread.Sleep(0);
                    }
                    imgTimer2.Enabled = false;
                    loop += 1;
                    rNm += 1;
                }
                Console.WriteLine("-UPW_OK-");
                
                if (com_data != null)
                {
                    if (fflg)
                    {
                        string cnk_name = tcpSv.tcp_get_zip(sf_data, f_dir);
                        string cnk_folder = Path.Combine(f_dir,cnk_name);
                        com_ZipFile_Extract(cnk_folder, cnk_folder + ".zip");
                        File.Delete(cnk_folder + ".zip");
                    }
                    else
                    {
                        
                        string cnk_name = tcpSv.tcp_get_zip("S", Path.GetTempPath());
                        string cnk_folder = Path.Combine(Path.GetTempPath(), cnk_name);
                        com_ZipFile_Extract(cnk_folder, cnk_folder + ".zip");
                        File.Delete(cnk_folder + ".zip");
                        string cnk_file = Path.Combine(cnk_folder, "splice.csv");
                        File.Copy(cnk_file, sf_name, true);
                        if (Directory.Exists(cnk_folder))
                        {
                            Directory.Delete(cnk_folder, true);
                        }

                    }
                }
                Console.WriteLine("-UPW_END-");
            }
            catch
            {
            }
            bw.ReportProgress(40, "40 / 40");
            imgTimer2.Interval = 20000d;
        }
        //20202004
        public void com_tcp_all_data(string sf_data)
        {
            Cursor cp = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                ComUsb_Command("PC R " + sf_data + "END");
                for (int loop = 0; loop < 10; loop++)
                {
                    if (com_data != null) break;
                    Console.WriteLine("-UPW_Timer-");
                    fin = true;
                    imgTimer2.Enabled = true;
                    while (fin)
                    {
                        Thread.Sleep(0);
                    }
                    imgTimer2.Enabled = false;
                }
                Console.WriteLine("-UPW_OK-" + com_data);
                if (com_data == null) return;
                if (sf_data == "P") {
                    FCreate_Fusion_Display_1(); }
                else if (sf_data == "F")
                {
                    FCreate_Fusion_Display_1();
                }
                else
                {
                    FCreate_Heater_Display_1();
                }
                
            }
            catch
            {
            }
            System.Windows.Forms.Cursor.Current = cp;
        }
        //20202004
        public void com_tcp_change_data(string sf_data)
        {
            try
            {
                com_ZipFile_Create(WEB_D_DIR, WEB_D_DIR + ".zip");
                tcpSv.tcp_set_file(Path.GetTempPath(), "web_dir.zip");
                ComUsb_Command("PC W " + sf_data + "END");
                int loop = 0;
                while (loop < 10)
                {
                    if (com_data != null) break;
                    Console.WriteLine("-UPW_Timer-");
                    fin = true;
                    imgTimer2.Enabled = true;
                    while (fin)
                    {
                        Thread.Sleep(0);
                    }
                    imgTimer2.Enabled = false;
                    loop += 1;
                }
                Console.WriteLine("-UPW_OK-" + com_data);

                if (com_data == null) return;
                File.Delete(WEB_D_DIR + ".zip");
                Directory.Delete(WEB_D_DIR, true);
                switch (sf_data)
                {
                    case "F":
                        form_f.com_Redisplay_flag();
                        form_f.com_data_set("");
                        form_f.com_CellEnter(0);
                        break;
                    case "H":
                        form_h.com_Redisplay_flag();
                        form_h.com_data_set();
                        form_h.com_CellEnter(0);
                        break;
                    default:
                        form_t.com_data_set();
                        break;
                }
            }
            catch
            {
            }
        }
        //202008
        public void com_tcp_capture_up(string select_dir)
        {
            string img_file = Path.Combine(select_dir, "tips.png");
            ImageConverter ic = new ImageConverter();
            if (wifi_flg)
            {
                Image img1 = (Image)ic.ConvertFrom(data_t);
                img1.Save(img_file, System.Drawing.Imaging.ImageFormat.Png);
                img1.Dispose();
            }
            else
            {
                //202001
                Image img1 = (Image)ic.ConvertFrom(p_data);
                img1.Save(img_file, System.Drawing.Imaging.ImageFormat.Png);
                img1.Dispose();
            }
            tcpSv.tcp_set_file(select_dir, "tips.png");
            System.Threading.Thread.Sleep(100);
        }
        //20202004
        public void com_ZipFile_Create(string folderName, string zipName)
        {
            ZipFile.CreateFromDirectory(folderName, zipName);
        }
        //20202004
        public void com_ZipFile_Extract(string extraName, string zipName)
        {
            //20191011
            try
            {
                ZipFile.ExtractToDirectory(zipName, extraName);
            }
            catch (Exception)
            {
            }
        }

        //202002
        private void Fcreate_dir_init()
        {
            if (Directory.Exists(WEB_D_DIR))
            {
                Directory.Delete(WEB_D_DIR, true);
            }
            WEB_D_CSV = Path.Combine(WEB_D_DIR, "data.csv");
            WEB_D_CSV1 = Path.Combine(WEB_D_DIR, "data_1.csv");
            WEB_D_X1 = Path.Combine(WEB_D_DIR, "X1.png");
            WEB_D_Y1 = Path.Combine(WEB_D_DIR, "Y1.png");
            WEB_D_X2 = Path.Combine(WEB_D_DIR, "X2.png");
            WEB_D_Y2 = Path.Combine(WEB_D_DIR, "Y2.png");
        }

        //len_no==0の場合、存在すればそのまま、無い場合は作成
        //それ以外は削除して作成
        //202002
        private void Fcreate_dir_check(int len_no)
        {
            if (Directory.Exists(WEB_D_DIR))
            {
                if (len_no == 0) return;
                Directory.Delete(WEB_D_DIR, true);
            }
            Directory.CreateDirectory(WEB_D_DIR);
        }

        //202002
        public void FCreate_File_Name(ref string sf_name)
        {
            sf_name = WEB_D_CSV;
            Fcreate_dir_check(1);
        }

        //202002
        public void FCreate_System()
        {
            Fcreate_dir_check(1);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV, false, Encoding.GetEncoding("shift_jis")))
            {
                int rnum = form_t.dataGridView2.RowCount;
                int cnum = form_t.dataGridView2.ColumnCount;
                for (int i = 0; i < rnum; i++)
                {
                    List<string> cnkData = new List<string>();
                    for (int j = 0; j < cnum; j++)
                    {
                        if (form_t.dataGridView2[j, i].Value == null) break;
                        cnkData.Add(form_t.dataGridView2[j, i].Value.ToString());
                    }
                    string[] csvItem = cnkData.ToArray();
                    string strCSV = string.Join(",", csvItem);
                    sw.WriteLine(strCSV);
                }
            }
            Web_Zip_End_set();
        }

        //202002
        public void FCreate_System_Display()
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    try
                    {
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            string[] buf = cnk_buf.Split(',');
                            form_t.dataGridView2.Rows.Add(buf);
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
            if (Directory.Exists(WEB_D_DIR))
            {
                Directory.Delete(WEB_D_DIR, true);
            }
        }

        //202002
        public void FCreate_Fusion()
        {
            Fcreate_dir_check(1);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV, false, Encoding.GetEncoding("shift_jis")))
            {
                int rnum = form_f.dataGridView1.RowCount;
                int cnum = form_f.dataGridView1.ColumnCount;
                for (int i = 0; i < rnum; i++)
                {
                    List<string> cnkData = new List<string>();
                    for (int j = 0; j < cnum; j++)
                    {
                        if (form_f.dataGridView1[j, i].Value == null) break;
                        cnkData.Add(form_f.dataGridView1[j, i].Value.ToString());
                    }
                    string[] csvItem = cnkData.ToArray();
                    string strCSV = string.Join(",", csvItem);
                    sw.WriteLine(strCSV);
                }
            }
        }

        //202002
        public void FCreate_Fusion_data(int len_no)
        {
            bool rOk = false;
            if (Directory.Exists(WEB_D_DIR) && len_no == 0) { rOk = true; } 
            Fcreate_dir_check(len_no);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV1, false, Encoding.GetEncoding("shift_jis")))
            {
                int cnum = form_f.dataGridView1.ColumnCount;
                List<string> cnkData = new List<string>();
                for (int j = 0; j < cnum; j++)
                {
                    if (form_f.dataGridView1[j, len_no].Value == null) break;
                    cnkData.Add(form_f.dataGridView1[j, len_no].Value.ToString());
                }
                string[] csvItem = cnkData.ToArray();
                string strCSV = string.Join(",", csvItem);
                sw.WriteLine(strCSV);
                if (rOk)
                {
                    int rnum = form_f.dataGridView2.RowCount;
                    int cnum1 = form_f.dataGridView2.ColumnCount;
                    for (int i = 0; i < rnum; i++)
                    {
                        List<string> cnkData1 = new List<string>();
                        for (int j = 0; j < cnum1; j++)
                        {
                            if (form_f.dataGridView2[j, i].Value == null) break;
                            cnkData1.Add(form_f.dataGridView2[j, i].Value.ToString());
                        }
                        string[] csvItem1 = cnkData1.ToArray();
                        string strCSV1 = string.Join(",", csvItem1);
                        sw.WriteLine(strCSV1);
                    }
                }
            }
        }

        //202002
        public int FCreate_Fusion_Display(int len_no)
        {
            int ret = 0;
            //受け取った側の処理
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    try
                    {
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            string[] buf = cnk_buf.Split(',');
                            form_f.dataGridView1.Rows.Add(buf);
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
            if (File.Exists(WEB_D_CSV1))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV1))
                {
                    try
                    {
                        int rnum = 0;
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            if (rnum == 0)
                            {
                                string[] buf1 = cnk_buf.Split(',');
                                for (int i = 0; i < buf1.Length; i++)
                                {
                                    form_f.dataGridView1[i, len_no].Value = buf1[i];
                                }
                            }
                            else
                            {
                                if (rnum == 1) form_f.dataGridView2.Rows.Clear();
                                string[] buf2 = cnk_buf.Split(',');
                                form_f.dataGridView2.Rows.Add(buf2);
                                if (buf2[0] == "FUSION_PROTECT") ret = rnum;
                            }
                            rnum++;
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
            if (Directory.Exists(WEB_D_DIR))
            {
                Directory.Delete(WEB_D_DIR, true);
            }
            return ret;
        }

        //202004
        public void FCreate_Fusion_Display_1()
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    try
                    {
                        int rnum = 0;
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            string[] buf1 = cnk_buf.Split(',');
                            for (int i = 0; i < buf1.Length; i++)
                            {
                                form_f.dataGridView1[i, rnum].Value = buf1[i];
                            }
                            rnum++;
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
        }


        //202002
        public void FCreate_Heater()
        {
            Fcreate_dir_check(1);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV, false, Encoding.GetEncoding("shift_jis")))
            {
                int rnum = form_h.dataGridView1.RowCount;
                int cnum = form_h.dataGridView1.ColumnCount;
                for (int i = 0; i < rnum; i++)
                {
                    List<string> cnkData = new List<string>();
                    for (int j = 0; j < cnum; j++)
                    {
                        if (form_h.dataGridView1[j, i].Value == null) break;
                        cnkData.Add(form_h.dataGridView1[j, i].Value.ToString());
                    }
                    string[] csvItem = cnkData.ToArray();
                    string strCSV = string.Join(",", csvItem);
                    sw.WriteLine(strCSV);
                }
            }
        }

        //202002
        public void FCreate_Heater_data(int len_no)
        {
            bool rOk = false;
            if (Directory.Exists(WEB_D_DIR) && len_no == 0) { rOk = true; }
            Fcreate_dir_check(len_no);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV1, false, Encoding.GetEncoding("shift_jis")))
            {
                int cnum = form_h.dataGridView1.ColumnCount;
                List<string> cnkData1 = new List<string>();
                for (int j = 0; j < cnum; j++)
                {
                    if (form_h.dataGridView1[j, len_no].Value == null) break;
                    cnkData1.Add(form_h.dataGridView1[j, len_no].Value.ToString());
                }
                string[] csvItem1 = cnkData1.ToArray();
                string strCSV1 = string.Join(",", csvItem1);
                sw.WriteLine(strCSV1);
                if (rOk)
                {
                    int rnum = form_h.dataGridView2.RowCount;
                    int cnum1 = form_h.dataGridView2.ColumnCount;
                    for (int i = 0; i < rnum; i++)
                    {
                        List<string> cnkData = new List<string>();
                        for (int j = 0; j < cnum1; j++)
                        {
                            if (form_h.dataGridView2[j, i].Value == null) break;
                            cnkData.Add(form_h.dataGridView2[j, i].Value.ToString());
                        }
                        string[] csvItem = cnkData.ToArray();
                        string strCSV = string.Join(",", csvItem);
                        sw.WriteLine(strCSV);
                    }
                }
            }
        }

        //202002
        public int FCreate_Heater_Display(int len_no)
        {
            int ret = 0;
            //受け取った側の処理
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    try
                    {
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            string[] buf = cnk_buf.Split(',');
                            form_h.dataGridView1.Rows.Add(buf);
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
            if (File.Exists(WEB_D_CSV1))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV1))
                {
                    try
                    {
                        int rnum = 0;
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            if (rnum == 0)
                            {
                                string[] buf = cnk_buf.Split(',');
                                for (int i = 0; i < buf.Length; i++)
                                {
                                    form_h.dataGridView1[i, len_no].Value = buf[i];
                                }
                            }
                            else
                            {
                                if (rnum == 1) form_h.dataGridView2.Rows.Clear();
                                string[] buf = cnk_buf.Split(',');
                                form_h.dataGridView2.Rows.Add(buf);
                                if (buf[0] == "HEAT_PROTECT") ret = rnum;
                            }
                            rnum++;
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
            if (Directory.Exists(WEB_D_DIR))
            {
                Directory.Delete(WEB_D_DIR, true);
            }
            return ret;
        }

        //202004
        public void FCreate_Heater_Display_1()
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    try
                    {
                        int rnum = 0;
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            string[] buf1 = cnk_buf.Split(',');
                            for (int i = 0; i < buf1.Length; i++)
                            {
                                form_h.dataGridView1[i, rnum].Value = buf1[i];
                            }
                            rnum++;
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
        }
        //202002
        public void FCreate_Splice()
        {
            if ( web_s_flg != 1) return ;
            Fcreate_dir_check(1);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV, false, Encoding.GetEncoding("shift_jis")))
            {
                sw.WriteLine(splice_max);
                sw.WriteLine(no_Model);
                sw.WriteLine(no_Serial);
                if (0 <= no_Model.IndexOf("S179"))
                {
                    int rnum = form_s.dataGridView1.RowCount;
                    int cnum = form_s.dataGridView1.ColumnCount;
                    for (int i = 0; i < rnum; i++)
                    {
                        List<string> cnkData = new List<string>();
                        for (int j = 0; j < cnum; j++)
                        {
                            if (form_s.dataGridView1[j, i].Value == null) break;
                            cnkData.Add(form_s.dataGridView1[j, i].Value.ToString());
                        }
                        string[] csvItem = cnkData.ToArray();
                        string strCSV = string.Join(",", csvItem);
                        sw.WriteLine(strCSV);
                    }
                }
                else
                {
                    int rnum = form_s2.dataGridView1.RowCount;
                    int cnum = form_s2.dataGridView1.ColumnCount;
                    for (int i = 0; i < rnum; i++)
                    {
                        List<string> cnkData = new List<string>();
                        for (int j = 0; j < cnum; j++)
                        {
                            if (form_s2.dataGridView1[j, i].Value == null) break;
                            cnkData.Add(form_s2.dataGridView1[j, i].Value.ToString());
                        }
                        string[] csvItem = cnkData.ToArray();
                        string strCSV = string.Join(",", csvItem);
                        sw.WriteLine(strCSV);
                    }
                }
            }
        }

        //202002
        public void FCreate_Splice_Image(int len_no)
        {
            Fcreate_dir_check(len_no);
            if (0 <= no_Model.IndexOf("S179"))
            {
                if (form_s.pictureBox_X.BackgroundImage != null)
                {
                    ImageConverter ic = new ImageConverter();
                    Image img1 = (Image)ic.ConvertFrom(data1);
                    img1.Save(WEB_D_X1, System.Drawing.Imaging.ImageFormat.Png);
                    img1.Dispose();
                }

                if (form_s.pictureBox_Y.BackgroundImage != null)
                {
                    ImageConverter ic = new ImageConverter();
                    Image img2 = (Image)ic.ConvertFrom(data2);
                    img2.Save(WEB_D_Y1, System.Drawing.Imaging.ImageFormat.Png);
                    img2.Dispose();
                }
            }
            //20191002
            //202011
            else
            {
                if (form_s2.pictureBox_XS.BackgroundImage != null)
                {
                    ImageConverter ic = new ImageConverter();
                    Image img1 = (Image)ic.ConvertFrom(data1);
                    img1.Save(WEB_D_X1, System.Drawing.Imaging.ImageFormat.Png);
                    img1.Dispose();
                }

                if (form_s2.pictureBox_YS.BackgroundImage != null)
                {
                    ImageConverter ic = new ImageConverter();
                    Image img2 = (Image)ic.ConvertFrom(data2);
                    img2.Save(WEB_D_Y1, System.Drawing.Imaging.ImageFormat.Png);
                    img2.Dispose();
                }

                if (form_s2.pictureBox_XE.BackgroundImage != null)
                {
                    ImageConverter ic = new ImageConverter();
                    Image img1 = (Image)ic.ConvertFrom(data3);
                    img1.Save(WEB_D_X2, System.Drawing.Imaging.ImageFormat.Png);
                    img1.Dispose();
                }

                if (form_s2.pictureBox_YE.BackgroundImage != null)
                {
                    ImageConverter ic = new ImageConverter();
                    Image img2 = (Image)ic.ConvertFrom(data4);
                    img2.Save(WEB_D_Y2, System.Drawing.Imaging.ImageFormat.Png);
                    img2.Dispose();
                }
            }
        }

        //202002
        public void FCreate_Splice_Display()
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            //S179S
            if (0 <= no_Model.IndexOf("S179"))
            {
                if (File.Exists(WEB_D_CSV))
                {
                    using (StreamReader sr = new StreamReader(WEB_D_CSV))
                    {
                        try
                        {
                            int rnum = 0;
                            while (sr.EndOfStream == false)
                            {
                                string cnk_buf = sr.ReadLine();
                                switch (rnum)
                                {
                                    case 0:
                                        {
                                            splice_max = int.Parse(cnk_buf);
                                            break;
                                        }
                                    case 1:
                                        {
                                            no_Model = cnk_buf;
                                            break;
                                        }
                                    case 2:
                                        {
                                            no_Serial = cnk_buf;
                                            break;
                                        }
                                    default:
                                        {
                                            string[] buf = cnk_buf.Split(',');
                                            form_s.dataGridView1.Rows.Add(buf);
                                            break;
                                        }
                                }
                                rnum++;
                            }
                        }
                        catch
                        {
                        }
                        sr.Close();
                    }
                }
                if (File.Exists(WEB_D_X1))
                {
                    data1 = File.ReadAllBytes(WEB_D_X1);
                    MemoryStream msg1 = new MemoryStream(data1);
                    Bitmap img1 = new Bitmap(msg1);
                    form_s.pictureBox_X.BackgroundImage = img1;
                    msg1.Close();
                }
                else
                {
                    form_s.pictureBox_X.BackgroundImage = null;
                }
                if (File.Exists(WEB_D_Y1))
                {
                    data2 = File.ReadAllBytes(WEB_D_Y1);
                    MemoryStream msg2 = new MemoryStream(data2);
                    Bitmap img2 = new Bitmap(msg2);
                    form_s.pictureBox_Y.BackgroundImage = img2;
                    msg2.Close();
                }
                else
                {
                    form_s.pictureBox_Y.BackgroundImage = null;
                }
            }
            //20191002
            else
            {
                if (File.Exists(WEB_D_CSV))
                {
                    using (StreamReader sr = new StreamReader(WEB_D_CSV))
                    {
                        try
                        {
                            int rnum = 0;
                            while (sr.EndOfStream == false)
                            {
                                string cnk_buf = sr.ReadLine();
                                switch (rnum)
                                {
                                    case 0:
                                        {
                                            splice_max = int.Parse(cnk_buf);
                                            break;
                                        }
                                    case 1:
                                        {
                                            no_Model = cnk_buf;
                                            break;
                                        }
                                    case 2:
                                        {
                                            no_Serial = cnk_buf;
                                            break;
                                        }
                                    default:
                                        {
                                            string[] buf = cnk_buf.Split(',');
                                            form_s2.dataGridView1.Rows.Add(buf);
                                            break;
                                        }
                                }
                                rnum++;
                            }
                        }
                        catch
                        {
                        }
                        sr.Close();
                    }
                }
                if (File.Exists(WEB_D_X1))
                {
                    data1 = File.ReadAllBytes(WEB_D_X1);
                    MemoryStream msg1 = new MemoryStream(data1);
                    Bitmap img1 = new Bitmap(msg1);
                    form_s2.pictureBox_XS.BackgroundImage = img1;
                    msg1.Close();
                }
                else
                {
                    form_s2.pictureBox_XS.BackgroundImage = null;
                }
                if (File.Exists(WEB_D_Y1))
                {
                    data2 = File.ReadAllBytes(WEB_D_Y1);
                    MemoryStream msg2 = new MemoryStream(data2);
                    Bitmap img2 = new Bitmap(msg2);
                    form_s2.pictureBox_YS.BackgroundImage = img2;
                    msg2.Close();
                }
                else
                {
                    form_s2.pictureBox_YS.BackgroundImage = null;
                }
                if (File.Exists(WEB_D_X2))
                {
                    data3 = File.ReadAllBytes(WEB_D_X2);
                    MemoryStream msg3 = new MemoryStream(data3);
                    Bitmap img3 = new Bitmap(msg3);
                    form_s2.pictureBox_XE.BackgroundImage = img3;
                    msg3.Close();
                }
                else
                {
                    form_s2.pictureBox_XE.BackgroundImage = null;
                }
                if (File.Exists(WEB_D_Y2))
                {
                    data4 = File.ReadAllBytes(WEB_D_Y2);
                    MemoryStream msg4 = new MemoryStream(data4);
                    Bitmap img4 = new Bitmap(msg4);
                    form_s2.pictureBox_YE.BackgroundImage = img4;
                    msg4.Close();
                }
                else
                {
                    form_s2.pictureBox_YE.BackgroundImage = null;
                }
            }
            if (Directory.Exists(WEB_D_DIR))
            {
                Directory.Delete(WEB_D_DIR, true);
            }
        }

        //202002
        public void FCreate_Splice_Image_get(int len_no)
        {
            Fcreate_dir_check(1);
            //20191002
            if (0 <= no_Model.IndexOf("S185"))
            {
                int bno = int.Parse(form_s2.dataGridView1[21, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X1);
                    Com_Capture_get(comd + " Y", WEB_D_Y1);
                }
                bno = int.Parse(form_s2.dataGridView1[22, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X2);
                    Com_Capture_get(comd + " Y", WEB_D_Y2);
                }
            }
            //20191002
            else if (0 <= no_Model.IndexOf("S124"))
            {
                int bno = int.Parse(form_s2.dataGridView1[7, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X1);
                    Com_Capture_get(comd + " Y", WEB_D_Y1);
                }
                bno = int.Parse(form_s2.dataGridView1[8, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X2);
                    Com_Capture_get(comd + " Y", WEB_D_Y2);
                }
            }
            else
            {
                int bno = int.Parse(form_s.dataGridView1[13, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X1);
                    Com_Capture_get(comd + " Y", WEB_D_Y1);
                }
            }
        }

        //202002
        public void FCreate_Arc()
        {
            Fcreate_dir_check(1);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV, false, Encoding.GetEncoding("shift_jis")))
            {
                sw.WriteLine(no_Model);
                sw.WriteLine(no_Serial);
                int rnum = form_a.dataGridView1.RowCount;
                int cnum = form_a.dataGridView1.ColumnCount;
                for (int i = 0; i < rnum; i++)
                {
                    List<string> cnkData = new List<string>();
                    for (int j = 0; j < cnum; j++)
                    {
                        if (form_a.dataGridView1[j, i].Value == null) break;
                        cnkData.Add(form_a.dataGridView1[j, i].Value.ToString());
                    }
                    string[] csvItem = cnkData.ToArray();
                    string strCSV = string.Join(",", csvItem);
                    sw.WriteLine(strCSV);
                }
            }
            if (0 < form_a.dataGridView1.Rows.Count)
            {
                //202002
                if (form_a.dataGridView1[0, 0].Value.ToString() == "")
                {
                    Web_Zip_End_set();
                }
            }
        }

        //202002 
        public void FCreate_Arc_Image(int len_no)
        {
            Fcreate_dir_check(len_no);
            if (form_a.pictureBox_XS.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img1 = (Image)ic.ConvertFrom(data1);
                img1.Save(WEB_D_X1, System.Drawing.Imaging.ImageFormat.Png);
                img1.Dispose();
            }
            if (form_a.pictureBox_YS.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img2 = (Image)ic.ConvertFrom(data2);
                img2.Save(WEB_D_Y1, System.Drawing.Imaging.ImageFormat.Png);
                img2.Dispose();
            }
            if (form_a.pictureBox_XE.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img1 = (Image)ic.ConvertFrom(data3);
                img1.Save(WEB_D_X2, System.Drawing.Imaging.ImageFormat.Png);
                img1.Dispose();
            }
            if (form_a.pictureBox_YE.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img2 = (Image)ic.ConvertFrom(data4);
                img2.Save(WEB_D_Y2, System.Drawing.Imaging.ImageFormat.Png);
                img2.Dispose();
            }
        }

        //202002
        public void FCreate_Arc_Display()
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    int rnum = 0;
                    while (sr.EndOfStream == false)
                    {
                        string cnk_buf = sr.ReadLine();
                        switch (rnum)
                        {
                            case 0:
                                {
                                    no_Model = cnk_buf;
                                    break;
                                }
                            case 1:
                                {
                                    no_Serial = cnk_buf;
                                    break;
                                }
                            default:
                                {
                                    string[] buf = cnk_buf.Split(',');
                                    form_a.dataGridView1.Rows.Add(buf);
                                    break;
                                }
                        }
                        rnum++;
                    }
                    sr.Close();
                }
            }
            {
                if (File.Exists(WEB_D_X1))
                {
                    data1 = File.ReadAllBytes(WEB_D_X1);
                    MemoryStream msg1 = new MemoryStream(data1);
                    Bitmap img1 = new Bitmap(msg1);
                    form_a.pictureBox_XS.BackgroundImage = img1;
                    msg1.Close();
                }
                else
                {
                    form_a.pictureBox_XS.BackgroundImage = null;
                }
                {
                    {
                        if (File.Exists(WEB_D_Y1))
                        {
                            data2 = File.ReadAllBytes(WEB_D_Y1);
                            MemoryStream msg2 = new MemoryStream(data2);
                            Bitmap img2 = new Bitmap(msg2);
                            form_a.pictureBox_YS.BackgroundImage = img2;
                            msg2.Close();
                        }
                        else
                        {
                            form_a.pictureBox_YS.BackgroundImage = null;
                        }
                        {
                            {
                                if (File.Exists(WEB_D_X2))
                                {
                                    data3 = File.ReadAllBytes(WEB_D_X2);
                                    MemoryStream msg3 = new MemoryStream(data3);
                                    Bitmap img3 = new Bitmap(msg3);
                                    form_a.pictureBox_XE.BackgroundImage = img3;
                                    msg3.Close();
                                }
                                else
                                {
                                    form_a.pictureBox_XE.BackgroundImage = null;
                                }
                                {
                                    {
                                        if (File.Exists(WEB_D_Y2))
                                        {
                                            data4 = File.ReadAllBytes(WEB_D_Y2);
                                            MemoryStream msg4 = new MemoryStream(data4);
                                            Bitmap img4 = new Bitmap(msg4);
                                            form_a.pictureBox_YE.BackgroundImage = img4;
                                            msg4.Close();
                                        }
                                        else
                                        {
                                            form_a.pictureBox_YE.BackgroundImage = null;
                                        }
                                        if (Directory.Exists(WEB_D_DIR))
                                        {
                                            Directory.Delete(WEB_D_DIR, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //202002
        public void FCreate_Arc_Image_get(int len_no)
        {
            Fcreate_dir_check(1);
            int sn = no_Model.Contains("S124") ? 8 : 10;
            int arc_len = int.Parse(form_a.dataGridView1[sn, len_no].Value.ToString());
            if (arc_len != 0)
            {
                string comd = string.Format("CD A {0:D3}", arc_len);
                Com_Capture_get(comd + " X", WEB_D_X1);
                Com_Capture_get(comd + " Y", WEB_D_Y1);
            }
            arc_len = int.Parse(form_a.dataGridView1[sn + 1, len_no].Value.ToString());
            if (arc_len != 0)
            {
                string comd = string.Format("CD A {0:D3}", arc_len);
                Com_Capture_get(comd + " X", WEB_D_X2);
                Com_Capture_get(comd + " Y", WEB_D_Y2);
            }
         
        }

        //202002
        public void FCreate_Captured()
        {
            Fcreate_dir_check(1);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV, false, Encoding.GetEncoding("shift_jis")))
            {
                sw.WriteLine(no_Model);
                sw.WriteLine(no_Serial);
                int rnum = form_c.dataGridView1.RowCount;
                int cnum = form_c.dataGridView1.ColumnCount;
                for (int i = 0; i < rnum; i++)
                {
                    List<string> cnkData = new List<string>();
                    for (int j = 0; j < cnum; j++)
                    {
                        cnkData.Add(form_c.dataGridView1[j, i].Value.ToString());
                    }
                    string[] csvItem = cnkData.ToArray();
                    string strCSV = string.Join(",", csvItem);
                    sw.WriteLine(strCSV);
                }
                if (rnum == 0)
                {
                    tcpSv.tcp_set_cmd("END");
                }
            }
        }

        //202002 
        public void FCreate_Captured_Image(int len_no)
        {
            Fcreate_dir_check(len_no);
            if (form_c.pictureBox_X.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img1 = (Image)ic.ConvertFrom(data1);
                img1.Save(WEB_D_X1, System.Drawing.Imaging.ImageFormat.Png);
                img1.Dispose();
            }
            if (form_c.pictureBox_Y.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img2 = (Image)ic.ConvertFrom(data2);
                img2.Save(WEB_D_Y1, System.Drawing.Imaging.ImageFormat.Png);
                img2.Dispose();
            }
        }

        //202002
        public void FCreate_Captured_Display()
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    int rnum = 0;
                    while (sr.EndOfStream == false)
                    {
                        string cnk_buf = sr.ReadLine();
                        switch (rnum)
                        {
                            case 0:
                                {
                                    no_Model = cnk_buf;
                                    break;
                                }
                            case 1:
                                {
                                    no_Serial = cnk_buf;
                                    break;
                                }
                            default:
                                {
                                    string[] buf = cnk_buf.Split(',');
                                    form_c.dataGridView1.Rows.Add(buf);
                                    break;
                                }
                        }
                        rnum++;
                    }
                    sr.Close();
                }
            }

            {
                if (File.Exists(WEB_D_X1))
                {
                    data1 = File.ReadAllBytes(WEB_D_X1);
                    MemoryStream msg1 = new MemoryStream(data1);
                    Bitmap img1 = new Bitmap(msg1);
                    form_c.pictureBox_X.BackgroundImage = img1;
                    msg1.Close();
                }
                else
                {
                    form_c.pictureBox_X.BackgroundImage = null;
                }
                {
                    if (File.Exists(WEB_D_Y1))
                    {
                        data2 = File.ReadAllBytes(WEB_D_Y1);
                        MemoryStream msg2 = new MemoryStream(data2);
                        Bitmap img2 = new Bitmap(msg2);
                        form_c.pictureBox_Y.BackgroundImage = img2;
                        msg2.Close();
                    }
                    else
                    {
                        form_c.pictureBox_Y.BackgroundImage = null;
                    }
                }
                if (Directory.Exists(WEB_D_DIR))
                {
                    Directory.Delete(WEB_D_DIR, true);
                }
            }
        }

        //202002
        public void FCreate_Captured_Image_get(int len_no)
        {
            Fcreate_dir_check(1);
            string comd = string.Format("CD C {0:D4}", len_no + 1);
            Com_Capture_get(comd + " X", WEB_D_X1);
            Com_Capture_get(comd + " Y", WEB_D_Y1);
        }
        //202002
        public void FCreate_Error()
        {
            Fcreate_dir_check(1);
            using (StreamWriter sw = new StreamWriter(WEB_D_CSV, false, Encoding.GetEncoding("shift_jis")))
            {
                sw.WriteLine(no_Model);
                sw.WriteLine(no_Serial);
                int rnum = form_e.dataGridView1.RowCount;
                int cnum = form_e.dataGridView1.ColumnCount;
                for (int i = 0; i < rnum; i++)
                {
                    List<string> cnkData = new List<string>();
                    for (int j = 0; j < cnum; j++)
                    {
                        cnkData.Add(form_e.dataGridView1[j, i].Value.ToString());
                    }
                    string[] csvItem = cnkData.ToArray();
                    string strCSV = string.Join(",", csvItem);
                    sw.WriteLine(strCSV);
                }
            }
        }

        //202002
        public void FCreate_Error_Image(int len_no)
        {
            Fcreate_dir_check(len_no);
            if (form_e.pictureBox_XS.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img1 = (Image)ic.ConvertFrom(data1);
                img1.Save(WEB_D_X1, System.Drawing.Imaging.ImageFormat.Png);
                img1.Dispose();
            }
            if (form_e.pictureBox_YS.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img2 = (Image)ic.ConvertFrom(data2);
                img2.Save(WEB_D_Y1, System.Drawing.Imaging.ImageFormat.Png);
                img2.Dispose();
            }
            if (form_e.pictureBox_XE.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img1 = (Image)ic.ConvertFrom(data3);
                img1.Save(WEB_D_X2, System.Drawing.Imaging.ImageFormat.Png);
                img1.Dispose();
            }
            if (form_e.pictureBox_YE.BackgroundImage != null)
            {
                ImageConverter ic = new ImageConverter();
                Image img2 = (Image)ic.ConvertFrom(data4);
                img2.Save(WEB_D_Y2, System.Drawing.Imaging.ImageFormat.Png);
                img2.Dispose();
            }
        }

        //202002
        public void FCreate_Error_Display()
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    int rnum = 0;
                    while (sr.EndOfStream == false)
                    {
                        string cnk_buf = sr.ReadLine();
                        switch (rnum)
                        {
                            case 0:
                                {
                                    no_Model = cnk_buf;
                                    break;
                                }
                            case 1:
                                {
                                    no_Serial = cnk_buf;
                                    break;
                                }
                            default:
                                {
                                    string[] buf = cnk_buf.Split(',');
                                    form_e.dataGridView1.Rows.Add(buf);
                                    break;
                                }
                        }
                        rnum++;
                    }
                    sr.Close();
                }
            }
            {
                if (File.Exists(WEB_D_X1))
                {
                    data1 = File.ReadAllBytes(WEB_D_X1);
                    MemoryStream msg1 = new MemoryStream(data1);
                    Bitmap img1 = new Bitmap(msg1);
                    form_e.pictureBox_XS.BackgroundImage = img1;
                    msg1.Close();
                }
                else
                {
                    form_e.pictureBox_XS.BackgroundImage = null;
                }
                {
                    {
                        if (File.Exists(WEB_D_Y1))
                        {
                            data2 = File.ReadAllBytes(WEB_D_Y1);
                            MemoryStream msg2 = new MemoryStream(data2);
                            Bitmap img2 = new Bitmap(msg2);
                            form_e.pictureBox_YS.BackgroundImage = img2;
                            msg2.Close();
                        }
                        else
                        {
                            form_e.pictureBox_YS.BackgroundImage = null;
                        }
                        {
                            {
                                if (File.Exists(WEB_D_X2))
                                {
                                    data3 = File.ReadAllBytes(WEB_D_X2);
                                    MemoryStream msg3 = new MemoryStream(data3);
                                    Bitmap img3 = new Bitmap(msg3);
                                    form_e.pictureBox_XE.BackgroundImage = img3;
                                    msg3.Close();
                                }
                                else
                                {
                                    form_e.pictureBox_XE.BackgroundImage = null;
                                }
                                {
                                    {
                                        if (File.Exists(WEB_D_Y2))
                                        {
                                            data4 = File.ReadAllBytes(WEB_D_Y2);
                                            MemoryStream msg4 = new MemoryStream(data4);
                                            Bitmap img4 = new Bitmap(msg4);
                                            form_e.pictureBox_YE.BackgroundImage = img4;
                                            msg4.Close();
                                        }
                                        else
                                        {
                                            form_e.pictureBox_YE.BackgroundImage = null;
                                        }
                                        if (Directory.Exists(WEB_D_DIR))
                                        {
                                            Directory.Delete(WEB_D_DIR, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //202002
        public void FCreate_Error_Image_get(int len_no)
        {
            Fcreate_dir_check(1);
            int err_no = int.Parse(form_e.dataGridView1[8, len_no].Value.ToString());
            if (err_no != 0)
            {
                string comd = string.Format("CD E {0:D3}", err_no);
                Com_Capture_get(comd + " X", WEB_D_X1);
                Com_Capture_get(comd + " Y", WEB_D_Y1);
            }
            err_no = int.Parse(form_e.dataGridView1[9, len_no].Value.ToString());
            if (err_no != 0)
            {
                string comd = string.Format("CD E {0:D3}", err_no);
                Com_Capture_get(comd + " X", WEB_D_X2);
                Com_Capture_get(comd + " Y", WEB_D_Y2);
            }
        }

        //202004
        private void Web_Chat_Start()
        {
            IPAddress ipAdd = IPAddress.Parse("127.0.0.1");
            IPEndPoint ipEnd = new IPEndPoint(ipAdd, 2019);
            sock_chat = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                sock_chat.Bind(ipEnd);
                sock_chat.Listen(10);
            }
            catch (Exception)
            {
                return;
            }
            //接続受諾のスレッド
            tMain_chat = new Thread(new ThreadStart(Web_Chat_waitConn));
            tMain_chat.IsBackground = true;
            tMain_chat.Start();
        }

        //202004
        private void Web_Chat_Stop()
        {
            try
            {
                sock_chat.Close();
                newSock_chat.Close();
                Thread.Sleep(300);
                tMain_chat.Abort();
                Console.WriteLine(Environment.NewLine + "サーバ停止中" + Environment.NewLine);
            }
            catch
            {
            }
        }

        //202004
        private void Web_Chat_waitConn()
        {
            try
            {
                do
                {
                    newSock_chat = sock_chat.Accept();
                }
                while (newSock_chat.Connected == false);
                Console.WriteLine("クライアントからの接続があります..." + Environment.NewLine);

                while (true)
                {
                    //データを受け取る
                    byte[] buf1 = new byte[1024];
                    if (newSock_chat.Receive(buf1) == 0) return;       //相手が閉じた
                    string rcvMsg = System.Text.Encoding.UTF8.GetString(buf1);
                    rcvMsg = rcvMsg.TrimEnd('\0');
                    string[] data = rcvMsg.Replace("\r\n", "").Split(' ');
                    try
                    {
                        if (data[0].Contains("UUINIT"))
                        {
                            if (chat_flg == false)
                            {
                                Web_com_chat_start(false);
                            }
                        }
                        else if (data[0].Contains("UUSTART"))
                        {
                            if (chat_flg == false)
                            {
                                Web_com_chat_start(true);
                            }
                        }
                        else if (data[0].Contains("UUEND"))
                        {
                            if (chat_flg)
                            {
                                chat_flg = false;
                                dia_chat.button_End.Invoke(new SetBtDelegate(SetBtEnd));
                            }
                        }
                        else if (chat_flg && data[0].Contains("UU"))
                        {
                            dia_chat.richTextBox_Msg.Invoke(new SetLabelDelegate(SetText1), new object[] { rcvMsg.Replace("\r\n", "").Remove(0, 3) });
                        }
                    }
                    catch (Exception err)
                    {
                        Console.WriteLine(err.ToString());
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
            }
        }

        //202004
        private void Web_C_Tsvstart()
        {
            IPAddress ipAdd = IPAddress.Parse("127.0.0.1");
            IPEndPoint ipEnd = new IPEndPoint(ipAdd, 2018);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                sock.Bind(ipEnd);
                sock.Listen(10);
            }
            catch (Exception)
            {
                return;
            }
            //接続受諾のスレッド
            tMain = new Thread(new ThreadStart(Web_C_waitConn));
            tMain.IsBackground = true;
            tMain.Start();
        }

        //202004
        private void Web_C_Tsvstop()
        {
            try
            {
                sock.Close();
                newSock.Close();
                Thread.Sleep(300);
                tMain.Abort();
                Console.WriteLine(Environment.NewLine + "サーバ停止中" + Environment.NewLine);
            }
            catch
            {
            }
        }

        //202004
        private void Web_C_waitConn()
        {
            try
            {
                do
                {
                    newSock = sock.Accept();
                }
                while (newSock.Connected == false);
                Console.WriteLine("クライアントからの接続があります..." + Environment.NewLine);

                while (true)
                {
                    //データを受け取る
                    byte[] buf1 = new byte[1024];
                    if (newSock.Receive(buf1) == 0) return;       //相手が閉じた
                    string rcvMsg = System.Text.Encoding.UTF8.GetString(buf1);
                    rcvMsg = rcvMsg.TrimEnd('\0');

                    try
                    {
                        Console.WriteLine("IN:" + rcvMsg);
                        switch (rcvMsg)
                        {
                            case "CL AD":
                                disp_flg = true;
                                break;
                            case "CL AX":
                                disp_flg = true;
                                button1.Invoke(new SetBtDelegate(SetBt1));
                                break;
                            case "PI ALL_SYSTEM":
                                fin = true;
                                web_sys_flg = true;
                                button8.Invoke(new SetBtDelegate(SetBt8));
                                break;
                            case "PI ALL_PM":
                                fin = true;
                                button2.Invoke(new SetBtDelegate(SetBt2_1));
                                break;
                            case "PI ALL_FUSION_BT":
                                fin = true;
                                button2.Invoke(new SetBtDelegate(SetBt2_0));
                                break;
                            case "PI ALL_FUSION":
                                fin = true;
                                button2.Invoke(new SetBtDelegate(SetBt2));
                                break;
                            case "PI ALL_HEATER":
                                fin = true;
                                button3.Invoke(new SetBtDelegate(SetBt3));
                                break;
                            case "LD NUM":
                                fin = true;
                                splice_len = 1;
                                if (no_Model.Contains("S179"))
                                {
                                    form_s.com_HeaderCell_No(1);
                                }
                                else
                                {
                                    form_s2.com_HeaderCell_No(1);
                                }
                                button4.Invoke(new SetBtDelegate(SetBt4));
                                break;
                            case "AD NUM":
                                fin = true;
                                button5.Invoke(new SetBtDelegate(SetBt5));
                                break;
                            case "CD C NUM":
                                fin = true;
                                button6.Invoke(new SetBtDelegate(SetBt6));
                                break;
                            case "ER NUM":
                                fin = true;
                                button7.Invoke(new SetBtDelegate(SetBt7));
                                break;
                            case "VG":
                                button8.Invoke(new SetBtDelegate(SetBt8));
                                break;
                            case "VG DW":
                                form_u.button3.Invoke(new SetBtDelegate(SetBtDown));
                                break;
                            case "VG UPW":
                                form_u.but_Update.Invoke(new SetBtDelegate(SetBtUp));
                                break;
                            case "PC R PEND":
                                Web_All_End_set("P");
                                break;
                            case "PC R FEND":
                                Web_All_End_set("F");
                                break;
                            case "PC R HEND":
                                Web_All_End_set("H");
                                break;
                            case "PC W FEND":
                                Web_com_write_get("F");
                                form_f.com_pm_flg();
                                break;
                            case "PC W HEND":
                                Web_com_write_get("H");
                                break;
                            case "PC W SEND":
                                Web_com_write_get("S");
                                break;
                            default:
                                {
                                    string cnk1 = rcvMsg.Substring(0, 2);
                                    if (cnk1 == "KC" || cnk1 == "TC")
                                    {
                                        key_cmd = rcvMsg;
                                    }
                                    else if (cnk1 == "VX")
                                    {
                                        string cnk2 = rcvMsg.Replace("VX ", "");
                                        form_u.label_N_Ver.Invoke(new SetLabelDelegate(SetLabel1), new object[] { cnk2 });
                                        form_u.textBox2.Invoke(new SetLabelDelegate(SetLabel2), new object[] { Path.GetTempPath() });
                                        form_u.textBox3.Invoke(new SetLabelDelegate(SetLabel3), new object[] { cnk2 });
                                        form_u.but_Update.Invoke(new SetBtDelegate(SetBtUpEnabled));
                                        form_u.but_Update.Invoke(new SetBtDelegate(SetBtUpColor));
                                        Thread.Sleep(300);
                                        tcpSv.tcp_get_talveren(cnk2 + ".talveren");
                                    }
                                    else if (cnk1 == "QQ")
                                    {
                                        string[] check = rcvMsg.Split(' ');
                                        line_cnt = int.Parse(check[2]);
                                        switch (check[1])
                                        {
                                            case "F":
                                                form_f.dataGridView1.Invoke(new SetSelDelegate(SetSelectedF), line_cnt);
                                                break;
                                            case "H":
                                                form_h.dataGridView1.Invoke(new SetSelDelegate(SetSelectedH), line_cnt);
                                                break;
                                            default:
                                                Web_End_set(line_cnt, check[1], false);
                                                break;
                                        }
                                    }
                                    //20191002
                                    else if (cnk1 == "RR")
                                    {
                                        string[] check1 = rcvMsg.Split(' ');
                                        if (1 < check1.Length)
                                        {
                                            if (no_Model.Contains("S179"))
                                            {
                                                if (check1[1] == "UP")
                                                {
                                                    form_s.button_up.Invoke(new SetBtDelegate(SetBtSUp));
                                                }
                                                else
                                                {
                                                    form_s.button_down.Invoke(new SetBtDelegate(SetBtSDown));
                                                }
                                            }
                                            else
                                            {
                                                if (check1[1] == "UP")
                                                {
                                                    form_s2.button_up.Invoke(new SetBtDelegate(SetBtSUp2));
                                                }
                                                else
                                                {
                                                    form_s2.button_down.Invoke(new SetBtDelegate(SetBtSDown2));
                                                }
                                            }
                                        }
                                    }
                                    else if (cnk1 == "II")
                                    {
                                        Web_com_capture(rcvMsg);
                                    }
                                    else if (cnk1 == "UU")
                                    {
                                        if (rcvMsg == "UUINIT")
                                        {
                                            if (chat_flg == false)
                                            {
                                                Web_com_chat_start(false);
                                            }
                                        }
                                        else if (rcvMsg == "UUSTART")
                                        {
                                            if (chat_flg == false)
                                            {
                                                Web_com_chat_start(true);
                                            }
                                        }
                                        else if (rcvMsg == "UUEND")
                                        {
                                            if (chat_flg)
                                            {
                                                chat_flg = false;
                                                dia_chat.button_End.Invoke(new SetBtDelegate(SetBtEnd));
                                            }
                                        }
                                        else if (chat_flg)
                                        {
                                            string comd = rcvMsg.Remove(0, 3);
                                            dia_chat.richTextBox_Msg.Invoke(new SetLabelDelegate(SetText1), new object[] { comd });
                                        }
                                    }
                                    break;
                                }
                        }
                    }
                    catch (Exception err)
                    {
                        Console.WriteLine(err.ToString());
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
            }
        }

        //202004
        private void Web_com_capture(string msg)
        {
            string sf_data = "capture.csv";
            string f_name = "";
            string[] check = msg.Split(' ');
            switch (check[1])
            {
                case "S":
                    f_name = "Splice_image";
                    break;
                case "A":
                    f_name = "ArcCheck_image";
                    break;
                case "E":
                    f_name = "Failure_image";
                    break;
                case "s":
                    f_name = "Splice_image";
                    break;
            }
            string d_name = Path.Combine(Path.GetTempPath(), f_name);
            if (Directory.Exists(d_name) == false)
            {
                Directory.CreateDirectory(d_name);
            }
            try
            {
                if(check[1] == "s")
                {
                    splice_data_set(check[2], check[3], d_name);
                }
                else
                {
                    tcpSv.tcp_get_capture(check[1], Work_dir, sf_data);

                    string sf_dir = Path.Combine(Work_dir, sf_data);
                    string[] lines = File.ReadAllLines(sf_dir);
                    foreach (string line in lines)
                    {
                        Console.WriteLine(line);
                        string[] cnk_data = line.Split(',');
                        string cnk_file = Path.Combine(d_name, cnk_data[1]);
                        Com_Capture_get(cnk_data[0], cnk_file);
                    }
                }
                com_ZipFile_Create(d_name, d_name + ".zip");
                tcpSv.tcp_set_file(Path.GetTempPath(), f_name + ".zip");
                tcpSv.tcp_set_cmd("END");
            }
            catch
            {
            }
            File.Delete(d_name + ".zip");
            Directory.Delete(d_name, true);
        }

        //202007
        private void splice_data_set(string sno, string eno, string fdir)
        {
            data_max_cnt = splice_max;
            bak_cnt = splice_max;
            day_start = sno.Replace("_", "/");
            day_end = eno.Replace("_", "/");
            set_name = Path.Combine(fdir, "splice.csv");
            bw_flg = false;
            if (no_Model.Contains("S179") || no_Model.Contains("S185"))
            {
                StreamWriter sr = new StreamWriter(set_name, false, Encoding.GetEncoding("Shift_JIS"));
                if (no_Model.Contains("S179"))
                {
                    sr.Write("No.,Images,Arc Count,Date,Temperature[deg.C],Pressure[hPa],Program Name,Left Fiber,Right Fiber,Arc Power,Arc Comp.,Estimated Loss[dB],Gap[um],Left Angle[deg],Right Angle[deg],Relative Angle[deg],Splice Result,Model,Serial\r\n");
                }
                else
                {
                    sr.Write("No.,Before Images,After Images,Arc Count,Date,Temperature[deg.C],Pressure[hPa],Program Name,Left Fiber,Right Fiber,Left Fiber Type,Right Fiber Type,Firmware Version,Arc Power,Arc Comp.,Estimated Loss[dB],Estimated Extinction Ratio[dB],Relative Theta Angle[deg],Gap[um],Left Cleave Angle[deg],Right Cleave Angle[deg],Relative Angle[deg],Align Type,Before Core Offset[um],After Core Offset[um],Before Clad Offset[um],After Clad Offset[um],Splice Result,Model,Serial,RMS\r\n");
                }
                    sr.Close();
            }
            if (bak_cnt < 100)
            {
                com_csv_SFWrite(day_start, day_end, set_name);
                return;
            }

            DateTime date = DateTime.Parse(day_start);
            date = date.AddDays(0);
            check_day = date.ToString("yyyyMMdd");
            int ret = ComUsb_DCheck_get(bak_cnt);
            if (ret != -1)
            {
                com_csv_SFWrite(day_start, day_end, set_name);
            }
        }

        //202004
        public void Web_talveren_set(string c_fname, string f_fname)
        {
            if(web_flg)
            {
                tcpSv.tcp_set_talveren(c_fname, f_fname);
                com_send("VX " + c_fname);
            }
        }

        //202002
        public void Web_Zip_End_set()
        {
            com_ZipFile_Create(WEB_D_DIR, WEB_D_DIR + ".zip");
            tcpSv.tcp_set_file(Path.GetTempPath(), "web_dir.zip");
            tcpSv.tcp_set_cmd("END");
            File.Delete(WEB_D_DIR + ".zip");
            Directory.Delete(WEB_D_DIR, true);
        }

        //202002
        public void Web_End_set(int len_no, string check_d, bool img_f)
        {
            if (web_s_flg != 1) return;
            if (img_f)
            {
                switch (check_d)
                {
                    case "S":
                        FCreate_Splice_Image(len_no);
                        break;
                    case "A":
                        FCreate_Arc_Image(len_no);
                        break;
                    case "C":
                        FCreate_Captured_Image(len_no);
                        break;
                    case "E":
                        FCreate_Error_Image(len_no);
                        break;
                }
            }
            else
            {
                switch (check_d)
                {
                    case "S":
                        FCreate_Splice_Image_get(len_no);
                        break;
                    case "A":
                        FCreate_Arc_Image_get(len_no);
                        break;
                    case "C":
                        FCreate_Captured_Image_get(len_no);
                        break;
                    case "E":
                        FCreate_Error_Image_get(len_no);
                        break;
                }
            }
            Web_Zip_End_set();
        }

        //202002
        public void Web_Splice_Client(int len_no)
        {
            //20191002
            if (0 <= no_Model.IndexOf("S185"))
            {
                int bno = int.Parse(form_s2.dataGridView1[21, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X1);
                    Com_Capture_get(comd + " Y", WEB_D_Y1);
                }
                bno = int.Parse(form_s2.dataGridView1[22, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X2);
                    Com_Capture_get(comd + " Y", WEB_D_Y2);
                }
            }
            //20191002
            else if (0 <= no_Model.IndexOf("S124"))
            {
                int bno = int.Parse(form_s2.dataGridView1[7, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X1);
                    Com_Capture_get(comd + " Y", WEB_D_Y1);
                }
                bno = int.Parse(form_s2.dataGridView1[8, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X2);
                    Com_Capture_get(comd + " Y", WEB_D_Y2);
                }
            }
            else
            {
                int sn = 13;
                if (0 <= no_Model.IndexOf("S124")) sn = 7;
                int bno = int.Parse(form_s.dataGridView1[sn, len_no].Value.ToString());
                if (bno != 0)
                {
                    string comd = string.Format("CD S {0:D4}", bno);
                    Com_Capture_get(comd + " X", WEB_D_X1);
                    Com_Capture_get(comd + " Y", WEB_D_Y1);
                }
            }
            Web_Zip_End_set();
        }
        //202002
        public void Web_Line_End_set(int len_no, string check_d)
        {
            if (web_s_flg != 1) return;
            switch (check_d)
            {
                case "F":
                    FCreate_Fusion_data(len_no);
                    break;
                case "H":
                    FCreate_Heater_data(len_no);
                    break;
            } 
            Web_Zip_End_set();
        }

        //202004
        public void Web_All_End_set(string check_d)
        {
            switch (check_d)
            {
                case "P":
                    ComUsb_Pm_All_Set();
                    break;
                case "F":
                    ComUsb_Fusion_All_Set();
                    break;
                case "H":
                    ComUsb_Heater_All_Set();
                    break;
            }
            Web_Zip_End_set();
        }

        //202004
        private void Web_com_write_get(string check_d)
        {
            tcpSv.tcp_get_zip("W", Path.GetTempPath());
            com_ZipFile_Extract(WEB_D_DIR, WEB_D_DIR + ".zip");
            File.Delete(WEB_D_DIR + ".zip");
            if (File.Exists(WEB_D_CSV))
            {
                using (StreamReader sr = new StreamReader(WEB_D_CSV))
                {
                    try
                    {
                        while (sr.EndOfStream == false)
                        {
                            string cnk_buf = sr.ReadLine();
                            ComUsb_Command_set(cnk_buf);
                        }
                    }
                    catch
                    {
                    }
                    sr.Close();
                }
            }
            if (Directory.Exists(WEB_D_DIR))
            {
                Directory.Delete(WEB_D_DIR, true);
            }

            switch (check_d)
            {
                case "F":
                    form_f.com_Redisplay_flag();
                    break;
                case "H":
                    form_h.com_Redisplay_flag();
                    break;
            }
            
            tcpSv.tcp_set_cmd("END");
            Gam_No = -1;
        }

        //202004
        public void Web_Line_set(string c_data, int len_no)
        {
            if (web_s_flg == 2)
            {
                string comd = "QQ " + c_data + " " + len_no.ToString();
                string cnkData = "QQ " + c_data;
                //20210409
                if (bak_q_com == "" || bak_q_com.IndexOf(cnkData) < 0)
                {
                    bak_q_com = comd;
                    return;
                }

                if (comd.CompareTo(bak_q_com) != 0)
                {
                    Cursor cp = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    DateTime dtNow_ss = DateTime.Now;
                    Console.WriteLine(dtNow_ss.ToString("HH:mm:ss(fff) QSTART:") + comd + ":" + bak_q_com);
                    bak_q_com = comd;
                    ComUsb_Command(bak_q_com);
                    if (com_data != null)
                    {
                        switch (c_data)
                        {
                            case "S":
                                FCreate_Splice_Display();
                                break;
                            case "A":
                                FCreate_Arc_Display();
                                break;
                            case "C":
                                FCreate_Captured_Display();
                                break;
                            case "E":
                                FCreate_Error_Display();
                                break;
                        }
                    }
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff) QEND ") + com_data);
                    Cursor.Current = cp;
                }
            }
        }

        //202004
        public void Web_Line_set2(string c_data, int len_no)
        {
            string comd = "QQ " + c_data + " " + len_no.ToString();
            ComUsb_Command(comd);
            if (com_data == null) return;
            if (c_data == "F")
            {
                FCreate_Fusion_Display(len_no);
            }
            else
            {
                FCreate_Heater_Display(len_no);
            }
        }

        //ファームのアプデは
        //チップの選択をして送る必要があるが
        //コントロールボードは一チップしか積まれてないので
        //チップ選択を必要としない
        //202004
        public void Web_ComUsb_Update()
        {
            try
            {
                ComUsb_Command("VG UPW");
                for (int loop = 0; loop < 5; loop++)
                {
                    if (com_data != null) break;
                    Console.WriteLine("-UPW_Timer-");
                    fin = true;
                    imgTimer2.Enabled = true;
                    while (fin)
                    {
                        Thread.Sleep(0);
                    }
                    imgTimer2.Enabled = false;
                }
                Console.WriteLine("-UPW_OK-");
                ComUsb_Version(true);
            }
            catch
            {
            }
        }

        //202004
        public void Web_Splice_GridView_set()
        {
            if (0 <= no_Model.IndexOf("S179"))
            {
                form_s.dataGridView1.Rows.Clear();
                //image
                form_s.pictureBox_X.BackgroundImage = null;
                form_s.pictureBox_Y.BackgroundImage = null;
                form_s.com_inflag(0);
                FCreate_Splice_Display();
                form_s.com_inflag(1);
                //colorが付いた状態でchange処理が行われていなので
                form_s.com_CellEnter(0);
                //202006
                //combo処理
                form_s.dataGridView3.Rows.Clear();
                for (int i = 0; i < form_s.dataGridView1.RowCount; i++)
                {
                    form_s.dataGridView3.Rows.Add(0, "");
                }

            }
            //20191002
            else
            {
                form_s2.dataGridView1.Rows.Clear();
                //image
                form_s2.pictureBox_XS.BackgroundImage = null;
                form_s2.pictureBox_YS.BackgroundImage = null;
                form_s2.pictureBox_XE.BackgroundImage = null;
                form_s2.pictureBox_YE.BackgroundImage = null;
                form_s2.com_inflag(0);
                FCreate_Splice_Display();
                form_s2.com_inflag(1);
                //colorが付いた状態でchange処理が行われていなので
                form_s2.com_CellEnter(0);
                //202006
                //combo処理
                form_s2.dataGridView3.Rows.Clear();
                for (int i = 0; i < form_s2.dataGridView1.RowCount; i++)
                {
                    form_s2.dataGridView3.Rows.Add(0, "");
                }

            }
        }

        //202002
        public int Web_Splice_up()
        {
            Cursor cp = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (1 < splice_len)
            {
                splice_len--;
                if (web_s_flg == 2)
                {
                    ComUsb_Command("RR UP");
                    if (com_data != null)
                    {
                        Web_Splice_GridView_set();
                    }
                }
                else
                {
                    if (0 <= no_Model.IndexOf("S179"))
                    {
                        form_s.com_data_set();
                    }
                    else
                    {
                        form_s2.com_data_set();
                    }
                    if (web_s_flg == 1)
                    {
                        Web_Splice_Client(0);
                    }
                }
            }
            Cursor.Current = cp;
            return ((splice_len * 100) - 99);
        }

        //202002
        public int Web_Splice_down()
        {
            Cursor cp = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            int max = ((splice_max - 1) / 100) + 1;
            if (max != splice_len)
            {
                splice_len++;
                if (web_s_flg == 2)
                {
                    ComUsb_Command("RR DOWN");
                    if (com_data != null)
                    {
                        Web_Splice_GridView_set();
                    }
                }
                else
                {
                    if (0 <= no_Model.IndexOf("S179"))
                    {
                        form_s.com_data_set();
                    }
                    else
                    {
                        form_s2.com_data_set();
                    }
                    if (web_s_flg == 1)
                    {
                        Web_Splice_Client(0);
                    }
                }
            }
            Cursor.Current = cp;
            return ((splice_len * 100) - 99);
        }

        //202002
        public int Web_Splice_start_No()
        {
            return ((splice_len * 100) - 99);
        }

        //202002
        private delegate void SetBtDelegate();
        public void SetBt1()
        {
            button1.PerformClick();
        }
        public void SetBt2()
        {
            button2.PerformClick();
        }
        public void SetBt3() 
        {
            button3.PerformClick();
        }
        public void SetBt4()
        {
            button4.PerformClick();
        }
        public void SetBt5()
        {
            button5.PerformClick();
        }
        public void SetBt6()
        {
            button6.PerformClick();
        }
        public void SetBt7()
        {
            button7.PerformClick();
        }
        //20181211
        public void SetBt8()
        {
            button8.PerformClick();
        }

        public void SetBtDown()
        {
            form_u.button3.PerformClick();
        }
        public void SetBtUp()
        {
            form_u.but_Update.PerformClick();
        }

        public void SetBtUpEnabled()
        {
            form_u.but_Update.Enabled = true;
        }
        public void SetBtUpColor()
        {
            form_u.but_Update.BackColor = Color.Navy;
        }

        public void SetBtSUp()
        {
            form_s.button_up.PerformClick();
        }
        public void SetBtSDown()
        {
            form_s.button_down.PerformClick();
        }
        public void SetBtSUp2()
        {
            form_s2.button_up.PerformClick();
        }
        public void SetBtSDown2()
        {
            form_s2.button_down.PerformClick();
        }
        public void SetBt2_0()
        {
            form_f.button_Fus.PerformClick();
        }
        public void SetBt2_1()
        {
            form_f.button_Pm.PerformClick();
        }
        public void SetBtEnd()
        {
            dia_chat.button_End.PerformClick();
        }

        private delegate void SetLabelDelegate(string txt);
        private void SetLabel1(string txt) {  form_u.label_N_Ver.Text = txt; }
        private void SetLabel2(string txt) {  form_u.textBox2.Text = txt; }
        private void SetLabel3(string txt) { form_u.textBox3.Text = txt + ".talveren"; }

        private void SetText1(string txt)
        {
            dia_chat.richTextBox_Msg.SelectionAlignment = HorizontalAlignment.Left;
            dia_chat.richTextBox_Msg.SelectionColor = Color.Black;
            dia_chat.richTextBox_Msg.SelectedText = txt + "\r\n";
            dia_chat.richTextBox_Msg.ScrollToCaret();
        }

        private delegate void SetSelDelegate(int row);
        private void SetSelectedF(int row) { form_f.dataGridView1.CurrentCell = form_f.dataGridView1.Rows[row].Cells[0]; }
        private void SetSelectedH(int row) { form_h.dataGridView1.CurrentCell = form_h.dataGridView1.Rows[row].Cells[0]; }
        private void SetSelectedS(int row) { form_s.dataGridView1.CurrentCell = form_s.dataGridView1.Rows[row].Cells[2]; }
        private void SetSelectedA(int row) { form_a.dataGridView1.CurrentCell = form_a.dataGridView1.Rows[row].Cells[0]; }
        private void SetSelectedC(int row) { form_c.dataGridView1.CurrentCell = form_c.dataGridView1.Rows[row].Cells[0]; }
        private void SetSelectedE(int row) { form_e.dataGridView1.CurrentCell = form_e.dataGridView1.Rows[row].Cells[0]; }

        //202004
        public void Web_com_chat_start(bool flg)
        {
            ini_flg = flg;
            Thread myThread = new Thread(new ThreadStart(worker_chat));
            myThread.Start();
        }
        //チャット画面をメイン側に表示
        //202004
        private void worker_chat()
        {
            this.Invoke(new SetDelegate(SetFocus));
        }
        //202004
        private delegate void SetDelegate();
        private void SetFocus()
        {
            if (ini_flg)
            {
                if (web_s_flg == 2)
                {
                    com_send("UUINIT");
                }
                else
                {
                    tcpSv.tcp_set_chat("UUINIT");
                }
            }
            chat_flg = true;
            dia_chat.Show();
        }

        private delegate void dlgMydelegate();
    }
}
