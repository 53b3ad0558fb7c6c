using System.Runtime.InteropServices;

namespace Peak.Can.Basic
{
    /// <summary>
    /// Represents a PEAK-System PCAN-Device
    /// </summary>
    public struct TPCANChannelInformation
    {
        #region Class members

        /// <summary>
        /// The channel handle
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort channel_handle;

        /// <summary>
        /// The device type
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public TPCANDevice device_type;

        /// <summary>
        /// controller_number;
        /// </summary>
        public byte controller_number;

        /// <summary>
        /// The device features
        /// </summary>
        public uint device_features;

        /// <summary>
        /// The device name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string device_name;

        /// <summary>
        /// The device id
        /// </summary>
        public uint device_id;

        /// <summary>
        /// The condition of the channel (availeable, untracented)
        /// </summary>
        public uint channel_condition;

        #endregion
    }
}
