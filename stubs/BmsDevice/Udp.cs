// Stand-in for the BMS board's UDP link: listens on 127.0.0.1:19420 (env BMS_UDP_PORT), takes each datagram as one
// Modbus request (Modbus.Handle) and sends the reply back to the sender.
using System.Net;
using System.Net.Sockets;

namespace BmsDevice;

public static class Udp
{
    /// <summary>Serves the link; blocks (Program starts it on its own thread).</summary>
    public static void Listen()
    {
        int port = int.TryParse(Environment.GetEnvironmentVariable("BMS_UDP_PORT"), out int p) ? p : 19420;
        UdpClient udp;
        try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)); }
        catch (SocketException ex) { Console.WriteLine("BmsDevice: UDP port " + port + ": " + ex.Message); return; }
        Console.WriteLine("BmsDevice: UDP on 127.0.0.1:" + port);
        while (true)
        {
            IPEndPoint from = null;
            byte[] data;
            try { data = udp.Receive(ref from); }
            catch (SocketException) { continue; }
            byte[] reply = Request(data);
            if (reply != null) udp.Send(reply, reply.Length, from);
        }
    }

    /// <summary>One request frame; bytes after the frame (the PC may send a whole buffer) are ignored.</summary>
    public static byte[] Request(byte[] data)
    {
        int n = Modbus.FrameLength(data, data.Length);
        return n > 0 && n <= data.Length ? Modbus.Handle(data, n) : null;
    }
}
