// Stand-in for the BMS board's CAN side, as PCMaster's CanDrvInterface speaks it: frames arrive as UDP
// datagrams on 127.0.0.1:19410 (env BMS_CAN_PORT), 13 bytes = uint32 ID little-endian, DLC, 8 data bytes,
// and the replies go back to the sender. IDs are 29 bit: function << 16 | destination << 8 | source;
// the PC is 0x80, a board 1..32 answers as function << 16 | 0x80 << 8 | board. Every answer comes
// from the register table (Registers), with the layouts the Parse0xXXXX handlers decode:
// - 0x0400FF80 search, [0] = board: the real-time frames 0x400..0x412 (layouts in CanDrvInterface.Core.cs).
// - Texts in frames [part 1..n, 7 characters]: versions 0x182F/0x1830/0x1831/0x1847, SN 0x1833,
//   battery code 0x1835, IP 0x1837, Bluetooth name 0x1700; their writes 0x1832/0x1834/0x1836/0x1701
//   store each part and acknowledge the last [1]. A 0x16xx request is answered with the 0x18xx
//   function, except 0x1660..0x1668 which answer on their own (as 0x17xx).
// - Production and engineering page fields (FieldReads/FieldWrites): a write stores its 1..2-byte
//   value (or packed bytes) and acknowledges [1]; the read answers the value. The clock 0x181A
//   [Y-2000, M, D, h, m, s] is stored in the RTC registers 0x40C reads (Program's clock then follows
//   the local time again).
//   The channel counts 0x1802..0x1805 [boards, BMU 1..3] take one register a byte (Channels).
// - OCV table: 0x1660 [0, switch] / [f 1..7, three words] stored (0x241, 0x22C..0x240), the last
//   frame acknowledged [1]; 0x1661 answers the eight frames the same way.
// - BMS_TYPE_01 parameters: a write 0x18xx [value, big-endian] is stored and acknowledged [1];
//   a query 0x18xx answers [value hi, lo].
// - BMS_TYPE_02 thresholds: 0x16xx [FF, len, level << 4 | type, value] is stored and acknowledged
//   0x18xx [1, 0, selector]; a query 0x16xx [FF, 02, selector] answers 0x18xx [1, 0, selector, hi, lo]
//   (level 3 included, 0x1680..0x168E; short circuit 0x1691).
// - 0x0F00/0x0F01 carry the boot loader's Modbus upgrade frames in pieces (0x0F01 = last piece), see Boot.cs.
using System.Net;
using System.Net.Sockets;

namespace BmsDevice;

