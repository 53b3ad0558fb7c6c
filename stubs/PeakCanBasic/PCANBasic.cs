// Stand-in for PEAK's PCAN-Basic .NET wrapper (Peak.Can.Basic, PCANBasic.dll): the members PCMaster calls.
// A PCAN-USB channel is a UDP socket on 127.0.0.1; each frame is one datagram of 13 bytes
// (uint32 ID little-endian, 1 byte DLC, 8 data bytes) sent to the BMS stand-in's CAN port
// (19410, env BMS_CAN_PORT), whose replies come back to the same socket.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using TPCANHandle = System.UInt16;

namespace Peak.Can.Basic
{
    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0x00000,
        PCAN_ERROR_QRCVEMPTY = 0x00020,
        PCAN_ERROR_INITIALIZE = 0x40000,
        PCAN_ERROR_ILLOPERATION = 0x8000000,
    }

    public enum TPCANDevice : byte
    {
        PCAN_NONE = 0,
        PCAN_PEAKCAN = 1,
        PCAN_ISA = 2,
        PCAN_DNG = 3,
        PCAN_PCI = 4,
        PCAN_USB = 5,
        PCAN_PCC = 6,
        PCAN_VIRTUAL = 7,
        PCAN_LAN = 8,
    }

    [Flags]
    public enum TPCANMessageType : byte
    {
        PCAN_MESSAGE_STANDARD = 0x00,
        PCAN_MESSAGE_RTR = 0x01,
        PCAN_MESSAGE_EXTENDED = 0x02,
    }

    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_1M = 0x0014,
        PCAN_BAUD_500K = 0x001C,
        PCAN_BAUD_250K = 0x011C,
        PCAN_BAUD_125K = 0x031C,
        PCAN_BAUD_100K = 0x432F,
    }

    public struct TPCANMsg
    {
        public uint ID;
        public TPCANMessageType MSGTYPE;
        public byte LEN;
        public byte[] DATA;
    }

    public struct TPCANTimestamp
    {
        public uint millis;
        public ushort millis_overflow;
        public ushort micros;
    }

    public static class PCANBasic
    {
        public const TPCANHandle PCAN_NONEBUS = 0x00;
        public const TPCANHandle PCAN_USBBUS1 = 0x51;
        public const TPCANHandle PCAN_USBBUS2 = 0x52;

        private static readonly Dictionary<TPCANHandle, UdpClient> channels = new Dictionary<TPCANHandle, UdpClient>();

        private static IPEndPoint Device()
        {
            string port = Environment.GetEnvironmentVariable("BMS_CAN_PORT");
            return new IPEndPoint(IPAddress.Loopback, string.IsNullOrEmpty(port) ? 19410 : int.Parse(port));
        }

        private static UdpClient Find(TPCANHandle channel)
        {
            lock (channels)
            {
                UdpClient c;
                return channels.TryGetValue(channel, out c) ? c : null;
            }
        }

        /// <summary>
        /// The baud rate argument is ignored here, whereas PCAN-Basic sets the channel's bit rate
        /// from it; here any value opens the same loopback socket.
        /// </summary>
        public static TPCANStatus Initialize(TPCANHandle Channel, TPCANBaudrate Btr0Btr1)
        {
            lock (channels)
            {
                if (channels.ContainsKey(Channel))
                    return TPCANStatus.PCAN_ERROR_INITIALIZE;
                channels[Channel] = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            }
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus Uninitialize(TPCANHandle Channel)
        {
            UdpClient c;
            lock (channels)
            {
                if (!channels.TryGetValue(Channel, out c))
                    return TPCANStatus.PCAN_ERROR_INITIALIZE;
                channels.Remove(Channel);
            }
            c.Close();
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus GetStatus(TPCANHandle Channel)
        {
            return Find(Channel) != null ? TPCANStatus.PCAN_ERROR_OK : TPCANStatus.PCAN_ERROR_INITIALIZE;
        }

        public static TPCANStatus Write(TPCANHandle Channel, ref TPCANMsg MessageBuffer)
        {
            UdpClient c = Find(Channel);
            if (c == null)
                return TPCANStatus.PCAN_ERROR_INITIALIZE;
            byte[] d = new byte[13];
            // Only ID, LEN and at most 8 data bytes go into the datagram; MSGTYPE is not sent, so
            // RTR and standard or extended flags are lost in this stub, while PCAN-Basic sends the
            // frame with the type it is given.
            BitConverter.GetBytes(MessageBuffer.ID).CopyTo(d, 0);
            d[4] = MessageBuffer.LEN;
            if (MessageBuffer.DATA != null)
                Array.Copy(MessageBuffer.DATA, 0, d, 5, Math.Min(Math.Min((int)MessageBuffer.LEN, 8), MessageBuffer.DATA.Length));
            c.Send(d, d.Length, Device());
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus Read(TPCANHandle Channel, out TPCANMsg MessageBuffer, out TPCANTimestamp TimestampBuffer)
        {
            MessageBuffer = new TPCANMsg { DATA = new byte[8] };
            TimestampBuffer = new TPCANTimestamp();
            UdpClient c = Find(Channel);
            if (c == null)
                return TPCANStatus.PCAN_ERROR_INITIALIZE;
            try
            {
                if (c.Available < 13)
                    return TPCANStatus.PCAN_ERROR_QRCVEMPTY;
                IPEndPoint from = null;
                byte[] d = c.Receive(ref from);
                if (d.Length < 13)
                    return TPCANStatus.PCAN_ERROR_QRCVEMPTY;
                MessageBuffer.ID = BitConverter.ToUInt32(d, 0);
                MessageBuffer.LEN = d[4];
                // Every frame read here is marked extended, whatever was sent, unlike PCAN-Basic,
                // which reports the type of the frame as it was received.
                MessageBuffer.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                Array.Copy(d, 5, MessageBuffer.DATA, 0, 8);
                // Only millis is filled, from Environment.TickCount at the time of reading; micros
                // and millis_overflow stay zero, unlike PCAN-Basic, which gives the hardware
                // receive time.
                TimestampBuffer.millis = (uint)Environment.TickCount;
            }
            catch (SocketException)
            {
                return TPCANStatus.PCAN_ERROR_QRCVEMPTY;
            }
            catch (ObjectDisposedException)
            {
                return TPCANStatus.PCAN_ERROR_INITIALIZE;
            }
            return TPCANStatus.PCAN_ERROR_OK;
        }
    }
}
