/*
 * Moves CAN frames between the program and a USB adapter, which is driven either by ControlCAN.dll
 * through P/Invoke or by PCANBasic, with canBoxSeclectType choosing the backend. OpenDevice opens
 * the adapter and then starts three background threads around two locked queues. The send thread
 * drains the send queue onto the bus, the receive thread polls the adapter into the receive queue,
 * and the parse thread dispatches each frame by its function (ID >> 16). Handlers decode real-time
 * data, upgrade replies, version strings and production rows into static fields of UpgradeProtrol
 * and SerialUpgrade, then post window messages to UpgradeProtrol.m_hwnd. CloseDevice only clears
 * the loop flags and then waits while the receive thread closes the adapter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Peak.Can.Basic;

namespace PCMaster
{
    /// <summary>
    /// CAN box driver: ZLG USBCAN-I/II/E-U/2E-U through ControlCAN.dll or PEAK PCAN-USB through
    /// PCANBasic. A send thread empties the send buffer, a receive thread fills the parse buffer
    /// and a parse thread hands each frame by the high 16 bits of its ID to Parse0xXXXX.
    /// IDs are 29 bit: function (bits 16..28), destination (8..15), source (0..7); the PC is 0x80.
    /// </summary>
    public partial class CanDrvInterface
    {
        /// <summary>
        /// Send frames carry 0..8 data bytes, while received frames are always padded to 8 bytes. A
        /// default CANMSG, as TryTake returns for an empty queue, has a null Data array.
        /// </summary>
        public struct CANMSG
        {
            public uint MsgID;
            public byte[] Data;
        }

        #region ZLG ControlCAN
        /// <summary>
        /// Device type codes passed straight to VCI_OpenDevice. Types 20 and 21 also get their rate
        /// through VCI_SetReference in OpenDevice.
        /// </summary>
        public const int VCI_USBCAN1 = 3;
        public const int VCI_USBCAN2 = 4;
        public const int VCI_USBCAN_E_U = 20;
        public const int VCI_USBCAN_2E_U = 21;

        /// <summary>
        /// Packed with fixed-size arrays so that Marshal.SizeOf gives 4+4+1+1+1+1+1+8+3 = 24 bytes.
        /// RecvThread uses that size as the stride through the native receive array, so the field
        /// order and array sizes must stay as they are.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VCI_CAN_OBJ
        {
            public uint ID;
            public uint TimeStamp;
            public byte TimeFlag;
            public byte SendType;
            public byte RemoteFlag;
            public byte ExternFlag;
            public byte DataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Reserved;
        }

        /// <summary>
        /// Passed by reference to VCI_InitCAN. OpenDevice sets Filter and Mode explicitly and
        /// leaves Reserved at zero.
        /// </summary>
        public struct VCI_INIT_CONFIG
        {
            public uint AccCode;
            public uint AccMask;
            public uint Reserved;
            public byte Filter;
            public byte Timing0;
            public byte Timing1;
            public byte Mode;
        }

        /// <summary>
        /// Filled by VCI_ReadCANStatus, but ReadStatus only looks at the call's return value and
        /// discards the contents.
        /// </summary>
        public struct VCI_CAN_STATUS
        {
            public byte ErrInterrupt;
            public byte regMode;
            public byte regStatus;
            public byte regALCapture;
            public byte regECCapture;
            public byte regEWLimit;
            public byte regRECounter;
            public byte regTECounter;
            public uint Reserved;
        }

        /// <summary>
        /// All these imports are checked by their callers against a return of 1, which they treat
        /// as success. Any other value is a failure.
        /// </summary>
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_OpenDevice(uint DeviceType, uint DeviceInd, uint Reserved);
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_CloseDevice(uint DeviceType, uint DeviceInd);
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_InitCAN(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_INIT_CONFIG pInitConfig);
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_SetReference(uint DeviceType, uint DeviceInd, uint CANInd, uint RefType, ref uint pData);
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_StartCAN(uint DeviceType, uint DeviceInd, uint CANInd);
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_ReadCANStatus(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_CAN_STATUS pCANStatus);
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_Transmit(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_CAN_OBJ pSend, uint Len);
        /// <summary>
        /// Writes up to Len objects into the unmanaged buffer at pReceive and returns how many it
        /// wrote. RecvThread treats 0xFFFFFFFF as no frames.
        /// </summary>
        [DllImport("ControlCAN.dll", CallingConvention = CallingConvention.StdCall)]
        static extern uint VCI_Receive(uint DeviceType, uint DeviceInd, uint CANInd, IntPtr pReceive, uint Len, int WaitTime);

        // Bit timing per rate in combo order 100, 125, 250, 500, 1000 kbit/s (SJA1000 boxes) and
        // the baud reference word of the E-U boxes.
        static readonly byte[] zlgTiming0 = { 0x04, 0x03, 0x01, 0x00, 0x00 };
        /// <summary>
        /// All three tables are indexed by baudIndex. For example, index 2 (250 kbit/s) gives
        /// Timing0 0x01, Timing1 0x1C and, for E-U types, the reference word 0x1C0008.
        /// </summary>
        static readonly byte[] zlgTiming1 = { 0x1C, 0x1C, 0x1C, 0x1C, 0x14 };
        static readonly uint[] zlgEuBaud = { 0x160023, 0x1C0011, 0x1C0008, 0x060007, 0x060003 };
        #endregion

        /// <summary>
        /// Uses the same rate order as the ControlCAN tables. OpenDevice does not read baudIndex
        /// for PCAN, so m_PcanBaudrate must hold the wanted rate before it is called.
        /// </summary>
        public static TPCANBaudrate[] m_arrPcanBaudRate = new TPCANBaudrate[5]
        {
            TPCANBaudrate.PCAN_BAUD_100K, TPCANBaudrate.PCAN_BAUD_125K, TPCANBaudrate.PCAN_BAUD_250K,
            TPCANBaudrate.PCAN_BAUD_500K, TPCANBaudrate.PCAN_BAUD_1M
        };
        public TPCANBaudrate m_PcanBaudrate = TPCANBaudrate.PCAN_BAUD_250K;

        /// <summary>0 = ZLG box, 1 = PCAN-USB.</summary>
        public uint canBoxSeclectType = 0;
        public bool autoChangeBaudRateFlag = false;
        /// <summary>
        /// Loop flag of both the send and receive threads. The receive thread also clears it on its
        /// way out, which stops the send thread after a receive failure.
        /// </summary>
        public bool bCanThread = false;
        /// <summary>
        /// Loop flag of the parse thread only. That thread does not touch the adapter and stops at
        /// its next check.
        /// </summary>
        public bool bParseThread = false;
        public FrmCanCommSet m_frmCanCommSet = null;
        public byte[] b_btname = new byte[21];

        /// <summary>
        /// Saved by OpenDevice so that the threads and ReadStatus address the same device and
        /// channel.
        /// </summary>
        private uint m_devType;
        private uint m_devIndex;
        private uint m_canIndex;
        private ushort m_pcanHandle;
        /// <summary>
        /// Set only after the adapter opened and before the threads start, and cleared only in the
        /// receive thread's finally block. CloseDevice waits on this field.
        /// </summary>
        private bool m_bOpen = false;
        /// <summary>
        /// Each queue is also its own lock object. Every enqueue, dequeue and clear locks it,
        /// because producer and consumer run on different threads.
        /// </summary>
        private readonly Queue<CANMSG> m_sendBuff = new Queue<CANMSG>();
        private readonly Queue<CANMSG> m_recvBuff = new Queue<CANMSG>();
        /// <summary>
        /// Built lazily on the first parsed frame, which runs on the parse thread. It maps a
        /// function number to its Parse0xXXXX handler.
        /// </summary>
        private Dictionary<uint, Action<CANMSG>> m_parsers;
        /// <summary>
        /// Gathers upgrade reply pieces until the piece with function 0x0F01 arrives.
        /// </summary>
        private readonly List<byte> m_upgradeReply = new List<byte>();
        /// <summary>
        /// Three pairs of seven-character halves: slots 0-1 hold the hardware version, 2-3 the
        /// software version and 4-5 the platform version.
        /// </summary>
        private readonly string[] m_verPart = new string[6];

        public bool IsOpen { get { return m_bOpen; } }

        /// <summary>
        /// Opens the box: devType is a ZLG type (3, 4, 20, 21) when canBoxSeclectType is 0; for
        /// PCAN devIndex selects PCAN_USBBUS1.. and m_PcanBaudrate the rate. Starts the threads.
        /// </summary>
        public bool OpenDevice(uint devType, uint devIndex, uint canIndex, int baudIndex)
        {
            // Stops the threads of an earlier session before reopening. When nothing is open,
            // m_bOpen is false and this returns at once.
            CloseDevice();
            m_devType = devType;
            m_devIndex = devIndex;
            m_canIndex = canIndex;
            try
            {
                if (canBoxSeclectType == 1)
                {
                    // devIndex counts from the first USB channel: 0 gives PCAN_USBBUS1, 1 the next
                    // handle.
                    m_pcanHandle = (ushort)(PCANBasic.PCAN_USBBUS1 + devIndex);
                    if (PCANBasic.Initialize(m_pcanHandle, m_PcanBaudrate) != TPCANStatus.PCAN_ERROR_OK)
                        return false;
                }
                else
                {
                    // The device is opened before baudIndex is checked. An index outside 0..4
                    // falls back to 2, which is 250 kbit/s.
                    if (VCI_OpenDevice(devType, devIndex, 0) != 1)
                        return false;
                    if (baudIndex < 0 || baudIndex > 4)
                        baudIndex = 2;
                    // For types 20 and 21 the rate goes in as reference word type 0 before
                    // InitCAN. The timing bytes are still filled in below for every type.
                    if (devType == VCI_USBCAN_E_U || devType == VCI_USBCAN_2E_U)
                    {
                        uint baud = zlgEuBaud[baudIndex];
                        VCI_SetReference(devType, devIndex, canIndex, 0, ref baud);
                    }
                    VCI_INIT_CONFIG config = new VCI_INIT_CONFIG();
                    config.AccCode = 0;
                    config.AccMask = 0xFFFFFFFF;
                    config.Filter = 1;
                    config.Timing0 = zlgTiming0[baudIndex];
                    config.Timing1 = zlgTiming1[baudIndex];
                    config.Mode = 0;
                    // If either init or start fails, the device is closed again so the next
                    // OpenDevice starts from a closed device.
                    if (VCI_InitCAN(devType, devIndex, canIndex, ref config) != 1 || VCI_StartCAN(devType, devIndex, canIndex) != 1)
                    {
                        VCI_CloseDevice(devType, devIndex);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing ControlCAN library or PCAN driver ends up here.
                Console.WriteLine("CAN open failed: " + ex.Message);
                return false;
            }
            // Drops frames left over from a previous session so they are neither sent nor parsed
            // after the reopen.
            lock (m_sendBuff) m_sendBuff.Clear();
            lock (m_recvBuff) m_recvBuff.Clear();
            // The flags must be set before the threads start; otherwise their loops would see
            // false and exit at once.
            m_bOpen = true;
            bCanThread = true;
            bParseThread = true;
            new Thread(SendThread) { IsBackground = true, Name = "CanSend" }.Start();
            new Thread(RecvThread) { IsBackground = true, Name = "CanRecv" }.Start();
            new Thread(ParseThread) { IsBackground = true, Name = "CanParse" }.Start();
            return true;
        }

        /// <summary>Stops the threads; the receive thread closes the box on its way out.</summary>
        public void CloseDevice()
        {
            // Only the flags are cleared here. The receive thread notices on its next pass (within
            // about 10 ms of VCI_Receive wait or a 2 ms sleep), closes the adapter and clears
            // m_bOpen. This loop has no timeout.
            bCanThread = false;
            bParseThread = false;
            while (m_bOpen)
                Thread.Sleep(5);
        }

        public bool ReadStatus()
        {
            // Returns true only when the adapter answers the status call. The status values
            // themselves are not examined.
            if (!m_bOpen)
                return false;
            try
            {
                if (canBoxSeclectType == 1)
                    return PCANBasic.GetStatus(m_pcanHandle) == TPCANStatus.PCAN_ERROR_OK;
                VCI_CAN_STATUS st = new VCI_CAN_STATUS();
                return VCI_ReadCANStatus(m_devType, m_devIndex, m_canIndex, ref st) == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Queues one extended frame; data may be null when len is 0.</summary>
        public void AddFrameToSendBuff(uint id, byte[] data, int len)
        {
            // Frames queued while the adapter is closed are dropped without notice.
            if (!m_bOpen)
                return;
            CANMSG msg = new CANMSG();
            msg.MsgID = id;
            // len above 8 is cut to 8. With len 3 and 8 source bytes, 3 bytes are copied; with len
            // 8 and null data, 8 zero bytes are sent.
            msg.Data = new byte[Math.Min(len, 8)];
            if (data != null)
                Array.Copy(data, msg.Data, Math.Min(msg.Data.Length, data.Length));
            lock (m_sendBuff)
                m_sendBuff.Enqueue(msg);
        }

        /// <summary>Puts the selected board number into the destination byte of the template 0xFFFF0080.</summary>
        public uint GetCanID(uint template)
        {
            // Clears bits 8..15 and puts the low byte of the board number there. For example,
            // template 0xFFFF0080 with board 5 gives 0xFFFF0580.
            return (template & 0xFFFF00FFu) | ((uint)(byte)FrmMain.Msg_BoardNum << 8);
        }

        /// <summary>Takes the oldest frame of a send or receive buffer; false when it is empty.</summary>
        private static bool TryTake(Queue<CANMSG> queue, out CANMSG msg)
        {
            // The count check and the dequeue share one lock, so a producer cannot change the
            // queue between them.
            lock (queue)
            {
                bool have = queue.Count > 0;
                msg = have ? queue.Dequeue() : new CANMSG();
                return have;
            }
        }

        /// <summary>
        /// Sends at most one frame per pass, always as an extended (29-bit) frame, then pauses 1
        /// ms. When the queue is empty it sleeps 2 ms.
        /// </summary>
        private void SendThread()
        {
            while (bCanThread)
            {
                CANMSG msg;
                if (!TryTake(m_sendBuff, out msg))
                {
                    Thread.Sleep(2);
                    continue;
                }
                try
                {
                    if (canBoxSeclectType == 1)
                    {
                        TPCANMsg pmsg = new TPCANMsg();
                        pmsg.ID = msg.MsgID;
                        pmsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                        // The library expects an 8-byte DATA array, so the real length goes in LEN
                        // and the unused bytes stay zero.
                        pmsg.LEN = (byte)msg.Data.Length;
                        pmsg.DATA = new byte[8];
                        Array.Copy(msg.Data, pmsg.DATA, msg.Data.Length);
                        PCANBasic.Write(m_pcanHandle, ref pmsg);
                    }
                    else
                    {
                        VCI_CAN_OBJ obj = new VCI_CAN_OBJ();
                        obj.ID = msg.MsgID;
                        obj.ExternFlag = 1;
                        // As with PCAN, DataLen carries the real length, and Data and Reserved are
                        // allocated at the sizes the marshalling attribute requires.
                        obj.DataLen = (byte)msg.Data.Length;
                        obj.Data = new byte[8];
                        obj.Reserved = new byte[3];
                        Array.Copy(msg.Data, obj.Data, msg.Data.Length);
                        VCI_Transmit(m_devType, m_devIndex, m_canIndex, ref obj, 1);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CAN send failed: " + ex.Message);
                }
                Thread.Sleep(1);
            }
        }

        private void RecvThread()
        {
            // 24 bytes per object, so the buffer for 50 objects is 1200 bytes. It is freed in the
            // finally block.
            int objSize = Marshal.SizeOf(typeof(VCI_CAN_OBJ));
            IntPtr buf = Marshal.AllocHGlobal(objSize * 50);
            try
            {
                while (bCanThread)
                {
                    int got = 0;
                    if (canBoxSeclectType == 1)
                    {
                        TPCANMsg pmsg;
                        TPCANTimestamp ts;
                        // Reads until the queue reports anything but OK, so one pass drains every
                        // frame waiting in the PCAN queue.
                        while (PCANBasic.Read(m_pcanHandle, out pmsg, out ts) == TPCANStatus.PCAN_ERROR_OK)
                        {
                            AddFrameToRecvBuff(pmsg.ID, pmsg.DATA);
                            got++;
                        }
                    }
                    else
                    {
                        // Asks for up to 50 frames and waits at most 10 ms. This wait also sets
                        // how quickly CloseDevice is noticed.
                        uint n = VCI_Receive(m_devType, m_devIndex, m_canIndex, buf, 50, 10);
                        // 0xFFFFFFFF is treated as an error result, and the loop body is skipped
                        // for it.
                        for (int i = 0; i < n && n != 0xFFFFFFFF; i++)
                        {
                            // Object i starts i * 24 bytes into the buffer; for example, i = 2
                            // reads from buf + 48.
                            VCI_CAN_OBJ obj = (VCI_CAN_OBJ)Marshal.PtrToStructure(new IntPtr(buf.ToInt64() + i * objSize), typeof(VCI_CAN_OBJ));
                            AddFrameToRecvBuff(obj.ID, obj.Data);
                            got++;
                        }
                    }
                    // Sleeps only after an empty pass, so bursts are drained without delay.
                    if (got == 0)
                        Thread.Sleep(2);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("CAN receive failed: " + ex.Message);
            }
            finally
            {
                // Runs on a normal stop and after an exception alike. The adapter is closed before
                // m_bOpen is cleared, so CloseDevice cannot return while the adapter is still
                // open.
                Marshal.FreeHGlobal(buf);
                try
                {
                    if (canBoxSeclectType == 1)
                        PCANBasic.Uninitialize(m_pcanHandle);
                    else
                        VCI_CloseDevice(m_devType, m_devIndex);
                }
                catch (Exception)
                {
                }
                // Clearing bCanThread here also stops the send thread when the receive loop ended
                // through an exception.
                bCanThread = false;
                m_bOpen = false;
            }
        }

        private void AddFrameToRecvBuff(uint id, byte[] data)
        {
            CANMSG msg = new CANMSG();
            msg.MsgID = id;
            // Pads every received frame to 8 bytes so handlers can index d[0..7] without a length
            // check. Bytes missing from a short frame read as zero.
            msg.Data = new byte[8];
            if (data != null)
                Array.Copy(data, msg.Data, Math.Min(8, data.Length));
            lock (m_recvBuff)
                m_recvBuff.Enqueue(msg);
        }

        private void ParseThread()
        {
            while (bParseThread)
            {
                CANMSG msg;
                if (!TryTake(m_recvBuff, out msg))
                {
                    Thread.Sleep(2);
                    continue;
                }
                try
                {
                    // An exception in a handler, such as one from an index outside a table, is
                    // logged with the frame ID and the loop continues.
                    ParseCanMsg(msg);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CAN parse 0x" + msg.MsgID.ToString("X8") + " failed: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Hands a received frame to the Parse0xXXXX handler of its function (ID bits 16..28).
        /// </summary>
        public void ParseCanMsg(CANMSG msg)
        {
            // Found by reflection: any instance method named Parse0x plus four hex digits (7 + 4 =
            // 11 characters) with one parameter. For example, Parse0x1803 is keyed 0x1803.
            // CreateDelegate throws if such a method does not match Action<CANMSG>.
            if (m_parsers == null)
            {
                Dictionary<uint, Action<CANMSG>> parsers = new Dictionary<uint, Action<CANMSG>>();
                foreach (MethodInfo mi in typeof(CanDrvInterface).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (mi.Name.Length == 11 && mi.Name.StartsWith("Parse0x") && mi.GetParameters().Length == 1)
                        parsers[Convert.ToUInt32(mi.Name.Substring(7), 16)] = (Action<CANMSG>)Delegate.CreateDelegate(typeof(Action<CANMSG>), this, mi);
                }
                m_parsers = parsers;
            }
            // Drops the destination and source bytes; ID 0x04028005 gives function 0x402. The
            // real-time range is tested first, then the upgrade replies 0x0F00 and 0x0F01, then
            // the table. Other functions are ignored.
            uint func = msg.MsgID >> 16;
            Action<CANMSG> parse;
            if (func >= 0x400 && func <= 0x412)
                ParseRealData(msg);
            else if (func == UPGRADE_REPLY_ID || func == UPGRADE_REPLY_ID + 1)
                ParseUpgradeReply(msg);
            else if (m_parsers.TryGetValue(func, out parse))
                parse(msg);
        }

        #region Real-time data 0x400..0x412
        /// <summary>
        /// Replies to the 0x0400FF80 search, ID 0x04xx80bb from board bb, into m_s4xxData[bb-1]
        /// and the messages 1113 + (xx) that FrmMain dispatches. Layouts (big-endian words):
        /// 0x400 [0] group g, [1..6] cells 3g-2..3g mV; 0x401 [0] group g, [1..7] temperatures
        /// 7g-6..7g in degC+40; 0x402 sum 0.1 V, current (raw-30000)/10 A, SOC 0.1 %, life, SOH %;
        /// 0x403 power, energy, MOS/board/heater temperature +40, heater current; 0x404 max cell
        /// mV, no, min cell mV, no, diff mV; 0x405 max t+40, no, min t+40, no, diff, limiter t+40;
        /// 0x406 charge/discharge/pre/heat/fan MOS; 0x407 battery state, charger, load, DO, DI,
        /// CPU load %; 0x408 cells, NTCs, cycles, remaining capacity 0.1; 0x409 error bytes 1..8;
        /// 0x40A balance state, bitmaps 1..48, balance current (signed); 0x40B remaining charge
        /// time, wake source, backup current (raw-30000)/10; 0x40C RTC Y-2000 M D h m s, RSOC;
        /// 0x40D limit state, limit current (raw-30000)/10, PWM duty 0.1, limiter volt 0.1;
        /// 0x40E [0] part 0..2, [1..7] protection bytes 7p..7p+6; 0x40F AFE current
        /// (raw-30000)/10, factor /10000, AD (signed); 0x412 system status, online count (last).
        /// </summary>
        private void ParseRealData(CANMSG msg)
        {
            // The source byte is the board number and must be 1..BoardMaxNumber; index b is zero
            // based.
            int board = (int)(msg.MsgID & 0xFF);
            if (board < 1 || board > UpgradeProtrol.BoardMaxNumber)
                return;
            int b = board - 1;
            byte[] d = msg.Data;
            uint func = msg.MsgID >> 16;
            // These three status updates happen for every frame from a valid board. This includes
            // 0x410 and 0x411, which later reach the default case and post nothing.
            SerialUpgrade.CanParallelBoardID = board;
            UpgradeProtrol.m_timeoutTime = 0;
            FrmMain.CommDataOk = true;
            switch (func)
            {
                case 0x400:
                    for (int i = 0; i < 3; i++)
                    {
                        // Group d[0] covers cells 3(d[0]-1)..+2. For d[0] = 2 and i = 1 the cell
                        // is 4, and raw 0x0CE4 = 3300 gives 3.3 V. Group 0 gives negative indexes,
                        // which the bound check skips.
                        int cell = (d[0] - 1) * 3 + i;
                        if (cell >= 0 && cell < UpgradeProtrol.m_s400Data[b].cell_volt.Length)
                            UpgradeProtrol.m_s400Data[b].cell_volt[cell] = Word(d, 1 + i * 2) / 1000.0f;
                    }
                    break;
                case 0x401:
                    for (int i = 0; i < 7; i++)
                    {
                        // Group d[0] covers seven NTCs starting at 7(d[0]-1); d[0] = 2 fills
                        // 7..13. A raw byte of 65 gives 25 degC.
                        int ntc = (d[0] - 1) * 7 + i;
                        if (ntc >= 0 && ntc < UpgradeProtrol.m_s401Data[b].cell_temp.Length)
                            UpgradeProtrol.m_s401Data[b].cell_temp[ntc] = d[1 + i] - 40.0f;
                    }
                    break;
                case 0x402:
                    UpgradeProtrol.m_s402Data[b].sum_volt = Word(d, 0) / 10.0f;
                    // Offset 30000 in 0.1 A steps: raw 30150 gives 15.0 A and raw 29500 gives
                    // -50.0 A.
                    UpgradeProtrol.m_s402Data[b].sys_curr = (Word(d, 2) - 30000) / 10.0f;
                    UpgradeProtrol.m_s402Data[b].soc = Word(d, 4) / 10.0f;
                    UpgradeProtrol.m_s402Data[b].Life = d[6];
                    UpgradeProtrol.m_s402Data[b].soh = d[7];
                    break;
                case 0x403:
                    UpgradeProtrol.m_s403Data[b].Power = Word(d, 0);
                    UpgradeProtrol.m_s403Data[b].TotalEng = Word(d, 2);
                    UpgradeProtrol.m_s403Data[b].MosTemp = d[4] - 40;
                    UpgradeProtrol.m_s403Data[b].BoardTemp = d[5] - 40;
                    UpgradeProtrol.m_s403Data[b].HeatTemp = d[6] - 40;
                    UpgradeProtrol.m_s403Data[b].HeatCur = d[7];
                    break;
                case 0x404:
                    UpgradeProtrol.m_s404Data[b].max_cell_v = Word(d, 0) / 1000.0f;
                    UpgradeProtrol.m_s404Data[b].max_cell_v_no = d[2];
                    UpgradeProtrol.m_s404Data[b].min_cell_v = Word(d, 3) / 1000.0f;
                    UpgradeProtrol.m_s404Data[b].min_cell_v_no = d[5];
                    // Unlike the cell voltages above, the difference stays in raw mV.
                    UpgradeProtrol.m_s404Data[b].diff_v = Word(d, 6);
                    break;
                case 0x405:
                    UpgradeProtrol.m_s405Data[b].max_t = d[0] - 40;
                    UpgradeProtrol.m_s405Data[b].max_t_no = d[1];
                    UpgradeProtrol.m_s405Data[b].min_t = d[2] - 40;
                    UpgradeProtrol.m_s405Data[b].min_t_no = d[3];
                    UpgradeProtrol.m_s405Data[b].diff_t = d[4];
                    UpgradeProtrol.m_s405Data[b].limit_ntc_t = d[5] - 40;
                    break;
                case 0x406:
                    UpgradeProtrol.m_s406Data[b].chg_mos_statues = d[0];
                    UpgradeProtrol.m_s406Data[b].dischg_mos_statues = d[1];
                    UpgradeProtrol.m_s406Data[b].pre_mos_statues = d[2];
                    UpgradeProtrol.m_s406Data[b].heat_mos_statues = d[3];
                    UpgradeProtrol.m_s406Data[b].fan_mos_statues = d[4];
                    break;
                case 0x407:
                    UpgradeProtrol.m_s407Data[b].BatSt = d[0];
                    UpgradeProtrol.m_s407Data[b].ChgDetect = d[1];
                    UpgradeProtrol.m_s407Data[b].LoadDetect = d[2];
                    UpgradeProtrol.m_s407Data[b].DoSt = d[3];
                    UpgradeProtrol.m_s407Data[b].DiSt = d[4];
                    UpgradeProtrol.m_s407Data[b].CPULoad = d[5];
                    break;
                case 0x408:
                    UpgradeProtrol.m_s408Data[b].bat_serial_num = Word(d, 0);
                    UpgradeProtrol.m_s408Data[b].ntc_num = Word(d, 2);
                    UpgradeProtrol.m_s408Data[b].CycleTime = Word(d, 4);
                    UpgradeProtrol.m_s408Data[b].RemainCap = Word(d, 6) / 10.0f;
                    break;
                case 0x409:
                    UpgradeProtrol.m_s409Data[b].ErrCode1 = d[0];
                    UpgradeProtrol.m_s409Data[b].ErrCode2 = d[1];
                    UpgradeProtrol.m_s409Data[b].ErrCode3 = d[2];
                    UpgradeProtrol.m_s409Data[b].ErrCode4 = d[3];
                    UpgradeProtrol.m_s409Data[b].ErrCode5 = d[4];
                    UpgradeProtrol.m_s409Data[b].ErrCode6 = d[5];
                    UpgradeProtrol.m_s409Data[b].ErrCode7 = d[6];
                    UpgradeProtrol.m_s409Data[b].ErrCode8 = d[7];
                    break;
                case 0x40A:
                    // From here 0x40A, 0x40C, 0x40D, 0x40F, 0x412 and the first two bytes of 0x40B
                    // write single shared structures, not per-board slots, so the last board heard
                    // overwrites them.
                    UpgradeProtrol.m_s40AData.BalSt = d[0];
                    UpgradeProtrol.m_s40AData.BalSt1To8 = d[1];
                    UpgradeProtrol.m_s40AData.BalSt9To16 = d[2];
                    UpgradeProtrol.m_s40AData.BalSt17To24 = d[3];
                    UpgradeProtrol.m_s40AData.BalSt25To32 = d[4];
                    UpgradeProtrol.m_s40AData.BalSt33To40 = d[5];
                    UpgradeProtrol.m_s40AData.BalSt41To48 = d[6];
                    // The sbyte cast reads the byte as signed: 0xFB gives -5.
                    UpgradeProtrol.m_s40AData.BalCur = (sbyte)d[7];
                    break;
                case 0x40B:
                    UpgradeProtrol.m_s40BData.RemainChgTime = d[0];
                    UpgradeProtrol.m_s40BData.WakeupSource = d[1];
                    UpgradeProtrol.m_s402Data[b].sys_backup_curr = (Word(d, 2) - 30000) / 10.0f;
                    break;
                case 0x40C:
                    UpgradeProtrol.m_s40CData.Year = d[0];
                    UpgradeProtrol.m_s40CData.Month = d[1];
                    UpgradeProtrol.m_s40CData.Day = d[2];
                    UpgradeProtrol.m_s40CData.Hour = d[3];
                    UpgradeProtrol.m_s40CData.Minute = d[4];
                    UpgradeProtrol.m_s40CData.Second = d[5];
                    UpgradeProtrol.m_s40CData.RSoc = Word(d, 6);
                    // The year byte is shown plus 2000, and no field is zero padded.
                    SerialUpgrade.m_strRtc = (d[0] + 2000) + "/" + d[1] + "/" + d[2] + " " + d[3] + ":" + d[4] + ":" + d[5];
                    break;
                case 0x40D:
                    UpgradeProtrol.m_s40DData.limit_state = d[0];
                    UpgradeProtrol.m_s40DData.limit_cur = (Word(d, 1) - 30000) / 10.0f;
                    UpgradeProtrol.m_s40DData.pwm_duty = Word(d, 3) / 10.0f;
                    // The top bit of the raw word is masked off before scaling to 0.1 V.
                    UpgradeProtrol.m_s40DData.volt = (Word(d, 5) & 0x7FFF) / 10.0f;
                    break;
                case 0x40E:
                    // Parts 0..2 fill bytes 0..20 of the board's protection row. A part number of
                    // 3 or more writes nothing. Only part 2 reaches the post below; the other
                    // parts return without one.
                    for (int i = 0; i < 7 && d[0] < 3; i++)
                        UpgradeProtrol.m_s40EData[b][d[0] * 7 + i] = d[1 + i];
                    if (d[0] != 2)
                        return;
                    break;
                case 0x40F:
                    UpgradeProtrol.m_sAfeData.current = (Word(d, 0) - 30000) / 10.0f;
                    UpgradeProtrol.m_sAfeData.factor = Word(d, 2) / 10000.0f;
                    // The short cast reinterprets the word as signed: 0xFFFE gives -2.
                    UpgradeProtrol.m_sAfeData.ad = (short)Word(d, 4);
                    break;
                case 0x412:
                    UpgradeProtrol.m_s412Data.BmsSystemStatus = d[0];
                    UpgradeProtrol.m_s412Data.OnlineNum = d[1];
                    break;
                default:
                    return;
            }
            // For the grouped functions wParam tells the window which group changed, and lParam is
            // the board. The message number is 1113 plus the offset, so 0x40C posts 1125.
            int wParam = (func == 0x400 || func == 0x401) ? d[0] : 0;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1113 + (int)(func - 0x400), wParam, board);
            // The last frame of the answer: the poll may ask again.
            if (func == 0x412 && m_frmCanCommSet != null)
                m_frmCanCommSet.SetRealSearchStep(E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400);
        }

        /// <summary>
        /// Big-endian word at i and i + 1, so i must be at most 6: bytes 0x12, 0x34 give 0x1234.
        /// </summary>
        private static ushort Word(byte[] d, int i)
        {
            return (ushort)((d[i] << 8) + d[i + 1]);
        }
        #endregion

        #region Upgrade over CAN
        // The boot loader's upgrade frames (Modbus function 0x10, register 0x0F<sub>, as on the
        // serial link) travel in pieces of up to 8 bytes: ID 0x0F00bb80 while more follow and
        // 0x0F01bb80 for the last piece; the board answers with 0x0F0080bb / 0x0F0180bb.
        private const uint UPGRADE_REQUEST_ID = 0x0F000080u;
        /// <summary>
        /// Compared with the function (ID &gt;&gt; 16) in ParseCanMsg and ParseUpgradeReply,
        /// whereas UPGRADE_REQUEST_ID above is a full 29-bit ID.
        /// </summary>
        private const uint UPGRADE_REPLY_ID = 0x0F00u;
        /// <summary>
        /// Destination board used by SendUpgradeFrame. CanUpgradeProc sets it on each pass.
        /// </summary>
        private int m_upgradeBoard = 1;

        /// <summary>
        /// One pass of the upgrade over CAN (UpgradeThread, every 20 ms): the serial link's step
        /// sequence (SerialUpgrade.ProcessUpgrade) runs with its frames sent by SendUpgradeFrame.
        /// </summary>
        public void CanUpgradeProc(int board)
        {
            // Set before the step runs so that any frame sent during this pass is addressed to
            // this board.
            m_upgradeBoard = board;
            m_frmCanCommSet.UpgradeProc();
        }

        public void SendUpgradeFrame(byte[] buf, int len)
        {
            // Splits the frame into 8-byte pieces. For example, len 20 with board 3 sends 8 and 8
            // bytes under 0x0F000380, then the last 4 under 0x0F010380. With len 16 the second
            // piece is the last, and len 0 sends nothing.
            for (int pos = 0; pos < len; pos += 8)
            {
                int n = Math.Min(8, len - pos);
                byte[] piece = new byte[n];
                Array.Copy(buf, pos, piece, 0, n);
                uint id = UPGRADE_REQUEST_ID | ((uint)(byte)m_upgradeBoard << 8);
                if (pos + n >= len)
                    id += 0x10000u;
                AddFrameToSendBuff(id, piece, n);
            }
        }

        private void ParseUpgradeReply(CANMSG msg)
        {
            // Received Data is always padded to 8 bytes, so each piece adds 8 bytes. The assembled
            // reply is a multiple of 8 and may end in padding zeros.
            m_upgradeReply.AddRange(msg.Data);
            if ((msg.MsgID >> 16) != UPGRADE_REPLY_ID + 1)
                return;
            // The buffer is copied and then cleared, so the next reply starts empty.
            byte[] frame = m_upgradeReply.ToArray();
            m_upgradeReply.Clear();
            if (m_frmCanCommSet != null)
                m_frmCanCommSet.ProcessUpgradeReply(frame);
        }
        #endregion

        #region Versions 0x182F / 0x1830 / 0x1831
        /// <summary>
        /// Hardware, software and platform versions: two frames, [0] part 1 or 2, [1..7] seven
        /// characters each; posted (ID - 5002) when part 2 arrives, like 0x1847.
        /// </summary>
        public void Parse0x182F(CANMSG msg)
        {
            // Slot 0 uses parts 0 and 1. The post number 1189 is 0x182F (6191) - 5002.
            string ver = JoinVersion(msg, 0);
            if (ver == null)
                return;
            SerialUpgrade.m_strHdVer = ver;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1189, 0, 0);
        }

        public void Parse0x1830(CANMSG msg)
        {
            // Slot 2 uses parts 2 and 3. The post number 1190 follows from 0x1830 - 5002.
            string ver = JoinVersion(msg, 2);
            if (ver == null)
                return;
            SerialUpgrade.m_strSwVer = ver;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1190, 0, 0);
        }

        public void Parse0x1831(CANMSG msg)
        {
            // Slot 4 uses parts 4 and 5. The post number 1191 follows from 0x1831 - 5002.
            string ver = JoinVersion(msg, 4);
            if (ver == null)
                return;
            SerialUpgrade.m_strPlatformVer = ver;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1191, 0, 0);
        }

        private string JoinVersion(CANMSG msg, int slot)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x" + (msg.MsgID >> 16).ToString("X4") + " " + BitConverter.ToString(msg.Data));
            // Only part numbers 1 and 2 are stored; any other frame is logged and dropped.
            if (msg.Data[0] != 1 && msg.Data[0] != 2)
                return null;
            // Bytes 1..7 are read as ASCII into the part's slot: part 1 goes to slot, part 2 to
            // slot + 1.
            m_verPart[slot + msg.Data[0] - 1] = System.Text.Encoding.ASCII.GetString(msg.Data, 1, 7);
            if (msg.Data[0] == 1)
                return null;
            // A result comes only with part 2, which is joined to whatever part 1 is stored,
            // giving up to 14 characters.
            return m_verPart[slot] + m_verPart[slot + 1];
        }
        #endregion

        #region Production rows 0x1800..0x1829
        // An even function acknowledges a set, [0] the result; the odd one answers the read in the
        // layout its set sends, stored with the units the serial decoder of the register gives.
        public void Parse0x1800(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// The board number is stored as a decimal string, and the read answer posts with wParam 0.
        /// </summary>
        public void Parse0x1801(CANMSG msg) { SerialUpgrade.m_boardno = Convert.ToString(msg.Data[0]); PostRow(msg, 0); }
        public void Parse0x1802(CANMSG msg) { PostRow(msg, msg.Data[0]); }

        /// <summary>[0] board count, [1..3] cells of BMU 1..3 (0x1805: temperatures).</summary>
        public void Parse0x1803(CANMSG msg)
        {
            // Byte 0, the board count, is not stored; only the per-BMU counts in bytes 1..3 are
            // kept.
            SerialUpgrade.m_strBmu1CellNum = Convert.ToString(msg.Data[1]);
            SerialUpgrade.m_strBmu2CellNum = Convert.ToString(msg.Data[2]);
            SerialUpgrade.m_strBmu3CellNum = Convert.ToString(msg.Data[3]);
            PostRow(msg, 0);
        }

        public void Parse0x1804(CANMSG msg) { PostRow(msg, msg.Data[0]); }

        public void Parse0x1805(CANMSG msg)
        {
            SerialUpgrade.m_strBmu1TempNum = Convert.ToString(msg.Data[1]);
            SerialUpgrade.m_strBmu2TempNum = Convert.ToString(msg.Data[2]);
            SerialUpgrade.m_strBmu3TempNum = Convert.ToString(msg.Data[3]);
            PostRow(msg, 0);
        }

        // Capacities and totals: four bytes big-endian in mAh.
        public void Parse0x1806(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// Long reads 4 big-endian bytes: 00 01 86 A0 is 100000 mAh, shown as 100.
        /// </summary>
        public void Parse0x1807(CANMSG msg) { SerialUpgrade.m_strRatedAh = Convert.ToString((float)Long(msg.Data) / 1000.0f); PostRow(msg, 0); }
        public void Parse0x1808(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x1809(CANMSG msg) { SerialUpgrade.m_strActualAh = Convert.ToString((float)Long(msg.Data) / 1000.0f); PostRow(msg, 0); }
        public void Parse0x180A(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// Divides as double, whereas 0x1807 and 0x1809 go through float, so large totals keep more
        /// digits.
        /// </summary>
        public void Parse0x180B(CANMSG msg) { SerialUpgrade.m_strChgTotalAh = Convert.ToString(Long(msg.Data) / 1000.0); PostRow(msg, 0); }
        public void Parse0x180C(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x180D(CANMSG msg) { SerialUpgrade.m_strDisChgTotalAh = Convert.ToString(Long(msg.Data) / 1000.0); PostRow(msg, 0); }
        // Heating start / stop: degC + 40.
        public void Parse0x180E(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// The raw byte is offset by 40: 65 gives 25 degC.
        /// </summary>
        public void Parse0x180F(CANMSG msg) { SerialUpgrade.m_strHeatOn = Convert.ToString(msg.Data[0] - 40); PostRow(msg, 0); }
        public void Parse0x1810(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x1811(CANMSG msg) { SerialUpgrade.m_strHeatOff = Convert.ToString(msg.Data[0] - 40); PostRow(msg, 0); }
        // Balance current 0.1 A (balance page).
        public void Parse0x1812(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// 0.1 A steps: a raw word of 50 gives 5.
        /// </summary>
        public void Parse0x1813(CANMSG msg) { SerialUpgrade.m_strBalSetCurrent = Convert.ToString(Word(msg.Data, 0) / 10.0f); PostRow(msg, 0); }
        // Sample resistor in uOhm (shown in mOhm on the production and engineering pages).
        public void Parse0x1814(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// Microohms divided by 1000: a raw word of 500 gives 0.5 mOhm.
        /// </summary>
        public void Parse0x1815(CANMSG msg) { SerialUpgrade.m_strSampRes = Convert.ToString(Word(msg.Data, 0) / 1000.0f); PostRow(msg, 0); }
        // Sleep time in 10 s.
        public void Parse0x1816(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// 10 s steps: a raw word of 30 gives 300.
        /// </summary>
        public void Parse0x1817(CANMSG msg) { SerialUpgrade.m_strSleepTime = Convert.ToString(Word(msg.Data, 0) * 10); PostRow(msg, 0); }
        // Current wave 0.1 A.
        public void Parse0x1818(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x1819(CANMSG msg) { SerialUpgrade.m_strCurrentWave = Convert.ToString(msg.Data[0] / 10.0f); PostRow(msg, 0); }
        // Clock set of the parameter page.
        public void Parse0x181A(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x181C(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// Stores the raw byte as an index rather than as a string.
        /// </summary>
        public void Parse0x181D(CANMSG msg) { SerialUpgrade.m_strBatteryTypeIndex = msg.Data[0]; PostRow(msg, 0); }
        // SOC set (no read follows).
        public void Parse0x181E(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        // Key logic: the code 0xA5, 0x5A, 0xAA or 0xA6 is index 1..4, any other code index 0.
        public void Parse0x1820(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// Looks the code up in {0, 0xA5, 0x5A, 0xAA, 0xA6}, so 0xAA gives 3. An unknown code
        /// returns -1, which Math.Max turns into 0.
        /// </summary>
        public void Parse0x1821(CANMSG msg) { SerialUpgrade.m_strKeyLogicIndex = Math.Max(0, Array.IndexOf(new byte[] { 0, 0xA5, 0x5A, 0xAA, 0xA6 }, msg.Data[0])); PostRow(msg, 0); }
        public void Parse0x1822(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x1823(CANMSG msg) { SerialUpgrade.m_strInverterIndex = msg.Data[0]; PostRow(msg, 0); }
        public void Parse0x1824(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x1825(CANMSG msg) { SerialUpgrade.m_strInverterType = msg.Data[0]; PostRow(msg, 0); }
        // Capacity fading 0.1 %, limit current 0.1 A.
        public void Parse0x1826(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        public void Parse0x1827(CANMSG msg) { SerialUpgrade.m_strCapFading = Convert.ToString(msg.Data[0] / 10.0f); PostRow(msg, 0); }
        public void Parse0x1828(CANMSG msg) { PostRow(msg, msg.Data[0]); }
        /// <summary>
        /// 0.1 A steps from one byte: raw 150 gives 15.
        /// </summary>
        public void Parse0x1829(CANMSG msg) { SerialUpgrade.m_strLimitCurrentValue = Convert.ToString(msg.Data[0] / 10.0f); PostRow(msg, 0); }

        /// <summary>Logs the frame and posts function - 5002 (0x1800 -> 1142) with wParam.</summary>
        private void PostRow(CANMSG msg, int wParam)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x" + (msg.MsgID >> 16).ToString("X4") + " " + BitConverter.ToString(msg.Data));
            // Posts the function minus 5002: 0x1800 posts 1142 and 0x1829 posts 1183. Even (set)
            // functions pass the result byte as wParam, and odd (read) functions pass 0.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)(msg.MsgID >> 16) - 5002, wParam, 0);
        }

        private static uint Long(byte[] d)
        {
            // The high word is shifted up 16 bits: words 0x0001 and 0x86A0 give 0x000186A0.
            return ((uint)Word(d, 0) << 16) + Word(d, 2);
        }
        #endregion
    }
}
