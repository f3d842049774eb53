// STAND-IN, not a splicer: a plain console program that lets Splice Data Explorer 2 run without a device.
// It listens on TCP (Wi-Fi side), plays one model (S179, S185, S124) and answers the protocol the program
// speaks with what its memory file holds; it does not rebuild what a splicer does.
// Usage: mono Splicer.exe <MODEL> <memory-file> [address=127.0.0.1] [port=2016]
//
// Memory file: lines "= <command>" each followed by the lines of that command's answer ("#" lines are
// comments). A command without a block is answered "SE <first word>". Images are drawn, not stored:
// "CL A" the screen, "CD S|E|A|C <no> X|Y" a capture ("CD C" only when "CD C <no> D" is held).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class Splicer
{
    static string model;
    static string file;
    static List<string> lines = new List<string>();
    static object gate = new object();
    static string lastKey = "KEY -";
    static int screens = 0;
    static int open = 0;

    static void Main(string[] args)
    {
        model = args[0];
        file = args[1];
        IPAddress address = IPAddress.Parse(args.Length > 2 ? args[2] : "127.0.0.1");
        int port = args.Length > 3 ? int.Parse(args[3]) : 2016;
        lines.AddRange(File.ReadAllLines(file));
        TcpListener listener = new TcpListener(address, port);
        listener.Start();
        Console.WriteLine("Splicer stand-in " + model + " on " + address + ":" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Console.WriteLine("connections " + Interlocked.Increment(ref open));
            Thread t = new Thread(() => { Serve(client); Console.WriteLine("connections " + Interlocked.Decrement(ref open)); });
            t.IsBackground = true;
            t.Start();
        }
    }

    // One client: each read is one command (sent bare over Wi-Fi; CR LF tolerated).
    static void Serve(TcpClient client)
    {
        try
        {
            NetworkStream stream = client.GetStream();
            byte[] buf = new byte[65536];
            int n;
            while ((n = stream.Read(buf, 0, buf.Length)) > 0)
            {
                foreach (string part in Encoding.UTF8.GetString(buf, 0, n).Split('\r', '\n'))
                {
                    string cmd = part.Trim();
                    if (cmd.Length == 0) continue;
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " CMD: " + cmd);
                    if (cmd == "RS")
                    {
                        Thread.Sleep(1000);  // a splicer takes a moment to restart (the program marks its reconnect meanwhile)
                        Console.WriteLine("RS: connection closed");
                        client.Close();
                        return;
                    }
                    lock (gate)
                    {
                        Answer(stream, cmd);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("connection: " + ex.Message);
        }
        client.Close();
    }

    static void Answer(NetworkStream stream, string cmd)
    {
        string[] w = cmd.Split(' ');
        if (cmd == "CL A")
        {
            screens++;
            Thread.Sleep(100);  // about the pace of a device's screen
            SendImage(stream, null, Draw(Color.FromArgb(0, 40, 90), model, lastKey, "SCREEN " + screens));
            return;
        }
        if (cmd == "CL AD" || w[0] == "KC" || w[0] == "TC")
        {
            lastKey = cmd == "CL AD" ? "KEY DISPLAY" : w[0] == "KC" ? "KEY " + w[w.Length - 1] : "TOUCH " + cmd.Substring(3);
            Text(stream, cmd);
            return;
        }
        if (w[0] == "CD" && w.Length == 4 && (w[3] == "X" || w[3] == "Y") && (w[1] != "C" || Find("CD C " + w[2] + " D") >= 0))
        {
            string kind = w[1] == "S" ? "SPLICE" : w[1] == "E" ? "ERROR" : w[1] == "A" ? "ARC CHECK" : "CAPTURE";
            SendImage(stream, "CD " + w[1] + " " + w[2] + " " + w[3] + " ", Draw(Color.FromArgb(20, 20, 20), kind, "No. " + w[2], "VIEW " + w[3]));
            return;
        }
        if (w[0] == "PC" && w.Length > 5 && w[1] == "W")
        {
            if (Write(w)) Text(stream, cmd); else Text(stream, "SE PC");
            return;
        }
        if (w[0] == "UP" && w.Length == 3 && w[1] == "AP")
        {
            Update(stream, int.Parse(w[2]));
            return;
        }
        int i = Find(cmd);
        if (i < 0)
        {
            Text(stream, "SE " + w[0]);
            return;
        }
        StringBuilder sb = new StringBuilder();
        for (i++; i < lines.Count && !lines[i].StartsWith("= "); i++)
        {
            if (lines[i].Length == 0 || lines[i].StartsWith("#")) continue;
            sb.Append(lines[i] + "\r\n");
        }
        Send(stream, Encoding.UTF8.GetBytes(sb.ToString()));
    }

    // The line of "= cmd", or -1.
    static int Find(string cmd)
    {
        return lines.IndexOf("= " + cmd);
    }

    static void Text(NetworkStream stream, string line)
    {
        Send(stream, Encoding.UTF8.GetBytes(line + "\r\n"));
    }

    static void Send(NetworkStream stream, byte[] b)
    {
        stream.Write(b, 0, b.Length);
    }

    // PC W ddd ALL_X NAME raw [NAME raw ...] (or all raw values in order): changes the values held for
    // PC R ddd ALL_X and writes the file back.
    static bool Write(string[] w)
    {
        int i = Find("PC R " + w[2] + " " + w[3]);
        if (i < 0) return false;
        string[] held = lines[i + 1].Split(' ');
        bool found = false;
        for (int k = 4; k + 1 < w.Length; k += 2)
        {
            for (int j = 4; j + 1 < held.Length; j += 2)
            {
                if (held[j] == w[k])
                {
                    held[j + 1] = w[k + 1];
                    found = true;
                }
            }
        }
        if (!found && w.Length - 4 == (held.Length - 4) / 2)
        {
            // values only, in the order PC R gives them
            for (int k = 4; k < w.Length; k++) held[4 + (k - 4) * 2 + 1] = w[k];
            found = true;
        }
        if (!found) return false;
        lines[i + 1] = string.Join(" ", held);
        File.WriteAllLines(file, lines.ToArray());
        return true;
    }

    // UP AP n: a line, n bytes (the program sends 8192-byte packets), a line.
    static void Update(NetworkStream stream, int size)
    {
        Text(stream, "UP AP " + size);
        byte[] buf = new byte[8192];
        int got = 0;
        MemoryStream all = new MemoryStream();
        while (got < size)
        {
            int n = stream.Read(buf, 0, Math.Min(buf.Length, size - got));
            if (n == 0) break;
            got += n;
            all.Write(buf, 0, n);
        }
        Console.WriteLine("UP AP received " + got + " bytes");
        Console.WriteLine("UP AP MD5 " + BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(all.ToArray())));
        Text(stream, "UP AP END");
    }

    // 320x240 picture with three lines of text.
    static Bitmap Draw(Color back, string a, string b, string c)
    {
        Bitmap bmp = new Bitmap(320, 240, PixelFormat.Format24bppRgb);
        using (Graphics g = Graphics.FromImage(bmp))
        using (Font font = new Font(FontFamily.GenericSansSerif, 20))
        {
            g.Clear(back);
            g.DrawRectangle(Pens.White, 4, 4, 311, 231);
            g.DrawString(a, font, Brushes.White, 20, 30);
            g.DrawString(b, font, Brushes.Yellow, 20, 100);
            g.DrawString(c, font, Brushes.LightGreen, 20, 170);
        }
        return bmp;
    }

    // A 24-bit BMP (54-byte header, 230,454 bytes), sent in several writes, the header first.
    static void SendImage(NetworkStream stream, string header, Bitmap bmp)
    {
        byte[] b = new byte[54 + 320 * 240 * 3];
        b[0] = (byte)'B';
        b[1] = (byte)'M';
        BitConverter.GetBytes(b.Length).CopyTo(b, 2);
        BitConverter.GetBytes(54).CopyTo(b, 10);
        BitConverter.GetBytes(40).CopyTo(b, 14);
        BitConverter.GetBytes(320).CopyTo(b, 18);
        BitConverter.GetBytes(240).CopyTo(b, 22);
        BitConverter.GetBytes((short)1).CopyTo(b, 26);
        BitConverter.GetBytes((short)24).CopyTo(b, 28);
        BitConverter.GetBytes(320 * 240 * 3).CopyTo(b, 34);
        BitmapData d = bmp.LockBits(new Rectangle(0, 0, 320, 240), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
        for (int y = 0; y < 240; y++)
        {
            System.Runtime.InteropServices.Marshal.Copy(d.Scan0 + (239 - y) * d.Stride, b, 54 + y * 960, 960);
        }
        bmp.UnlockBits(d);
        bmp.Dispose();
        if (header == null)
        {
            // the screen: the BMP header, then the rest
            stream.Write(b, 0, 54);
            stream.Write(b, 54, b.Length - 54);
            return;
        }
        // a capture: "CD S <no> X <size> " and the BMP, then its last bytes later: the program reads the size
        // on its first read past 30 bytes and sees the end only on a later read (else it waits 2 s, and its
        // next command may drop the connection); each of its reads is slow, so the header does not go alone
        byte[] h = Encoding.ASCII.GetBytes(header + b.Length + " ");
        byte[] first = new byte[h.Length + b.Length - 4096];
        h.CopyTo(first, 0);
        Array.Copy(b, 0, first, h.Length, b.Length - 4096);
        Send(stream, first);
        Thread.Sleep(300);
        stream.Write(b, b.Length - 4096, 4096);
    }
}
