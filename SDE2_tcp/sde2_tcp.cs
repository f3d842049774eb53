using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Net.Security;
using System.Xml.Linq;
using System.Xml;
using System.Linq;
using System.Security.Cryptography;

namespace SDE2_tcp
{
    /// <summary>
    /// Holds all connection state in instance fields, so one instance serves one remote folder and
    /// one set of local sockets at a time.
    /// </summary>
    public class sde2_tcp
    {
        /// <summary>
        /// Shared receive buffer for the client socket on port 2018; ReceiveCallback reuses it from
        /// offset 0 for every read, so each read overwrites the previous data.
        /// </summary>
        public byte[] Buffer = new byte[BufferSize];
        public const int BufferSize = 1024;           // バッファサイズ

        /// <summary>
        /// Folder from which tcp_Cipher downloads remote.txt; it comes from the NET_GET_FILE_DIR
        /// application setting, or a built-in address if that key is absent.
        /// </summary>
        string NET_GET_FILE_DIR = System.Configuration.ConfigurationManager.AppSettings["NET_GET_FILE_DIR"] ?? "http://remote-host.example/remote/";

        /// <summary>
        /// Path segment appended to the host in tcp_Cipher to form WebSVR.
        /// </summary>
        string WebDir = "/OPRATE/";
        /// <summary>
        /// Path prefix stripped from PROPFIND hrefs to get bare entry names; tcp_Cipher sets it to
        /// WebDir plus the id and a slash, so for id "abc" an href "/OPRATE/abc/UP/WEnd/END"
        /// becomes "END" once "UP/WEnd/" is also removed.
        /// </summary>
        string WebCDir = "/OPRATE/";
        /// <summary>
        /// Base URL for every WebDAV call; it stays empty until tcp_Cipher runs, and com_Check_Dir
        /// appends the id folder to it.
        /// </summary>
        string WebSVR = "";
        /// <summary>
        /// Minimum number of ':'-separated fields (host, user, password) that the decrypted line
        /// must have before it is accepted.
        /// </summary>
        int Cipher_cnt = 3;
        string g_User = "";                   // UserID
        string g_Passwd = "";                 // Password
        /// <summary>
        /// Complete Authorization header value ("Basic " plus base64), built once in tcp_Cipher and
        /// attached to every request except com_dir_del.
        /// </summary>
        string g_Convert = "";           // BasicConvertCode

        /// <summary>
        /// Outgoing connection to port 2018; com_DOWN_Check writes to it and ReceiveCallback reads
        /// from it.
        /// </summary>
        private Socket sock_c;            // === Client
        /// <summary>
        /// Listening socket on port 2016; only wait_Conn accepts on it.
        /// </summary>
        private Socket sock;              // === Server
        /// <summary>
        /// The single accepted peer; the UP/WEnd poll, the VG replies and com_SDE_bmp_send all
        /// write to it, so it must be connected before those paths run.
        /// </summary>
        private Socket newSock;           // 参加者毎のSocket

        private Thread tMain;             // メインスレッド
        /// <summary>
        /// Outgoing connection to port 2019 that receives chat text taken from the remote CHAT
        /// file.
        /// </summary>
        private Socket sock_chat;         // === Chat Client

        string IniDir = "UP/File";
        string IniDir2 = "UP/WEnd";

        /// <summary>
        /// Folders created by tcp_Cipher in this order; each parent is listed before its children
        /// because WebDAV MKCOL cannot create a folder whose parent is missing.
        /// </summary>
        string[] Ndir = { "UP", "DOWN", "UP/Version", "UP/WEnd", "UP/File", 
            "UP/Capture", "DOWN/FarmUp", "DOWN/Command" };

        /// <summary>
        /// Last chat text downloaded by com_chat_file; com_UP_Check forwards it when the UP/WEnd
        /// entry is exactly "CHAT".
        /// </summary>
        string chat_data = "";

        //////////////
        System.Timers.Timer myTimer1;      // === Client
        /// <summary>
        /// System.Timers callbacks run on pool threads and can overlap when one poll takes longer
        /// than 300 ms, so each poll sets its flag on entry and returns at once if the flag is
        /// already set.
        /// </summary>
        System.Timers.Timer myTimer2;      // === Server
        bool Time1_flg;
        bool Time2_flg;

        /// <summary>
        /// Creates both polling timers disabled; they start only when tcp_start or tcp_client_start
        /// enables them, and both of those need this to have run first.
        /// </summary>
        public void tcp_init()
        {
            myTimer1 = new System.Timers.Timer();            // Client
            myTimer1.AutoReset = true;
            myTimer1.Interval = 300;
            myTimer1.Elapsed += new ElapsedEventHandler(com_DOWN_Check);
            myTimer1.Enabled = false;

            myTimer2 = new System.Timers.Timer();            // Server
            myTimer2.AutoReset = true;
            myTimer2.Interval = 300;
            myTimer2.Elapsed += new ElapsedEventHandler(com_UP_Check);
            myTimer2.Enabled = false;
        }