public static class Can
{
    // CAN function -> register, derived from the Parse0xXXXX handlers (BMS_TYPE_01 branch: the field
    // they set, located in SerialUpgrade's Modbus decoders) and from the parameter pages' writes
    // (the register the serial link writes for the same button).
    static readonly Dictionary<uint, ushort> Read01 = new()
    {
        {0x18B0, 0x130}, {0x18B1, 0x131}, {0x18B2, 0x132}, {0x18B3, 0x133}, {0x18B4, 0x138}, {0x18B5, 0x139},
        {0x18B6, 0x13A}, {0x18B7, 0x13B}, {0x18B8, 0x134}, {0x18B9, 0x135}, {0x18BA, 0x136}, {0x18BB, 0x137},
        {0x18BC, 0x13C}, {0x18BD, 0x13D}, {0x18BE, 0x13E}, {0x18BF, 0x13F}, {0x18C0, 0x140}, {0x18C1, 0x141},
        {0x18D0, 0x154}, {0x18D1, 0x13D},
    };
    static readonly Dictionary<uint, ushort> Write01 = new()
    {
        {0x1860, 0x130}, {0x1861, 0x131}, {0x1862, 0x132}, {0x1863, 0x133}, {0x1864, 0x138}, {0x1865, 0x139},
        {0x1866, 0x13A}, {0x1867, 0x13B}, {0x1868, 0x134}, {0x1869, 0x135}, {0x186A, 0x136}, {0x186B, 0x137},
        {0x186C, 0x13C}, {0x186D, 0x13D}, {0x186E, 0x13E}, {0x186F, 0x13F}, {0x1870, 0x140}, {0x1871, 0x141},
        {0x1872, 0x142}, {0x1873, 0x143}, {0x1874, 0x144}, {0x1875, 0x145}, {0x1876, 0x146}, {0x1877, 0x147},
        {0x1878, 0x148}, {0x1879, 0x149}, {0x187A, 0x14A}, {0x187B, 0x14B}, {0x187C, 0x14C}, {0x187D, 0x14D},
        {0x187E, 0x152}, {0x187F, 0x153}, {0x1880, 0x154}, {0x1881, 0x155}, {0x1882, 0x14E}, {0x1883, 0x14F},
        {0x1884, 0x150}, {0x1885, 0x151}, {0x1886, 0x156}, {0x1887, 0x157}, {0x1888, 0x158}, {0x1889, 0x159},
        {0x188A, 0x15A}, {0x188B, 0x15B}, {0x188C, 0x15C}, {0x188D, 0x15D}, {0x188E, 0x15E}, {0x188F, 0x15F},
        {0x1890, 0x160}, {0x1891, 0x161}, {0x1892, 0x162}, {0x1893, 0x163}, {0x1894, 0x164}, {0x1895, 0x165},
        {0x1896, 0x166}, {0x1897, 0x167},
    };
    // BMS_TYPE_02: key = reply function << 8 | selector (level << 4 | type).
    static readonly Dictionary<uint, ushort> Read02 = new()
    {
        {0x18B011, 0x130}, {0x18B021, 0x131}, {0x18B022, 0x133}, {0x18B023, 0x132}, {0x18B031, 0x1C3},
        {0x18B032, 0x1C5}, {0x18B033, 0x1C4}, {0x18B111, 0x138}, {0x18B121, 0x139}, {0x18B122, 0x13B},
        {0x18B123, 0x13A}, {0x18B131, 0x1C9}, {0x18B132, 0x1CB}, {0x18B133, 0x1CA}, {0x18B211, 0x134},
        {0x18B221, 0x135}, {0x18B222, 0x137}, {0x18B223, 0x136}, {0x18B231, 0x1C6}, {0x18B232, 0x1C8},
        {0x18B233, 0x1C7}, {0x18B311, 0x13C}, {0x18B321, 0x13D}, {0x18B322, 0x13F}, {0x18B323, 0x13E},
        {0x18B331, 0x1CC}, {0x18B332, 0x1CE}, {0x18B333, 0x1CD}, {0x18B411, 0x140}, {0x18B421, 0x141},
        {0x18B422, 0x142}, {0x18B431, 0x143}, {0x18B432, 0x144}, {0x18B511, 0x145}, {0x18B521, 0x146},
        {0x18B522, 0x147}, {0x18B531, 0x148}, {0x18B532, 0x149}, {0x18B611, 0x14A}, {0x18B621, 0x14B},
        {0x18B622, 0x14D}, {0x18B623, 0x14C}, {0x18B631, 0x1CF}, {0x18B632, 0x1D1}, {0x18B633, 0x1D0},
        {0x18B711, 0x152}, {0x18B721, 0x153}, {0x18B722, 0x155}, {0x18B723, 0x154}, {0x18B731, 0x1D5},
        {0x18B732, 0x1D7}, {0x18B733, 0x1D6}, {0x18B811, 0x14E}, {0x18B821, 0x14F}, {0x18B822, 0x151},
        {0x18B823, 0x150}, {0x18B831, 0x1D2}, {0x18B832, 0x1D4}, {0x18B833, 0x1D3}, {0x18B911, 0x156},
        {0x18B921, 0x157}, {0x18B922, 0x159}, {0x18B923, 0x158}, {0x18B931, 0x1D8}, {0x18B932, 0x1DA},
        {0x18B933, 0x1D9}, {0x18BA11, 0x15A}, {0x18BA21, 0x15B}, {0x18BA22, 0x15D}, {0x18BA23, 0x15C},
        {0x18BA31, 0x1DB}, {0x18BA32, 0x1DD},
    };
    // BMS_TYPE_02 writes: key = request function << 8 | selector.
    static readonly Dictionary<uint, ushort> Write02 = new()
    {
        {0x168011, 0x130}, {0x168021, 0x131}, {0x168022, 0x133}, {0x168023, 0x132}, {0x168111, 0x138},
        {0x168121, 0x139}, {0x168122, 0x13B}, {0x168123, 0x13A}, {0x168211, 0x134}, {0x168221, 0x135},
        {0x168222, 0x137}, {0x168223, 0x136}, {0x168311, 0x13C}, {0x168321, 0x13D}, {0x168322, 0x13F},
        {0x168323, 0x13E}, {0x168411, 0x140}, {0x168421, 0x141}, {0x168422, 0x142}, {0x168431, 0x143},
        {0x168432, 0x144}, {0x168511, 0x145}, {0x168521, 0x146}, {0x168522, 0x147}, {0x168531, 0x148},
        {0x168532, 0x149}, {0x168611, 0x14A}, {0x168621, 0x14B}, {0x168622, 0x14D}, {0x168623, 0x14C},
        {0x168711, 0x152}, {0x168721, 0x153}, {0x168722, 0x155}, {0x168723, 0x154}, {0x168811, 0x14E},
        {0x168821, 0x14F}, {0x168822, 0x151}, {0x168823, 0x150}, {0x168911, 0x156}, {0x168921, 0x157},
        {0x168922, 0x159}, {0x168923, 0x158}, {0x168A11, 0x15A}, {0x168A21, 0x15B}, {0x168A22, 0x15D},
        {0x168A23, 0x15C}, {0x168B11, 0x15E}, {0x168B21, 0x15F}, {0x168B22, 0x161}, {0x168B23, 0x160},
        {0x168C11, 0x162}, {0x168C21, 0x163}, {0x168C22, 0x165}, {0x168C23, 0x164}, {0x168D11, 0x166},
        {0x168D21, 0x167}, {0x168A33, 0x1DC}, {0x168B31, 0x1DE}, {0x168B33, 0x1DF}, {0x168C31, 0x1E1},
        {0x168C33, 0x1E2}, {0x168C32, 0x1E3}, {0x168D31, 0x1E4}, {0x168D33, 0x1E5}, {0x168D32, 0x1E6},
        {0x168E31, 0x1E7}, {0x168E33, 0x1E8}, {0x168E32, 0x1E9}, {0x169111, 0x16E}, {0x169112, 0x16F},
    };
    // A threshold missing from one of the two tables is looked up in the other (0x168N <-> 0x18BN).
    static bool Find02(uint key, bool write, out ushort reg) => write
        ? Write02.TryGetValue(key, out reg) || Read02.TryGetValue(key + 0x23000, out reg)
        : Read02.TryGetValue(key, out reg) || Write02.TryGetValue(key - 0x23000, out reg);

