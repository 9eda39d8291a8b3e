// A stand-in for the temperature logger device: speaks the logger's serial protocol
// (frames 36, cmd, n, payload, 85; replies carry cmd | 0x80) on one end of a pty pair.
// Build: mcs -out:stubs/bin/LoggerStandIn.exe stubs/LoggerStandIn.cs
// Run:   mono stubs/bin/LoggerStandIn.exe --tty PATH [--serial XXXX] [--password XXXX]
//        [--no-restore] [--bad-bank N] [--battery-ma N] [--battery-mv N] [temperatures...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

class LoggerStandIn
{
    const int Capacity = 100000;
    static readonly object Gate = new object();
    static readonly byte[] Mem = new byte[256];
    static readonly List<int> Temps = new List<int>();
    static readonly List<int> Records = new List<int>();
    static FileStream port;
    static string serial = "T001";
    static int badBank, batteryMa = 12, batteryMv = 3000, liveIndex, uploadCursor, uploadCount;
    static byte[] preset;          // payload of the last preset (17 bytes), null after a format
    static bool recording;
    static DateTime firstRecord;
    static int interval = 1;

    static int Main(string[] args)
    {
        StreamWriter stdout = new StreamWriter(Console.OpenStandardOutput());
        stdout.AutoFlush = true;
        Console.SetOut(stdout);
        for (int i = 0; i < 256; i++)
        {
            Mem[i] = (i >= 90 && i <= 95) ? (byte)0 : (i >= 99 && i <= 114) ? (byte)' ' : (byte)0xFF;
        }
        string tty = null;
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--tty": tty = args[++i]; break;
                    case "--serial": serial = (args[++i] + "    ").Substring(0, 4); break;
                    case "--password":
                        byte[] p = Encoding.ASCII.GetBytes(args[++i]);
                        for (int k = 0; k < 4; k++)
                        {
                            Mem[k] = k < p.Length ? p[k] : (byte)0;
                        }
                        break;
                    case "--no-restore": Mem[0x62] = 0x80; break;
                    case "--bad-bank": badBank = int.Parse(args[++i]); break;
                    case "--battery-ma": batteryMa = int.Parse(args[++i]); break;
                    case "--battery-mv": batteryMv = int.Parse(args[++i]); break;
                    default:
                        Temps.Add((int)Math.Round(double.Parse(args[i], CultureInfo.InvariantCulture) * 10));
                        break;
                }
            }
        }
        catch (Exception)
        {
            tty = null;
        }
        if (tty == null)
        {
            Console.Error.WriteLine("usage: LoggerStandIn.exe --tty PATH [--serial XXXX] [--password XXXX] [--no-restore]"
                + " [--bad-bank N] [--battery-ma N] [--battery-mv N] [temperatures...]");
            return 2;
        }
        if (Temps.Count == 0)
        {
            Temps.AddRange(new int[] { 250, 255, 260 });
        }
        Thread ticker = new Thread(Tick);
        ticker.IsBackground = true;
        ticker.Start();
        try
        {
            port = new FileStream(tty, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }
        catch (IOException e)
        {
            Console.Error.WriteLine("cannot open " + tty + ": " + e.Message);
            return 1;
        }
        Console.WriteLine("logger stand-in on " + tty + ", serial " + serial);
        try
        {
            Serve();
        }
        catch (IOException e)
        {
            Console.WriteLine("port closed: " + e.Message);
        }
        return 0;
    }

    // Reads frames (36, cmd, n, payload, 85) and answers each; a partial frame older than 300 ms is dropped.
    static void Serve()
    {
        List<byte> buf = new List<byte>();
        byte[] chunk = new byte[4096];
        DateTime last = DateTime.Now;
        while (true)
        {
            int got = port.Read(chunk, 0, chunk.Length);
            if (got <= 0)
            {
                Console.WriteLine("port closed");
                return;
            }
            if ((DateTime.Now - last).TotalMilliseconds > 300 && buf.Count > 0)
            {
                Console.WriteLine("dropped " + Hex(buf.ToArray(), buf.Count));
                buf.Clear();
            }
            last = DateTime.Now;
            for (int i = 0; i < got; i++)
            {
                buf.Add(chunk[i]);
            }
            while (buf.Count > 0)
            {
                int start = buf.IndexOf(36);
                if (start != 0)
                {
                    Console.WriteLine("dropped " + Hex(buf.ToArray(), start < 0 ? buf.Count : start));
                    buf.RemoveRange(0, start < 0 ? buf.Count : start);
                    continue;
                }
                if (buf.Count < 3 || buf.Count < buf[2] + 4)
                {
                    break;
                }
                int n = buf[2];
                if (buf[n + 3] != 85)
                {
                    buf.RemoveAt(0);
                    continue;
                }
                byte[] frame = buf.GetRange(0, n + 4).ToArray();
                buf.RemoveRange(0, n + 4);
                Console.WriteLine("<- " + Hex(frame, frame.Length));
                byte[] payload = new byte[n];
                Array.Copy(frame, 3, payload, 0, n);
                lock (Gate)
                {
                    try
                    {
                        Handle(frame[1], payload);
                    }
                    catch (IndexOutOfRangeException)
                    {
                        Console.WriteLine("frame too short for command " + frame[1]);
                    }
                }
            }
        }
    }

    static void Handle(byte cmd, byte[] p)
    {
        switch (cmd)
        {
            case 9:
                bool none = Mem[0] == 0xFF && Mem[1] == 0xFF && Mem[2] == 0xFF && Mem[3] == 0xFF;
                bool master = p[0] == 0x12 && p[1] == 0x34 && p[2] == 0x56 && p[3] == 0x78;
                bool same = p[0] == Mem[0] && p[1] == Mem[1] && p[2] == Mem[2] && p[3] == Mem[3];
                Reply(cmd, master ? (byte)0 : none ? (byte)1 : same ? (byte)0 : (byte)255);
                break;
            case 7:
                byte[] id = Encoding.ASCII.GetBytes(serial);
                Reply(cmd, 0, id[0], id[1], id[2], id[3]);
                break;
            case 0x70:
                Reply(cmd, 0, 0, p[2], Mem[p[2]]);
                break;
            case 0x71:
                Mem[p[2]] = p[3];
                Reply(cmd, 0, 0, p[2], p[3], 0);
                break;
            case 3:
                DateTime set;
                try
                {
                    set = new DateTime(2000 + p[10], p[11], p[12], p[13], p[14], p[15]);
                }
                catch (ArgumentException)
                {
                    set = DateTime.Now;
                }
                Start(p, set.AddSeconds(BitConverter.ToUInt32(p, 6)));
                Reply(cmd, 0);
                break;
            case 10:
                DateTime now = DateTime.Now;
                Start(new byte[] { 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, (byte)(now.Year - 2000), (byte)now.Month,
                    (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second, 1 },
                    now.AddMilliseconds(-now.Millisecond));
                Reply(cmd, 0);
                break;
            case 4:
                TakeDueRecords();
                recording = false;
                Console.WriteLine("recording stopped, " + Records.Count + " records kept");
                Reply(cmd, 0);
                break;
            case 2:
                Records.Clear();
                preset = null;
                recording = false;
                Console.WriteLine("formatted");
                Reply(cmd, 0);
                break;
            case 5:
                Reply(cmd, p[0], p[1], 0);
                break;
            case 1:
                int t = Measure(Temps[liveIndex++ % Temps.Count]);
                Reply(cmd, (byte)t, (byte)(t >> 8));
                break;
            case 6:
                int v = p[0] == 0 ? batteryMa : batteryMv;
                Reply(cmd, (byte)v, (byte)(v >> 8));
                break;
            case 8:
                Console.WriteLine("LED1 " + ((p[0] & 1) != 0 ? "on" : "off") + ", LED2 " + ((p[0] & 2) != 0 ? "on" : "off"));
                Reply(cmd, 0);
                break;
            case 11:
                Reply(cmd, p[0] == badBank ? (byte)1 : (byte)0);
                break;
            case 32:
                TakeDueRecords();
                uploadCursor = 0;
                uploadCount = preset == null ? 0 : Records.Count;
                byte[] h = new byte[27];
                for (int i = 0; i < 18; i++)
                {
                    h[i] = preset == null ? (byte)0xFF : i < 16 ? preset[i] : Mem[69 + i - 16];
                }
                for (int i = 0; i < 4; i++)
                {
                    h[18 + i] = h[22 + i] = (byte)(uploadCount >> (8 * i));
                }
                Reply(cmd, h);
                break;
            case 34:
                int k = Math.Min(32, uploadCount - uploadCursor);
                byte[] r = new byte[2 * k];
                for (int i = 0; i < k; i++)
                {
                    r[2 * i] = (byte)Records[uploadCursor + i];
                    r[2 * i + 1] = (byte)(Records[uploadCursor + i] >> 8);
                }
                uploadCursor += k;
                Reply(cmd, r);
                break;
            case 33:
                Reply(cmd);
                break;
            default:
                Console.WriteLine("unknown command " + cmd + ", no reply");
                break;
        }
    }

    static void Start(byte[] header, DateTime first)
    {
        preset = header;
        interval = Math.Max(1, (int)BitConverter.ToUInt32(header, 2));
        firstRecord = first;
        Records.Clear();
        recording = true;
        Console.WriteLine("recording: first record at " + first.ToString("yyyy-MM-dd HH:mm:ss") + ", every " + interval + " s");
    }

    static void Tick()
    {
        while (true)
        {
            lock (Gate)
            {
                TakeDueRecords();
            }
            Thread.Sleep(100);
        }
    }

    // Appends the records that are due by now: record i at firstRecord + i * interval.
    static void TakeDueRecords()
    {
        if (!recording)
        {
            return;
        }
        double since = (DateTime.Now - firstRecord).TotalSeconds;
        long due = since < 0 ? 0 : Math.Min(Capacity, (long)(since / interval) + 1);
        while (Records.Count < due)
        {
            int t = Measure(Temps[Records.Count % Temps.Count]);
            Records.Add(t);
            Console.WriteLine("record " + (Records.Count - 1) + " at "
                + firstRecord.AddSeconds((double)(Records.Count - 1) * interval).ToString("HH:mm:ss") + ": " + Tenths(t));
        }
    }

    // Adds the calibration (0x60, 0x61) and keeps the highest value (71, 72) up to date.
    static int Measure(int raw)
    {
        int t = raw + Decode(0x60);
        if (Mem[71] == 0xFF || t > Decode(71))
        {
            Mem[71] = (byte)(t / 10 + 50);
            Mem[72] = (byte)(t > -10 ? t % 10 : -(t % 10));
        }
        return t;
    }

    // Whole degrees + 50 at addr, tenths digit at addr + 1, the sign taken from the whole part;
    // with a whole part of 0 the digit carries it (-0.5 is 50, -5).
    static int Decode(int addr)
    {
        if (Mem[addr] == 0xFF)
        {
            return 0;
        }
        int whole = Mem[addr] - 50;
        int tenths = whole == 0 ? (sbyte)Mem[addr + 1] : Mem[addr + 1] == 0xFF ? 0 : Mem[addr + 1];
        return whole * 10 + (whole < 0 ? -tenths : tenths);
    }

    static void Reply(byte cmd, params byte[] payload)
    {
        byte[] f = new byte[payload.Length + 4];
        f[0] = 36;
        f[1] = (byte)(cmd | 0x80);
        f[2] = (byte)payload.Length;
        payload.CopyTo(f, 3);
        f[f.Length - 1] = 85;
        port.Write(f, 0, f.Length);
        port.Flush();
        Console.WriteLine("-> " + Hex(f, f.Length));
    }

    static string Tenths(int t)
    {
        return (t / 10.0).ToString("0.0", CultureInfo.InvariantCulture);
    }

    static string Hex(byte[] b, int count)
    {
        StringBuilder s = new StringBuilder();
        for (int i = 0; i < count; i++)
        {
            s.Append(i > 0 ? " " : "").Append(b[i].ToString("x2"));
        }
        return s.ToString();
    }
}
