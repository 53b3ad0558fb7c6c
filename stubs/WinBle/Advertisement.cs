// Stand-in for the Windows Bluetooth LE API (Windows.Devices.Bluetooth.Advertisement): an advertisement watcher
// that hears the BMS stand-in over UDP (see Link.cs). Only the members BleTools calls.
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Windows.Foundation;

namespace Windows.Devices.Bluetooth.Advertisement
{
    public enum BluetoothLEScanningMode
    {
        Passive = 0,
        Active = 1,
    }

    public sealed class BluetoothLEAdvertisement
    {
        public string LocalName { get; internal set; }
    }

    public sealed class BluetoothLEAdvertisementReceivedEventArgs
    {
        public ulong BluetoothAddress { get; internal set; }
        public short RawSignalStrengthInDBm { get; internal set; }
        public BluetoothLEAdvertisement Advertisement { get; internal set; }
    }

    public sealed class BluetoothLEAdvertisementWatcher
    {
        private volatile UdpClient m_socket;

        /// <summary>
        /// ScanningMode is stored but never used by Scan, so Active and Passive behave the same in
        /// this stub.
        /// </summary>
        public BluetoothLEScanningMode ScanningMode { get; set; }

        public event TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs> Received;

        public void Start()
        {
            UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            m_socket = socket;
            new Thread(() => Scan(socket)) { IsBackground = true }.Start();
        }

        /// <summary>Returns at once; the scan thread ends on its own.</summary>
        public void Stop()
        {
            UdpClient socket = m_socket;
            m_socket = null;
            socket?.Close();
        }

        private void Scan(UdpClient socket)
        {
            while (m_socket == socket)
            {
                try
                {
                    if (BleLink.Probe(socket, 1000, out ulong address, out short rssi, out string name) && m_socket == socket)
                    {
                        Received?.Invoke(this, new BluetoothLEAdvertisementReceivedEventArgs
                        {
                            BluetoothAddress = address,
                            RawSignalStrengthInDBm = rssi,
                            Advertisement = new BluetoothLEAdvertisement { LocalName = name },
                        });
                        Thread.Sleep(500);
                    }
                }
                catch (System.ObjectDisposedException)
                {
                    return;
                }
            }
        }
    }
}
