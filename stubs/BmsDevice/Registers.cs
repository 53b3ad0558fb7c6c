// Stand-in for the BMS board's register table: ushort address -> ushort value, loaded from
// registers.txt beside the program ("0xADDR=VALUE" lines; env BMS_REGS overrides the path).
// Writes change the table in memory only.
namespace BmsDevice;

public static class Registers
{
    static readonly Dictionary<ushort, ushort> table = new();
    public static string FilePath = Environment.GetEnvironmentVariable("BMS_REGS")
        ?? Path.Combine(AppContext.BaseDirectory, "registers.txt");

    public static void Load()
    {
        lock (table)
        {
            table.Clear();
            if (!File.Exists(FilePath)) { Console.WriteLine("BmsDevice: no " + FilePath); return; }
            foreach (var raw in File.ReadAllLines(FilePath))
            {
                var line = raw.Split('#')[0].Trim();
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                table[(ushort)ParseNum(line[..eq])] = (ushort)ParseNum(line[(eq + 1)..]);
            }
        }
    }

    static int ParseNum(string s)
    {
        s = s.Trim();
        return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s[2..], 16) : int.Parse(s);
    }

    public static ushort Get(ushort addr)
    {
        lock (table) return table.TryGetValue(addr, out var v) ? v : (ushort)0;
    }

    public static void Set(ushort addr, ushort value)
    {
        lock (table) table[addr] = value;
    }
}
