using System;

namespace PCMaster.UDPDriver
{
    /// <summary>
    /// One received datagram: Data holds exactly Len bytes.
    /// </summary>
    public class ReceiveDataEventArg : EventArgs
    {
        public byte[] Data { get; set; }
        public int Len { get; set; }
    }
}
