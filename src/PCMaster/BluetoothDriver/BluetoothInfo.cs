namespace PCMaster.BluetoothDriver
{
    /// <summary>
    /// A device found by the scan. BluetoothMac is "AA:BB:CC:DD:EE:FF" (17 characters);
    /// BluetoothSignalStrength is the RSSI in dBm.
    /// </summary>
    public class BluetoothInfo
    {
        public string BluetoothName { get; set; }
        public string BluetoothMac { get; set; }
        public short BluetoothSignalStrength { get; set; }
    }
}
