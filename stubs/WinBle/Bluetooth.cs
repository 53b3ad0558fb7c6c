// Stand-in for the Windows Bluetooth LE API (Windows.Devices.Bluetooth): BluetoothLEDevice, connected to the BMS
// stand-in over UDP (see Link.cs). Only the members BleTools calls.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Foundation;

namespace Windows.Devices.Bluetooth
{
    public enum BluetoothConnectionStatus
    {
        Disconnected = 0,
        Connected = 1,
    }

    public sealed class BluetoothLEDevice : IDisposable
    {
        private readonly UdpClient m_socket;
        private readonly GattDeviceService m_service;

        private BluetoothLEDevice(ulong address, string name)
        {
            BluetoothAddress = address;
            Name = name;
            m_socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            m_socket.Connect(BleLink.DeviceEndPoint);
            // The BMS stand-in's GATT table: one UART-like service with one write/notify characteristic.
            m_service = new GattDeviceService(new Guid("0000ffe0-0000-1000-8000-00805f9b34fb"), new[]
            {
                new GattCharacteristic(this, new Guid("0000ffe1-0000-1000-8000-00805f9b34fb"),
                    GattCharacteristicProperties.WriteWithoutResponse | GattCharacteristicProperties.Write | GattCharacteristicProperties.Notify),
            });
            // Connected as soon as the object exists, while on Windows a new BluetoothLEDevice is
            // normally Disconnected until a GATT operation opens the link.
            ConnectionStatus = BluetoothConnectionStatus.Connected;
            new Thread(ReceiveLoop) { IsBackground = true }.Start();
        }

        public ulong BluetoothAddress { get; }
        public string Name { get; }
        public BluetoothConnectionStatus ConnectionStatus { get; private set; }

        public event TypedEventHandler<BluetoothLEDevice, object> ConnectionStatusChanged;

        /// <summary>Completes with null when no device with that address answers a scan.</summary>
        public static IAsyncOperation<BluetoothLEDevice> FromBluetoothAddressAsync(ulong bluetoothAddress)
        {
            return new AsyncOperation<BluetoothLEDevice>(Task.Run(() =>
            {
                using (UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (BleLink.Probe(socket, 500, out ulong address, out short rssi, out string name) && address == bluetoothAddress)
                            return new BluetoothLEDevice(address, name);
                    }
                }
                // Three probes of 500 ms each, so an address that is not heard within about 1.5 s
                // completes with null.
                return null;
            }));
        }

        public IAsyncOperation<GattDeviceServicesResult> GetGattServicesAsync()
        {
            GattDeviceServicesResult result = new GattDeviceServicesResult
            {
                Status = ConnectionStatus == BluetoothConnectionStatus.Connected ? GattCommunicationStatus.Success : GattCommunicationStatus.Unreachable,
                Services = ConnectionStatus == BluetoothConnectionStatus.Connected ? new[] { m_service } : new GattDeviceService[0],
            };
            return new AsyncOperation<GattDeviceServicesResult>(Task.FromResult(result));
        }

        internal GattCommunicationStatus Send(byte[] data)
        {
            if (ConnectionStatus != BluetoothConnectionStatus.Connected)
                return GattCommunicationStatus.Unreachable;
            try
            {
                m_socket.Send(data, data.Length);
                return GattCommunicationStatus.Success;
            }
            catch (SocketException)
            {
                return GattCommunicationStatus.Unreachable;
            }
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                byte[] data;
                try
                {
                    IPEndPoint from = null;
                    data = m_socket.Receive(ref from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    // The device went away (ICMP port unreachable on the connected socket) or the socket was closed.
                    if (ConnectionStatus == BluetoothConnectionStatus.Connected)
                    {
                        ConnectionStatus = BluetoothConnectionStatus.Disconnected;
                        ConnectionStatusChanged?.Invoke(this, null);
                    }
                    return;
                }
                foreach (GattCharacteristic characteristic in m_service.Characteristics)
                    characteristic.OnNotification(data);
            }
        }

        public void Dispose()
        {
            ConnectionStatus = BluetoothConnectionStatus.Disconnected;
            m_socket.Close();
        }
    }
}
