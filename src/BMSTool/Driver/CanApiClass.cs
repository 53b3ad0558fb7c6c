/*
 * Drives one CAN channel through a native adapter library behind a process-wide singleton, or,
 * when G.RUN_MODE selects the debug-file mode, replaces the bus with a shared binary file of
 * 16-byte records. CanOpenDevice, CanReceive, CanTransmit and CanCloseDevice each switch on
 * G.RUN_MODE and forward to a _Normal or _DebugFile variant; a mode matching neither case yields
 * an empty queue or false. CanOpenDevice_Normal stores device type, index, channel and baud index
 * in m_WinUsbCan, and every later native call reads them from there, so it must run before receive
 * or transmit. CanOpenFlag records whether the channel is open and guards reopening and closing.
 * Frame payloads travel as a UInt64 with the first data byte in the most significant byte.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Timers;
using System.Threading;
using System.Windows;

namespace BMSTool.Driver
{
    public class CanApiClass
    {
        //CAN控制器状态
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
            public UInt32 Reserved;
        };

        /// <summary>
        /// 错误信息
        /// </summary>
        public struct VCI_ERR_INFO
        {
            public UInt32 ErrCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
            public byte[] Passive_ErrData;
            public byte ArLost_ErrData;
        };

        /// <summary>
        /// Passed by ref to VCI_InitCAN; CanOpenDevice_Normal fills AccCode and AccMask from G,
        /// fixes Filter at 1 and Mode at 0, and takes Timing0/Timing1 from g_tim0/g_tim1.
        /// </summary>
        public struct VCI_INIT_CONFIG
        {
            public UInt32 AccCode;
            public UInt32 AccMask;
            public UInt32 Reserved;
            public byte Filter;   //0或1接收所有帧。2标准帧滤波，3是扩展帧滤波。
            public byte Timing0;  //波特率参数，具体配置，请查看波特率计算工具。
            public byte Timing1;
            public byte Mode;     //模式，0表示正常模式，1表示只听模式，2自测模式
        }

        //要操作的设备
        public struct WIN_USBCAN_STRU
        {
            /// <summary>
            /// All four values are written by CanOpenDevice_Normal on every open; m_baudrate is an
            /// index into g_tim0/g_tim1, not a bit rate.
            /// </summary>
            public UInt32 m_cannum;
            public UInt32 m_devtype;
            public UInt32 m_devind;
            public UInt32 m_baudrate;
        }

        /////////////////////////////////////////////////////
        ///USB-CAN总线适配器检出的CAN帧信息。
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VCI_CAN_OBJ  //使用不定长数据
        {
            /// <summary>
            /// With Pack = 1 the struct marshals to 24 bytes (4 + 4 + 5 single bytes + 8 + 3), and
            /// CanReceive_Normal uses Marshal.SizeOf of it as the stride through the native receive
            /// buffer.
            /// </summary>
            public uint ID;                        //报文帧ID。
            public uint TimeStamp;                 //接收到信息帧时的时间标识，从CAN控制器初始化或收到
            //复位帧开始计时，单位为0.1ms
            public byte TimeFlag;                  //是否使用时间标识，为1时TimeStamp有效，TimeFlag和
            //TimeStamp只在此帧为接收帧时有意义。
            public byte SendType;                  //发送帧类型。=0时为正常发送，=1时为单次发送（不自动
            //重发），=2时为自发自收（用于测试CAN卡是否损坏），=3时为
            //单次自发自收（只发送一次，用于自测试），只在此帧为发送
            //帧时有意义。
            public byte RemoteFlag;                //是否是远程帧。=0时为数据帧，=1时为远程帧。
            public byte ExternFlag;                //是否是扩展帧。=0时为标准帧（11位ID），=1时为扩
            //展帧（29位ID）。
            public byte DataLen;                   //数据帧长度(<=8)，即Data的长度。

            /// <summary>
            /// Always eight inline bytes whatever DataLen says; both transmit methods allocate the
            /// full eight before marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
            public byte[] Data;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3,
                ArraySubType = UnmanagedType.I1)]
            public byte[] Reserved;                //系统保留。
        }

        public struct CAN_DEVICE_TYPE_IND
        {
            public UInt32 DeviceType;
            public UInt32 DeviceInd;
            public UInt32 CanInd;
        }

        public struct CHGDESIPANDPORT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string szpwd;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szdesip;
            public int desport;
        };
        /////////////////////////////////////////////////////

        public const int VCI_PCI5121 = 1;
        public const int VCI_PCI9810 = 2;
        public const int VCI_USBCAN1 = 3;
        public const int VCI_USBCAN2 = 4;
        /// <summary>
        /// VCI_USBCAN2 and VCI_USBCAN2A share the value 4, as do VCI_CANETUDP and VCI_CANETE at 12,
        /// so a check against VCI_USBCAN2A also matches VCI_USBCAN2.
        /// </summary>
        public const int VCI_USBCAN2A = 4;
        public const int VCI_PCI9820 = 5;
        public const int VCI_CAN232 = 6;
        public const int VCI_PCI5110 = 7;
        public const int VCI_CANLITE = 8;
        public const int VCI_ISA9620 = 9;
        public const int VCI_ISA5420 = 10;
        public const int VCI_PC104CAN = 11;
        public const int VCI_CANETUDP = 12;
        public const int VCI_CANETE = 12;
        public const int VCI_DNP9810 = 13;
        public const int VCI_PCI9840 = 14;
        public const int VCI_PC104CAN2 = 15;
        public const int VCI_PCI9820I = 16;
        public const int VCI_CANETTCP = 17;
        public const int VCI_PEC9920 = 18;
        public const int VCI_PCI5010U = 19;
        public const int VCI_USBCAN_E_U = 20;
        public const int VCI_USBCAN_2E_U = 21;
        public const int VCI_PCI5020U = 22;
        public const int VCI_EG20T_CAN = 23;

        /// <summary>
        /// Native calls report success as 1; CanOpenDevice_Normal treats open and SetReference as
        /// failed unless they return STATUS_OK, but InitCAN and StartCAN only when they return
        /// STATUS_ERR.
        /// </summary>
        private const int STATUS_OK = 1;
        private const int STATUS_ERR = 0;

        private static readonly object syncApi = new object();
        private static CanApiClass canApiClass = null;
        /// <summary>
        /// Creates the shared instance on first access under syncApi, so concurrent first callers
        /// get the same object and the constructor, which deletes the debug file, runs once.
        /// </summary>
        public static CanApiClass GetInstance
        {
            get
            {
                lock (syncApi)
                {
                    if (canApiClass == null)
                    {
                        canApiClass = new CanApiClass();
                    }
                    return canApiClass;
                }
            }
        }

        /// <summary>
        /// Send_Start marks when CanTransmit_Normal began its current send and Send_Fail_Now its
        /// latest failed attempt; RESET_TIMEOUT is the retry window in milliseconds before the
        /// channel is closed and reopened.
        /// </summary>
        public DateTime Send_Start = DateTime.Now;
        public DateTime Send_Fail_Now = DateTime.Now;
        public int RESET_TIMEOUT = 5000;

        //DLL导入
        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_OpenDevice(UInt32 DeviceType, UInt32 DeviceInd, UInt32 Reserved);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_CloseDevice(UInt32 DeviceType, UInt32 DeviceInd);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_InitCAN(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd, ref VCI_INIT_CONFIG pInitConfig);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_ReadErrInfo(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd, ref VCI_ERR_INFO pErrInfo);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_ReadCANStatus(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd, ref VCI_CAN_STATUS pCANStatus);

        //在调用VCI_ReadBoardInfo、VCI_SetReference、VCI_GetReference
        //函数后，必须重新调用VCI_OpenDevice函数，获得设备句柄，才能对设备进行其他操作，否则所有调用都将返回失败。
        //对USBCAN设备不需要重新调用，直接进行其他操作。
        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_GetReference(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd, UInt32 RefType, System.Object pData);

        /// <summary>
        /// Takes a raw pointer, so callers need an unsafe context; CanOpenDevice_Normal passes the
        /// address of a stack local, which cannot move.
        /// </summary>
        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe UInt32 VCI_SetReference(UInt32 DeviceType, UInt32 DeviceInd,
             UInt32 CANInd, UInt32 RefType, byte* pData);

        //返回尚未被读取的帧数
        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_GetReceiveNum(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        //清除缓冲区，该函数可以清除相应CAN通道的接收缓冲区和发送缓冲区。
        public static extern UInt32 VCI_ClearBuffer(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_StartCAN(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_ResetCAN(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd);

        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_Transmit(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd, ref VCI_CAN_OBJ pSend, UInt32 Len);

        /// <summary>
        /// pReceive must point to unmanaged memory holding Len VCI_CAN_OBJ records; the return
        /// value is the number actually filled, and CanReceive_Normal treats 0xFFFFFFFF as failure.
        /// </summary>
        [DllImport("ControlCAN.dll", CharSet = CharSet.Auto, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VCI_Receive(UInt32 DeviceType, UInt32 DeviceInd,
            UInt32 CANInd, IntPtr pReceive, UInt32 Len, Int32 WaitTime);

        //系统变量
        private const byte LOCAL_DEV_ID_FOR_DEBUG = 0;
        /// <summary>
        /// One debug-file record as CanReceive_DebugFile reads it: byte 0 sender id, byte 1 port,
        /// byte 2 ExternFlag, byte 3 DataLen, bytes 4 to 7 ID, bytes 8 to 15 data. Records this
        /// class writes carry LOCAL_DEV_ID_FOR_DEBUG in byte 0.
        /// </summary>
        private const int CAN_MSG_LENGTH = 16;

        //===================================================
        private static byte[] g_tim0 = new byte[] { 0x00, 0x00, 0x00, 0x01, 0x03, 0x04, 0x09, 0x18, 0x31, 0xbf };
        /// <summary>
        /// Paired tables indexed by the same baud index, so the index must be 0 to 9; a larger one
        /// throws IndexOutOfRangeException in CanOpenDevice_Normal, where the lookup sits outside
        /// the try block.
        /// </summary>
        private static byte[] g_tim1 = new byte[] { 0x14, 0x16, 0x1c, 0x1c, 0x1c, 0x1c, 0x1c, 0x1c, 0x1c, 0xff };

        private WIN_USBCAN_STRU m_WinUsbCan = new WIN_USBCAN_STRU();
        
        /// <summary>
        /// One file per G.DEBUG_CAN_PORT, opened with FileShare.ReadWrite so another process can
        /// append and read it at the same time.
        /// </summary>
        private string path = G.DEBUG_CAN_DIR + "can" + G.DEBUG_CAN_PORT.ToString() + ".bin";
        public bool CanOpenFlag = false;
        /// <summary>
        /// Index of the next debug-file record to read; it persists across CanReceive calls so each
        /// record is returned once.
        /// </summary>
        private int g_ReadCount = 0;

        /// <summary>
        /// Deletes a debug file left by an earlier run so the read cursor starts on an empty file;
        /// if the delete throws, a message box reports it and construction still completes.
        /// </summary>
        public CanApiClass()
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch
            {               
                ShowFileInUse();
            }
        }

        // Kept apart so that the constructor itself names no WPF type (Mono has no WPF).
        private static void ShowFileInUse()
        {
            MessageBoxMultiThread.Show("文件正在使用！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Takes at most 100 frames per call: queries the pending count, allocates unmanaged room
        /// for min(count, 100) records, reads them with a wait argument of 100, then unpacks each
        /// into a CAN_MSG. Each step runs only while retValue stays true, so a failure returns
        /// whatever was gathered, usually nothing. Example: 250 pending frames give a 2400-byte
        /// buffer (100 × 24) and 100 frames; the other 150 wait for the next call.
        /// </summary>
        private Queue<CAN_MSG> CanReceive_Normal()
        {
            Queue<CAN_MSG> fifo = new Queue<CAN_MSG>();
            bool retValue = true;
            int BATCH_MAX_NUM = 100;
            int sizeOfVCICANOBJ = Marshal.SizeOf(typeof(VCI_CAN_OBJ));
            IntPtr pt_rx_batch = IntPtr.Zero;

            UInt32 Len = 0;
            UInt32 buffer_num_batch = 0;

            if (retValue)
            {
                Len = VCI_GetReceiveNum(
                    m_WinUsbCan.m_devtype,
                    m_WinUsbCan.m_devind,
                    m_WinUsbCan.m_cannum);
                // No pending frames ends the call with an empty queue and no allocation.
                retValue = (Len != 0);
            }
            if (retValue)
            {
                buffer_num_batch = DT.MIN(Len, (UInt32)BATCH_MAX_NUM);
                try
                {
                    pt_rx_batch = Marshal.AllocCoTaskMem((int)(sizeOfVCICANOBJ * buffer_num_batch));
                }
                catch {
                    retValue = false;
                }
            }

            if (retValue)
            {
                Len = VCI_Receive(m_WinUsbCan.m_devtype,
                    m_WinUsbCan.m_devind,
                    m_WinUsbCan.m_cannum, pt_rx_batch, buffer_num_batch, 100);
                
                if (Len == 0xffffffff)
                {
                    retValue = false;
                }
                //ERR_CAN_BUSERR CAN控制器总线错误
                if (retValue && Len == 0 && m_WinUsbCan.m_devtype == VCI_USBCAN2A)
                {
                    // On VCI_USBCAN2A (and VCI_USBCAN2, which shares its value) an empty read is
                    // followed by VCI_ReadErrInfo, and the call returns an empty queue.
                    VCI_ERR_INFO errInfo = new VCI_ERR_INFO();                    
                    UInt32 res = VCI_ReadErrInfo(
                            m_WinUsbCan.m_devtype,
                            m_WinUsbCan.m_devind,
                            m_WinUsbCan.m_cannum,
                            ref errInfo);
                    retValue = false;
                }
            }
            if (retValue)
            {
                // Len is now the number of records actually filled, which may be fewer than
                // requested.
                for (Int32 i = 0; i < Len; i++)
                {
                    // Each element sits sizeOfVCICANOBJ bytes after the previous one.
                    VCI_CAN_OBJ m = (VCI_CAN_OBJ)Marshal.PtrToStructure(
                        new IntPtr(pt_rx_batch.ToInt64() + sizeOfVCICANOBJ * i),
                        typeof(VCI_CAN_OBJ));

                    CAN_MSG msgRet = new CAN_MSG();
                    msgRet.ID = m.ID;
                    msgRet.RemoteFlag = m.RemoteFlag;
                    msgRet.ExternFlag = m.ExternFlag;
                    msgRet.DataLen = m.DataLen;
                    msgRet.Data = 0;
                    // A record claiming more than 8 data bytes stops unpacking; only frames before
                    // it are returned and later records in the batch are dropped.
                    if (m.DataLen > 8)
                    {
                        return fifo;
                    }
                    //最大数据长度为8个字节
                    for (int j = 0; j < m.DataLen; j++)
                    {
                        if (j >= 8) break;
                        // First byte lands in the top byte: data bytes 0x12, 0x34 with DataLen 2
                        // give 0x1234000000000000.
                        msgRet.Data += (UInt64)m.Data[j] << (8 * (7 - j));
                    }
                    // ByteData keeps all eight marshalled bytes, including those past DataLen.
                    msgRet.ByteData = m.Data;
                    LOCK_QUEUE.ENQUEUE(ref fifo, msgRet);
                }
            }

            if (pt_rx_batch != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(pt_rx_batch);
            }

            return fifo;
        }

        /// <summary>
        /// Returns every whole 16-byte record from g_ReadCount to the end of the file; a trailing
        /// partial record waits until it is complete. If the file cannot be opened the queue is
        /// empty and the cursor is unchanged.
        /// </summary>
        private Queue<CAN_MSG> CanReceive_DebugFile()
        {
            Queue<CAN_MSG> fifo = new Queue<CAN_MSG>();
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            catch{}
            
            if (fs != null )
            {
                long flen = fs.Length;
                int size = (int)(flen / CAN_MSG_LENGTH);
                // The file now holds fewer records than were already read, for example after being
                // deleted and recreated, so reading restarts from record 0.
                if (g_ReadCount > size)
                {
                    g_ReadCount = 0;
                }
                while (g_ReadCount < size)
                {
                    byte[] data = new byte[CAN_MSG_LENGTH];
                    fs.Seek(CAN_MSG_LENGTH * g_ReadCount, SeekOrigin.Begin);
                    fs.Read(data, 0, CAN_MSG_LENGTH);
                    g_ReadCount ++;
                    // Skips records this class wrote itself, so only frames from another writer
                    // are returned; the cursor still moves past them.
                    if (data[0] == LOCAL_DEV_ID_FOR_DEBUG) continue;
                    
                    CAN_MSG msgRet = new CAN_MSG();
                    msgRet.ByteData = new byte[8];
                    msgRet.ExternFlag = data[2];
                    msgRet.DataLen = data[3];
                    // ID is read big-endian from bytes 4 to 7: 00 00 01 23 gives 0x123.
                    msgRet.ID = ((UInt32)data[4] << 24) + ((UInt32)data[5] << 16) + ((UInt32)data[6] << 8) + ((UInt32)data[7] << 0);
                    // RemoteFlag is not set from the record; data bytes use the same
                    // top-byte-first packing as CanReceive_Normal.
                    for (int j = 0; j < msgRet.DataLen; j++)
                    {
                        if (j >= 8) break;
                        msgRet.ByteData[j] = data[(8 + j)];
                        msgRet.Data += (UInt64)data[(8 + j)] << (8 * (7 - j));
                    }
                    
                    LOCK_QUEUE.ENQUEUE(ref fifo, msgRet);
                }
                
                fs.Close();

            }
            return fifo;
        }


        /// <summary>
        /// Returns a fresh queue on every call, empty when nothing is pending.
        /// </summary>
        public Queue<CAN_MSG> CanReceive()
        {
            Queue<CAN_MSG> fifo = new Queue<CAN_MSG>();
            switch(G.RUN_MODE)
            {
                case RUN_MODE_TYPE.NORMAL_TYPE:
                    fifo = CanReceive_Normal();
                    break;

                case RUN_MODE_TYPE.DEBUG_FILE_TYPE:
                    fifo = CanReceive_DebugFile();
                    break;
            }
            return fifo;
        }




        /// <summary>
        /// Sends one frame, calling VCI_Transmit in a tight loop (Sleep(0) only yields) until it
        /// succeeds or RESET_TIMEOUT milliseconds have passed since Send_Start. On timeout it
        /// closes and reopens the channel with the stored m_WinUsbCan settings and returns false
        /// without resending the frame.
        /// </summary>
        private bool CanTransmit_Normal(CAN_MSG msg)
        {
            VCI_CAN_OBJ sendMsg = new VCI_CAN_OBJ();
            sendMsg.Data = new byte[8];
            bool res = false;
            //如果是其他CAN卡，则在此处改为相应的初始化方法
            //配置CAN发送帧


            sendMsg.ID = msg.ID;
            sendMsg.TimeFlag = 0;   //1 启用，此时为时间帧，0，不启用此时为非时间帧
            sendMsg.SendType = 0;    //发送类型 = 0时为正常发送，=1时为单次发送（不自动重发），= 2时为自发自收（用于测试CAN卡是否损坏），= 3时为单次自发自收（只发送一次，用于自测试），只在此帧为发送帧时有意义。
            sendMsg.RemoteFlag = msg.RemoteFlag;      //是否是远程帧
            sendMsg.ExternFlag = msg.ExternFlag;      //是否是扩展帧
            sendMsg.DataLen = msg.DataLen;            //数据帧长度(<=8)
            //最大数据长度为8个字节
            for (int i = 0; i < sendMsg.DataLen; i++)
            {
                // Top byte goes first: Data 0x1234000000000000 with DataLen 2 sends 0x12, 0x34.
                // DataLen must be at most 8, or the index runs past the 8-byte array.
                sendMsg.Data[i] = (byte)((msg.Data >> (8 * (7 - i))) & 0x00000000000000FF);
            }

            if (m_WinUsbCan.m_devtype == VCI_USBCAN_2E_U)
            {

            }
            this.Send_Start = DateTime.Now;
            while (!res)
            {
                res = (VCI_Transmit(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, m_WinUsbCan.m_cannum,
                                ref sendMsg, 1) == STATUS_OK);
                if (!res)
                {
                    this.Send_Fail_Now = DateTime.Now;
                    // True once Send_Start plus RESET_TIMEOUT lies before the failure time: a send
                    // begun at t that still fails after t + 5000 ms triggers the reset.
                    if (this.Send_Start.AddMilliseconds(this.RESET_TIMEOUT).CompareTo(this.Send_Fail_Now) < 0)
                    {
                        this.CanCloseDevice();
                        // In normal mode CanOpenDevice_Normal rewrites m_WinUsbCan with the same
                        // values it is given here.
                        this.CanOpenDevice(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, m_WinUsbCan.m_cannum, m_WinUsbCan.m_baudrate);
                        break;
                    }
                    System.Threading.Thread.Sleep(0);
                }
            }
            return res;
        }

        private bool CanTransmit_DebugFile(CAN_MSG msg)
        {
            FileStream fs = null;

            int pos = 0;
            byte[] data = new byte[CAN_MSG_LENGTH];
            data[pos++] = LOCAL_DEV_ID_FOR_DEBUG;
            data[pos++] = (byte)G.DEBUG_CAN_PORT;
            data[pos++] = msg.ExternFlag;
            data[pos++] = msg.DataLen;
            DT.ToByteArray(msg.ID, ref data, ref pos);
            DT.ToByteArray(msg.Data, ref data, ref pos);

            try
            {
                fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            catch{}
            if (fs != null)
            {
                fs.Seek(0, SeekOrigin.End);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(data);
                bw.Close();
                fs.Close();
            }

            return true;
        }

        public bool CanTransmit(CAN_MSG msg)
        {
            bool ret = false;
            switch(G.RUN_MODE)
            {
                case RUN_MODE_TYPE.NORMAL_TYPE:
                    ret = CanTransmit_Normal(msg);
                    break;

                case RUN_MODE_TYPE.DEBUG_FILE_TYPE:
                    ret = CanTransmit_DebugFile(msg);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Builds the frame exactly as CanTransmit_Normal but makes a single VCI_Transmit attempt
        /// with no timeout, reset or G.RUN_MODE check, returning false at once if the adapter
        /// rejects it.
        /// </summary>
        public bool CanTransmit_Rescue_Command(CAN_MSG msg)
        {
            VCI_CAN_OBJ sendMsg = new VCI_CAN_OBJ();
            sendMsg.Data = new byte[8];
            int times = 0;
            bool res = false;
            //如果是其他CAN卡，则在此处改为相应的初始化方法
            //配置CAN发送帧

            sendMsg.ID = msg.ID;
            sendMsg.TimeFlag = 0;   //1 启用，此时为时间帧，0，不启用此时为非时间帧
            sendMsg.SendType = 0;    //发送类型 = 0时为正常发送，=1时为单次发送（不自动重发），= 2时为自发自收（用于测试CAN卡是否损坏），= 3时为单次自发自收（只发送一次，用于自测试），只在此帧为发送帧时有意义。
            sendMsg.RemoteFlag = msg.RemoteFlag;      //是否是远程帧
            sendMsg.ExternFlag = msg.ExternFlag;      //是否是扩展帧
            sendMsg.DataLen = msg.DataLen;            //数据帧长度(<=8)
            //最大数据长度为8个字节
            for (int i = 0; i < sendMsg.DataLen; i++)
            {
                sendMsg.Data[i] = (byte)((msg.Data >> (8 * (7 - i))) & 0x00000000000000FF);
            }

            times = 0;
            if (m_WinUsbCan.m_devtype == VCI_USBCAN_2E_U)
            {

            }
            while (!res)
            {
                // times reaches 2 on the second pass, so VCI_Transmit is called at most once.
                if ((++times) > 1)
                {
                    break;
                }
                res = (VCI_Transmit(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, m_WinUsbCan.m_cannum,
                                ref sendMsg, 1) == STATUS_OK);
            }
            return res;
        }
        
        /// <summary>
        /// Stores the parameters first, so later transmits and the timeout reset reuse them even
        /// when opening fails. It then closes an open channel, opens the device, on VCI_USBCAN_2E_U
        /// sets reference 0 to a fixed value, initialises the channel with initConfig, starts it
        /// and clears its buffers; the first failing step stops the chain, and CanOpenFlag ends
        /// equal to the result.
        /// </summary>
        private unsafe bool CanOpenDevice_Normal(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CanNum, UInt32 Baudrate)
        {
            m_WinUsbCan.m_devtype = DeviceType;
            m_WinUsbCan.m_devind = DeviceInd;
            m_WinUsbCan.m_cannum = CanNum;
            m_WinUsbCan.m_baudrate = Baudrate;

            VCI_INIT_CONFIG initConfig = new VCI_INIT_CONFIG();

            initConfig.AccCode = G.CAN_ACC_CODE;     //验收码，数据类型为UInt32，曾用别名：dwAccCode，结构体成员，对应滤波寄存器的验收滤波寄存器，用于设置CAN控制器的验收代码。
            initConfig.AccMask = G.CAN_ACC_MASK;     //屏蔽码，数据类型为UInt32，曾用别名：dwAccMask，结构体成员，对应滤波寄存器的屏蔽滤波寄存器，用于设置CAN控制器的屏蔽代码。
            initConfig.Filter = 1;   //接收滤波方式，数据类型为UInt8，曾用别名：ucFilter，结构体成员，设置接收滤波方式。
            //= 0或1时为双滤波。收到的帧ID与两个滤波ID(标准帧对应Filter_ID,扩展帧对应Filter_ID，Extend_Mode)中的任何一个相等，则接收该帧。
            //= 2为单滤波。收到的帧ID与所设置的标准帧滤波ID相等且帧格式也要求为标准帧，或收到的帧ID与扩展帧滤波ID相等且帧格式也要求为扩展帧时，才接收此帧。
            //= 3为单滤波。收到的帧ID与所设置的扩展帧滤波ID相等且帧格式也要求为扩展帧时，才接收此帧。

            initConfig.Timing0 = g_tim0[(int)m_WinUsbCan.m_baudrate];   //定时器0(BOM.T0)，结合与定时器1，配置总线波特率。
            initConfig.Timing1 = g_tim1[(int)m_WinUsbCan.m_baudrate];   //定时器1，结合定时器0，配置总线波特率。
            initConfig.Mode = 0;   //工作模式，0表示正常模式，1表示只听模式，2自测模式

            bool res = true;

            //已经打开
            if(CanOpenFlag)
            {
                CanCloseDevice();
            }
            
            // If the close above failed, CanOpenFlag is still true and the open is abandoned with
            // false.
            res = !CanOpenFlag;

            if (res)
            {
                // LOCAL_DEV_ID_FOR_DEBUG (0) is passed as the reserved argument.
                res = (VCI_OpenDevice(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, LOCAL_DEV_ID_FOR_DEBUG) == STATUS_OK);
            }
            if (res)
            {                
                try
                {

                    if (m_WinUsbCan.m_devtype == VCI_USBCAN_2E_U)
                    {
                        UInt32 tmp = 0x1c0008;
                        if (VCI_SetReference(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, m_WinUsbCan.m_cannum, 0, (byte*)&tmp) != STATUS_OK)
                        {                            
                            // The device was opened above, so it is closed again before reporting
                            // failure.
                            VCI_CloseDevice(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind);
                            res = false;
                        }
                    }
                    if (res && VCI_InitCAN(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, m_WinUsbCan.m_cannum, ref initConfig) == STATUS_ERR)
                    {
                        res = false;
                    }
                    if (res && VCI_StartCAN(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, m_WinUsbCan.m_cannum) == STATUS_ERR)
                    {
                        res = false;
                    }
                    if (res)
                    {
                        // Empties the channel buffers right after start, so the first CanReceive
                        // sees only frames that arrive afterwards.
                        VCI_ClearBuffer(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind, m_WinUsbCan.m_cannum);
                    }
                }
                catch{                    
                    res = false;
                }
            }
            CanOpenFlag = res;
            return res;
        }

        /// <summary>
        /// No device exists in this mode; opening only marks the channel open.
        /// </summary>
        private bool CanOpenDevice_DebugFile()
        {
            CanOpenFlag = true;
            return true;
        }

        public bool CanOpenDevice(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CanNum, UInt32 Baudrate)
        {
            bool ret = false;
            switch(G.RUN_MODE)
            {
                case RUN_MODE_TYPE.NORMAL_TYPE:
                    ret = CanOpenDevice_Normal(DeviceType, DeviceInd, CanNum, Baudrate);
                    break;
                    
                case RUN_MODE_TYPE.DEBUG_FILE_TYPE:
                    ret = CanOpenDevice_DebugFile();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns true at once if the channel is not marked open; otherwise tries VCI_CloseDevice
        /// up to five times, counting an exception as a failed try. CanOpenFlag stays true only
        /// when all five fail, which makes a following CanOpenDevice_Normal give up.
        /// </summary>
        private bool CanCloseDevice_Normal()
        {
            if (!CanOpenFlag) return true;
            bool res = false;
            int times = 0;
            int retryTimes = 5;
            while (!res)
            {
                if ((++times) > retryTimes)
                {
                    break;
                }
                try
                {
                    res = (VCI_CloseDevice(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind) == STATUS_OK);
                }
                catch{}
            }
            CanOpenFlag = !res;
            return res;
        }

        private bool CanCloseDevice_DebugFile()
        {
            CanOpenFlag = false;
            return true;
        }

        public bool CanCloseDevice()
        {
            bool ret = false;
            switch(G.RUN_MODE)
            {
                case RUN_MODE_TYPE.NORMAL_TYPE:
                    ret = CanCloseDevice_Normal();
                    break;

                case RUN_MODE_TYPE.DEBUG_FILE_TYPE:
                    ret = CanCloseDevice_DebugFile();
                    break;
            }
            return ret;
        }
        //关闭设备
        ~CanApiClass()
        {
            try
            {
                // Closes with the stored settings whatever CanOpenFlag says; exceptions are
                // swallowed since one escaping a finalizer ends the process.
                VCI_CloseDevice(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind);
            }
            catch
            {                
            }
        }

        /// <summary>
        /// Closes with the stored settings and ignores errors; CanOpenFlag is left as it was.
        /// </summary>
        public void Dispose()
        {
            try
            {
                VCI_CloseDevice(m_WinUsbCan.m_devtype, m_WinUsbCan.m_devind);
            }
            catch
            {
            }
        }
    }
}
