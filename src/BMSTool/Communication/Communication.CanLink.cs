/*
 * Manages a CAN link to battery-management boards and holds the defaults for the UART, boot, UDS
 * and debug paths that share this class. The private constructor seeds every field. OpenCan opens
 * the device through CanApi and starts four threads. The receive thread moves driver frames into
 * CanRxMsgFifo. The transmit thread sends queued configuration frames first and otherwise cycles
 * through the query list. The processing thread drains the received frames, checks each against
 * the last sent frame and dispatches it by CAN ID. The tick thread counts down the reply timeout
 * that each sent frame arms. The threads share ConnectionStatus (bit 0x01 device open, bit 0x02
 * traffic alive), the static comm instance and queues guarded by separate locks; CloseCan or
 * Dispose stops them and closes the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using BMSTool.Driver;
using System.Windows.Forms;
using SharpConfig;
using System.Diagnostics;
using Microsoft.VisualBasic.Devices;
using System.Numerics;
using System.Collections;
using BMSTool.UI;

namespace BMSTool.Communication
{
    /// <summary>
    /// 通讯功能类，基于单例模式设计的CAN通信管理类
    /// </summary>
    public partial class Communication
    {
        /// <summary>
        /// 私有构造函数，外部类不能创建实例，只能通过GetInstance获取对象
        /// </summary>
        #region 构造函数、析构函数
        private Communication()
        {
            //uart
            masterDeviceAddr = 0x01;
            ONE_BYTE_MIN_WAIT_TIME = 1.0f;     // 单字节传输最小等待时间，大于一个字节传输时间，以下计算来自波特率9600数值
            sendOneByteWaitTime = 1.0f;        // 取单字节传输最小等待时间只是为了防止太快下位机处理不过来   
            uartSendTimes = 0;               // 发送帧次数
            UartAutoQueryThread = null;        // 串口自动查询线程
            UartAwakeBoardThread = null;       // 唤醒采集板线程
            UART_TXRX_START_FLAG = false;

            //boot
            cellNumber = 1;
            tempNumber = 1;
            // The second entry is the same mask shifted left by four bits, so index 0 and index 1
            // cover the low and the next nibble.
            boxBalanceFaultMask = new ushort[] { (ushort)BMS_VAR_BMU.BOX_CONFIG.BALANCE_FAILURE_MASK, (ushort)((ushort)BMS_VAR_BMU.BOX_CONFIG.BALANCE_FAILURE_MASK << 4) };
            boxBalanceNormalMask = new ushort[] { (ushort)BMS_VAR_BMU.BOX_CONFIG.BALANCE_WORK_MASK, (ushort)((ushort)BMS_VAR_BMU.BOX_CONFIG.BALANCE_WORK_MASK << 4) };
            boot_info = new BOOT_INFO();
            //data boot dgn
            TRY_MAX = 50;
            data_buf = null;
            bReadPack = false;
            bTranslateHex = true;
            data_offset = 0;
            try_count = 0;
            pack_msg = null;
            pack_data_length = 0;
            cluster_id = 1;
            slave_id = 0x04;
            dev_id = 0x04;
            slave_number = 0x01;
            broadcast_flag = false;
            uart_flag = false;
            log_type = 0;
            message_length_max = 192;
            level1Id = 31;
            level2Id = 15;
            level3Id = 15;
            broadcastLevel = 7;
            devLevel = 3;
            // Indexed as [language row, result]: row 0 holds the Chinese texts and row 1 the
            // English ones; column 0 is success and column 1 is failure.
            bootResult = new string[,] { { "升级成功\r\n", "升级失败\r\n" }, { "Upgrade Success\r\n", "Upgrade Failed" } };
            boot_tick = 0;
            diff_tick = 0;
            tx_log_cmd_count = 0;
            analyze = new BinAnalyze();
            // Uses the same constant that caps the receive queue length in CanRxThreadFunc.
            TimeOut = RX_FIFO_MAX;
            debugdata = null;
            // Nested map keyed first by one uint and then by another, each leaf holding a flag
            // word and an 8-byte frame.
            debugRxFrames = new Dictionary<uint, Dictionary<uint, CAN_RBUS_DEBUS_RECV>>();
            resp_msg_count = 0;

            flashMainInfo = new RECEIVE_FLASH_MAIN_COMMAND();

            receiveMsg = new TRANFERS_MSG_STRU();

            TTE_Relay_State = 0;
            Pwm_Value = 0;
            CC1_Value = 0;
            CC2_Value = 0;

            tte_se_info_byte = null;
            TTE_RECIEVE_DATA = new TTE_DATA();

            drs_info = new DRS_INFO();
            //UART 
            iUartTxFailCount = 0;
            UartFlag = false;
            TTE_HvBoardData = new ushort[11];//9+2
            //UDS指令初始化

            data_uds = DataUdsClass.GetInstance;
            data = new byte[255];
            g_data_length = 0;
            dtc_status_avail_msk = 0;
            data_type = 0;
            flag_load_snapshot_ini = false;
            flag_load_did_ini = false;
            err_rr_string = "";
            ST_MIN = 0;             //单帧传输st_min为0ms
            FC_BLOCK_SIZE = 0x08;     //块大小为8，需流控下发
            N_Bs = 75;           //不需要
            //超时时间
            BLOCK_DOWNLOAD_TIMEOUT = 500;
            RESET_TIMEOUT = 5000;
            SESSION_TIMEOUT = 5000;
            REQUEST_DOWNLOAD_TIMEOUT = 500;
            ROUTINE_TIMEOUT = 5000;
            UDS_OTHER_TIMEOUT = 500;
            //响应标志
            FC_FLAG = false;
            RESP_PENDING_FLAG = false;
            //成功标志
            BLOCK_DOWNLOAD_FLAG = 0;
            RESET_FLAG = 0;
            SESSION_FLAG = 0;
            REQUSET_DOWNLOAD_FLAG = 0;
            // The third routine flag starts at 1 while the other two start at 0.
            ROUTINE_FLAG = new byte[3] { 0, 0, 1 };
            DTC_FLAG = 0;
            COMMCTRL_FLAG = 0;
            SEED_FLAG = 0;
            END_DOWNLOAD_FLAG = 0;
            WRITE_DATA_FLAG = new byte[2];
            uds_demo_key_bytes = new byte[4];
            UDS_Reprogram_Thread = null;
            ssdict = new Dictionary<UInt16, CONFIG>();
            diddict = new Dictionary<UInt16, CONFIG>();
            ssnum = new Dictionary<int, UInt16>();
            didnum = new Dictionary<int, UInt16>();

            All_Bmu_Ids = "";
            All_Temp_Plate_Ids = "";

            ConnectionStatus = new Variable<int>();
            uartConnetStatus = new UartSwitch();
            param_dict = new Dictionary<string, List<Parameter>>();
            Page = "";
            ListName = "";
            iCanTxFailCount = 0;
            iRxTick = 0;
            iTxTick = 0;
            i_FailTick_Count = 0;
            canCloseClick = false;

            iQueryCount = 0;
            have_tx_msg = false;
            have_rx_msg = false;
            // No reply is pending at start (max 0, count 0); the tick thread sleeps Tick_Interval
            // milliseconds per step, so each message's Tick is counted in milliseconds.
            tm = new TIME_OUT(0, 0, 1);
            msg_bak = null;
            // All four query switches start from the same global flag; Init_CanTxQryList restores
            // SendQuery to this flag, not to its previous value.
            SendQuery = G.SEND_QUERY_FLAG;
            queryIsChecked = G.SEND_QUERY_FLAG;
            uartSendQuery = G.SEND_QUERY_FLAG;
            uartQueryIsChecked = G.SEND_QUERY_FLAG;
            CanMonitor = false;//默认不开启can 监控

            WriteAuthority = false;

            CanTxCfgFifo = new Queue<CAN_MSG>();
            CanTxQryList = new List<CAN_MSG>();
            CanRxMsgFifo = new Queue<CAN_MSG>();
            UartRxMsgFifo = new Queue<byte[]>();
            CanMonitorFifo = new Queue<CAN_MONITOR_MSG>();
            UartMonitorFifo = new Queue<UART_MONITOR_MSG>();
            ErrorCodeFifo = new Queue<CAN_MSG>();
            
            DataApi = DataApiClass.GetInstance;
            // The format string is compared case-insensitively: "std" selects standard IDs and any
            // other value selects extended IDs.
            EnableTunnel(G.CAN_TUNNEL == 1, G.CAN_FRAME_FORMAT.ToLower() == "std" ? CAN_INFO.IS_STD : CAN_INFO.IS_EXT);
        }
        /// <summary>
        /// 打开CAN
        /// </summary>
        /// <param name="DeviceType"></param>
        /// <param name="DeviceInd"></param>
        /// <param name="CanNum"></param>
        /// <param name="Baudrate"></param>
        /// <returns></returns>
        public bool OpenCan(uint DeviceType, uint DeviceInd, uint CanNum, uint Baudrate)
        {
            // Clearing this marks the link as not closed by the user; CloseCan sets it again.
            canCloseClick = false;
            CanApi = CanApiClass.GetInstance;
            bool ret = CanApi.CanOpenDevice(DeviceType, DeviceInd, CanNum, Baudrate);
            if (ret)
            {
                // Both status bits are set at once: 0x01 means the device is open, 0x02 means
                // traffic is alive. The transmit and receive threads later clear 0x02 on send
                // failure or long silence.
                ConnectionStatus.Value |= 0x01;
                ConnectionStatus.Value |= 0x02;
                // The receive, transmit and processing threads run at highest priority and loop
                // until Exit is set; the tick thread below uses default priority.
                CanRxThread = new Thread(CanRxThreadFunc);//启动接收线程
                CanRxThread.Priority = ThreadPriority.Highest;
                CanRxThread.Start();
                TxThread = new Thread(CanTxThreadFunc);//启动发送线程
                TxThread.Priority = ThreadPriority.Highest;
                TxThread.Start();
                ProcessRxDataThread = new Thread(ProcessCanRxThreadFunc);//启动处理线程
                ProcessRxDataThread.Priority = ThreadPriority.Highest;
                ProcessRxDataThread.Start();
                // TickThreadFunc loops with while(true), so only the Abort in Dispose stops it.
                TickThread = new Thread(TickThreadFunc);
                TickThread.Start();
            }
            return ret;
        }
        /// <summary>
        /// 关闭CAN
        /// </summary>
        /// <returns></returns>
        public bool CloseCan()
        {
            // Dispose clears bit 0x01, so the result is true once the device has been released.
            Dispose();
            canCloseClick = true;
            return (ConnectionStatus.Value & 0x01) == 0;
        }
        /// <summary>
        /// 释放相关资源
        /// </summary>
        public void Dispose()
        {
            // Threads are stopped before the queues are cleared, so no thread refills a queue
            // after it is emptied.
            if (RxThread != null)
                RxThread.Abort();
            if (CanRxThread != null)
                CanRxThread.Abort();
            if (TxThread != null)
            {
                TxThread.Abort();
                // Joining the transmit thread means no CanTransmit call is still running when the
                // device is closed below.
                TxThread.Join();
            }
            if (ProcessRxDataThread != null)
                ProcessRxDataThread.Abort();
            if (TickThread != null)
                TickThread.Abort();
            if (CanRxMsgFifo != null)
                CanRxMsgFifo.Clear();
            if (CanTxCfgFifo != null)
                CanTxCfgFifo.Clear();
            if (CanMonitorFifo != null)
                CanMonitorFifo.Clear();
            if (ErrorCodeFifo != null)
                ErrorCodeFifo.Clear();
            iRxTick = 0;
            iTxTick = 0;
            // Only the open bit is cleared; bit 0x02 keeps its last value until OpenCan sets it
            // again.
            ConnectionStatus.Value &= ~0x01;
            // Exceptions are swallowed so that Dispose also completes when CanApi was never
            // assigned or the device is already closed.
            try
            {
                CanApi.CanCloseDevice();
                CanApi.Dispose();
                CanApi.CanOpenFlag = false;
            }
            catch { }

        }


        /// <summary>
        /// These four members pass straight through to the DataApi instance, which holds the BMU
        /// and temperature-plate data.
        /// </summary>
        public BMU_DATA Get_Bmu_Data(int bmu_id)
        {
            return DataApi.Get_Bmu_Data(bmu_id);
        }
        public void Clr_Bmu_Data()
        {
            DataApi.Clr_Bmu_Data();
        }
        public TEMP_PLATE_DATA Get_Temp_Plate_Data(int temp_plate_id)
        {
            return DataApi.Get_Temp_Plate_Data(temp_plate_id);
        }
        public void Clr_Temp_Plate_Data()
        {
            DataApi.Clr_Temp_Plate_Data();
        }

        /// <summary>
        /// 是否打开CAN监控
        /// </summary>
        public bool CanMonitor
        {
            // When true, both the transmit and processing threads copy each frame into
            // CanMonitorFifo, tagged as sent or received with a millisecond timestamp.
            get { return canMonitor; }
            set { canMonitor = value; }
        }

        /// <summary>
        /// 是否开启CAN监控实时存储功能
        /// </summary>
        public bool CanMonitorRealTimeSaver
        {
            get { return canMonitorRealTimeSaver; }
            set { canMonitorRealTimeSaver = value; }
        }
        #endregion

        #region 发送、接收
        /// <summary>
        /// 初始化循环查询列表
        /// </summary>
        /// <param name="list"></param>
        public void Init_CanTxQryList(List<CAN_MSG> list)
        {
            // The transmit thread takes no query frames while SendQuery is false, so it cannot
            // read the list halfway through the rebuild.
            SendQuery = false;
            lock (syncQryList)
            {
                CanTxQryList.Clear();
                // Resetting the index makes the next query cycle start from the first entry.
                iQueryCount = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    // 0x100 query frames are dropped when G.SEND_0x100 is off. Otherwise their CRC
                    // is stamped into Data and ByteData is rebuilt from the byte-reversed value;
                    // this changes the caller's objects in place.
                    if (list[i].ID == CAN_ID.KD_TX_GET_DATA)
                    {
                        if (!G.SEND_0x100)
                            continue;
                        list[i].Data = CRC.CanCheck(list[i].Data);
                        list[i].ByteData = StructAndByteHandle.StructToBytes(Reverse.Reverse64(list[i].Data));
                    }
                    CanTxQryList.Add(list[i]);
                }
            }
            SendQuery = G.SEND_QUERY_FLAG;
        }

        /// <summary>
        /// 从循环查询列表中删除指定ID的报文
        /// </summary>
        /// <param name="msgId"></param>
        /// <returns></returns>
        public CAN_MSG CanTxQryList_DeleteAppointedMsg(uint msgId)
        {
            // When no entry matches, an empty new CAN_MSG is returned; otherwise the last entry
            // removed by the loop is returned.
            CAN_MSG deleted = new CAN_MSG();
            lock (syncQryList)
            {
                for (int i = 0; i < CanTxQryList.Count; i++)
                {
                    if (CanTxQryList[i].ID == msgId)
                    {
                        deleted = CanTxQryList[i];
                        CanTxQryList.RemoveAt(i);
                    }
                }
            }
            return deleted;
        }

        public void AddMsg_To_CanTxQryList(CAN_MSG msg)
        {
            // Null messages are ignored; others are appended under the query-list lock, so they
            // join the current cycle.
            if (msg != null)
            {
                lock (syncQryList)
                    CanTxQryList.Add(msg);
            }
        }

        /// <summary>
        /// 刷新0x100查询指令
        /// </summary>
        /// <param name="value"></param>
        /// <param name="comd"></param>
        public void Refresh_QryCommand(ushort value, uint comd)
        {
            // msg ends up as the last 0x100 entry in the list; the edits below act on its byte
            // image.
            CAN_MSG msg = new CAN_MSG();
            if (CanTxQryList == null)
                return;
            foreach (CAN_MSG item in CanTxQryList)
            {
                if (item.ID == CAN_ID.KD_TX_GET_DATA)
                    msg = item;
            }
            // Command 2 writes bit 2 of byte 0: the bit is cleared and then value<<2 is ORed in.
            // For example, byte 0 = 0x05 with value 0 gives 0x01. Value is expected to be 0 or 1,
            // because any higher bits would be ORed in as well.
            if (comd == 2)
            {
                msg.ByteData[0] &= 0xFB;
                msg.ByteData[0] = (byte)(msg.ByteData[0] | (byte)value << 2);
            }
            else if (comd == LECU_ADDRES_MASK)
            {
                msg.ByteData[2] = (byte)(value >> 8);
                msg.ByteData[3] = (byte)value;
            }
            else if (comd == 0)
            {
                msg.ByteData[0] &= 0xFE;
                msg.ByteData[0] = (byte)(msg.ByteData[0] | (byte)value);
            }
            else if (comd == 4)
            {
                msg.ByteData[0] &= 0xEF;
                msg.ByteData[0] = (byte)(msg.ByteData[0] | (byte)value << 4);
            }
            // Bytes are read back as a ulong and reversed into logical order. The CRC is
            // recomputed over the edited value, then the value is reversed back into bytes, the
            // same path Init_CanTxQryList uses.
            msg.Data = (ulong)StructAndByteHandle.ByteToStruct(msg.ByteData, typeof(ulong));
            msg.Data = Reverse.Reverse64(msg.Data);
            msg.Data = CRC.CanCheck(msg.Data);
            msg.ByteData = StructAndByteHandle.StructToBytes(Reverse.Reverse64(msg.Data));
            // Every 0x100 entry receives the refreshed bytes and value, so duplicate entries stay
            // identical.
            foreach (CAN_MSG item in CanTxQryList)
            {
                if (item.ID == CAN_ID.KD_TX_GET_DATA)
                {
                    item.ByteData = msg.ByteData;
                    item.Data = msg.Data;
                }
            }
        }

        public void AddMsg_To_CanTxCfgFifo(CAN_MSG msg)
        {
            // Frames queued here take priority over the cyclic query list in CanTxThreadFunc.
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
        }

        public void Clear_CanTxCfgFifo()
        {
            if (CanTxCfgFifo != null && CanTxCfgFifo.Count > 0)
                CanTxCfgFifo.Clear();
        }

        /// <summary>
        /// 从CAN监控队列取出一条报文，无报文时ID为0xFFFFFFFF
        /// </summary>
        /// <returns></returns>
        public CAN_MONITOR_MSG GetItemFromMonitorFifo()
        {
            // ID uint.MaxValue is the marker for "queue empty"; it is also returned if the dequeue
            // throws.
            CAN_MONITOR_MSG item = new CAN_MONITOR_MSG();
            item.ID = uint.MaxValue;
            lock (syncMonitorFifo)
            {
                try
                {
                    if (CanMonitorFifo.Count > 0)
                        item = LOCK_QUEUE.DEQUEUE(ref CanMonitorFifo);
                }
                catch { }
            }
            return item;
        }

        public UART_MONITOR_MSG GetItemFromUartMonitorFifo()
        {
            // Unlike the CAN version, an empty queue returns a default item with no marker ID.
            // This method also uses syncMonitorLock rather than syncMonitorFifo.
            UART_MONITOR_MSG item = new UART_MONITOR_MSG();
            lock (syncMonitorLock)
            {
                try
                {
                    if (UartMonitorFifo.Count > 0)
                        item = LOCK_QUEUE.DEQUEUE(ref UartMonitorFifo);
                }
                catch { }
            }
            return item;
        }

        /// <summary>
        /// 发送线程
        /// </summary>
        private void CanTxThreadFunc()
        {
            // The intervals are read once when the thread starts; later changes to the globals
            // take effect only after the thread restarts. cycleCount starts at the full interval,
            // so the first pass sends a query at once.
            uint cycleCount = G.CYCLE_QUERY_INTERVAL;
            uint orderInterval = G.ONE_ORDER_QUERY_INTERVAL;
            uint bootInterval = G.BOOT_SEND_INTERVAL;
            while (!Exit)
            {
                have_tx_msg = false;
                // No new frame is sent while a reply timeout armed by the previous frame is still
                // counting down.
                if (tm.Tick_Count <= 0)
                {
                    CAN_MSG msg = new CAN_MSG();
                    msg.ID = uint.MaxValue;
                    // Configuration frames are always sent before any query frame.
                    if (CanTxCfgFifo.Count > 0)
                    {
                        msg = LOCK_QUEUE.DEQUEUE(ref CanTxCfgFifo);
                    }
                    else if (SendQuery && CanTxQryList.Count > 0)
                    {
                        // After the last list entry is sent, cycleCount drops to 0 and each idle
                        // pass adds one until it reaches the interval again. With an interval of 3
                        // and two entries: send A, send B (count 0), three idle passes raise it to
                        // 3, then A is sent again.
                        if (cycleCount == G.CYCLE_QUERY_INTERVAL)
                        {
                            lock (syncQryList)
                            {
                                if (CanTxQryList.Count > 0)
                                {
                                    if (iQueryCount >= CanTxQryList.Count)
                                        iQueryCount = 0;
                                    msg = CanTxQryList[iQueryCount];
                                    // Wraps the index; an index left past the end by a shrunk
                                    // list starts again at 0.
                                    iQueryCount = (iQueryCount + 1) % CanTxQryList.Count;
                                    if (iQueryCount == 0)
                                        cycleCount = 0;
                                }
                            }
                        }
                        else
                        {
                            cycleCount++;
                        }
                        // This is checked on each query pass, so the read of the slave
                        // hardware-version register is queued whenever cycleCount sits at half or
                        // full interval. That includes every query-sending pass except the one
                        // that wraps the list.
                        if (Page == "" && (G.SOFTWARE == "SLAVE_V35" || G.SOFTWARE == "TTE_CAR_SLAVE_V35" || G.SOFTWARE == "SLAVE_V36" || G.SOFTWARE == "TTE_CAR_SLAVE_V36"))
                        {
                            if (cycleCount == G.CYCLE_QUERY_INTERVAL / 2 || cycleCount == G.CYCLE_QUERY_INTERVAL)
                            {
                                LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, comm.CANRBUS_Create_Msg((uint)(SLAVE_GLOBAL_INFO.present_BmuId + 3), (uint)CMD_MODE.READ_REG, R_Cluster_From_BmuId((uint)SLAVE_GLOBAL_INFO.present_BmuId), G.db["SlaveHardVersion"], 1));
                            }
                        }
                    }
                    // The uint.MaxValue marker means neither queue produced a frame during this
                    // pass.
                    if (msg != null && msg.ID != uint.MaxValue)
                    {
                        have_tx_msg = true;
                        bool ok;
                        // While a rescue command is pending, frames go through the driver's rescue
                        // transmit path.
                        if (!RESCUE_COMMAND_FLAG)
                            ok = CanApi.CanTransmit(msg);
                        else
                            ok = CanApi.CanTransmit_Rescue_Command(msg);
                        // The frame's Tick arms the reply timeout, and msg_bak keeps the frame for
                        // Check_Response_Portal; a Tick of 0 arms nothing.
                        tm.Tick_Max = msg.Tick;
                        tm.Tick_Count = msg.Tick;
                        msg_bak = msg;
                        if (ok)
                        {
                            iCanTxFailCount = 0;
                            iTxTick = DateTime.Now.Ticks;
                        }
                        else
                        {
                            iCanTxFailCount++;
                        }
                        // A single failed send clears the alive bit; the receive thread sets it
                        // again when the next frame arrives.
                        if (iCanTxFailCount >= 1)
                            ConnectionStatus.Value &= ~0x02;
                        if (CanMonitor)
                        {
                            CAN_MONITOR_MSG monitorMsg = new CAN_MONITOR_MSG();
                            monitorMsg.ID = msg.ID;
                            monitorMsg.DataLen = msg.DataLen;
                            monitorMsg.Data = msg.Data;
                            monitorMsg.ExternFlag = msg.ExternFlag;
                            monitorMsg.RemoteFlag = msg.RemoteFlag;
                            monitorMsg.IsTx = true;
                            monitorMsg.TxIsOK = ok;
                            monitorMsg.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                            LOCK_QUEUE.ENQUEUE(ref CanMonitorFifo, monitorMsg);
                        }
                    }
                }
                // During boot, test form or UDS reprogramming, an idle pass sleeps 1 ms. A pass
                // that sent a frame sleeps the boot interval, or does not sleep at all if that
                // interval is 0. Normal traffic waits the per-order interval, or 1 ms while a
                // rescue command is pending.
                if (comm.boot_info.boot_state == BOOT_STATE.BOOTING || comm.boot_info.boot_state == BOOT_STATE.TEST_FORM || G.UDS_REPROGRAMING)
                {
                    if (!have_tx_msg)
                        Thread.Sleep(1);
                    else if (bootInterval != 0)
                        Thread.Sleep((int)bootInterval);
                }
                else
                {
                    if (!RESCUE_COMMAND_FLAG)
                        Thread.Sleep((int)orderInterval);
                    else
                        Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// 接收线程
        /// </summary>
        private void CanRxThreadFunc()
        {
            while (!Exit)
            {
                have_rx_msg = false;
                // The driver returns a batch of frames; they are moved under syncRxFifo so the
                // processing thread never drains the queue partway through a batch.
                Queue<CAN_MSG> rxQueue = CanApi.CanReceive();
                lock (syncRxFifo)
                {
                    while (rxQueue.Count > 0)
                    {
                        have_rx_msg = true;
                        CAN_MSG first = rxQueue.Peek();
                        LOCK_QUEUE.ENQUEUE(ref CanRxMsgFifo, LOCK_QUEUE.DEQUEUE(ref rxQueue));
                        // For TTE_CAR_MAIN only extended frames count as proof that the link is
                        // alive; for other software any frame does.
                        if (G.SOFTWARE == "TTE_CAR_MAIN")
                        {
                            if (first.ExternFlag == 1)
                            {
                                iRxTick = DateTime.Now.Ticks;
                                ConnectionStatus.Value |= 0x02;
                            }
                        }
                        else
                        {
                            iRxTick = DateTime.Now.Ticks;
                            ConnectionStatus.Value |= 0x02;
                        }
                    }
                    // The oldest frames are dropped to keep the queue at most RX_FIFO_MAX long.
                    while (CanRxMsgFifo.Count > RX_FIFO_MAX)
                        LOCK_QUEUE.DEQUEUE(ref CanRxMsgFifo);
                }
                // Ticks are 100 ns, so 20,000,000 is 2 s. If the last send is 2 s or more after
                // the last receive (sent at 10 s, last heard at 7 s), the counter rises on every
                // pass; more than 500 such passes clear the alive bit.
                if (iTxTick - iRxTick < 20000000)
                    i_FailTick_Count = 0;
                else
                    i_FailTick_Count++;
                if (i_FailTick_Count > 500)
                    ConnectionStatus.Value &= ~0x02;
                // In boot or UDS mode the loop polls again without sleeping while frames keep
                // arriving.
                if (comm.boot_info.boot_state == BOOT_STATE.BOOTING || comm.boot_info.boot_state == BOOT_STATE.TEST_FORM || G.UDS_REPROGRAMING)
                {
                    if (!have_rx_msg)
                        Thread.Sleep(1);
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// 接收数据处理线程
        /// </summary>
        private void ProcessCanRxThreadFunc()
        {
            while (!Exit)
            {
                // The lock is held for the whole drain and every handler call, so the receive
                // thread waits until processing ends.
                lock (syncRxFifo)
                {
                    // Frames are processed only while the alive bit is set; otherwise they stay
                    // queued, capped by the receive thread.
                    if ((comm.ConnectionStatus.Value & 0x02) != 0)
                    {
                        while (CanRxMsgFifo.Count > 0)
                        {
                            CAN_MSG msg = LOCK_QUEUE.DEQUEUE(ref CanRxMsgFifo);
                            // The reply check runs before dispatch, while tm still reflects the
                            // frame that was last sent.
                            Check_Response_Portal(msg_bak, msg);
                            // A received frame whose Data equals this fixed value ends rescue mode
                            // and records a successful result.
                            if (RESCUE_COMMAND_FLAG && msg.Data == 5003064215110483968UL)
                            {
                                RESCUE_COMMAND_FLAG = false;
                                RESCUE_RESULT = true;
                            }
                            Process_CanRxMsg_Portal(msg);
                            if (msg != null && CanMonitor)
                            {
                                CAN_MONITOR_MSG monitorMsg = new CAN_MONITOR_MSG();
                                monitorMsg.ID = msg.ID;
                                monitorMsg.DataLen = msg.DataLen;
                                monitorMsg.Data = msg.Data;
                                monitorMsg.ExternFlag = msg.ExternFlag;
                                monitorMsg.RemoteFlag = msg.RemoteFlag;
                                monitorMsg.IsTx = false;
                                monitorMsg.TxIsOK = true;
                                monitorMsg.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                                LOCK_QUEUE.ENQUEUE(ref CanMonitorFifo, monitorMsg);
                            }
                        }
                    }
                }
                // In boot or test form the thread sleeps the boot interval between drains, or does
                // not sleep when that interval is 0; UDS reprogramming is not included here.
                if (comm.boot_info.boot_state == BOOT_STATE.BOOTING || comm.boot_info.boot_state == BOOT_STATE.TEST_FORM)
                {
                    if (G.BOOT_SEND_INTERVAL != 0)
                        Thread.Sleep((int)G.BOOT_SEND_INTERVAL);
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// 应答超时计时线程
        /// </summary>
        private void TickThreadFunc()
        {
            // Each step subtracts one interval from the countdown and never goes below zero from a
            // positive start by more than one interval.
            while (true)
            {
                Thread.Sleep(tm.Tick_Interval);
                if (tm.Tick_Count > 0)
                    tm.Tick_Count -= tm.Tick_Interval;
                // When three or fewer intervals remain on an armed timer, both fields are zeroed.
                // With Tick 100 and interval 1, the timer disarms after about 97 steps, and
                // replies are no longer checked.
                if (tm.Tick_Count <= 3 * tm.Tick_Interval && tm.Tick_Max > 0)
                {
                    tm.Tick_Max = 0;
                    tm.Tick_Count = 0;
                }
            }
        }

        private void Check_Response_Portal(CAN_MSG tx_msg, CAN_MSG rx_msg)
        {
            // Nothing is checked when there is no frame or no timeout is armed.
            if (rx_msg == null || tm.Tick_Max == 0)
                return;
            // A countdown already at zero with the timer still armed marks the currently selected
            // parameter in param_dict as failed.
            if (tm.Tick_Count <= 0)
            {
                param_dict[comm.ListName][comm.ListIndex].Success = false;
            }
            else if (tx_msg.ID == CAN_ID.TTE_TXRX && rx_msg.ID == CAN_ID.TTE_TXRX)
            {
                Check_Response_TTE(tx_msg, rx_msg);
            }
        }

        /// <summary>
        /// 按报文ID分发接收报文
        /// </summary>
        /// <param name="msg"></param>
        private void Process_CanRxMsg_Portal(CAN_MSG msg)
        {
            if (msg == null)
                return;
            // For extended frames, IDs with their low 19 bits clear and at least 0x180000 (for
            // example 0x180000 or 0x200000, but not 0x180001) go to AnalyzeReceiveData. 0xC2401
            // goes to current detection. Tunnel IDs, or any ID under the SE or BOOT_V36 databases,
            // go to the CANRBUS handler.
            if (msg.ExternFlag == 1)
            {
                if ((msg.ID & 0x7FFFF) == 0 && msg.ID >= 0x180000)
                    AnalyzeReceiveData(msg);
                else if (msg.ID == 0xC2401)
                    CurrentDetect(msg);
                else if (G.DB == "SE_MAIN" || G.DB == "SE_SLAVE" || G.DB == "BOOT_V36" || msg.ID == CAN_ID.TUNNEL_TXRX || msg.ID == CAN_ID.TUNNEL_TXRX_BROADCAST)
                    CANRBUS_RxMsgProcess(msg);
            }
            else
            {
                // Standard frames are matched by ID in this order; any ID not listed is treated as
                // a BMU frame.
                if (msg.ID == CAN_ID.TUNNEL_TXRX || msg.ID == CAN_ID.TUNNEL_TXRX_BROADCAST)
                    CANRBUS_RxMsgProcess(msg);
                else if (msg.ID == CAN_ID.UDS_RX)
                    UDS_Process_Msg(msg);
                else if (msg.ID == CAN_ID.TTE_TXRX)
                    TTE_Process_Msg(msg);
                else if (msg.ID == CAN_ID.DRS_TXRX)
                    DRS_Process_Msg(msg);
                else if (msg.ID == CAN_ID.ERROR_CODE_RX)
                    ERROR_CODE_Process_Msg(msg);
                else if (msg.ID >= CAN_ID.DORREDEX_RX_MIN && msg.ID <= CAN_ID.DORREDEX_RX_MAX)
                    BalanceV15_RxMsgProcess(msg);
                else if (msg.ID == CAN_ID.DISTRIBUTE_SLAVE_ID)
                    distrubteSlaveId_RxMsgProcess(msg);
                else if (msg.ID == CAN_ID.TEMP_PLATE_HEART || msg.ID == CAN_ID.TEMP_PLATE_RESPON)
                    TempPlate_ProtocolMsg(msg);
                else
                {
                    // After a BMU frame updates the data, minimum and maximum statistics are
                    // recomputed under the BMU data lock.
                    KD_Process_RxBmuMsg(msg);
                    lock (DataApiClass.syncBmuData)
                        MaxMinValueStatistic();
                }
            }
            // For TTE_AIO software every frame of either format is also passed to the test
            // receiver after normal dispatch.
            if (G.SOFTWARE.StartsWith("TTE_AIO"))
                TTE_testMsgReceive(msg);
        }
        #endregion

        #region 变量、函数
        #region tte odp 1.67
        /// <summary>
        /// Byte codes for TTE module types.
        /// </summary>
        public class TTE_MODULE
        {
            public const byte CELL_VOL = 0x01;
            public const byte TEMP = 0x02;
            public const byte RELAY = 0x03;
            public const byte TTE_ISOLATION = 0x0b;

            public const byte CORRESPOND_MODE = 0x0D;
            public const byte ACC_CP_MODE = 0x0E;
            public const byte RELAY_MOS_MODE = 0x0F;
            public const byte ANALOG_SWITCH = 0x10;
            public const byte OBC_HIGH_VOL_LOCK = 0x11;

            public const byte CONTACTOR = 0x18;
            public const byte HIGH_VOL = 0x16;
            public const byte HIGH_LOW_VOL = 0x17;
            public const byte WHOLE_GPIO = 0x1A;
        }
        #endregion
        /// <summary>
        /// Indexed by state: 0 rest, 1 discharge, 2 charge.
        /// </summary>
        private static readonly string[] chargeOrDischarge = new string[] { "静置", "放电", "充电" };
        /// <summary>
        /// Fields of a hardware ID: level 3 is bits 24–27, level 2 bits 20–23 and level 1 bits
        /// 15–19. For ID 0x3A00000, level 3 is (0x3A00000 &amp; 0xF000000) &gt;&gt; 24 = 3 and
        /// level 2 is (0x3A00000 &amp; 0xF00000) &gt;&gt; 20 = 10. Each TAIL mask covers bits below
        /// its field.
        /// </summary>
        public static uint BMS_HWID_LEVEL_3_TAIL = 0xFFFFFF;
        public static uint BMS_HWID_LEVEL_3_MASK = 0xF000000;
        public static int BMS_HWID_LEVEL_3_MASK_SHIFT = 24;
        public static uint BMS_HWID_LEVEL_2_TAIL = 0xFFFFF;
        public static uint BMS_HWID_LEVEL_2_MASK = 0xF00000;
        public static int BMS_HWID_LEVEL_2_MASK_SHIFT = 20;
        /// <summary>
        /// Level 1 tail spans bits 3–14 rather than starting at bit 0.
        /// </summary>
        public static uint BMS_HWID_LEVEL_1_TAIL = 0x7FF8;
        public static uint BMS_HWID_LEVEL_1_MASK = 0xF8000;
        public static int BMS_HWID_LEVEL_1_MASK_SHIFT = 15;
        //level 1 high 6 bit
        public static uint BMS_HWID_LEVEL_1_HIGH_6_BIT_MASK = 0x20;//ot1
        /// <summary>
        /// The shift is 28 bits, written as three bytes plus four bits.
        /// </summary>
        public static int BMS_HWID_LEVEL_1_HIGH_6_BIT_SHIFT = (3 * 8 + 4);
        //default 5 bit value
        public static uint BMS_HWID_LEVEL_1_DEFAULT_VALUE = 31;
        private static System.Collections.Generic.Dictionary<int, int> dict_offsets = new Dictionary<int, int>();
        private static R_OBJ R_Obj = new R_OBJ();
        public static readonly object syncMonitorLock = new object();//用于加锁
        private static readonly object syncComm = new object();//用于加锁
        /// <summary>
        /// Single shared instance; the worker threads read state through this reference rather than
        /// through this.
        /// </summary>
        private static Communication comm = null;//静态变量只能初始化一次
        /// <summary>
        /// Guards CanRxMsgFifo between the receive and processing threads.
        /// </summary>
        private static readonly object syncRxFifo = new object();//用于加锁
        /// <summary>
        /// Guards CanTxQryList between the transmit thread and the list editors.
        /// </summary>
        private static readonly object syncQryList = new object();//用于加锁
        /// <summary>
        /// Guards dequeues from CanMonitorFifo.
        /// </summary>
        public static readonly object syncMonitorFifo = new object();//用于加锁
        #region 自定义变量
        #region drs
        public class DRS_INFO
        {
            public Variable<string> SdCapacity = new Variable<string>();//SD卡容量
            public Variable<string> SoftwareVersion = new Variable<string>(); //AIO程序版本号
            public Variable<string> InCanNumber = new Variable<string>(); //CAN0 接收帧数 
            public Variable<string> OutCanNumber = new Variable<string>(); //CAN0 发送帧数 
            public Variable<string> HardwareVersion = new Variable<string>();//AIO硬件版本 
            public Variable<string> StorageInterval = new Variable<string>();//存储间隔 
            public Variable<string> DeviceId = new Variable<string>(); //设备ID
            public Variable<string> SystemTime = new Variable<string>(); //系统时间 
            public Variable<string> DeviceStatus = new Variable<string>();//设备状态 
        }

        #endregion
        #region TEST CASE
        /// <summary>
        /// 线程执行控制
        /// </summary>
        public struct TIME_OUT
        {
            /// <summary>
            /// Tick_Max non-zero means a reply timeout is armed; Tick_Count is the remaining time
            /// in milliseconds, and Tick_Interval is the step the tick thread sleeps and subtracts.
            /// </summary>
            public TIME_OUT(int max, int count, int interval)
            {
                Tick_Max = max;
                Tick_Count = count;
                Tick_Interval = interval;
            }
            /// <summary>
            /// 最大时间
            /// </summary>
            public int Tick_Max;
            /// <summary>
            /// 执行计数
            /// </summary>
            public int Tick_Count;
            /// <summary>
            /// 间隔
            /// </summary>
            public int Tick_Interval;//每次执行间隔
        }
        #endregion

        /// <summary>
        /// BMU_RESPOND_CHARGING_CURRENT_INFO
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BMU_RESPOND_CHARGING_CURRENT_INFO
        {
            /// <summary>
            /// Pack = 1 keeps the fields byte-aligned: 1 + 2 + 2 + 3 = 8 bytes, one full CAN
            /// payload.
            /// </summary>
            public byte serialNumber;
            public UInt16 chargingDemandCurrent;
            public UInt16 chargingDemandVoltage;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
            public byte[] reserve;

        }

        /// <summary>
        /// BMU_TEMPERATURE_VOLTAGE_AVERAGE_VALUE
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BMU_TEMPERATURE_VOLTAGE_AVERAGE_VALUE
        {
            /// <summary>
            /// 1 + 2 + 2 + 2 + 1 = 8 bytes with no padding.
            /// </summary>
            public byte frameNumber;
            public UInt16 batteryTemperatureAverageValue;
            public UInt16 singleBatteryVoltageAverageValue;
            public UInt16 lecuInteriorTemperatureValue;
            public byte reserve;
        }



        /// <summary>
        /// BATTERY_BOX_MODULE_SUMMARY
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BATTERY_BOX_MODULE_SUMMARY
        {
            /// <summary>
            /// 1 + 1 + 2 + 2 + 2 = 8 bytes.
            /// </summary>
            public byte frameNumber;
            public byte batteryBoxReady;
            public UInt16 moduleTotalVoltageValue;
            public UInt16 moduleSocValue;
            public UInt16 moduleSohValue;
        }

        /// <summary>
        /// CURRENT_SUMMARY_INFO
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct CURRENT_SUMMARY_INFO
        {
            /// <summary>
            /// 1 + 1 + 2 + 4 = 8 bytes.
            /// </summary>
            public byte frameNumber;
            public byte currentCollectEffectiveMark;
            public UInt16 currentValue;
            public UInt32 dischargeTotalAHCount;

        }
        /// <summary>
        /// BALANCED_COUNT_STATUS_SUMMARY_INFO
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BALANCED_COUNT_STATUS_SUMMARY_INFO
        {
            /// <summary>
            /// 1 + 1 + 4 + 2 = 8 bytes.
            /// </summary>
            public byte frameNumber;
            public byte balancedBoardCount;
            public UInt32 balancedBoardStatus;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
            public byte[] reserve;
        }

        /// <summary>
        /// 簇类型
        /// </summary>
        public enum CLUSTER_TYPE
        {
            /// <summary>
            /// Value 0 is the transformer; clusters are numbered 1 to 6.
            /// </summary>
            Transformer = 0,
            Cluster1 = 1,
            Cluster2 = 2,
            Cluster3 = 3,
            Cluster4 = 4,
            Cluster5 = 5,
            Cluster6 = 6,
        }

        /// <summary>
        /// CHARGING_TACTICS_PARAMETER_CONFIG
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct CHARGING_TACTICS_PARAMETER_CONFIG
        {
            /// <summary>
            /// 1 + 1 + 2 + 2 + 2 = 8 bytes.
            /// </summary>
            public byte serialNumber;

            public byte reserve;

            public UInt16 singleVoltageExceedProtectedValue;

            public UInt16 temperatureExceedProtectedValue;

            public UInt16 singleExceedDownCurrentProtectedValue;
        }
        /// <summary>
        /// CHARGING_CONTROL_CONFIG
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct CHARGING_CONTROL_CONFIG
        {
            /// <summary>
            /// 1 + 2 + 2 + 2 + 1 = 8 bytes.
            /// </summary>
            public byte serialNumber;
            /// <summary>
            /// 截止电流值
            /// </summary>
            public UInt16 chargingStopCurrentValue;
            /// <summary>
            /// 充电电流打开延时时间
            /// </summary>
            public UInt16 currentOpenDelayedTime;
            /// <summary>
            /// 充电电流降载值
            /// </summary>
            public UInt16 currentStepDownValue;

            public byte reserve;
        }


        /// <summary>
        /// 配置地址
        /// </summary>
        public enum FUNCTION_ADDRESS
        {
            /// <summary>
            /// 修正ID
            /// </summary>
            AMENDMENT_ID = 0,
            /// <summary>
            /// 6803采集配置
            /// </summary>
            CONFIG_6803_1 = 1,
            /// <summary>
            /// 6951采集配置
            /// </summary>
            CONFIG_6803_2 = 2,
            /// <summary>
            /// DS18B20采集配置
            /// </summary>
            CONFIG_18B20 = 3,
        }
        /// <summary>
        /// 可迭代枚举，用于提取信息
        /// </summary>
        private enum KD_DETAIL_FRAME_ID
        {
            /// <summary>
            /// Ranges of detail-frame IDs: cell voltages 0x01–0x64 (100 frames), temperatures
            /// 0x66–0xC9 (100 frames), balance temperatures 0xCE–0xD7 (10 frames); the other values
            /// are single frames.
            /// </summary>
            CELL_VOL_MIN = 0x01,
            CELL_VOL_MAX = 0x64,
            PN_TEMP = 0x65,
            Temp_MIN = 0x66,
            Temp_MAX = 0xC9,
            BALANCE_SWITCH1 = 0xCA,
            BALANCE_STATE1 = 0xCB,
            BALANCE_SWITCH2 = 0xCC,
            BALANCE_STATE2 = 0xCD,
            BALANCE_TEMP_MIN = 0xCE,
            BALANCE_TEMP_MAX = 0xD7,

        }
        /// <summary>
        /// 采集板心跳帧
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct HEART_FRAME_INFO
        {
            /// <summary>
            /// 采集板ID
            /// </summary>
            public byte plateID;
            /// <summary>
            /// 请求次数
            /// </summary>
            public byte requestNum;
            /// <summary>
            /// Together with the two byte fields, the layout totals 8 bytes.
            /// </summary>
            public UInt16 save2;
            public UInt16 save3;
            public UInt16 save4;
        }

        #region Debug
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct CANRBUS_DEBUG_TUNEL_MSG_HEADER
        {
            /// <summary>
            /// 4-byte packed header: length, one reserved byte, then a 16-bit CRC.
            /// </summary>
            public byte pack_length;

            public byte reserve;

            public UInt16 crc;
        }
        /// <summary>
        /// One buffered debug frame: a flag word plus an 8-byte payload.
        /// </summary>
        public struct CAN_RBUS_DEBUS_RECV
        {
            public UInt32 FlagBuf;
            /// <summary>
            /// Marshalled as exactly 8 bytes, the size of one CAN payload.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
            public byte[] MsgBuf;
        }

        /// <summary>
        /// Describes one snapshot or DID field with title, byte length, scale factor, offset,
        /// display format and unit; stored in ssdict and diddict under 16-bit keys.
        /// </summary>
        public struct CONFIG
        {
            public string title;//title
            public byte data_length; //type
            public double factor;//factor
            public int offset;//int offset
            public string format;//format
            public string unit;//unit
        }

        #endregion
        #endregion
        #endregion
    }
}
