// Stand-in for the BMS board's serial (RS485/UART) port: reads requests from the device side of a
// pty pair (default /tmp/bmsdev-tty, env BMS_TTY), frames them by length and CRC, and writes the replies.
namespace BmsDevice;

public static class Serial
{
    public static void Listen()
    {
        string path = Environment.GetEnvironmentVariable("BMS_TTY") ?? "/tmp/bmsdev-tty";
        while (true)
        {
            try
            {
                using var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                Console.WriteLine("BmsDevice: serial on " + path);
                Pump(fs);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Thread.Sleep(500);
            }
        }
    }

    static void Pump(Stream s)
    {
        var buf = new byte[4096];
        int len = 0;
        while (true)
        {
            int n = s.Read(buf, len, buf.Length - len);
            if (n <= 0) { Thread.Sleep(50); continue; }
            len += n;
            while (len > 0)
            {
                int flen = Modbus.FrameLength(buf, len);
                if (flen < 0 || flen > buf.Length) { Drop(buf, ref len, 1); continue; }
                if (flen == 0 || len < flen) break;
                var frame = buf[..flen];
                var reply = Modbus.Handle(frame, flen);
                if (reply == null && !Modbus.CrcOk(frame, flen)) { Drop(buf, ref len, 1); continue; }
                Drop(buf, ref len, flen);
                if (reply != null) { s.Write(reply, 0, reply.Length); s.Flush(); }
            }
        }
    }

    static void Drop(byte[] buf, ref int len, int n)
    {
        Buffer.BlockCopy(buf, n, buf, 0, len - n);
        len -= n;
    }
}
