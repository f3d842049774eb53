using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using SDE2_tcp;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    // The Remote bridge (SDE2_tcp) against the WebDAV stand-in: a Client side and a Master side of one session,
    // as the two copies of the program hold them.
    public class BridgeTests
    {
        private readonly string id = "b" + Guid.NewGuid().ToString("N").Substring(0, 8);

        // A side of the session: the Client (w_flg 1) makes it, the Master (2) joins it.
        private sde2_tcp Side(int w_flg)
        {
            RemoteTests.EnsureWebdav();
            sde2_tcp side = new sde2_tcp();
            side.tcp_init();
            Assert.True(side.tcp_Cipher(w_flg, id));
            return side;
        }

        private static T Field<T>(sde2_tcp side, string name)
        {
            return (T)typeof(sde2_tcp).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(side);
        }

        // The server cannot read the session's file (as on a server error) until readable is set again.
        private void Readable(string file, bool readable)
        {
            string dir = Environment.GetEnvironmentVariable("WEBDAV_DIR") ?? "/tmp/sde2-webdav";
            RemoteTests.Run("chmod", (readable ? "644" : "000") + " \"" + Path.Combine(dir, "www", "OPRATE", id, file) + "\"", null);
        }

        private static void Until(Func<bool> cond)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!cond())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }

        private static string Read(Socket s)
        {
            s.ReceiveTimeout = 10000;
            byte[] buf = new byte[1024];
            return Encoding.UTF8.GetString(buf, 0, s.Receive(buf));
        }

        [Fact]
        public void Files_NotStoredOrNotHandedOut_AreNotTakenAsDone()
        {
            sde2_tcp client = Side(1);
            sde2_tcp master = Side(2);
            string dir = Path.Combine(Path.GetTempPath(), id);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "web_dir.zip"), "zip");

            // an upload: true when the server did not store it (here a folder it lacks), then tried again
            Assert.True(client.com_file_set(Path.Combine(dir, "web_dir.zip"), "UP/None/x"));
            Assert.False(client.tcp_set_file(dir, "web_dir.zip"));

            // a download the server fails leaves the file there for the next try
            Readable("UP/File/Zip", false);
            master.tcp_get_zip("W", dir);
            Assert.True(master.com_Check_file("UP/File/", "Zip"));
            Readable("UP/File/Zip", true);
            File.Delete(Path.Combine(dir, "web_dir.zip"));
            master.tcp_get_zip("W", dir);
            Assert.Equal("zip", File.ReadAllText(Path.Combine(dir, "web_dir.zip")));
            Assert.False(master.com_Check_file("UP/File/", "Zip"));

            // so does a chat line, each way
            client.tcp_set_chat("UU hello");
            Readable("UP/WEnd/CHAT", false);
            Assert.Equal("0", master.com_Check_file_UP());
            Readable("UP/WEnd/CHAT", true);
            Assert.Equal("CHAT", master.com_Check_file_UP());
            Assert.Equal("UU hello", Field<string>(master, "chat_data"));
            master.com_chat_set("UU hi");
            Readable("DOWN/Command/UU Chat", false);
            Assert.Equal("0", client.com_Check_file_DOWN());
            Readable("DOWN/Command/UU Chat", true);
            Assert.Equal("UU hi", client.com_Check_file_DOWN());
        }

        [Fact]
        public void MasterSide_TakesShortMessages_EndsWhenTheProgramCloses()
        {
            sde2_tcp client = Side(1);
            sde2_tcp master = Side(2);
            master.tcp_start();
            try
            {
                using (TcpClient program = new TcpClient("127.0.0.1", 2016))
                {
                    program.GetStream().Write(Encoding.UTF8.GetBytes("X"), 0, 1);
                    Thread.Sleep(500);
                    program.GetStream().Write(Encoding.UTF8.GetBytes("KC PS UP\r\n"), 0, 10);
                    Until(() => client.com_Check_file("DOWN/Command/", "KC PS UP"));
                }
                Assert.True(Field<Thread>(master, "tMain").Join(5000));
            }
            finally
            {
                master.tcp_end();
            }
        }

        [Fact]
        public void Polling_GoesOnAfterASendFails()
        {
            sde2_tcp client = Side(1);
            sde2_tcp master = Side(2);
            TcpListener program = new TcpListener(IPAddress.Parse("127.0.0.1"), 2018);
            program.Start();
            master.tcp_start();
            try
            {
                // Master side: END with no program connected yet, then with one
                client.tcp_set_cmd("END");
                Until(() => !client.com_Check_file("UP/WEnd/", "END"));
                using (TcpClient m = new TcpClient("127.0.0.1", 2016))
                {
                    Until(() => Field<Socket>(master, "newSock") != null);
                    client.tcp_set_cmd("END");
                    Assert.Equal("SE END\r\n", Read(m.Client));
                }

                // Client side: a command to a program that reset the connection, then to the next connection
                client.tcp_client_start();
                Socket gone = program.AcceptSocket();
                gone.LingerState = new LingerOption(true, 0);
                gone.Close();
                master.com_cmd_set("KC PS UP");
                Until(() => !master.com_Check_file("DOWN/Command/", "KC PS UP"));
                client.tcp_client_end();
                client.tcp_client_start();
                using (Socket s = program.AcceptSocket())
                {
                    master.com_cmd_set("KC PS DOWN");
                    Assert.Equal("KC PS DOWN", Read(s));
                }
            }
            finally
            {
                client.tcp_client_end();
                master.tcp_end();
                program.Stop();
            }
        }
    }
}
