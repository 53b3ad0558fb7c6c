// Stand-in for the Windows Bluetooth LE API: the radio. The BMS stand-in (stubs/BmsDevice, Ble.cs) is the only
// device in range. It listens on 127.0.0.1:19430 (env BMS_BLE_PORT). An empty datagram is a scan request, which the
// device answers with its advertisement "ADV <address 12 hex> <rssi dBm> <name>". Any other datagram is a raw GATT
// write (to the device) or a raw notification (from the device).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Windows.Devices.Bluetooth
{
    internal static class BleLink
    {
        public static IPEndPoint DeviceEndPoint
        {
            get
            {
                string port = Environment.GetEnvironmentVariable("BMS_BLE_PORT");
                return new IPEndPoint(IPAddress.Loopback, string.IsNullOrEmpty(port) ? 19430 : int.Parse(port));
            }
        }

        public static readonly byte[] ScanRequest = new byte[0];

        public static bool TryParseAdvert(byte[] data, out ulong address, out short rssi, out string name)
        {
            address = 0; rssi = 0; name = null;
            string[] parts = Encoding.UTF8.GetString(data).Split(new[] { ' ' }, 4);
            if (parts.Length < 4 || parts[0] != "ADV")
                return false;
            address = Convert.ToUInt64(parts[1], 16);
            rssi = short.Parse(parts[2]);
            name = parts[3];
            return true;
        }

        /// <summary>Sends one scan request and waits up to timeoutMs for an advertisement.</summary>
        public static bool Probe(UdpClient socket, int timeoutMs, out ulong address, out short rssi, out string name)
        {
            address = 0; rssi = 0; name = null;
            socket.Client.ReceiveTimeout = timeoutMs;
            try
            {
                socket.Send(ScanRequest, 0, DeviceEndPoint);
                IPEndPoint from = null;
                byte[] reply = socket.Receive(ref from);
                return TryParseAdvert(reply, out address, out rssi, out name);
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