    // Production and engineering pages (FrmProduct, FrmEngineering), reply function -> (register, bytes):
    // the serial link's register for the same row (SerialUpgrade's 0x100/0x1E0/0x200 block decoders);
    // 1..2 bytes are a number in one register, a negative count is that many bytes packed high byte first.
    static readonly Dictionary<uint, (int Reg, int Len)> FieldReads = new()
    {
        {0x1840, (0x170, 1)}, {0x1842, (0x171, 1)}, {0x1844, (0x172, 1)}, {0x184B, (0x176, 1)}, {0x184F, (0x177, 1)},
        {0x1854, (0x1F1, -8)}, {0x1857, (0x1F5, 1)}, {0x185B, (0x129, -3)}, {0x185D, (0x1F6, 2)}, {0x18F2, (0x24F, 2)},
        {0x1707, (0x1F9, 1)}, {0x1709, (0x1FA, 1)}, {0x170D, (0x1FD, 1)}, {0x170F, (0x1FE, 1)}, {0x1713, (0x1FF, 1)},
        {0x1715, (0x220, 1)}, {0x171B, (0x226, 1)}, {0x171F, (0x244, 1)}, {0x1663, (0x20F, 1)}, {0x1665, (0x24B, 1)},
        {0x1668, (0x24C, 1)}, {0x18F0, (0x16E, 2)}, {0x18F1, (0x16F, 2)}, {0x185F, (0x1F7, 1)}, {0x1705, (0x1F8, 1)},
        {0x1851, (0x174, -2)}, {0x1853, (0x175, 2)}, {0x1801, (0x100, 1)}, {0x1807, (0x109, -4)}, {0x1809, (0x10B, -4)},
        {0x180B, (0x10D, -4)}, {0x180D, (0x10F, -4)}, {0x180F, (0x111, 1)}, {0x1811, (0x112, 1)}, {0x1813, (0x11C, 2)},
        {0x1815, (0x11E, 2)}, {0x1817, (0x115, 2)}, {0x1819, (0x11F, 1)}, {0x181D, (0x113, 1)}, {0x1821, (0x120, 1)},
        {0x1823, (0x12C, 1)}, {0x1825, (0x12B, 1)}, {0x1827, (0x118, 1)}, {0x1829, (0x11D, 1)},
    };
    static readonly Dictionary<uint, (int Reg, int Len)> FieldWrites = new()
    {
        {0x183F, (0x170, 1)}, {0x1841, (0x171, 1)}, {0x1843, (0x172, 1)}, {0x184A, (0x176, 1)}, {0x184E, (0x177, 1)},
        {0x1855, (0x1F1, -8)}, {0x1856, (0x1F5, 1)}, {0x185A, (0x129, -3)}, {0x185C, (0x1F6, 2)}, {0x18A2, (0x24F, 2)},
        {0x1706, (0x1F9, 1)}, {0x1708, (0x1FA, 1)}, {0x170C, (0x1FD, 1)}, {0x170E, (0x1FE, 1)}, {0x1712, (0x1FF, 1)},
        {0x1714, (0x220, 1)}, {0x171A, (0x226, 1)}, {0x171E, (0x244, 1)}, {0x1662, (0x20F, 1)}, {0x1664, (0x24B, 1)},
        {0x1667, (0x24C, 1)}, {0x181A, (97, -6)}, {0x18A0, (0x16E, 2)}, {0x18A1, (0x16F, 2)}, {0x185E, (0x1F7, 1)},
        {0x1704, (0x1F8, 1)}, {0x1850, (0x174, -1)}, {0x1852, (0x175, 2)}, {0x1800, (0x100, 1)}, {0x1806, (0x109, -4)},
        {0x1808, (0x10B, -4)}, {0x180A, (0x10D, -4)}, {0x180C, (0x10F, -4)}, {0x180E, (0x111, 1)}, {0x1810, (0x112, 1)},
        {0x1812, (0x11C, 2)}, {0x1814, (0x11E, 2)}, {0x1816, (0x115, 2)}, {0x1818, (0x11F, 1)}, {0x181C, (0x113, 1)},
        {0x181E, (0x116, 2)}, {0x1820, (0x120, 1)}, {0x1822, (0x12C, 1)}, {0x1824, (0x12B, 1)}, {0x1826, (0x118, 1)},
        {0x1828, (0x11D, 1)},
    };
    // Channel counts [boards, BMU 1..3]: the board count in 0x102, the three counts from the register given on.
    static readonly Dictionary<uint, int> Channels = new() { {0x1802, 0x103}, {0x1803, 0x103}, {0x1804, 0x106}, {0x1805, 0x106} };
    // Texts: reply function -> (first register, characters, frames).
    static readonly Dictionary<uint, (int Reg, int Len, int Parts)> TextReads = new()
    {
        {0x182F, (0x17F, 14, 2)}, {0x1830, (0x178, 14, 2)}, {0x1831, (0x186, 14, 2)}, {0x1847, (0x1EA, 14, 2)},
        {0x1833, (0x18D, 28, 5)}, {0x1835, (0x19B, 32, 5)}, {0x1837, (0x1AB, 48, 7)}, {0x1700, (0x203, 20, 3)},
    };
    static readonly Dictionary<uint, (int Reg, int Len, int Parts)> TextWrites = new()
    {
        {0x1832, (0x18D, 28, 5)}, {0x1834, (0x19B, 32, 5)}, {0x1836, (0x1AB, 48, 7)}, {0x1701, (0x203, 20, 3)},
    };

