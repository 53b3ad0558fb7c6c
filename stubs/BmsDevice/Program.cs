// Stand-in for the BMS board (PCMaster's device): one register table (registers.txt) served over
// the serial pty (Serial.cs) and the other links. Each link file (Can.cs, Udp.cs, Ble.cs) only needs
// a `public static void Listen()` that blocks; every such method is started on its own thread.
using System.Reflection;

namespace BmsDevice;

public static class Program
{
    public static void Main(string[] args)
    {
        Registers.Load();
        Console.WriteLine("BmsDevice: registers from " + Registers.FilePath);
        foreach (var t in typeof(Program).Assembly.GetTypes())
        {
            if (t == typeof(Serial)) continue;
            var m = t.GetMethod("Listen", BindingFlags.Public | BindingFlags.Static, Type.EmptyTypes);
            if (m != null)
                new Thread(() =>
                {
                    try { m.Invoke(null, null); }
                    catch (TargetInvocationException ex) { Console.WriteLine("BmsDevice: " + t.Name + " link off: " + ex.InnerException?.Message); }
                }) { IsBackground = true, Name = t.Name }.Start();
        }
        new Thread(Clock) { IsBackground = true }.Start();
        Serial.Listen();
    }

    // The board's own clock: the life counter (reg 59) counts seconds and the RTC registers
    // (97..99 and 0x123..0x125) follow the local time.
    static void Clock()
    {
        while (true)
        {
            var now = DateTime.Now;
            Registers.Set(59, (ushort)((Registers.Get(59) + 1) & 0xFF));
            foreach (ushort a in new ushort[] { 97, 0x123 })
            {
                Registers.Set(a, (ushort)(((now.Year - 2000) << 8) | now.Month));
                Registers.Set((ushort)(a + 1), (ushort)((now.Day << 8) | now.Hour));
                Registers.Set((ushort)(a + 2), (ushort)((now.Minute << 8) | now.Second));
            }
            Thread.Sleep(1000);
        }
    }
}
