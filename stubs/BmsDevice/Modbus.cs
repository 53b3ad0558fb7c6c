// Stand-in for the BMS board's Modbus-RTU-like slave, as PCMaster's SerialUpgrade speaks it:
// request address 0x80+board, reply address 0x50+board, CRC-16/MODBUS low byte first,
// 0x03 read, 0x06 write single (echo), 0x10 write multiple without byte-count field
// (8-byte reply); 0x10 to register 0x0Fxx is the boot loader (Boot.cs).
namespace BmsDevice;

public static class Modbus
{
    public const byte RequestBase = 0x80, ReplyBase = 0x50;

    public static ushort Crc(byte[] buf, int len)
    {
        ushort crc = 0xFFFF;
        for (int i = 0; i < len; i++)
        {
            crc ^= buf[i];
            for (int b = 0; b < 8; b++)
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
        }
        return crc;
    }

    public static byte[] WithCrc(byte[] f)
    {
        ushort c = Crc(f, f.Length - 2);
        f[^2] = (byte)c; f[^1] = (byte)(c >> 8);
        return f;
    }

    // Runtime log (register 0xF000): each read returns the next block of runtimelog.bin beside
    // registers.txt (env BMS_LOG); past its end (or without it) an erased block (0xFF), and the
    // next read starts again at the beginning.
    static int logOffset;

    static void RuntimeLog(byte[] r, int at, int n)
    {
        string path = Environment.GetEnvironmentVariable("BMS_LOG")
            ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Registers.FilePath)) ?? ".", "runtimelog.bin");
        byte[] log = File.Exists(path) ? File.ReadAllBytes(path) : Array.Empty<byte>();
        for (int i = 0; i < n; i++)
            r[at + i] = logOffset + i < log.Length ? log[logOffset + i] : (byte)0xFF;
        logOffset = logOffset < log.Length ? logOffset + n : 0;
    }

    /// <summary>Length of the request at the start of buf, 0 if more bytes are needed, -1 if it cannot start a frame.</summary>
    public static int FrameLength(byte[] buf, int len)
    {
        if (len < 1) return 0;
        if (buf[0] < RequestBase + 1 || buf[0] > RequestBase + 32) return -1;
        if (len < 2) return 0;
        if (buf[1] == 0x03 || buf[1] == 0x06) return 8;
        if (buf[1] != 0x10) return -1;
        if (len < 6) return 0;
        return 8 + ((buf[4] << 8) | buf[5]) * 2;
    }

    public static bool CrcOk(byte[] frame, int len)
    {
        ushort crc = Crc(frame, len - 2);
        return frame[len - 2] == (byte)crc && frame[len - 1] == (byte)(crc >> 8);
    }

    /// <summary>Handles one request frame (CRC included) and returns the reply frame, or null.</summary>
    public static byte[] Handle(byte[] frame, int len)
    {
        if (len < 8 || !CrcOk(frame, len)) return null;
        int board = frame[0] - RequestBase;
        if (board < 1 || board > 32) return null;
        byte addr = (byte)(ReplyBase + board);
        ushort reg = (ushort)((frame[2] << 8) | frame[3]);
        ushort cnt = (ushort)((frame[4] << 8) | frame[5]);
        switch (frame[1])
        {
            case 0x03:
            {
                var r = new byte[5 + cnt * 2];
                r[0] = addr; r[1] = 0x03; r[2] = (byte)(cnt * 2);
                if (reg == 0xF000)
                {
                    RuntimeLog(r, 3, cnt * 2);
                    return WithCrc(r);
                }
                for (int i = 0; i < cnt; i++)
                {
                    ushort v = Registers.Get((ushort)(reg + i));
                    r[3 + i * 2] = (byte)(v >> 8); r[4 + i * 2] = (byte)v;
                }
                return WithCrc(r);
            }
            case 0x06:
                Registers.Set(reg, cnt);
                return WithCrc(new byte[] { addr, 0x06, frame[2], frame[3], frame[4], frame[5], 0, 0 });
            case 0x10:
                if (frame[2] == 0x0F) return Boot.Handle(addr, frame, len);
                for (int i = 0; i < cnt && 7 + i * 2 < len - 2; i++)
                    Registers.Set((ushort)(reg + i), (ushort)((frame[6 + i * 2] << 8) | frame[7 + i * 2]));
                return WithCrc(new byte[] { addr, 0x10, frame[2], frame[3], frame[4], frame[5], 0, 0 });
        }
        return null;
    }
}