    // Upgrade pieces per sender until the last piece arrives.
    static readonly Dictionary<string, List<byte>> upgradeFrames = new();

    public static void Listen()
    {
        int port = int.TryParse(Environment.GetEnvironmentVariable("BMS_CAN_PORT"), out var p) ? p : 19410;
        using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        Console.WriteLine("BmsDevice: CAN on 127.0.0.1:" + port);
        while (true)
        {
            IPEndPoint from = null;
            byte[] d;
            try { d = udp.Receive(ref from); }
            catch (SocketException) { continue; }
            if (d.Length < 13) continue;
            var data = d.AsSpan(5, Math.Min((int)d[4], 8)).ToArray();
            foreach (var (id, reply) in Handle(from.ToString(), BitConverter.ToUInt32(d, 0), data))
            {
                var r = new byte[13];
                BitConverter.GetBytes(id).CopyTo(r, 0);
                r[4] = (byte)reply.Length;
                reply.CopyTo(r, 5);
                udp.Send(r, r.Length, from);
            }
        }
    }

    /// <summary>Answers one request frame: the list of (ID, data) reply frames, empty if none.</summary>
    public static List<(uint, byte[])> Handle(string sender, uint id, byte[] data)
    {
        var replies = new List<(uint, byte[])>();
        uint func = id >> 16;
        int board = id == 0x0400FF80 ? (data.Length > 0 ? data[0] : 0) : (int)((id >> 8) & 0xFF);
        if (board < 1 || board > 32) return replies;
        uint replyFunc = (func >> 8) == 0x16 && (func < 0x1660 || func > 0x1668) ? func + 0x200 : func;
        void Reply(uint f, params byte[] d) => replies.Add(((f << 16) | 0x8000u | (uint)board, d));

        if (id == 0x0400FF80)
            RealTime(Reply);
        else if (func == 0x0F00 || func == 0x0F01)
            Upgrade(sender, func, board, data, Reply);
        else if (TextReads.TryGetValue(replyFunc, out var tr))
            Parts(replyFunc, Text(tr.Reg, tr.Len), tr.Parts, Reply);
        else if (TextWrites.TryGetValue(replyFunc, out var tw))
        {
            int part = data.Length > 0 ? data[0] : 0;
            for (int i = 1; i < data.Length && part >= 1; i++) SetByte(tw.Reg, (part - 1) * 7 + i - 1, tw.Len, data[i]);
            if (part == tw.Parts) Reply(replyFunc, 1);
        }
        else if (replyFunc == 0x1660 && data.Length == 8)
        {
            if (data[0] == 0) Registers.Set(0x241, data[1]);
            for (int k = 0; k < 3 && data[0] >= 1 && data[0] <= 7; k++) Registers.Set((ushort)(0x22C + 3 * (data[0] - 1) + k), Value(data, 1 + 2 * k, 2));
            if (data[0] == 7) Reply(replyFunc, 1);
        }
        else if (replyFunc == 0x1661)
            for (int f = 0; f <= 7; f++)
            {
                var d = new byte[8];
                d[0] = (byte)f;
                if (f == 0) d[1] = Lo(0x241);
                for (int k = 0; k < 3 && f > 0; k++) { d[1 + 2 * k] = Hi(0x22C + 3 * (f - 1) + k); d[2 + 2 * k] = Lo(0x22C + 3 * (f - 1) + k); }
                Reply(replyFunc, d);
            }
        else if (Channels.TryGetValue(replyFunc, out var ch) && replyFunc % 2 == 1)
            Reply(replyFunc, Lo(0x102), Lo(ch), Lo(ch + 1), Lo(ch + 2));
        else if (Channels.TryGetValue(replyFunc, out ch))
        {
            for (int i = 0; i < 4 && i < data.Length; i++) Registers.Set((ushort)(i == 0 ? 0x102 : ch + i - 1), data[i]);
            Reply(replyFunc, 1);
        }
        else if (FieldReads.TryGetValue(replyFunc, out var fr))
            Reply(replyFunc, fr.Len < 0 ? Text(fr.Reg, -fr.Len) : fr.Len == 1 ? new[] { Lo(fr.Reg) } : new[] { Hi(fr.Reg), Lo(fr.Reg) });
        else if (FieldWrites.TryGetValue(replyFunc, out var fw))
        {
            if (fw.Len > 0) Registers.Set((ushort)fw.Reg, Value(data, 0, Math.Min(fw.Len, data.Length)));
            for (int i = 0; i < -fw.Len && i < data.Length; i++) SetByte(fw.Reg, i, -fw.Len, data[i]);
            Reply(replyFunc, 1);
        }
        else if (func == replyFunc && Write01.TryGetValue(func, out var w1))
        {
            Registers.Set(w1, Value(data, 0, data.Length));
            Reply(func, 1);
        }
        else if (func == replyFunc && Read01.TryGetValue(func, out var r1))
            Reply(func, Hi(r1), Lo(r1));
        else if (data.Length >= 3 && Find02(func << 8 | data[2], true, out var w2))
        {
            Registers.Set(w2, Value(data, 3, Math.Min((int)data[1], data.Length - 3)));
            Reply(replyFunc, 1, 0, data[2]);
        }
        else if (data.Length >= 3 && Find02(replyFunc << 8 | data[2], false, out var r2))
            Reply(replyFunc, 1, 0, data[2], Hi(r2), Lo(r2));
        return replies;
    }

