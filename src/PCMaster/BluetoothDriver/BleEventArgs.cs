using System;

namespace PCMaster.BluetoothDriver
{
    /// <summary>
    /// One notification received from the device: Data holds exactly Len bytes.
    /// </summary>
    public class BleEventArgs : EventArgs
    {
        public byte[] Data { get; set; }
        public uint Len { get; set; }
    }
}