        public void tcp_start()
        {
            try
            {
                // Binds only to loopback, so only processes on this machine can connect; the
                // backlog is 10, but only one accepted socket is kept.
                IPEndPoint iep = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 2016);
                sock = new Socket(
                    AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sock.Bind(iep);
                sock.Listen(10);
                // Polling of UP/WEnd starts before any peer has connected; until one has,
                // com_UP_Check throws on newSock, and its catch resets the busy flag.
                myTimer2.Enabled = true;

                tMain = new Thread(new ThreadStart(wait_Conn));
                tMain.IsBackground = true;
                tMain.Start();                                      // スレッド接続の開始

                // If this chat connection fails, the exception is logged, but the listener, the
                // timer and the accept thread started above keep running.
                IPEndPoint iep2 = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 2019);
                sock_chat = new Socket(
                    AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sock_chat.Connect(iep2);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        } // tcp_start

        /// <summary>
        /// Tears down only the server side; the client socket and myTimer1 are left to
        /// tcp_client_end.
        /// </summary>
        public void tcp_end()
        {
            try
            {
                // The timer is stopped first so that a poll does not write to the sockets being
                // closed below; any failure in the remaining steps is swallowed, so later steps
                // are skipped silently.
                myTimer2.Enabled = false;
                if (newSock != null) newSock.Close();
                sock.Close();
                sock_chat.Close();
                tMain.Abort();
            }
            catch{}
        } // tcp_end

        //////////////
        public void tcp_client_start()
        {
            try
            {
                // Connects to the peer on port 2018, then enables the DOWN/Command poll that
                // writes to this socket, then starts the first asynchronous read; ReceiveCallback
                // re-arms the read after each chunk.
                IPEndPoint iep = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 2018);
                sock_c = new Socket(
                    AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sock_c.Connect(iep);
                myTimer1.Enabled = true;
                sock_c.BeginReceive(this.Buffer, 0 /*buffer offset*/, BufferSize, SocketFlags.None, // 受信を開始
                    new AsyncCallback(ReceiveCallback), sock_c /*state object*/);
            }
            catch {}
        }

        /// <summary>
        /// Stops the DOWN/Command poll before closing sock_c, so com_DOWN_Check stops sending to
        /// it.
        /// </summary>
        public void tcp_client_end()
        {
            try
            {
               myTimer1.Enabled = false;
               sock_c.Close();
            }
            catch { }
        }

        /// <summary>
        /// Runs on the background thread tMain; it serves one peer and ends when that peer closes,
        /// sends SDE2END or causes an exception, and it never accepts a second connection.
        /// </summary>
        private void wait_Conn()
        {
            try
            {
                // === 接続待ち ===
                do
                {
                    // Accept blocks until a peer arrives; the loop only repeats when the returned
                    // socket reports that it is not connected.
                    newSock = sock.Accept();                    // ACCEPT

                } while (!newSock.Connected);

                while (true)
                {
                    // Each Receive result is treated as one whole command; the array is fresh and
                    // zero-filled, so bytes after the received data decode as NUL characters and
                    // are trimmed below.
                    byte[] data = new byte[BufferSize];
                    // A zero-byte receive means the peer closed its side, and the thread ends.
                    if (newSock.Receive(data) == 0) return;        // 相手が閉じた
                    String sData = System.Text.Encoding.UTF8.GetString(data);
                    // Remove Enter & zero  CR|LF
                    sData = sData.Replace("\r\n", "");
                    // After CRLF is removed and trailing NULs are trimmed, "CL AX\r\n" followed by
                    // zero padding becomes exactly "CL AX", the form the comparisons below expect.
                    string data2 = sData.TrimEnd('\0');
                    if (data2 == "SDE2END")
                    {
                        return;
                    }
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff))" + " TS=") + data2);

                    // Strings shorter than two characters are ignored, because the switch
                    // dispatches on the first two characters.
                    if (1 < data2.Length)
                    {
                        string str = data2.Substring(0, 2);

                        // A known command is relayed as a file named after the full text into
                        // DOWN/Command/; continue and break both go on to the next Receive here,
                        // and unknown commands are logged and dropped.
                        switch (str)
                        {
                            case "CL":
                                if (data2 == "CL AX")
                                {
                                    com_cmd_set("CL AX");
                                    continue;
                                }
                                else if (data2 == "CL AD")
                                {
                                    com_cmd_set("CL AD");
                                    continue;
                                }
                                break;

                            case "PI":
                                if (data2.Contains("PI ALL_FUSION"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                else if (data2.Contains("PI ALL_PM"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                else if (data2.Contains("PI ALL_HEATER"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                else if (data2.Contains("PI ALL_SYSTEM"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                break;

                            case "PC":
                                // "PC R" is relayed with no continue, so a line containing both
                                // "PC R" and "PC W" is relayed twice.
                                if (data2.Contains("PC R"))
                                {
                                    com_cmd_set(data2);
                                }
                                if (data2.Contains("PC W"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                break;

                            case "CD":
                                if (data2.Contains("CD C NUM"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                break;

                            case "LD":
                                if (data2.Contains("LD NUM"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                break;

                            case "AD":
                                if (data2.Contains("AD NUM"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                break;

                            case "ER":
                                if (data2.Contains("ER NUM"))
                                {
                                    com_cmd_set(data2);
                                    continue;
                                }
                                break;

                            // With a second token "UPW", this reads and deletes the first entry in
                            // UP/Version and sends nothing back; without it, the entry is left in
                            // place and its name, or "SE END" when there is none, is sent to the
                            // peer. In both cases the VG text itself is then relayed as a command.
                            case "VG":      // Version Get
                                string[] date_data = data2.Split(' ');
                                Console.WriteLine("VG:" + date_data.Length);
                                if (1 < date_data.Length)
                                {
                                    if (date_data[1] == "UPW")      // 定期の確認
                                    {
                                        com_Check_farm_UP(true);
                                    }
                                }
                                else
                                {
                                    string sBuff = com_Check_farm_UP(false);
                                    if (sBuff != "0")
                                    {
                                        // This local array hides the Buffer field, so the client
                                        // receive buffer is not touched.
                                        byte[] Buffer = System.Text.Encoding.UTF8.GetBytes(sBuff + "\r\n");
                                        newSock.Send(Buffer);
                                    }
                                    else
                                    {
                                        newSock.Send(Encoding.UTF8.GetBytes("SE END" + "\r\n"));
                                    }
                                }
                                com_cmd_set(data2);   // 応答を返す
                                break;

                            default:
                                // These prefixes are relayed whole with no content check; a UU
                                // line goes to com_chat_set, which decides between a control file
                                // and a chat body.
                                if ((str == "KC") || (str == "TC") || (str == "QQ") || (str == "RR") || (str == "II"))
                                {
                                    com_cmd_set(data2);
                                }
                                if (str == "UU")
                                {
                                    com_chat_set(data2);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("TSE1:" + e.Message);
            }
        }

        /// <summary>
        /// Returns the name of the first entry in UP/Version, with %20 turned back into spaces, or
        /// "0" when the folder is empty or any request step fails; when del_flg is set the entry is
        /// also deleted remotely.
        /// </summary>
        public string com_Check_farm_UP(bool del_flg)
        {
            string sDir = "UP/Version/";
            string ret_Name = "";
            try
            {
                // PROPFIND with Depth 1 lists the folder and its direct children as DAV:response
                // elements, each holding a DAV:href.
                string sDir2 = WebSVR + sDir;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sDir2);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "PROPFIND";
                req.Headers.Add("Depth", "1");
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream st = res.GetResponseStream();
                XmlReader reader = XmlReader.Create(st);
                XElement doc = XElement.Load(reader);
                // Each href has WebCDir plus the folder path removed; the folder's own entry
                // reduces to an empty string and the empty-name check skips it, so the first child
                // in server order wins.
                var fileNames = from x in doc.Elements()
                                where x.Element("{DAV:}href").Value != sDir2
                                select new { href = x.Element("{DAV:}href").Value };
                foreach (var fileName in fileNames)
                {
                    ret_Name = fileName.href.Replace(WebCDir + sDir, "");
                    if (ret_Name != "")
                    {
                        // Only %20 is decoded; any other percent-escape remains in the returned
                        // name.
                        ret_Name = ret_Name.Replace("%20", " ");
                        break;
                    }
                }
                res.Close();
                st.Close();
                req.Abort();
                if (ret_Name == "")
                { 
                    return "0";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("TSE2:" + e.Message);
                return "0";
            }

            // The deletion happens after the response is closed; a failure here is swallowed
            // inside com_dir_file_del, and the name is still returned.
            if (del_flg)
            {
                com_dir_file_del(sDir + ret_Name);
            }
            Console.WriteLine("UPF:" + ret_Name);
            return ret_Name;
        }

        /// <summary>
        /// Timer handler for the server side: it takes one UP/WEnd entry per tick and turns it into
        /// a reply to a local peer.
        /// </summary>
        public void com_UP_Check(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Busy flag; see the timer fields. Both the normal path and the catch clear it, so
                // an exception does not leave polling blocked.
                if (Time2_flg)
                {
                    return;
                }
                Time2_flg = true;

                string sBuff = com_Check_file_UP();
                if (sBuff != "0")
                {
                    // Only the exact names "CL", "END" and "CHAT" produce output; any other entry
                    // has already been deleted by com_Check_file_UP and is just logged here.
                    switch (sBuff)
                    {
                        // Downloads UP/Capture/tips.png and writes the raw bytes to the accepted
                        // peer with no length prefix or terminator.
                        case "CL":
                            com_SDE_bmp_send("Capture/tips");
                            break;

                        // Replies with the same "SE END" line that the VG path uses when no
                        // version entry exists.
                        case "END":
                            newSock.Send(Encoding.UTF8.GetBytes("SE END\r\n"));
                            break;
                        // chat_data was filled by com_chat_file inside com_Check_file_UP during
                        // this same tick.
                        case "CHAT":
                            sock_chat.Send(Encoding.UTF8.GetBytes(chat_data + "\r\n")); 
                            break;

                        default:
                            Console.WriteLine("TS:--default--");
                            break;
                    }
                }
                Time2_flg = false;
            }
            catch 
            {
                Time2_flg = false;
            }
        }

        /// <summary>
        /// Same listing logic as com_Check_file_UP's sibling for UP/Version, but it always deletes
        /// the found entry; for an entry whose name contains CHAT, the body of the file named
        /// exactly CHAT is downloaded first.
        /// </summary>
        public string com_Check_file_UP()
        {
            string sDir = "UP/WEnd/";
            string ret_Name = "";
            try
            {
                string sDir2 = WebSVR + sDir;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sDir2);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "PROPFIND";
                req.Headers.Add("Depth", "1");
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream st = res.GetResponseStream();
                XmlReader reader = XmlReader.Create(st);
                XElement doc = XElement.Load(reader);
                var fileNames = from x in doc.Elements()
                                where x.Element("{DAV:}href").Value != (sDir2)
                                select new { href = x.Element("{DAV:}href").Value };
                foreach (var fileName in fileNames)
                {
                    ret_Name = fileName.href.Replace(WebCDir + sDir, "");
                    if (ret_Name != "")
                    {
                        ret_Name = ret_Name.Replace("%20", " ");
                        break;
                    }
                }
                res.Close();
                st.Close();
                req.Abort();
                if (ret_Name == "")
                { 
                    return "0";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("TSE3:" + e.Message);
                return "0";
            }

            // File Delete
            if (0 <= ret_Name.IndexOf("CHAT"))
            {
                // If the chat body cannot be downloaded, "0" is returned and nothing is deleted,
                // so the entry is picked up again on a later tick.
                if (com_chat_file(sDir + "CHAT") == null) return "0";
                com_dir_file_del(sDir + ret_Name);
            }
            else
            {
                com_dir_file_del(sDir + ret_Name);
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff))" + " UPW=") + ret_Name);
            return ret_Name;
        }

        ///////////////////////////////////////////
        public string tcp_get_zip(string check_d, string f_dir)
        {
            // Maps a one-letter code to a local zip name and a remote file, for example "E" gives
            // Failure_image.zip from UP/File/ZipError; the remote file is deleted only after a
            // successful download, and any other letter leaves both names empty.
            string i_name = "";
            string DnDir = "";
            string sDir = "";
            switch (check_d)
            {
                case "A":
                    i_name = "ArcCheck_image";
                    DnDir = "UP/File/ZipArc";
                    break;

                case "E":
                    i_name = "Failure_image";
                    DnDir = "UP/File/ZipError";
                    break;

                case "S":
                    i_name = "Splice_image";
                    DnDir = "UP/File/ZipPlice";
                    break;

                case "W":
                    i_name = "web_dir";
                    DnDir = "UP/File/Zip";
                    break;

                default:
                    break;
            }
            sDir = WebSVR + DnDir;
            string myFile = Path.Combine(f_dir, i_name + ".zip");
            if (com_download_file(sDir, myFile))
            {
                com_dir_file_del(DnDir);
            }
            return i_name;
        }
        ///////////////////////////////////////////
        public void tcp_get_capture(string check_d, string f_dir, string f_name)
        {
            // f_name is used as given for the local file; the code letter picks the remote CSV
            // path, and these paths match the names tcp_set_file uploads to.
            string myFile = Path.Combine(f_dir, f_name);
            string DnDir = "";
            string sDir = "";
            switch (check_d)
            {
                case "A":
                    DnDir = "UP/File/CapArc";
                    break;

                case "E":
                    DnDir = "UP/File/CapError";
                    break;

                case "S":
                    DnDir = "UP/File/CapSPlice";
                    break;

                default:
                    break;
            }
            sDir = WebSVR + DnDir;
            Console.WriteLine(sDir + " " + myFile);
            if (com_download_file(sDir, myFile))
            {
                com_dir_file_del(DnDir);
            }
        }

        ///////////////////////////////////////////
        public bool com_download_file(string bf_name, string af_name)
        {
            // Returns true only when DownloadFile completed; on any exception the remote file is
            // left in place and the WebClient is not disposed.
            WebClient u = new WebClient();
            u.Headers[HttpRequestHeader.Authorization] = g_Convert;
            try
            {
                //ダウンロード
                u.DownloadFile(bf_name, af_name);
                u.Dispose();
                u = null;
                return true;
            }
            catch
            {
                return false;       // 取れなければサーバーに残す
            }
        }
        ///////////////////////////////////////////
        public void tcp_get_talveren(string f_fname)
        {
            // Saves DOWN/FarmUp/<name> under the same name in the user's temp folder, and any
            // error is ignored.
            WebClient u = new WebClient();
            u.Headers[HttpRequestHeader.Authorization] = g_Convert;
            try
            {
                //ダウンロード
                string sDir = WebSVR + "DOWN/FarmUp/" + f_fname;
                string f_name = Path.Combine(Path.GetTempPath(), f_fname);
                u.DownloadFile(sDir, f_name);
                u.Dispose();
                u = null;
            }
            catch { }
        }
        ///////////////////////////////////////////
        public void tcp_set_talveren(string  c_fname, string f_fname)
        {
            // Uploads the local file to DOWN/FarmUp/<c_fname>.talveren, then writes a "VX
            // <c_fname>" command file so the DOWN/Command poll reports it; the command is written
            // even if the upload failed.
            try
            {
                string sDir = "DOWN/FarmUp/" + c_fname + ".talveren";
                com_file_set(f_fname, sDir);
                // Send Command
                com_cmd_set("VX " + c_fname);
            }
            catch { }
        }

        /// <summary>
        /// f_name is relative to UP/ and gets ".png?" appended; the download is tried at most twice
        /// with a 10 ms pause after an empty result, and whatever was received, even zero bytes, is
        /// then sent to newSock.
        /// </summary>
        public void com_SDE_bmp_send(string f_name)
        {
            DateTime dt = DateTime.Now;
            Console.WriteLine(dt.ToString("HH:mm:ss(fff))" + " TS1=") + f_name);
            WebClient u = new WebClient();
            u.Headers[HttpRequestHeader.Authorization] = g_Convert;
            dt = DateTime.Now;
            Console.WriteLine(dt.ToString("HH:mm:ss(fff))" + " TS2"));
            try
            {
                //ダウンロード
                Byte[] data = null;
                string sDir = WebSVR + "UP/" + f_name + ".png?"; // ダウンロードしたいURL
                for (int i = 0; i < 2; i++)
                {
                    data = u.DownloadData(sDir);
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff))" + " TS3=") + data.Length + "=" + f_name);
                    if (data.Length == 0)
                    {
                        Thread.Sleep(10);
                    }
                    else
                    {
                        break;
                    }
                }
                newSock.Send(data, 0, data.Length, SocketFlags.None);

                u.Dispose();
                u = null;
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff))" + " TS4"));
            }
            catch { }
        }

        /// <summary>
        /// Downloads a file under WebSVR as UTF-8 text, keeps it in chat_data as a side effect, and
        /// returns null on any failure so that callers keep the remote file.
        /// </summary>
        public string com_chat_file(string f_name)
        {
            string out_data = "";
            DateTime dt = DateTime.Now;
            Console.WriteLine(dt.ToString("HH:mm:ss(fff))" + " TC1=") + f_name);
            WebClient u = new WebClient();
            u.Headers[HttpRequestHeader.Authorization] = g_Convert;
            dt = DateTime.Now;
            Console.WriteLine(dt.ToString("HH:mm:ss(fff))" + " TC2"));
            try
            {
                //ダウンロード
                string sDir = WebSVR + f_name; // ダウンロードしたいURL
                Byte[] data = null;
                for (int i = 0; i < 2; i++)
                {
                    data = u.DownloadData(sDir);
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff))" + " TC3=") + data.Length + "=" + f_name);
                    if (data.Length == 0)
                    {
                        Thread.Sleep(10);
                    }
                    else
                    {
                        break;
                    }
                }
                u.Dispose();
                u = null;
                out_data = Encoding.UTF8.GetString(data);
                chat_data = out_data;
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff))" + " TC4") + out_data);
            }
            catch
            {
                return null;        // 取れなければサーバーに残す
            }
            return out_data;
        }

        // File Read & Set
        public bool tcp_set_file(string f_dir, string f_name)
        {
            // The local name picks a fixed remote target; names without a mapping go to UP/File/
            // under their own name. com_file_set returns false only when the server answered
            // "Created", so a first upload that overwrote an existing file returns true, and after
            // 100 ms it is uploaded once more. The method returns true on exceptions as well.
            bool ret_flg = false;
            try
            {
                string bf_name = Path.Combine(f_dir, f_name);
                string af_name = "";
                switch (f_name)
                {
                    case "tips.png":
                        af_name = "UP/Capture/tips.png";
                        break;
                    case "web_dir.zip":
                        af_name = "UP/File/Zip";
                        break;
                    case "cap_Arc.csv":
                        af_name = "UP/File/CapArc";
                        break;
                    case "cap_Error.csv":
                        af_name = "UP/File/CapError";
                        break;
                    case "cap_Splice.csv":
                        af_name = "UP/File/CapSPlice";
                        break;
                    case "ArcCheck_image.zip":
                        af_name = "UP/File/ZipArc";
                        break;
                    case "Failure_image.zip":
                        af_name = "UP/File/ZipError";
                        break;
                    case "Splice_image.zip":
                        af_name = "UP/File/ZipPlice";
                        break;

                    default:
                        af_name = "UP/File/" + f_name;
                        break;
                }
                ret_flg = com_file_set(bf_name, af_name);
                if (ret_flg)
                {
                    Thread.Sleep(100);
                    ret_flg = com_file_set(bf_name, af_name);
                }
            }
            catch
            {
                return true;
            }
            return ret_flg;
        }
        ///////////////////////////////////////////
        // Check Dir each check
        public bool com_Check_file(string check_d, string check_f)
        {
            // Spaces are percent-encoded because the hrefs in the listing carry them as %20.
            string check_f2 = check_f.Replace(" ", "%20");
            bool list_flg = false;
            try
            {
                string sDir = WebSVR + check_d;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sDir);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "PROPFIND";
                req.Headers.Add("Depth", "1");
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream st = res.GetResponseStream();
                XmlReader reader = XmlReader.Create(st);
                XElement doc = XElement.Load(reader);
                var fileNames = from x in doc.Elements()
                                where x.Element("{DAV:}href").Value != (sDir)
                                select new { href = x.Element("{DAV:}href").Value };
                string ow_n = "";
                foreach (var fileName in fileNames)
                {
                    // check_d is expected with its trailing slash, such as "UP/File/", so that
                    // removing WebCDir plus check_d leaves just the file name.
                    ow_n = fileName.href.Replace(WebCDir + check_d, "");
                    if ((ow_n != "") && (ow_n == check_f2))
                    {
                        list_flg = true;
                        break;
                    }
                }
                res.Close();
                st.Close();
                req.Abort();
            }
            catch { }
            return list_flg;
        }

        // File write
        public bool com_file_set(string bf_name, string af_name)
        {
            // Reads the whole local file into memory and PUTs it. The return value is inverted:
            // false means the server status contained "Created", and true covers every other
            // status and every exception, including a missing local file.
            bool ret_flg = true;
            try
            {
                byte[] fbuffer = File.ReadAllBytes(bf_name);

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(WebSVR + af_name);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "PUT";
                req.ContentLength = fbuffer.Length;
                Console.WriteLine(af_name + ":LEN:" + fbuffer.Length.ToString());
                using (var stream = req.GetRequestStream())
                {
                    stream.Write(fbuffer, 0, fbuffer.Length);
                    stream.Flush();
                    stream.Close();

                    DateTime dt = System.DateTime.Now;
                    Console.WriteLine(dt.ToString("HH:mm:ss(fff))"));
                    var res = req.GetResponse();
                    Console.WriteLine(((HttpWebResponse)res).StatusDescription);
                    string res_data = ((HttpWebResponse)res).StatusDescription;
                    if (0 <= res_data.IndexOf("Created"))
                    {
                        ret_flg = false;
                    }
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff)) ") + res_data + ":" + ret_flg);
                    res.Close();
                }
                req.Abort();
            }
            catch { }
            return ret_flg;
        }

        /// <summary>
        /// Writes a string as UTF-8 to the path under WebSVR with PUT; failures are swallowed, so
        /// callers get no sign that the command file was not stored.
        /// </summary>
        public void com_cmd_file_set(string cmd_data, string file_data)
        {
            try
            {
                Byte[] buffer = System.Text.Encoding.UTF8.GetBytes(file_data);

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(WebSVR + cmd_data);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "PUT";
                req.ContentLength = buffer.Length;
                using (var stream = req.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Flush();
                    stream.Close();
                }
                // Spaces in command names are sent percent-encoded by the Uri class, which is why
                // the pollers turn %20 back into spaces.
                req.GetResponse().Close();    // wait until the server has stored it
                req.Abort();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A command is carried by the file name; the body "0" is only filler. For example, "CL AX"
        /// becomes DOWN/Command/CL AX.
        /// </summary>
        public void com_cmd_set(string cmd_data)
        {
            com_cmd_file_set("DOWN/Command/" + cmd_data, "0");
        }

        /// <summary>
        /// UUSTART and UUEND are control commands carried by the file name; any other UU text is
        /// written as the body of the single file "UU Chat", so a second message sent before the
        /// poller reads the first replaces it.
        /// </summary>
        public void com_chat_set(string cmd_data)
        {
            if (cmd_data == "UUSTART")
            {
                com_cmd_file_set("DOWN/Command/" + cmd_data, "0");
                return;
            }
            if (cmd_data == "UUEND")
            {
                com_cmd_file_set("DOWN/Command/" + cmd_data, "0");
                return;
            }
            com_cmd_file_set("DOWN/Command/UU Chat", cmd_data);
        }

        /// <summary>
        /// Writes chat text to UP/WEnd/CHAT, where com_Check_file_UP picks it up and forwards it on
        /// the chat socket.
        /// </summary>
        public void tcp_set_chat(string cmd_data)
        {
            com_cmd_file_set("UP/WEnd/CHAT", cmd_data);
        }

        /// <summary>
        /// Writes the command as a file name in UP/WEnd; "END" and "CL" there trigger the replies
        /// in com_UP_Check.
        /// </summary>
        public void tcp_set_cmd(string cmd_data)
        {
            com_cmd_file_set("UP/WEnd/" + cmd_data, "0");
        }

        /// <summary>
        /// Creates a marker file in UP/Version whose name is what VG returns to the peer.
        /// </summary>
        public void tcp_ver_set(string cmd_data)
        {
            com_cmd_file_set("UP/Version/" + cmd_data, "0");
        }


        /// <summary>
        /// Deletes a file or folder under WebSVR; errors, including a missing target, are ignored.
        /// </summary>
        public void com_dir_file_del(string fname)
        {
            try
            {
                Uri url = new Uri(WebSVR + fname);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.KeepAlive = false;
                req.Method = "DELETE";
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                req.Abort();
            }
            catch { }
        }

        /// <summary>
        /// Unlike the other calls, this authenticates with a NetworkCredential instead of the
        /// preset header, and an empty fname deletes the WebSVR folder itself.
        /// </summary>
        public void com_dir_del(string fname)
        {
            try
            {
                NetworkCredential cred = new NetworkCredential();
                cred.UserName = g_User;
                cred.Password = g_Passwd;
                string ss = WebSVR + fname;
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(ss);
                req.Credentials = cred;
                req.Method = "DELETE";
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                req.Abort();
            }
            catch { }
        }

        /// <summary>
        /// Creates a folder with MKCOL; it returns false on any error, including a folder that
        /// already exists or a missing parent.
        /// </summary>
        public bool com_dir_add(string fname)
        {
            try
            {
                Uri url = new Uri(WebSVR + fname);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "MKCOL";
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                req.Abort();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /////////////////////////////
        public void com_DOWN_Check(object sender, ElapsedEventArgs e)
        {
            // Timer handler for the client side: it sends one DOWN/Command result per tick to the
            // peer on port 2018 as UTF-8, with no line terminator.
            try
            {
                if (Time1_flg)
                {
                    return;
                }
                Time1_flg = true;

                // This is either the command name or, for a "UU Chat" entry, the chat body itself.
                string sBuff = com_Check_file_DOWN();
                if (sBuff != "0")
                {
                    Byte[] data = System.Text.Encoding.UTF8.GetBytes(sBuff.ToCharArray());
                    sock_c.Send(data);
                }
                Time1_flg = false;
            }
            catch
            {
                Time1_flg = false;
            }
        }

        /// <summary>
        /// Takes the first entry in DOWN/Command and deletes it; for a "UU Chat" entry the file
        /// body is returned in place of the name, and "0" means nothing to send.
        /// </summary>
        public string com_Check_file_DOWN()
        {
            string sDir = "DOWN/Command/";
            string ret_Name = "";
            try
            {
                string sDir2 = WebSVR + sDir;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sDir2);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "PROPFIND";
                req.Headers.Add("Depth", "1");
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream st = res.GetResponseStream();
                XmlReader reader = XmlReader.Create(st);
                XElement doc = XElement.Load(reader);
                var fileNames = from x in doc.Elements()
                                where x.Element("{DAV:}href").Value != (sDir2)
                                select new { href = x.Element("{DAV:}href").Value };
                foreach (var fileName in fileNames)
                {
                    ret_Name = fileName.href.Replace(WebCDir + sDir, "");
                    if (ret_Name != "")
                    {
                        ret_Name = ret_Name.Replace("%20", " ");
                        break;
                    }
                }
                res.Close();
                st.Close();
                req.Abort();
                if (ret_Name == "")
                { 
                    return "0"; 
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("TSE10:" + e.Message);
                return "0";
            }
            if (0 <= ret_Name.IndexOf("UU Chat"))
            {
                // If the download fails, "0" is returned and the file is kept, so the chat is
                // delivered on a later tick.
                string sBuff = com_chat_file(sDir + "UU Chat");
                if (sBuff == null) return "0";
                com_dir_file_del(sDir + ret_Name);
                ret_Name = sBuff;
            }
            else
            {
                com_dir_file_del(sDir + ret_Name);
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss(fff))" + " DOW=") + ret_Name);
            return ret_Name;
        }

        // Network Read (データ受信時の処理) ==============================
        private void ReceiveCallback(IAsyncResult asyncResult)
        {
            // The socket travels as the async state object; an EndReceive error stops reading for
            // good, because no new receive is posted.
            Socket stateObject = asyncResult.AsyncState as Socket;
            // 受信完了
            int receiveSize = -1;

            try
            {
                receiveSize = stateObject.EndReceive(asyncResult);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // エラーが起こるたびに処理ループできないので
                // 明示的にreturn

                return;
            }

            // Data is only logged. A zero-byte read means the peer closed, and without a new
            // BeginReceive the loop ends.
            if (receiveSize > 0)
            {
                Console.WriteLine("SED2:IN");
                Console.WriteLine(System.Text.Encoding.UTF8.GetString(Buffer, 0, receiveSize));

                // 再受信開始（受信バッファを先頭から、非同期受信開始）
                stateObject.BeginReceive(
                   Buffer, 0 /*receiveStart*/, this.Buffer.Length, SocketFlags.None,
                   new AsyncCallback(ReceiveCallback), stateObject);
            }
        }

        // ===========================================
        // File Download
        // ===========================================
        public bool tcp_Cipher(int w_flg, string s_id)
        {
            // Returns true once the remote folder for s_id is ready. remote.txt must have an
            // encrypted first line that decrypts to at least host:user:password; other lines are
            // ignored.
            bool ret_flg = false;
            try
            {
                WebClient u = new WebClient();

                // ダウンロードする相対パスを取得 ==============================
                string sDir = NET_GET_FILE_DIR + "remote.txt";
                Byte[] data = u.DownloadData(sDir);
                u.Dispose();

                sDir = System.Text.Encoding.UTF8.GetString(data);
                string[] aryDir = sDir.Split('\n');
                if (aryDir[0] != "")
                {
                    // Decoding
                    string sDDir = DecryptString(aryDir[0], "<password>");
                    string[] aryURL = sDDir.Split(':');
                    if (Cipher_cnt <= aryURL.Length)
                    {
                        WebSVR = "https://" + aryURL[0] + WebDir;  // URL
                        Console.WriteLine(WebSVR);
                        g_User = aryURL[1];                     // UserID
                        g_Passwd = aryURL[2];                   // Password
                        // WebCDir gets the id so that the hrefs from the id folder can be turned
                        // into bare names.
                        WebCDir = WebDir + s_id + "/";
                        // Create Convert Code
                        string strEnc = g_User + ":" + g_Passwd;
                        byte[] encBytes = Encoding.ASCII.GetBytes(strEnc);
                        string strAuth = Convert.ToBase64String(encBytes);
                        g_Convert = "Basic " + strAuth;

                        // DIR設定--------------------------------
                        if (com_Check_Dir(WebDir, s_id + "/"))
                        {
                            // Delete 全ファイルの削除
                            if (w_flg == 1)
                            {
                                // w_flg 1 deletes the whole id folder when it exists, then falls
                                // through to recreate it and every folder in Ndir. Any other value
                                // resets only UP/File and UP/WEnd and returns true without
                                // checking the result of those calls.
                                com_dir_del("");
                            }
                            else
                            {
                                // 初期ファイルの削除
                                com_dir_del(IniDir + "/");
                                com_dir_del(IniDir2 + "/");
                                // 初期ファイルの追加
                                com_dir_add(IniDir);
                                com_dir_add(IniDir2);
                                return true;
                            }
                        }
                        else
                        {
                            // w_flg 2 means use an existing folder only, so a missing folder fails
                            // here.
                            if (w_flg == 2)
                            {
                                return ret_flg;
                            }
                        }
                        // ---------------------------------
                        // 標準設定
                        // ディレクトリの作成
                        // 追加ディレクトリの作成
                        if (com_dir_add(""))
                        {
                            // Subfolders are created only when creating the id folder succeeds;
                            // their own results are not checked.
                            for (int N = 0; N < Ndir.Length; N++)
                            {
                                com_dir_add(Ndir[N]);
                            }
                            ret_flg = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return ret_flg;
        }

        /// <summary>
        /// Besides checking, this permanently appends check_d to WebSVR before the request, even if
        /// the request fails. That is how WebSVR gets the id folder. It returns true when the
        /// listing of the old base contains an href equal to check_d once no_dir is removed; for
        /// example "/OPRATE/abc/" minus "/OPRATE/" gives "abc/".
        /// </summary>
        public bool com_Check_Dir(string no_dir, string check_d)
        {
            bool f_flg = false;
            string w_svr = "";
            try
            {
                w_svr = WebSVR;
                WebSVR += check_d;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(w_svr);
                req.Headers[HttpRequestHeader.Authorization] = g_Convert;
                req.Method = "PROPFIND";
                req.Headers.Add("Depth", "1");
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream st = res.GetResponseStream();
                XmlReader reader = XmlReader.Create(st);
                XElement doc = XElement.Load(reader);

                var fileNames = from x in doc.Elements()
                                where x.Element("{DAV:}href").Value != (w_svr)
                                select new { href = x.Element("{DAV:}href").Value };
                string ow_n = "";
                foreach (var fileName in fileNames)
                {
                    ow_n = fileName.href.Replace(no_dir, "");
                    if ((ow_n != "") && (ow_n == check_d))
                    {
                        f_flg = true;
                        break;
                    }
                }
                res.Close();
                st.Close();
                req.Abort();
            }
            catch { }
            return f_flg;
        }

        /// <summary>
        /// Base64 decoding and decryption with the Rijndael class defaults (256-bit key, 128-bit
        /// block, CBC, PKCS7 padding). A wrong password or bad padding throws, which tcp_Cipher
        /// catches and reports as false.
        /// </summary>
        public static string DecryptString(string sourceString, string password)
        {
            var rijndael = new RijndaelManaged();
            byte[] key, iv;
            GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            var sourceBytes = Convert.FromBase64String(sourceString);

            var decryptor = rijndael.CreateDecryptor();
            var targetBytes = decryptor.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);

            decryptor.Dispose();
            decryptor = null;

            return Encoding.UTF8.GetString(targetBytes);
        }

        /// <summary>
        /// PBKDF2 (Rfc2898DeriveBytes, 1000 iterations) with a fixed salt. Key and IV come one
        /// after the other from one stream: for the default sizes, that is 32 bytes of key, then
        /// the next 16 bytes as IV, so the same password always gives the same pair.
        /// </summary>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            var salt = System.Text.Encoding.UTF8.GetBytes("<salt-placeholder>");
            var pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
            pbkdf2.IterationCount = 1000;
            key = pbkdf2.GetBytes(keySize / 8);
            iv = pbkdf2.GetBytes(blockSize / 8);
        }
    }
}
