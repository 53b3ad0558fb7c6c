/*
 * Builds and exchanges firmware-update (boot) frames and log-export requests, and decodes incoming
 * balancing-module CAN frames into shared UI state. A Boot_Start overload or Detect_Start loads
 * the file, resets data_offset and the boot state, and starts one worker thread. Each worker asks
 * Boot_GetMsg_Portal for the next frame, assembled by Boot_GetDataAndOffset, Msg_Add_Shell1 and a
 * Hex or ASCII wrapper, and sends it. It advances data_offset when boot_info.resp_offset equals
 * the offset just sent; Int32.MaxValue there means no reply yet and -1 is taken as completion. Log
 * export runs on its own thread, appending reply payloads until one index fails MAX_SEND_TIMES
 * times, then saves.
 */
using System;
using System.IO.Ports;
using System.Threading;
using BMSTool.UI;
using SharpConfig;
using BMSTool.UI.Balance_V1_5;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;

namespace BMSTool.Communication
{
    /// <summary>
    /// 通讯类
    /// 底层数据交换类
    /// </summary>
    public partial class Communication
    {
        /// <summary>
        /// 生成日志报文
        /// </summary>
        public byte[] sendExportLogMsg(byte boardId,UInt16 logType,UInt16 logIndex)
        {
            // Builds one log request for the given board, log type and index, sends it and returns
            // the raw reply from TxRx, which may be null.
            EXPORT_LOG_MSG msg = new EXPORT_LOG_MSG();
            msg.boardId = boardId;
            msg.msgType = 0xFF;
            msg.logType = Reverse.Reverse16(logType);
            // The header check value covers only the first 4 serialized bytes and is computed
            // before msgLen and logIndex are filled in.
            msg.msgCrc = CRC.CRC_XOR_U16(StructAndByteHandle.StructToBytes(msg), 4);
            msg.msgLen = Reverse.Reverse16(12);
            msg.logIndex = Reverse.Reverse16(logIndex);
            // The trailing CRC covers the first 10 serialized bytes, so it has to be computed
            // after every other field is set; moving it earlier would send a stale CRC.
            msg.CRC = CRC.CRC_U16(StructAndByteHandle.StructToBytes(msg), 10);
            byte[] txMsg = StructAndByteHandle.StructToBytes(msg);
            // Blocks for up to waitRxMsgTime; ExportLogProcess treats a null reply or one of 12
            // bytes or fewer as a failed attempt.
            byte[] rxMsg = comm.TxRx(txMsg, waitRxMsgTime);
            return rxMsg;
        }

        /// <summary>
        ///  读取日志的函数入口
        /// </summary>
        public void exportLogStart(UInt16 logType)
        {
            // Aborts and joins an earlier export thread first, so that thread stops appending to
            // boot_info.logData before the index is reset.
            if (rxLogMsgThread != null)
            {
                rxLogMsgThread.Abort();
                rxLogMsgThread.Join();
            }
            this.logType = logType;
            // Every export restarts at log index 0; the worker increments curLogIndex after each
            // successful reply.
            curLogIndex = 0;
            exportState = EXPROT_LOG_STATE.EXPOTRING;
            rxLogMsgThread = new Thread(ExportLogProcess);
            rxLogMsgThread.Start();
        }

        //循环发送日志请求
        private void ExportLogProcess()
        {
            // Reads one log entry per pass and keeps going while the tool is not exiting and the
            // state stays EXPOTRING.
            while ((false == Exit) && (EXPROT_LOG_STATE.EXPOTRING == exportState))
            {
                byte error = 0;
                // Each index gets up to MAX_SEND_TIMES attempts; a good reply breaks out early
                // with error below the limit.
                while (error < MAX_SEND_TIMES)
                {
                    byte[] rxMsg;
                    // Requests go to board Bcu_Id + 1.
                    rxMsg = sendExportLogMsg((byte)(DataApiClass.DataApi.Bcu_Id + 1), logType, curLogIndex);
                    if ((null != rxMsg) && (12 < rxMsg.Length))
                    {
                        // Only the part after the 12-byte reply header is appended to the
                        // collected log data.
                        boot_info.logData = CSharpArray.MergerArray(boot_info.logData, SubArray(rxMsg, 12));
                        // The post-increment logs the index just read, then moves curLogIndex to
                        // the next entry. Example: after reading index 0 the text gets "log 0" and
                        // the next request asks for 1.
                        boot_info.BootRxInfo += "log " + curLogIndex++ + "\r\n";
                        break;
                    }
                    else
                    {
                        error++;
                        continue;
                    }
                }
                // When every attempt for an index fails the export ends. There is no other
                // count-based stop, so this is also how a complete export finishes.
                if (error == MAX_SEND_TIMES)
                    break;
            }
            // Runs however the loop ended, whether by exhausted retries, Exit or a change of
            // export state.
            ExportLog_Save();
        }

        /// <summary>
        /// 校验返回数据
        /// </summary>
        /// <returns></returns>
        private Boolean checkExportLogRxMsg()
        {
            Boolean status = true;
            return status;
        }

