using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;

namespace PCMaster.BluetoothDriver
{
    /// <summary>
    /// Bluetooth LE link to the BMS: scans advertisements, connects by address, writes frames to the
    /// write characteristic and raises OnRev for each notification.
    /// </summary>
    public class BleTools
    {
        public enum MessageType
        {
            Info = 0,
            Warning = 1,
            Error = 2,
            ConnError = 3,
            WriteError = 4
        }

        public delegate void DeviceWatcherChangedEvent(BluetoothInfo bluetoothInfo);
        public delegate void ReceivedMessageEvent(MessageType type, string message);
        public delegate void DeviceSearchCompleteEvent(List<BluetoothInfo> bluetoothList);
        public delegate void DeviceConnectEvent(short status, string message);

        public event DeviceWatcherChangedEvent DeviceWatcherChanged;
        public event ReceivedMessageEvent ReceivedMessage;
        public event DeviceSearchCompleteEvent DeviceSearchComplete;
        /// <summary>status 1 = connected, 2 = failed or lost.</summary>
        public event DeviceConnectEvent DeviceConnect;
        public event EventHandler<BleEventArgs> OnRev;

        public int reconnectNum = 0;
        public int CurrentCommStatus = 0;
        public string Language = "zh-CN";
        /// <summary>Set after a write was rejected as too long: later writes go out in pieces.</summary>
        public bool IsFragment = false;
        public FrmBluetoothCommSet frmBluetoothComm;
        /// <summary>Counts down the scan; the scan stops when it runs out.</summary>
        public PeriodicTaskRunner periodicTaskRunner;

        private const int SearchSeconds = 10;
        private BluetoothLEAdvertisementWatcher m_watcher;
        private readonly List<BluetoothInfo> m_deviceList = new List<BluetoothInfo>();
        private BluetoothLEDevice m_device;
        private GattCharacteristic m_writeCharacteristic;
        private GattCharacteristic m_notifyCharacteristic;

        public class PeriodicTaskRunner
        {
            private readonly Timer m_timer;

            public PeriodicTaskRunner(Action action, int periodMs)
            {
                m_timer = new Timer(_ => action(), null, periodMs, periodMs);
            }

            public void Stop()
            {
                m_timer.Dispose();
            }
        }

        private string Text(string en, string zh)
        {
            return Language == "en-US" ? en : zh;
        }

        private static string ToMac(ulong address)
        {
            return string.Join(":", BitConverter.GetBytes(address).Take(6).Reverse().Select(b => b.ToString("X2")));
        }

        public void Searching()
        {
            periodicTaskRunner?.Stop();
            m_watcher?.Stop();
            lock (m_deviceList)
                m_deviceList.Clear();

            m_watcher = new BluetoothLEAdvertisementWatcher { ScanningMode = BluetoothLEScanningMode.Active };
            m_watcher.Received += Watcher_Received;
            m_watcher.Start();
            ReceivedMessage?.Invoke(MessageType.Info, Text("Searching for Bluetooth devices...", "正在搜索蓝牙..."));

            int remain = SearchSeconds;
            periodicTaskRunner = new PeriodicTaskRunner(() =>
            {
                if (--remain <= 0)
                    StopSearching(true);
            }, 1000);
        }

        private void Watcher_Received(BluetoothLEAdvertisementWatcher sender, BluetoothLEAdvertisementReceivedEventArgs args)
        {
            string name = args.Advertisement.LocalName;
            if (string.IsNullOrEmpty(name) || sender != m_watcher)
                return;
            // The name filter list of the form: empty list = every name.
            if (frmBluetoothComm != null && !frmBluetoothComm.FindBtNameByListBox(name))
                return;

            BluetoothInfo info = new BluetoothInfo
            {
                BluetoothName = name,
                BluetoothMac = ToMac(args.BluetoothAddress),
                BluetoothSignalStrength = args.RawSignalStrengthInDBm
            };
            lock (m_deviceList)
            {
                if (m_deviceList.Any(d => d.BluetoothMac == info.BluetoothMac))
                    return;
                m_deviceList.Add(info);
            }
            DeviceWatcherChanged?.Invoke(info);
        }

        /// <param name="finished">true when the scan time ran out, false when cancelled.</param>
        public void StopSearching(bool finished)
        {
            periodicTaskRunner?.Stop();
            BluetoothLEAdvertisementWatcher watcher = m_watcher;
            m_watcher = null;
            if (watcher != null)
            {
                watcher.Received -= Watcher_Received;
                watcher.Stop();
            }

            List<BluetoothInfo> list;
            lock (m_deviceList)
                list = new List<BluetoothInfo>(m_deviceList);
            if (finished)
                ReceivedMessage?.Invoke(MessageType.Info, Text("Search finished, " + list.Count + " found", "搜索完成，找到" + list.Count + "个"));
            else
                ReceivedMessage?.Invoke(MessageType.Info, Text("Search cancelled", "已取消搜索"));
            DeviceSearchComplete?.Invoke(list);
        }