    static ushort R(int reg) => Registers.Get((ushort)reg);
    static byte Hi(int reg) => (byte)(R(reg) >> 8);
    static byte Lo(int reg) => (byte)R(reg);

    static ushort Value(byte[] d, int start, int len)
    {
        uint v = 0;
        for (int i = 0; i < len; i++) v = v << 8 | d[start + i];
        return (ushort)v;
    }

    static byte[] Text(int reg, int chars)
    {
        var t = new byte[chars];
        for (int i = 0; i < chars; i++) t[i] = i % 2 == 0 ? Hi(reg + i / 2) : Lo(reg + i / 2);
        return t;
    }

    // Byte pos of a text packed high byte first from register reg (bytes from len on are not stored).
    static void SetByte(int reg, int pos, int len, byte b)
    {
        if (pos >= len) return;
        ushort r = R(reg + pos / 2);
        Registers.Set((ushort)(reg + pos / 2), (ushort)(pos % 2 == 0 ? b << 8 | (r & 0xFF) : (r & 0xFF00) | b));
    }

    // Frames [part 1..parts, 7 characters] (spaces fill what the registers do not hold).
    static void Parts(uint func, byte[] text, int parts, Action<uint, byte[]> reply)
    {
        for (int p = 0; p < parts; p++)
        {
            var d = new byte[8];
            d[0] = (byte)(p + 1);
            for (int i = 0; i < 7; i++) d[1 + i] = p * 7 + i < text.Length ? text[p * 7 + i] : (byte)' ';
            reply(func, d);
        }
    }

