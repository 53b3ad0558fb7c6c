// Stand-in for the Windows Bluetooth LE API (Windows.Devices.Bluetooth.GenericAttributeProfile): GATT service,
// characteristic write and notify, carried to and from the BMS stand-in by BluetoothLEDevice. Only the members
// BleTools calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus
    {
        Success = 0,
        Unreachable = 1,
        ProtocolError = 2,
        AccessDenied = 3,
    }

    [Flags]
    public enum GattCharacteristicProperties : uint
    {
        None = 0,
        Broadcast = 1,
        Read = 2,
        WriteWithoutResponse = 4,
        Write = 8,
        Notify = 16,
        Indicate = 32,
    }

    public enum GattWriteOption
    {
        WriteWithResponse = 0,
        WriteWithoutResponse = 1,
    }

    public enum GattClientCharacteristicConfigurationDescriptorValue
    {
        None = 0,
        Notify = 1,
        Indicate = 2,
    }

    public sealed class GattDeviceServicesResult
    {
        public GattCommunicationStatus Status { get; internal set; }
        public IReadOnlyList<GattDeviceService> Services { get; internal set; }
    }

    public sealed class GattCharacteristicsResult
    {
        public GattCommunicationStatus Status { get; internal set; }
        public IReadOnlyList<GattCharacteristic> Characteristics { get; internal set; }
    }

    public sealed class GattValueChangedEventArgs
    {
        public IBuffer CharacteristicValue { get; internal set; }
    }

    public sealed class GattDeviceService
    {
        internal GattDeviceService(Guid uuid, GattCharacteristic[] characteristics)
        {
            Uuid = uuid;
            Characteristics = characteristics;
        }

        internal GattCharacteristic[] Characteristics { get; }

        public Guid Uuid { get; }

        public IAsyncOperation<GattCharacteristicsResult> GetCharacteristicsAsync()
        {
            return new AsyncOperation<GattCharacteristicsResult>(Task.FromResult(new GattCharacteristicsResult
            {
                Status = GattCommunicationStatus.Success,
                Characteristics = Characteristics,
            }));
        }
    }

    public sealed class GattCharacteristic
    {
        // Default ATT MTU 247 less 3 header bytes; Windows rejects longer values with this message.
        private const int MaxValueLength = 244;
        private readonly BluetoothLEDevice m_device;
        private volatile bool m_notify;

        internal GattCharacteristic(BluetoothLEDevice device, Guid uuid, GattCharacteristicProperties properties)
        {
            m_device = device;
            Uuid = uuid;
            CharacteristicProperties = properties;
        }

        public Guid Uuid { get; }
        public GattCharacteristicProperties CharacteristicProperties { get; }

        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        /// <summary>
        /// The writeOption argument is ignored: both options send one datagram, and Success means
        /// only that the send worked, with no response from the device awaited as Windows does for
        /// WriteWithResponse.
        /// </summary>
        public IAsyncOperation<GattCommunicationStatus> WriteValueAsync(IBuffer value, GattWriteOption writeOption)
        {
            byte[] data = new byte[value.Length];
            DataReader.FromBuffer(value).ReadBytes(data);
            if (data.Length > MaxValueLength)
                return new AsyncOperation<GattCommunicationStatus>(Task.FromException<GattCommunicationStatus>(
                    new ArgumentException("Value does not fall within the expected range.")));
            return new AsyncOperation<GattCommunicationStatus>(Task.FromResult(m_device.Send(data)));
        }

        public IAsyncOperation<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            // Nothing is written to the device here, unlike Windows, which writes the descriptor
            // to the remote device; the flag is only local, and Indicate simply turns
            // notifications off.
            m_notify = clientCharacteristicConfigurationDescriptorValue == GattClientCharacteristicConfigurationDescriptorValue.Notify;
            GattCommunicationStatus status = m_device.ConnectionStatus == BluetoothConnectionStatus.Connected
                ? GattCommunicationStatus.Success : GattCommunicationStatus.Unreachable;
            return new AsyncOperation<GattCommunicationStatus>(Task.FromResult(status));
        }

        internal void OnNotification(byte[] data)
        {
            if (m_notify && (CharacteristicProperties & GattCharacteristicProperties.Notify) != 0)
            {
                DataWriter writer = new DataWriter();
                writer.WriteBytes(data);
                ValueChanged?.Invoke(this, new GattValueChangedEventArgs { CharacteristicValue = writer.DetachBuffer() });
            }
        }
    }
}