        public async Task ConnectAsync(string mac)
        {
            CloseDevice();
            if (reconnectNum > 0)
                ReceivedMessage?.Invoke(MessageType.Info, Text("Reconnecting Bluetooth...", "蓝牙重连中..."));
            try
            {
                ulong address = Convert.ToUInt64(mac.Replace(":", ""), 16);
                BluetoothLEDevice device = await BluetoothLEDevice.FromBluetoothAddressAsync(address);
                if (device == null)
                {
                    ReceivedMessage?.Invoke(MessageType.ConnError, Text("Bluetooth device not found", "未找到蓝牙设备"));
                    return;
                }

                GattDeviceServicesResult services = await device.GetGattServicesAsync();
                GattCharacteristic write = null, notify = null;
                if (services.Status == GattCommunicationStatus.Success)
                {
                    foreach (GattDeviceService service in services.Services)
                    {
                        GattCharacteristicsResult characteristics = await service.GetCharacteristicsAsync();
                        if (characteristics.Status != GattCommunicationStatus.Success)
                            continue;
                        foreach (GattCharacteristic c in characteristics.Characteristics)
                        {
                            if (write == null && (c.CharacteristicProperties & (GattCharacteristicProperties.Write | GattCharacteristicProperties.WriteWithoutResponse)) != 0)
                                write = c;
                            if (notify == null && (c.CharacteristicProperties & GattCharacteristicProperties.Notify) != 0)
                                notify = c;
                        }
                    }
                }
                if (write == null || notify == null
                    || await notify.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify) != GattCommunicationStatus.Success)
                {
                    device.Dispose();
                    ReceivedMessage?.Invoke(MessageType.ConnError, Text("Bluetooth connection failed", "蓝牙连接失败"));
                    return;
                }

                notify.ValueChanged += Characteristic_ValueChanged;
                device.ConnectionStatusChanged += Device_ConnectionStatusChanged;
                m_device = device;
                m_writeCharacteristic = write;
                m_notifyCharacteristic = notify;
                DeviceConnect?.Invoke(1, Text("Bluetooth connected", "蓝牙连接成功"));
            }
            catch (Exception ex)
            {
                ReceivedMessage?.Invoke(MessageType.ConnError, Text("Bluetooth connection failed: ", "蓝牙连接失败: ") + ex.Message);
            }
        }

        private void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            byte[] data = new byte[args.CharacteristicValue.Length];
            DataReader.FromBuffer(args.CharacteristicValue).ReadBytes(data);
            OnRev?.Invoke(this, new BleEventArgs { Data = data, Len = (uint)data.Length });
        }

        private void Device_ConnectionStatusChanged(BluetoothLEDevice sender, object args)
        {
            if (sender == m_device && sender.ConnectionStatus == BluetoothConnectionStatus.Disconnected)
            {
                CloseDevice();
                DeviceConnect?.Invoke(2, Text("Bluetooth connection lost", "蓝牙连接断开"));
            }
        }

        /// <summary>
        /// Writes data[offset..offset+count). In fragment mode count is the piece size and the
        /// whole buffer from offset is sent piece by piece.
        /// </summary>
        public async Task<bool> Write(byte[] data, int offset, int count)
        {
            GattCharacteristic characteristic = m_writeCharacteristic;
            if (characteristic == null)
            {
                ReceivedMessage?.Invoke(MessageType.WriteError, Text("Send error: Bluetooth not connected", "发送异常: 蓝牙未连接"));
                return false;
            }
            try
            {
                int end = IsFragment ? data.Length : offset + count;
                for (int pos = offset; pos < end; pos += count)
                {
                    DataWriter writer = new DataWriter();
                    writer.WriteBytes(data.Skip(pos).Take(Math.Min(count, end - pos)).ToArray());
                    GattCommunicationStatus status = await characteristic.WriteValueAsync(writer.DetachBuffer(), GattWriteOption.WriteWithoutResponse);
                    if (status != GattCommunicationStatus.Success)
                    {
                        ReceivedMessage?.Invoke(MessageType.WriteError, Text("Send error: ", "发送异常: ") + status);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ReceivedMessage?.Invoke(MessageType.WriteError, Text("Send error: ", "发送异常: ") + ex.Message);
                return false;
            }
        }

        /// <summary>Sends an AT command to the Bluetooth module, e.g. "AT+NAME=" + new name.</summary>
        public async Task<bool> ModifyBtPara(string at, string name)
        {
            byte[] command = Encoding.ASCII.GetBytes(at + name + "\r\n");
            return await Write(command, 0, command.Length);
        }

        private void CloseDevice()
        {
            BluetoothLEDevice device = m_device;
            m_device = null;
            if (m_notifyCharacteristic != null)
                m_notifyCharacteristic.ValueChanged -= Characteristic_ValueChanged;
            m_writeCharacteristic = null;
            m_notifyCharacteristic = null;
            if (device != null)
            {
                device.ConnectionStatusChanged -= Device_ConnectionStatusChanged;
                device.Dispose();
            }
        }

        /// <summary>
        /// Closes the link. DeviceConnect(2) is raised from another thread, after the caller has
        /// finished its own bookkeeping.
        /// </summary>
        public void CloseConnect()
        {
            CloseDevice();
            Task.Run(() => DeviceConnect?.Invoke(2, Text("Bluetooth disconnected", "蓝牙已断开")));
        }
    }
}