        /// <summary>
        /// Dispatches a received CAN frame to its decoder by ID; IDs not listed are ignored.
        /// </summary>
        public void BalanceV15_RxMsgProcess(CAN_MSG msg)
        {

            if (msg == null)
            {
                return;
            }

            try
            {
                switch (msg.ID)
                {
                    case CAN_ID.DORREDEX_RX_CONTROL_RESPONSE:
                        BalanceV15_RxControlResponseMsgProcess(msg);
                        break;
                    case CAN_ID.DORREDEX_RX_BALANCE:
                        BalanceV15_RxBalanceMsgProcess(msg);
                        break;
                    case CAN_ID.DORREDEX_RX_DISCONNECTION:
                        BalanceV15_RxDisconnectionMsgProcess(msg);
                        break;
                    case CAN_ID.DORREDEX_RX_BOX:
                        BalanceV15_RxBoxMsgProcess(msg);
                        break;
                    case CAN_ID.DORREDEX_RX_THRESHOLD:
                        BalanceV15_RxThresholdMsgProcess(msg);
                        break;
                    case CAN_ID.DORREDEX_RX_SUMMARY:
                        BalanceV15_RxErrMsgProcess(msg);
                        break;
                }
            }
            catch
            {
                // Any exception from a decoder, such as an index past the end of ByteData or a
                // module id outside a table, is swallowed, and fields already written before the
                // throw stay updated.
                return;
            }
        }

