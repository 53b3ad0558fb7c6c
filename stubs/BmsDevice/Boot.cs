// Stand-in for the BMS board's boot loader: firmware upgrade over Modbus function 0x10 on register
// 0x0F<sub> (layout as PCMaster's SerialUpgrade.ProcessUpgrade sends it). It keeps the received
// image and writes it to received.bin beside registers.txt (env BMS_BOOT_OUT overrides) on finish.
namespace BmsDevice;

public static class Boot
{
    static byte[] image = Array.Empty<byte>();
    static uint crc32;
    static int expected = 1;       // next line number wanted
    static bool ackEach;           // the settings inquiry (0x06) switches to one ack per frame
    static bool resendAsked;
    public const ushort FrameLen = 256;

    public static string OutPath => Environment.GetEnvironmentVariable("BMS_BOOT_OUT")
        ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Registers.FilePath)) ?? ".", "received.bin");

    static byte[] Reply(byte addr, byte sub, byte b4, byte b5) =>
        Modbus.WithCrc(new byte[] { addr, 0x10, 0x0F, sub, b4, b5, 0, 0 });

    public static byte[] Handle(byte addr, byte[] f, int len)
    {
        lock (gate)
            return HandleLocked(addr, f, len);
    }

    static byte[] HandleLocked(byte addr, byte[] f, int len)
    {
        byte sub = f[3];
        switch (sub)
        {
            case 0x05: // jump to boot
                ackEach = false;
                return Reply(addr, 0x05, 0xAA, 0x00);
            case 0x01: // bin file info: length, CRC-32
            {
                int size = (f[6] << 24) | (f[7] << 16) | (f[8] << 8) | f[9];
                crc32 = (uint)((f[10] << 24) | (f[11] << 16) | (f[12] << 8) | f[13]);
                if (size <= 0 || size > 16 * 1024 * 1024) return Reply(addr, 0x01, 0x55, 0x00);
                image = new byte[size];
                expected = 1;
                resendAsked = false;
                Console.WriteLine($"BmsDevice boot: image {size} bytes");
                return Reply(addr, 0x01, 0xAA, 0x00);
            }
            case 0x06: // settings: [4]=len, [5]=0x55 ok, [9..10] delay, [11..12] frame length, [13..14] baud/100 (0 = keep), [15] algorithms
            {
                ackEach = true;
                var r = new byte[18];
                r[0] = addr; r[1] = 0x10; r[2] = 0x0F; r[3] = 0x06; r[4] = 11; r[5] = 0x55;
                r[11] = FrameLen >> 8; r[12] = FrameLen & 0xFF; r[15] = 0x03;
                return Modbus.WithCrc(r);
            }
            case 0x02: // data line
            {
                int line = (f[6] << 8) | f[7], n = (f[8] << 8) | f[9];
                int dataLen = (n + 1) & ~1;
                ushort sum = 0;
                for (int i = 0; i < dataLen; i++) sum += f[10 + i];
                bool ok = 10 + dataLen + 2 <= len - 2 && sum == ((f[10 + dataLen] << 8) | f[11 + dataLen]);
                if (ok && line == expected)
                {
                    if (line == 1) lineLen = n;
                    int off = (line - 1) * lineLen;
                    if (off + n <= image.Length) Array.Copy(f, 10, image, off, n);
                    expected++;
                    resendAsked = false;
                    bool last = off + n >= image.Length;
                    if (ackEach) return Reply(addr, 0x02, last ? (byte)0x55 : (byte)0xAA, 0);
                    return last ? Reply(addr, 0x02, 0xAA, 0) : null;
                }
                if (ackEach)
                    return ok && line < expected ? Reply(addr, 0x02, 0xAA, 0) : Reply(addr, 0x04, (byte)(expected >> 8), (byte)expected);
                if (line > expected && !resendAsked)
                {
                    resendAsked = true;
                    return Reply(addr, 0x04, (byte)(expected >> 8), (byte)expected);
                }
                return null;
            }
            case 0x03: // finish: compare CRC-32 and keep the image
            {
                bool ok = Crc32(image) == crc32 && expected > 1;
                File.WriteAllBytes(OutPath, image);
                Console.WriteLine($"BmsDevice boot: finish, image {(ok ? "ok" : "bad")} -> {OutPath}");
                return Reply(addr, 0x03, ok ? (byte)0xAA : (byte)0x55, 0);
            }
        }
        return null;
    }

    static int lineLen;
    static readonly object gate = new();

    static uint Crc32(byte[] d)
    {
        uint c = 0xFFFFFFFF;
        foreach (byte b in d)
        {
            c ^= b;
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
        }
        return ~c;
    }
}
