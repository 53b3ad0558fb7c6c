// Stand-in for the BMS board's Bluetooth LE module, reached through the BLE-API stand-in (stubs/WinBle) as UDP
// datagrams on 127.0.0.1:19430 (env BMS_BLE_PORT). An empty datagram is a scan request, answered with the
// advertisement "ADV <address 12 hex> <rssi dBm> <name>" (env BMS_BLE_NAME, BMS_BLE_MAC, BMS_BLE_RSSI set the defaults).
// Any other datagram is a GATT write: "AT+NAME=<name>\r\n" renames the module; anything else is a Modbus request whose
// reply goes back to the sender as a notification.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BmsDevice;

public static class Ble
{
    public static string Name = Environment.GetEnvironmentVariable("BMS_BLE_NAME") ?? "BMS-StandIn";
    static readonly string Mac = (Environment.GetEnvironmentVariable("BMS_BLE_MAC") ?? "C0:FF:EE:19:43:00").Replace(":", "");
    static readonly string Rssi = Environment.GetEnvironmentVariable("BMS_BLE_RSSI") ?? "-62";

    /// <summary>Serves the link; blocks (Program starts it on its own thread).</summary>
    public static void Listen()
    {
        int port = int.TryParse(Environment.GetEnvironmentVariable("BMS_BLE_PORT"), out int p) ? p : 19430;
        UdpClient udp;
        try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)); }
        catch (SocketException ex) { Console.WriteLine("BmsDevice: BLE port " + port + ": " + ex.Message); return; }
        Console.WriteLine("BmsDevice: BLE on 127.0.0.1:" + port + " as " + Name);
        while (true)
        {
            IPEndPoint from = null;
            byte[] data;
            try { data = udp.Receive(ref from); }
            catch (SocketException) { continue; }
            byte[] reply = Write(data);
            if (reply != null) udp.Send(reply, reply.Length, from);
        }
    }

    /// <summary>Handles one datagram from the PC and returns what goes back (advertisement or notification), or null.</summary>
    public static byte[] Write(byte[] data)
    {
        if (data.Length == 0)
            return Encoding.UTF8.GetBytes("ADV " + Mac + " " + Rssi + " " + Name);
        string text = Encoding.ASCII.GetString(data);
        if (text.StartsWith("AT+NAME="))
        {
            Name = text.Substring(8).TrimEnd('\r', '\n');
            Console.WriteLine("BmsDevice: BLE renamed to " + Name);
            return null;
        }
        return Udp.Request(data);
    }
}