        /// <summary>
        /// Byte 0 is the module id, byte 1 the command code and byte 2 the result, with 0 recorded
        /// as true. Only the selected module is handled, and codes other than 2, 6, 11 and 12 are
        /// ignored.
        /// </summary>
        public void BalanceV15_RxControlResponseMsgProcess(CAN_MSG msg)
        {
            Byte moduleId = (Byte)(msg.ByteData[0] & 0xFF);

            if (moduleId == UI.Balance_V1_5.BalanceV15_Info_Show.SELECTED_MODULE_ID)
            {
                switch (msg.ByteData[1])
                {
                    case 2:
                        BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[0] = (msg.ByteData[2] == 0) ? true : false;
                        break;
                    case 6:
                        BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[1] = (msg.ByteData[2] == 0) ? true : false;
                        break;
                    case 11:
                        // Code 11 sets two flags at once. Example: bytes {sel, 11, 0} set flags 2
                        // and 3 true, and bytes {sel, 11, 5} set both false.
                        BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[2] = (msg.ByteData[2] == 0) ? true : false;
                        BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[3] = (msg.ByteData[2] == 0) ? true : false;
                        break;
                    case 12:
                        BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[4] = (msg.ByteData[2] == 0) ? true : false;
                        BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[5] = (msg.ByteData[2] == 0) ? true : false;
                        BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[6] = (msg.ByteData[2] == 0) ? true : false;
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Byte 1 is a group number covering 12 cells whose 4-bit states are packed two per byte in
        /// bytes 2 to 7.
        /// </summary>
        public void BalanceV15_RxBalanceMsgProcess(CAN_MSG msg)
        {
            Byte moduleId = (Byte)(msg.ByteData[0] & 0xFF);
            if (moduleId == UI.Balance_V1_5.BalanceV15_Info_Show.SELECTED_MODULE_ID)
            {
                UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_RECV_BALANCE_FLAG = true;
                for (Int32 i = msg.ByteData[1] * 12; i < msg.ByteData[1] * 12 + 12; i++)
                {

                    // Two cells share each data byte. Example: group 1 gives i from 12 to 23; for
                    // i = 15, i % 12 = 3, floor(3 / 2) = 1, so idx = 3, pos = 4 and the high
                    // nibble of ByteData[3] is read. i = 12 reads the low nibble of ByteData[2].
                    Int32 idx = ((Int32)Math.Floor((Double)(i % 12) / 2.0) + 2);
                    Int32 pos = ((i % 2) * 4);
                    UI.Balance_V1_5.BalanceInfoMap.balance_status[i].Data = (Int16)((msg.ByteData[idx] >> pos) & 0xF);
                }
            }
        }

        /// <summary>
        /// Bytes 1 to 3 carry 24 disconnection bits, least significant bit first, and bit 0 of byte
        /// 4 carries entry 24. Example: ByteData[2] = 0x05 sets entries 8 and 10 to 1 and entries 9
        /// and 11 to 0.
        /// </summary>
        public void BalanceV15_RxDisconnectionMsgProcess(CAN_MSG msg)
        {
            Byte moduleId = (Byte)(msg.ByteData[0] & 0xFF);
            if (moduleId == UI.Balance_V1_5.BalanceV15_Info_Show.SELECTED_MODULE_ID)
            {
                UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_RECV_DISCONNECTION_FLAG = true;
                for (Byte i = 0; i < 3; i++)
                {
                    for (Byte j = 0; j < 8; j++)
                    {
                        UI.Balance_V1_5.BalanceInfoMap.balance_disconnections[i * 8 + j].Data = (byte)((msg.ByteData[i + 1] >> j) & 0x01);
                    }
                }
                UI.Balance_V1_5.BalanceInfoMap.balance_disconnections[24].Data = (byte)(msg.ByteData[4] & 0x01);
            }
        }

        /// <summary>
        /// Unlike the other decoders, the module id indexes the flag, module and temperature tables
        /// for every module; only the inter-module balance status is limited to the selected
        /// module.
        /// </summary>
        public void BalanceV15_RxBoxMsgProcess(CAN_MSG msg)
        {
            Byte moduleId = (Byte)(msg.ByteData[0] & 0xFF);
            BalanceV15_Info_Show.MODULE_RECV_SWITCH_FLAG[moduleId] = true;
            BalanceV15_Info_Show.MODULE_RECV_TEMP_FLAG[moduleId] = true;
            UI.Balance_V1_5.BalanceInfoMap.balance_modules[moduleId].BoxData = msg.ByteData[2];

            if (moduleId == UI.Balance_V1_5.BalanceV15_Info_Show.SELECTED_MODULE_ID)
            {
                UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_RECV_BOX_BALANCE_FLAG = true;
                // Entry 0 combines the masked fault bits of byte 5 shifted into the high nibble
                // with the masked normal bits of byte 2. & binds tighter than |, so the mask is
                // applied before combining.
                UI.Balance_V1_5.BalanceInfoMap.inter_balance_statues[0].Data = (Byte)((msg.ByteData[5] & boxBalanceFaultMask[0] )<< 4 | msg.ByteData[2] & boxBalanceNormalMask[0]);
                // Entry 1 combines the masked fault bits of byte 5 with the masked normal bits of
                // byte 2 shifted down one nibble.
                UI.Balance_V1_5.BalanceInfoMap.inter_balance_statues[1].Data = (Byte)((msg.ByteData[5] & boxBalanceFaultMask[1]) | ((msg.ByteData[2] & boxBalanceNormalMask[1]) >> 4));
            }
            // Temperature is big-endian in bytes 3 and 4, divided by 10 with integer division.
            // Example: 0x01, 0x2C gives 300 and then 30.
            UI.Balance_V1_5.BalanceInfoMap.balance_temps[moduleId].Data = (Int16)((ushort)((msg.ByteData[3] << 8) + msg.ByteData[4]) / 10);

        }

        /// <summary>
        /// Byte 1 selects the page: page 0 holds the high and low cell-voltage thresholds, page 1
        /// the three difference thresholds, each big-endian 16-bit.
        /// </summary>
        public void BalanceV15_RxThresholdMsgProcess(CAN_MSG msg)
        {
            Byte moduleId = (Byte)(msg.ByteData[0] & 0xFF);
            if (moduleId == UI.Balance_V1_5.BalanceV15_Info_Show.SELECTED_MODULE_ID)
            {
                if (msg.ByteData[1] == 0)
                {
                    // The cast to short turns raw values of 0x8000 and above into negative
                    // numbers.
                    BalanceV15_Param_ReadWrite.Read_Cell_Vol_High_Thr = (short)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                    BalanceV15_Param_ReadWrite.Read_Cell_Vol_Low_Thr = (short)((msg.ByteData[4] << 8) + msg.ByteData[5]);
                }
                if (msg.ByteData[1] == 1)
                {
                    BalanceV15_Param_ReadWrite.Read_Vol_Diff_Thr_L1 = (short)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                    BalanceV15_Param_ReadWrite.Read_Vol_Diff_Thr_L2 = (short)((msg.ByteData[4] << 8) + msg.ByteData[5]);
                    BalanceV15_Param_ReadWrite.Read_Vol_Diff_Thr_L3 = (short)((msg.ByteData[6] << 8) + msg.ByteData[7]);
                }
                // Any threshold reply from the selected module marks flags 2 to 6 as answered,
                // whichever page it carried.
                BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[2] = true;
                BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[3] = true;
                BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[4] = true;
                BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[5] = true;
                BalanceV15_Param_ReadWrite.CONTROL_RESPONSE_FLAG[6] = true;
            }
        }

        /// <summary>
        /// Every module's summary frame marks its status flag and records its id; details are
        /// decoded only for the selected module.
        /// </summary>
        public void BalanceV15_RxErrMsgProcess(CAN_MSG msg)
        {
            Byte moduleId = (Byte)(msg.ByteData[0] & 0xFF);
            UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_RECV_STATUS_FLAG[moduleId] = true;
            // Splitting on '#' compares whole ids, so an existing "12" does not stop "1" from
            // being added and an id is never appended twice.
            if (!UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_IDS.Split('#').Contains(moduleId.ToString()))
            {
                UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_IDS += '#' + moduleId.ToString();
            }
            if (moduleId == UI.Balance_V1_5.BalanceV15_Info_Show.SELECTED_MODULE_ID)
            {
                if (msg.ByteData[1] == 0)
                {
                    // Version bytes hold the major number in the high nibble and the minor in the
                    // low. Example: 0x15 gives "1.5".
                    UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_SOFT_VERSION = (msg.ByteData[4] >> 4).ToString() + "." + (msg.ByteData[4] & 0x0F).ToString();
                    UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_HARD_VERSION = (msg.ByteData[5] >> 4).ToString() + "." + (msg.ByteData[5] & 0x0F).ToString();
                    UI.Balance_V1_5.BalanceInfoMap.balance_modules[moduleId].Data = msg.ByteData[6];
                    UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_CELL_NUMBER = msg.ByteData[7].ToString();
                    UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_CURRENT_ID = moduleId.ToString();
                }
                // Applies every error definition for this frame's ID whose Cluster equals the page
                // in byte 1.
                for (Int32 i = 0; i < UI.Balance_V1_5.BalanceV15_Info_Show.ERROR_NUMBER; i++)
                {
                    if (UI.Balance_V1_5.BalanceInfoMap.balance_errors[i].Addr == CAN_ID.DORREDEX_RX_SUMMARY &&
                        msg.ByteData[1] == UI.Balance_V1_5.BalanceInfoMap.balance_errors[i].Cluster)
                    {
                        UI.Balance_V1_5.BalanceV15_Info_Show.MODULE_RECV_WARN_FLAG[i] = true;
                        // Value holds a 1-based byte position as text, so "3" reads ByteData[2].
                        // Non-numeric text throws and is swallowed by the dispatcher.
                        Int32 idx = Int32.Parse(UI.Balance_V1_5.BalanceInfoMap.balance_errors[i].Value) - 1;
                        UI.Balance_V1_5.BalanceInfoMap.balance_errors[i].Data.Value = msg.ByteData[idx].ToString();
                    }
                }
            }
        }


        /// <summary>
        /// 外部类，主机擦写一帧开始
        /// </summary>
        /// <param name="path"></param>
        /// <param name="slave_id"></param>
        /// <param name="cluster_id"></param>
        /// <param name="slave_number"></param>
        /// <param name="broadcast_flag"></param>
        /// <param name="uart_flag"></param>
        public void Boot_Start(String path, byte dev_id,byte slave_id,byte cluster_id, byte slave_number, Boolean broadcast_flag,Boolean uart_flag,Boolean translate_Hex_Flag)
        {
            // Stores addressing for the cluster/slave id scheme that Msg_Add_Shell2_Hex uses when
            // G.DEBUG_MODE is 0 and that Msg_Add_Shell2_Asc uses always.
            this.dev_id = dev_id;
            this.slave_id = slave_id;
            this.cluster_id = cluster_id;
            this.broadcast_flag = broadcast_flag;
            if (broadcast_flag == true)
            {
                // slave_number is only replaced for broadcast; a single-target boot keeps whatever
                // value was there before.
                this.slave_number = slave_number;
            }
            this.uart_flag = uart_flag;

            //1 获取缓存，以及重试次数，
            FileData_To_Buf(path);

            bReadPack = false;
            data_offset = 0;

            comm.boot_info.boot_state = BOOT_STATE.BOOTING;
            // Int32.MaxValue is the "no reply yet" value that wait_resp waits to change.
            comm.boot_info.resp_offset = Int32.MaxValue;
            TRY_MAX = G.TRY_MAX;
            message_length_max = (int)G.PACK_LENGTH;
            bTranslateHex = translate_Hex_Flag;

            if (uart_flag == true)
            {
                // UART frames are capped at 208 bytes, so each carries at most 104 file bytes,
                // half of message_length_max.
                message_length_max = 208;
                // UART takes precedence; otherwise broadcast_flag picks the single-target or
                // broadcast CAN thread.
                RxThread = new Thread(Boot_One_Uart);
            }
            else if (broadcast_flag == false)
            {
                RxThread = new Thread(Boot_One);
            }
            else
            {
                RxThread = new Thread(Boot_All);
            }
            RxThread.Start();
        }

        /// <summary>
        /// Aborts the worker and clears the CAN send queue; boot_info.boot_state is not reset here.
        /// </summary>
        public void Boot_Stop()
        {
            if (null != RxThread)
            {
                RxThread.Abort();
                RxThread = null;
            }
            Clear_CanTxCfgFifo();
        }

        /// <summary>
        /// 外部类，主机擦写一帧开始
        /// </summary>
        /// <param name="path"></param>
        /// <param name="level1Id"></param>   一级设备标识
        /// <param name="level2Id"></param>   二级设备标识
        /// <param name="level3Id"></param>   三级设备标识
        /// <param name="broadcastLevel"></param>  广播级别
        /// <param name="slave_number"></param>
        /// <param name="uart_flag"></param>  串口标志
        /// <param name="translate_Hex_Flag"></param>  
        public void Boot_Start(String path, byte level1Id, byte level2Id, byte level3Id, byte broadcastLevel, byte slave_number, Boolean uart_flag, Boolean translate_Hex_Flag)
        {
            // Stores the three-level addressing used by Msg_Add_Shell2_Hex when G.DEBUG_MODE is
            // non-zero.
            this.level1Id = level1Id;
            this.level2Id = level2Id;
            this.level3Id = level3Id;
            this.broadcastLevel = broadcastLevel;
            this.uart_flag = uart_flag;

            //1 获取缓存，以及重试次数，
            FileData_To_Buf(path);

            bReadPack = false;
            data_offset = 0;

            comm.boot_info.boot_state = BOOT_STATE.BOOTING;
            comm.boot_info.resp_offset = Int32.MaxValue;
            TRY_MAX = G.TRY_MAX;
            message_length_max = (int)G.PACK_LENGTH;
            bTranslateHex = translate_Hex_Flag;
            if (boot_info.boot_state == BOOT_STATE.TEST_FORM)
            {
                RxThread = new Thread(Boot_GetTunnelFlagAndFrameForm);
            }
            else if (uart_flag == true)
            {
                message_length_max = 208;
                RxThread = new Thread(Boot_One_Uart);
            }
            else if (broadcastLevel == 7)
            {
                RxThread = new Thread(Boot_One);
            }
            else
            {
                this.slave_number = slave_number;
                RxThread = new Thread(Boot_All);
            }
            RxThread.Start();
        }

        /// <summary>
        /// Prepares the same buffer and counters as a boot but sets TEST_FORM and runs only the
        /// frame-format probe. uart_flag and bTranslateHex keep their earlier values.
        /// </summary>
        public void Detect_Start(String path, byte level1Id, byte level2Id, byte level3Id, byte broadcastLevel)
        {
            this.level1Id = level1Id;
            this.level2Id = level2Id;
            this.level3Id = level3Id;
            this.broadcastLevel = broadcastLevel;
            FileData_To_Buf(path);
            bReadPack = false;
            data_offset = 0;
            comm.boot_info.boot_state = BOOT_STATE.TEST_FORM;
            comm.boot_info.resp_offset = Int32.MaxValue;
            TRY_MAX = G.TRY_MAX;
            message_length_max = (int)G.PACK_LENGTH;
            RxThread = new Thread(Boot_GetTunnelFlagAndFrameForm);
            RxThread.Start();
        }

        /// <summary>
        /// 主机线程，单控-串口
        /// </summary>
        private void Boot_One_Uart()
        {

            // END is still looped on because the frame builder sets it while building the last
            // frame, which must still be sent and acknowledged.
            while ((false == Exit) && ((boot_info.boot_state == BOOT_STATE.BOOTING) || (boot_info.boot_state == BOOT_STATE.END)))
            {
                // A new frame is fetched only after the previous one was acknowledged; until then
                // the same pack_msg is resent.
                if (bReadPack == false)
                {
                    bReadPack = true;
                    pack_msg = Boot_GetMsg_Portal();
                    try_count = 0;

                }

                // The pre-increment allows exactly TRY_MAX attempts, and try_count ends above
                // TRY_MAX only when all of them failed.
                while ((try_count = try_count + 1) <= TRY_MAX)
                {
                    byte[] Rx_Msg = TxRx(pack_msg);
                    // Only a 4-byte reply counts; it is read little-endian as a signed offset.
                    // Example: {0x00, 0x01, 0x00, 0x00} gives 256, and four 0xFF bytes give -1.
                    if ((Rx_Msg != null)
                        && Rx_Msg.Length == 4)
                    {
                        //返回帧写入的位置
                        comm.boot_info.resp_offset = (Rx_Msg[3] << 24) | (Rx_Msg[2] << 16) | (Rx_Msg[1] << 8) | Rx_Msg[0];
                        break;
                    }
                }

                // Exhausted retries mark resp_offset as -2 and leave the boot loop through
                // NOT_BOOT.
                if (try_count > TRY_MAX)
                {
                    boot_info.resp_offset = -2;
                    boot_info.BootRxInfo += bootResult[G.LANG_ID,1];
                    boot_info.boot_state = BOOT_STATE.NOT_BOOT;
                }
                // -1 is taken as the completion reply and ends the loop with the success text.
                if (boot_info.resp_offset == -1)
                {
                    boot_info.BootRxInfo += bootResult[G.LANG_ID,0];
                    boot_info.boot_state = BOOT_STATE.NOT_BOOT;
                }
                else if (comm.boot_info.resp_offset == data_offset)
                {
                    data_offset += pack_data_length;
                    bReadPack = false;
                }
            }
            RxThread.Abort();
            RxThread = null;
        }
        /// <summary>
        /// 主机线程，单控-CAN
        /// </summary>
        private void Boot_One()
        {

            while ((false == Exit) && ((boot_info.boot_state == BOOT_STATE.BOOTING) || (boot_info.boot_state == BOOT_STATE.END)))
            {
                if (bReadPack == false)
                {
                    bReadPack = true;

                    // 获得报文片段
                    pack_msg = Boot_GetMsg_Portal();

                    // Clears the reply marker before the first send so wait_resp only reacts to a
                    // reply arriving after this frame.
                    boot_info.resp_offset = Int32.MaxValue;
                    try_count = 0;

                    CAN_SendOneMsg(pack_msg);
                }

                // Each failed wait logs the ticks since the previous retry and resends. Example:
                // with TRY_MAX = 3 there are 3 waits and 4 sends in all before giving up.
                while ((try_count = try_count + 1) <= TRY_MAX)
                {
                    if (wait_resp() == true)
                    {
                        break;
                    }

                    // Ticks are 100-nanosecond units, so a 10,000 difference is one millisecond
                    // between retries.
                    diff_tick = DateTime.Now.Ticks - boot_tick;
                    boot_tick = DateTime.Now.Ticks;
                    boot_info.BootRxInfo += "try_count=" + try_count + ", time=" + diff_tick + ", offset="
                        + boot_info.resp_offset + "\r\n ";
                    CAN_SendOneMsg(pack_msg);
                }

                if (try_count > TRY_MAX)
                {
                    //ERR OneMsg:
                    boot_info.resp_offset = -2;
                    boot_info.BootRxInfo += bootResult[G.LANG_ID,1];
                    boot_info.boot_state = BOOT_STATE.NOT_BOOT;
                }
                else if (boot_info.resp_offset == -1)
                {
                    //OK EndMsg:
                    boot_info.BootRxInfo += bootResult[G.LANG_ID,0];
                    boot_info.boot_state = BOOT_STATE.NOT_BOOT;
                }
                else if (comm.boot_info.resp_offset == data_offset)
                {
                    //OK OneMsg:  
                    data_offset += pack_data_length;
                    bReadPack = false;
                }

            }
            RxThread.Abort();
            RxThread = null;
        }
        /// <summary>
        /// 等待一帧时间
        /// </summary>
        /// <returns></returns>
        private Boolean wait_resp()
        {
            // Polls about once per millisecond for up to BOOT_TIMEOUT - 1 passes. Example: a
            // BOOT_TIMEOUT of 100 gives 99 polls. Any value other than Int32.MaxValue counts as a
            // reply, whatever offset it carries.
            Boolean ok = false;
            int i = 0;
            int j = (int)G.BOOT_TIMEOUT;

            while ((i = i + 1) < j)
            {
                System.Threading.Thread.Sleep(1);
                if (boot_info.resp_offset != Int32.MaxValue)
                {
                    ok = true;
                    break;
                }
            }
            return ok;
        }

        private Boolean wait_resp_all(Int32 offset)
        {
            // Same polling as wait_resp, but succeeds only when check_resp_all reports that every
            // slave has answered the given offset.
            Boolean ok = false;
            int i = 0;
            int j = (int)G.BOOT_TIMEOUT;

            while ((i = i + 1) < j)
            {
                System.Threading.Thread.Sleep(1);
                if (check_resp_all(offset) == true)
                {
                    ok = true;
                    break;
                }
            }
            return ok;
        }
        public void distrubteSlaveId_RxMsgProcess(CAN_MSG rxMsg)
        {
            // Records byte 3 of every distribution reply in arrival order, duplicates included,
            // creating the list on first use.
            if (balanceV20_Class.Data != null)
            {
                balanceV20_Class.Data.receiveSlaveBackMsg = true;
                if (balanceV20_Class.Data.distributeResultValue == null)
                {
                    balanceV20_Class.Data.distributeResultValue = new List<byte>();
                }
                balanceV20_Class.Data.distributeResultValue.Add(rxMsg.ByteData[3]);
            }
        }
        /// <summary>
        /// True when each slave index from 0 to slave_number - 1 holds the given offset or -1.
        /// Example: offsets {256, -1, 0} checked against 256 give false because of slave 2. With
        /// slave_number 0 the result is true at once.
        /// </summary>
        private Boolean check_resp_all(Int32 offset)
        {
            Boolean ok = true;
            for (int i = 0; ok == true && i < slave_number; i++)
            {
                if (dict_offsets[i] != offset && dict_offsets[i] != -1)
                    ok = false;
            }
            return ok;
        }


        /// <summary>
        /// 主机线程,广播
        /// </summary> 
        private void Boot_All()
        {
            // Each slave starts at Int32.MaxValue so none counts as having acknowledged before the
            // first frame is sent.
            dict_offsets.Clear();

            for (int a = 0; a < slave_number; a++)
            {
                dict_offsets[a] = Int32.MaxValue;
            }

            while ((false == Exit) && ((boot_info.boot_state == BOOT_STATE.BOOTING) || (boot_info.boot_state == BOOT_STATE.END)))
            {
                //报文结束
                if (bReadPack == false)
                {
                    //首次发送报文

                    bReadPack = true;

                    pack_msg = Boot_GetMsg_Portal();
                    boot_info.resp_offset = Int32.MaxValue;
                    try_count = 0;

                    CAN_SendOneMsg(pack_msg);
                }
                while ((try_count = try_count + 1) <= TRY_MAX)
                {
                    // Only the per-slave table decides whether the wait succeeded; advancing
                    // data_offset below still reads the shared resp_offset.
                    if (wait_resp_all(data_offset) == true)
                    {
                        break;
                    }

                    diff_tick = DateTime.Now.Ticks - boot_tick;
                    boot_tick = DateTime.Now.Ticks;
                    boot_info.BootRxInfo += "try_count=" + try_count + ", time=" + diff_tick + ", offset="
                        + boot_info.resp_offset + "\r\n ";
                    CAN_SendOneMsg(pack_msg);
                }

                if (try_count > TRY_MAX)
                {
                    //ERR OneMsg:
                    boot_info.resp_offset = -2;
                    boot_info.BootRxInfo += bootResult[G.LANG_ID, 1];
                    boot_info.boot_state = BOOT_STATE.NOT_BOOT;
                }
                else if (boot_info.resp_offset == -1)
                {
                    //OK EndMsg:
                    boot_info.BootRxInfo += bootResult[G.LANG_ID, 0];
                    boot_info.boot_state = BOOT_STATE.NOT_BOOT;
                }
                else if (comm.boot_info.resp_offset == data_offset)
                {
                    //OK OneMsg:  
                    data_offset += pack_data_length;
                    bReadPack = false;
                }

            }
            RxThread.Abort();
            RxThread = null;
        }
        /// <summary>
        /// 获取通道标识和帧格式
        /// </summary>
        private void Boot_GetTunnelFlagAndFrameForm()
        {
            // Sends one frame in the configured format, then watches for up to BOOT_TIMEOUT
            // one-millisecond passes for a reply whose frame format and tunnel flag match the
            // configuration.
            try_count = 0;
            boot_info.receiveRespDevsId.Clear();
            {
                pack_msg = Boot_GetMsg_Portal();
                CAN_SendOneMsg(pack_msg);
            }
            // Indexed by G.LANG_ID: row 0 holds the Chinese text, row 1 the English.
            String[,] getBroadcastNumRes = { 
                                             {"正在获取广播数量\r\n"},
                                             {"getting broadcast number...\r\n"}                                                                                 
                                       };
            while ((try_count = try_count + 1) <= G.BOOT_TIMEOUT)
            {
                if (boot_info.rxTestFormRespFlag == true)
                {
                    if ((boot_info.rxTestFormMsg != null) && (boot_info.rxTestFormMsg.ExternFlag == boot_info.bootFrameForm) && (boot_info.rxMsgTunnelFlag == boot_info.bootTunnelFlag))
                    {
                        if (boot_info.getBroadcastNumFlag)
                        {
                            UInt16 i = 0;
                            boot_info.BootRxInfo += getBroadcastNumRes[G.LANG_ID, 0];
                            // Waits about COLLECT_DEVICE_ID_TIME milliseconds so replies from
                            // several devices can collect in receiveRespDevsId before they are
                            // counted.
                            while ((i = (UInt16)(i + 1)) <= G.COLLECT_DEVICE_ID_TIME)
                            {
                                System.Threading.Thread.Sleep(1);
                            }
                            if (judgeWhetherReceiveDevIdsAreValid() == true)
                            {
                                boot_info.broadcastNum = (Byte)boot_info.receiveRespDevsId.Count;
                            }
                            else
                            {
                                // Invalid ids leave the loop with try_count within the limit and
                                // the state already TEST_FAIL, so the fallback probe below is
                                // skipped.
                                break;
                            }
                        }
                        boot_info.boot_state = BOOT_STATE.TEST_SUCCESS;
                        boot_info.rxTestFormRespFlag = false;
                        break;
                    }

                }
                System.Threading.Thread.Sleep(1);
            }

            // No matching reply: sends four probes, one for each combination of the boolean and
            // the 0/1 argument, and then accepts any reply. A flag already raised by a mismatched
            // reply in the first pass is accepted at once here.
            if (try_count > G.BOOT_TIMEOUT && boot_info.boot_state == BOOT_STATE.TEST_FORM)
            {
                try_count = 0;
                CAN_SendTestFormMsg(pack_msg, true, 0);
                CAN_SendTestFormMsg(pack_msg, true, 1);
                CAN_SendTestFormMsg(pack_msg, false, 0);
                CAN_SendTestFormMsg(pack_msg, false, 1);
                while ((try_count = try_count + 1) <= G.BOOT_TIMEOUT)
                {
                    if (boot_info.rxTestFormRespFlag == true)
                    {
                        if (boot_info.getBroadcastNumFlag)
                        {
                            UInt16 i = 0;
                            boot_info.BootRxInfo += getBroadcastNumRes[G.LANG_ID, 0];
                            while ((i = (UInt16)(i + 1)) <= G.COLLECT_DEVICE_ID_TIME)
                            {
                                System.Threading.Thread.Sleep(1);
                            }

                            if (judgeWhetherReceiveDevIdsAreValid() == true)
                            {
                                boot_info.broadcastNum = (Byte)boot_info.receiveRespDevsId.Count;
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The format and tunnel flag of the reply become the configured ones, so
                        // later boots use what the device answered with.
                        boot_info.bootFrameForm = boot_info.rxTestFormMsg.ExternFlag;
                        boot_info.bootTunnelFlag = boot_info.rxMsgTunnelFlag;
                        boot_info.boot_state = BOOT_STATE.TEST_SUCCESS;
                        boot_info.rxTestFormRespFlag = false;
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                }

                // A second timeout ends detection as TEST_FAIL.
                if (try_count > G.BOOT_TIMEOUT)
                {
                    boot_info.boot_state = BOOT_STATE.TEST_FAIL;
                    boot_info.rxTestFormRespFlag = false;
                    try_count = 0;
                }
            }
            RxThread.Abort();
            RxThread = null;
        }

        private Boolean judgeWhetherReceiveDevIdsAreValid()
        {
            Boolean res = true;
            String[,] devIdsRes = { 
                                    {"有重复的设备ID\r\n", "设备ID不连续\r\n "},
                                    {"Have repetitive device ID\r\n ", "Device ID not continous\r\n"}
                                  };
            // Fails on any repeated id first; otherwise the sorted ids must rise by exactly 1.
            // Example: {3, 4, 6} fails at 6 - 4 = 2. An empty or single-id list passes.
            List<Byte> list = boot_info.receiveRespDevsId.Distinct().ToList();
            if (list.Count < boot_info.receiveRespDevsId.Count)
            {
                boot_info.BootRxInfo += devIdsRes[G.LANG_ID, 0];
                boot_info.boot_state = BOOT_STATE.TEST_FAIL;
                boot_info.rxTestFormRespFlag = false;
                res = false;
            }
            else
            {
                list.Sort();
                for (Byte i = 1; i < list.Count; i++)
                {
                    if (list[i] - list[i - 1] != 1)
                    {
                        boot_info.BootRxInfo += devIdsRes[G.LANG_ID, 1];
                        boot_info.boot_state = BOOT_STATE.TEST_FAIL;
                        boot_info.rxTestFormRespFlag = false;
                        res = false;
                        break;
                    }
                }
            }
   
            return res;
        }


        /// <summary>
        /// 1 一帧的启动报文，以及偏移地址的处理
        /// Start Shell1 Shell2
        /// </summary>
        /// <returns></returns>
        private byte[] Boot_GetMsg_Portal()
        {
            // The data step must come first: it switches the state to END when no file bytes
            // remain, so the end frame gets stage 1 and every data frame stage 2.
            byte[] data_and_offset = Boot_GetDataAndOffset();
            byte[] msg_shell1 = null;
            byte[] msg_shell2 = null;

            if (comm.boot_info.boot_state == BOOT_STATE.END) msg_shell1 = Msg_Add_Shell1(data_and_offset, 1);
            else msg_shell1 = Msg_Add_Shell1(data_and_offset, 2);

            if (bTranslateHex == true) msg_shell2 = Msg_Add_Shell2_Hex(msg_shell1, 1);
            else msg_shell2 = Msg_Add_Shell2_Asc(msg_shell1);

            return msg_shell2;
        }
        //数据偏移报文
        private byte[] Boot_GetDataAndOffset()
        {
            //offset len crc_file
            byte[] data = null;
            int offset = data_offset;

            // Chunk size is the smaller of half the frame limit and the bytes left. Example: 1000
            // bytes with a 208 limit give chunks of 104; at offset 936 the chunk is 64, and at
            // 1000 it is 0, which builds the end frame.
            pack_data_length = DT.MIN(message_length_max / 2, boot_info.data_length - offset);

            if (pack_data_length != 0)
            {
                //组合报文：4位偏移地址+数据报文
                data = new byte[pack_data_length + 4];
                int index = 0;

                // Data frames start with the 4-byte offset, passed through Reverse32, followed by
                // the chunk.
                DT.ToByteArray(Reverse.Reverse32((UInt32)offset), ref data, ref index);
                for (int i = 0; i < pack_data_length; i++)
                    data[index++] = data_buf[offset++];
            }
            else
            {
                //structure 长度4位，crc 4位
                data = new byte[8];
                int index = 0;

                // The end frame carries the total length, passed through Reverse32, and an XOR
                // checksum over the whole buffer that is written without Reverse32.
                UInt32 value = (UInt32)boot_info.data_length;
                value = Reverse.Reverse32(value);
                DT.ToByteArray(value, ref data, ref index);

                value = CRC.CRC_XOR_U32(data_buf, (UInt32)boot_info.data_length);
                DT.ToByteArray(value, ref data, ref index);

                // Setting END here is what makes Boot_GetMsg_Portal pick stage 1. pack_data_length
                // is now 0, so an acknowledged end frame no longer moves data_offset.
                comm.boot_info.boot_state = BOOT_STATE.END;
            }
            return data;
        }

        //添加结束子报文：功能序号1/2，长度，crc, 数据
        private byte[] Msg_Add_Shell1(byte[] msg, byte step_stage)
        {
            // Layout: stage byte, one-byte payload length, 2-byte XOR check, then the payload;
            // payloads must stay at 255 bytes or fewer to fit the length byte.
            byte[] full_msg = new byte[msg.Length + 4];
            int index = 0;

            full_msg[index++] = step_stage;
            full_msg[index++] = (byte)msg.Length;


            UInt16 temp = CRC.CRC_XOR_U16(msg, (byte)msg.Length);
            DT.ToByteArray(temp, ref full_msg, ref index);

            for (int i = 0; i < msg.Length; i++)
                full_msg[index++] = msg[i];

            return full_msg;
        }

        /// <summary>
        /// Stores the level addressing read by Msg_Add_Shell2_Hex when G.DEBUG_MODE is non-zero.
        /// </summary>
        public void setLevelId(int level1Id, int level2Id, int level3Id, int devLevel, int broadcastLevel)
        {
            this.level1Id = level1Id;
            this.level2Id = level2Id;
            this.level3Id = level3Id;
            this.devLevel = devLevel;
            this.broadcastLevel = broadcastLevel;
        }
        /// <summary>
        /// 添加Hex帧结构
        /// </summary>
        /// <param name="data"></param>
        /// <param name="msg_type"></param>
        /// <returns></returns>
        public byte[] Msg_Add_Shell2_Hex(byte[] data, UInt16 msg_type)
        {
            // The 12-byte header holds the 0xFFFF marker, a 2-byte slot later filled with the
            // check value, the message type, the total length and a 4-byte hardware id. Example:
            // 108 data bytes give a length of 120.
            byte[] full_msg = new byte[12 + data.Length];
            int index = 0;
            //1 帧头 帧计数 消息类型 帧长度 
            UInt16 value0 = 0xFFFF;
            DT.ToByteArray(Reverse.Reverse16(value0), ref full_msg, ref index);

            UInt16 value = 0x0000;
            DT.ToByteArray(Reverse.Reverse16(value), ref full_msg, ref index);

            UInt16 value2 = msg_type;
            DT.ToByteArray(Reverse.Reverse16(value2), ref full_msg, ref index);

            UInt16 value3 = (UInt16)(12 + data.Length);
            DT.ToByteArray(Reverse.Reverse16(value3), ref full_msg, ref index);

            UInt32 value4;

            // DEBUG_MODE 0 addresses by cluster and slave id; any other value uses the level ids
            // from the second Boot_Start overload, Detect_Start or setLevelId.
            if (G.DEBUG_MODE == 0)
            {
                value4 = Debug_GetHwId(cluster_id, slave_id, broadcast_flag);
            }
            else
            {
                value4 = Debug_GetHwId(level1Id, level2Id, level3Id, devLevel, broadcastLevel);
            }

            DT.ToByteArray(Reverse.Reverse32(value4), ref full_msg, ref index);
            //填充实际的报文
            for (int i = 0; i < data.Length; i++) full_msg[index++] = data[i];

            // The check runs over the whole frame while its slot still holds 0, and it is written
            // at index 2 without Reverse16, unlike the other header fields.
            value = CRC.CRC_XOR_U16(full_msg, value3);
            index = 2;
            DT.ToByteArray(value, ref full_msg, ref index);

            return full_msg;
        }

        /// <summary>
        /// 添加Asc帧结构
        /// </summary>
        /// <param name="msg_shell1"></param>
        /// <returns></returns>
        private byte[] Msg_Add_Shell2_Asc(byte[] msg_shell1)
        {
            // Builds a text command: the prefix, the shell1 bytes as ASCII hex, then one
            // terminator byte.
            uint hwId;
            string str;

            // A cluster_id of 0 sends the bare prefix; otherwise "0x" and the hardware id as 8
            // uppercase hex digits come first.
            if (cluster_id == 0) str = "command *#";
            else
            {
                hwId = Debug_GetHwId(cluster_id, slave_id, broadcast_flag);
                str = "0x" + hwId.ToString("X8") + " command *#";
            }

            byte[] s_buf = DT.HexArray_To_AscArray(msg_shell1);

            // The extra byte holds the terminator. Each prefix character is cast to one byte,
            // which holds because the prefix is plain ASCII.
            byte[] asc = new byte[str.Length + s_buf.Length + 1];
            int index = 0;

            for (int i = 0; i < str.Length; i++)
                asc[index++] = (byte)str[i];

            for (int i = 0; i < s_buf.Length; i++)
                asc[index++] = s_buf[i];

            // UART commands end with a line feed and CAN commands with a zero byte.
            if (uart_flag == true)
                asc[index++] = 0x0A;
            else
                asc[index++] = 0x00;

            return asc;
        }
    }
}