    // Block 0x00 of the register table (SerialUpgrade.CheckModbusRead0x00to0x7EData) as 0x400..0x412.
    static void RealTime(Action<uint, byte[]> reply)
    {
        int cells = Math.Min((int)R(60), 48), ntcs = Math.Min((int)R(61), 48);
        for (int g = 0; g * 3 < cells; g++)
        {
            var d = new byte[8];
            d[0] = (byte)(g + 1);
            for (int i = 0; i < 3; i++) { d[1 + i * 2] = Hi(g * 3 + i); d[2 + i * 2] = Lo(g * 3 + i); }
            reply(0x400, d);
        }
        for (int g = 0; g * 7 < ntcs; g++)
        {
            var d = new byte[8];
            d[0] = (byte)(g + 1);
            for (int i = 0; i < 7; i++) d[1 + i] = Lo(48 + g * 7 + i);
            reply(0x401, d);
        }
        reply(0x402, new[] { Hi(56), Lo(56), Hi(57), Lo(57), Hi(58), Lo(58), Lo(59), (byte)(R(0x117) / 10) });
        reply(0x403, new[] { Hi(88), Lo(88), Hi(89), Lo(89), Lo(90), Lo(91), Lo(92), Lo(93) });
        reply(0x404, new[] { Hi(62), Lo(62), Lo(63), Hi(64), Lo(64), Lo(65), Hi(66), Lo(66) });
        reply(0x405, new[] { Lo(67), Lo(68), Lo(69), Lo(70), Lo(71), Lo(124), (byte)0, (byte)0 });
        reply(0x406, new[] { Lo(82), Lo(83), Lo(84), Lo(85), Lo(86), (byte)0, (byte)0, (byte)0 });
        reply(0x407, new[] { Lo(72), Lo(73), Lo(74), Hi(101), Lo(101), Lo(0xB2), (byte)0, (byte)0 });
        reply(0x408, new[] { Hi(60), Lo(60), Hi(61), Lo(61), Hi(76), Lo(76), Hi(75), Lo(75) });
        reply(0x409, new[] { Hi(102), Lo(102), Hi(103), Lo(103), Hi(104), Lo(104), Hi(105), Lo(105) });
        reply(0x40A, new[] { Lo(77), Hi(79), Lo(79), Hi(80), Lo(80), Hi(81), Lo(81), (byte)(sbyte)Math.Clamp(R(78) - 30000, -128, 127) });
        reply(0x40B, new[] { Lo(100), Lo(107), Hi(106), Lo(106), (byte)0, (byte)0, (byte)0, (byte)0 });
        reply(0x40C, new[] { Hi(97), Lo(97), Hi(98), Lo(98), Hi(99), Lo(99), Hi(108), Lo(108) });
        reply(0x40D, new[] { Lo(95), Hi(96), Lo(96), Hi(120), Lo(120), Hi(121), Lo(121), (byte)0 });
        // Protection bytes: registers 109..115 and 0xAE..0xB1, low byte first (as the serial decoders).
        var prot = new byte[22];
        for (int k = 0; k < 7; k++) { prot[2 * k] = Lo(109 + k); prot[2 * k + 1] = Hi(109 + k); }
        for (int k = 0; k < 4; k++) { prot[14 + 2 * k] = Lo(0xAE + k); prot[15 + 2 * k] = Hi(0xAE + k); }
        for (int part = 0; part < 3; part++)
        {
            var d = new byte[8];
            d[0] = (byte)part;
            Array.Copy(prot, part * 7, d, 1, 7);
            reply(0x40E, d);
        }
        reply(0x40F, new[] { Hi(116), Lo(116), Hi(117), Lo(117), Hi(119), Lo(119), (byte)0, (byte)0 });
        reply(0x412, new[] { Lo(0xA4), Lo(0xA5), (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0 });
    }

    // The boot loader over CAN: pieces are joined until 0x0F01, the whole Modbus frame goes to Boot.Handle
    // and its reply goes back in pieces the same way.
    static void Upgrade(string sender, uint func, int board, byte[] data, Action<uint, byte[]> reply)
    {
        List<byte> frame;
        lock (upgradeFrames)
        {
            if (!upgradeFrames.TryGetValue(sender, out frame)) upgradeFrames[sender] = frame = new List<byte>();
            frame.AddRange(data);
            if (func != 0x0F01) return;
            upgradeFrames.Remove(sender);
        }
        var req = frame.ToArray();
        var answer = Boot.Handle((byte)(Modbus.ReplyBase + board), req, req.Length);
        if (answer == null) return;
        for (int pos = 0; pos < answer.Length; pos += 8)
        {
            int n = Math.Min(8, answer.Length - pos);
            reply(pos + n >= answer.Length ? 0x0F01u : 0x0F00u, answer.AsSpan(pos, n).ToArray());
        }
    }
}
