/*
 * Builds and parses the 29-bit CAN-RBUS identifiers and the hardware ids used for debug text
 * commands, then routes received frames by their 3-bit command field to register-read,
 * register-write or debug-reply handlers. Debug replies feed shared state that other methods poll:
 * boot offsets, flash info, exported log bytes, or the text reply that Send_DebugCmd waits on.
 * Boot and test-form sends switch the tunnel and frame format on R_Obj, and log export over CAN
 * runs on its own thread. That thread asks for one log index at a time until a request gets no
 * answer, then saves the collected bytes.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace BMSTool.Communication
{
    /// <summary>
    /// CAN-RBUS part: ID layout (dev&lt;&lt;19 | cmd&lt;&lt;16 | cluster+addr, cluster bit 16 at ID bit 28),
    /// reply dispatch, debug-channel text commands, boot packet sending and log export.
    /// </summary>
    public partial class Communication
    {
        private bool canMonitor;
        private bool canMonitorRealTimeSaver;
        /// <summary>Last text reply on the debug channel (null while none arrived).</summary>
        private volatile string debugReply;
        /// <summary>
        /// Worker running ExportLog_Can; Export_Log_Stop joins it.
        /// </summary>
        private Thread exportLogThread;
        /// <summary>Rescue-command state (SuperAdmin page), kept here so the CAN threads name no WPF type.</summary>
        public static volatile bool RESCUE_COMMAND_FLAG = false;
        public static volatile bool RESCUE_RESULT = false;

        #region CAN-RBUS ID
        /// <summary>
        /// devId is not masked, while the getters below read 9 bits of it. Example: devId 3, cmd 1,
        /// clusterAddr 0x11005 gives 0x180000 | 0x10000 | 0x1005 | 0x10000000 = 0x10191005.
        /// </summary>
        public uint CanRBus_Can_ID(uint devId, uint cmd, uint clusterAddr)
        {
            return (devId << 19) | ((cmd & 0x7) << 16) | (clusterAddr & 0xFFFF) | ((clusterAddr & 0x10000) << 12);
        }

        public uint Get_DevId_From_CanId(uint canId)
        {
            // The 0x1FF mask drops the bit-28 cluster flag, so 0x10191005 >> 19 = 0x203 yields
            // device 3.
            return (canId >> 19) & 0x1FF;
        }

        public uint Get_CmdMode_From_CanId(uint canId)
        {
            // For 0x10191005, the shift gives 0x1019, and & 7 leaves command 1.
            return (canId >> 16) & 0x7;
        }

        /// <summary>BMU b (from 0) sits at cluster (b+1)*CLUSTER_LENGTH; the master at CLUSTER_LENGTH.</summary>
        public uint R_Cluster_From_BmuId(uint bmuId)
        {
            return (bmuId + 1) * G.CLUSTER_LENGTH;
        }

        public uint R_Cluster_From_BmuId(int bmuId)
        {
            return R_Cluster_From_BmuId((uint)bmuId);
        }

        public int R_BmuId_From_Cluster(uint cluster)
        {
            // Inverse of R_Cluster_From_BmuId: with CLUSTER_LENGTH 0x1000, cluster 0x3000 gives 3
            // - 1 = 2.
            return (int)(cluster / G.CLUSTER_LENGTH) - 1;
        }

        /// <summary>BMU device ids are bmu+3 (the master is device 2).</summary>
        public uint R_Cluster_From_DevId(uint devId)
        {
            return (devId - 2) * G.CLUSTER_LENGTH;
        }

        /// <summary>Hardware id of a cluster/slave target: cluster in level 3, slave (0xF = all) in level 2.</summary>
        public uint Debug_GetHwId(uint cluster, uint slave, bool broadcast)
        {
            // A broadcast replaces the slave number with the invalid sub-id, so every slave in the
            // cluster is addressed.
            uint sub = broadcast ? BMS_INVALID_HW_SUBID : slave;
            return ((cluster << BMS_HWID_LEVEL_3_MASK_SHIFT) & BMS_HWID_LEVEL_3_MASK)
                | ((sub << BMS_HWID_LEVEL_2_MASK_SHIFT) & BMS_HWID_LEVEL_2_MASK)
                | BMS_HWID_LEVEL_2_TAIL;
        }

        /// <summary>
        /// Level ids: level 3 (top), 2, 1 (5 bits, its 6th bit at bit 28). Levels below devLevel are
        /// filled with the tail; bcastLevel 1..3 sets that level to all ones (7 = no broadcast).
        /// </summary>
        public uint Debug_GetHwId(int l1, int l2, int l3, int devLevel, int bcastLevel)
        {
            // A broadcast level overwrites its own level id before the shifts below, whatever the
            // caller passed.
            if (bcastLevel == 1) l1 = (int)BMS_HWID_LEVEL_1_DEFAULT_VALUE;
            if (bcastLevel == 2) l2 = (int)BMS_INVALID_HW_SUBID;
            if (bcastLevel == 3) l3 = (int)BMS_INVALID_HW_SUBID;
            uint id = ((uint)l3 << BMS_HWID_LEVEL_3_MASK_SHIFT) & BMS_HWID_LEVEL_3_MASK;
            // Deeper levels are only added while devLevel goes down, so a level-3 device never
            // carries level 2 or 1 bits.
            if (devLevel >= 3)
                return id | BMS_HWID_LEVEL_3_TAIL;
            id |= ((uint)l2 << BMS_HWID_LEVEL_2_MASK_SHIFT) & BMS_HWID_LEVEL_2_MASK;
            if (devLevel == 2)
                return id | BMS_HWID_LEVEL_2_TAIL;
            id |= ((uint)l1 << BMS_HWID_LEVEL_1_MASK_SHIFT) & BMS_HWID_LEVEL_1_MASK;
            // The 6th bit of level 1 does not fit in the level-1 field, so it is moved separately
            // to bit 28.
            if (((uint)l1 & BMS_HWID_LEVEL_1_HIGH_6_BIT_MASK) != 0)
                id |= 1u << BMS_HWID_LEVEL_1_HIGH_6_BIT_SHIFT;
            return id | BMS_HWID_LEVEL_1_TAIL;
        }

        /// <summary>Tunnel: frames go on TUNNEL_TXRX with 4 payload bytes; frameFormat 0 = std, 1 = ext.</summary>
        public void EnableTunnel(bool tunnel, uint frameFormat)
        {
            R_Obj.TunnelFlag = tunnel;
            R_Obj.StdOrExt = (byte)frameFormat;
            // The data length must follow the tunnel flag, because a tunnel frame spends 4 of its
            // bytes on the target id.
            R_Obj.DATA_LENGTH = tunnel ? CAN_INFO.TUNNEL_DATA_LENGTH : CAN_INFO.NORMAL_DATA_LENGTH;
        }

        #endregion

        #region receive
        /// <summary>Unwraps tunnel frames (bytes 0..3 = LE target id) and dispatches on the cmd field.</summary>
        public void CANRBUS_RxMsgProcess(CAN_MSG msg)
        {
            // The unwrapped frame replaces msg, but the frame as it arrived is kept for the
            // test-form handler.
            CAN_MSG raw = msg;
            bool tunnel = false;
            if ((msg.ID == CAN_ID.TUNNEL_TXRX || msg.ID == CAN_ID.TUNNEL_TXRX_BROADCAST) && msg.DataLen >= 4)
            {
                byte[] d = new byte[8];
                // The inner payload is copied into a fresh 8-byte buffer, so bytes past DataLen -
                // 4 stay zero.
                Array.Copy(msg.ByteData, 4, d, 0, msg.DataLen - 4);
                uint id = BitConverter.ToUInt32(msg.ByteData, 0);
                // The inner frame is always marked extended, whatever the outer frame's format.
                msg = new CAN_MSG(id, 0, CAN_INFO.IS_EXT, (byte)(msg.DataLen - 4), d);
                tunnel = true;
            }
            uint cmd = Get_CmdMode_From_CanId(msg.ID);
            // Command values other than the three cases below are ignored.
            switch (cmd)
            {
                case (uint)CMD_MODE.READ_REG_RESP:
                    // The DB_SE_MAIN profile decodes read responses with its own handler.
                    if (G.DB == FILE_STRING.DB_SE_MAIN)
                        CANRBUS_ReadRegResp_SeMain(msg);
                    else
                        CANRBUS_ReadRegRespProcess(msg);
                    break;
                case (uint)CMD_MODE.WRITE_REG_RESP:
                    CANRBUS_WriteRegRespProcess(msg);
                    break;
                case (uint)CMD_MODE.DEBUG_RESP:
                    Debug_RxMsgProcess(raw, msg, tunnel);
                    break;
            }
        }

        private void Debug_RxMsgProcess(CAN_MSG raw, CAN_MSG msg, bool tunnel)
        {
            uint devId = Get_DevId_From_CanId(msg.ID);
            // In test-form mode, the raw frame and the set of answering devices are recorded
            // before reassembly, so even a partial reply counts as an answer; each device id is
            // added once.
            if (boot_info.boot_state == BOOT_STATE.TEST_FORM)
            {
                boot_info.rxTestFormMsg = raw;
                boot_info.rxMsgTunnelFlag = tunnel;
                if (!boot_info.receiveRespDevsId.Contains((byte)devId))
                    boot_info.receiveRespDevsId.Add((byte)devId);
                boot_info.rxTestFormRespFlag = true;
            }
            // A negative index means no complete debug message is ready yet.
            int headerIndex = R_Store_One_Msg(msg);
            if (headerIndex < 0)
                return;
            byte[] data = R_Get_DebugData(devId, headerIndex);
            if (data == null)
                return;
            // While booting, every reply starts with a 4-byte offset. In a broadcast, each
            // device's offset is stored at its distance from dev_id: with dev_id 3, a reply from
            // device 5 goes to dict_offsets[2]. Ids outside 0..slave_number-1 are dropped.
            if (boot_info.boot_state == BOOT_STATE.BOOTING || boot_info.boot_state == BOOT_STATE.END)
            {
                if (data.Length < 4)
                    return;
                int offset = BitConverter.ToInt32(data, 0);
                if (broadcast_flag || broadcastLevel != 7)
                {
                    int idx = (int)devId - (int)dev_id;
                    if (idx >= 0 && idx < slave_number)
                        dict_offsets[idx] = offset;
                }
                boot_info.resp_offset = offset;
            }
            else if (data.Length > 12 && data[0] == 0xFF && data[1] == 0xFF)
            {
                // During log export, the 12-byte header is dropped and the rest is appended.
                // ExportLog_Can sees the length grow and moves on to the next index.
                if (boot_info.boot_state == BOOT_STATE.EXPORT_LOG)
                    boot_info.logData = CSharpArray.MergerArray(boot_info.logData, SubArray(data, 12));
                else
                    ReceiveFlashInfoProcess(data);
            }
            else
            {
                debugdata = data;           // the master page's debug reads
                // Send_DebugCmd polls this field, so it is filled for every plain reply, with
                // trailing NULs removed.
                debugReply = Encoding.ASCII.GetString(data).TrimEnd('\0');
                tte_se_info_byte = data;    // raw reply for the SE pages (DS18B20 ids, MCU id)
            }
        }

        // Kept apart so that the receive handlers name no WPF type (Mono has no WPF).
        private static void ShowMessage(string text)
        {
            System.Windows.MessageBox.Show(text);
        }

        private static byte[] SubArray(byte[] a, int start)
        {
            // Callers pass start 12 only for data longer than 12 bytes, so the result has at least
            // one byte.
            byte[] r = new byte[a.Length - start];
            Array.Copy(a, start, r, 0, r.Length);
            return r;
        }

        /// <summary>Master registers: the same blocks as the master part of CANRBUS_ReadRegResp_SeMain.</summary>
        private void ReadResp_AutoMain(uint cluster, uint addr, CAN_MSG msg)
        {
            // Named master registers use only the first word; the vital-data list below is checked
            // for every reply as well.
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            DataApiClass d = DataApiClass.DataApi;
            if (addr == G.GetDbValue("PrechargeStage")) d.prepareStatus.Value = wv[0];
            else if (addr == G.GetDbValue("ChargeRequireStage")) d.chargeRequire.Value = wv[0];
            else if (addr == G.GetDbValue("UnloadCarCharge")) d.chargeUnload.Value = wv[0];
            else if (addr == G.GetDbValue("UnloadCarCharge2")) d.chargeUnload1 = wv[0];
            else if (addr == G.GetDbValue("MasterProjectNum")) d.MasterProjectNum = wv[0];
            else if (addr == G.GetDbValue("MasterSoftObjVersion")) d.MasterSoftObjVersion = wv[0];
            else if (addr == G.GetDbValue("MasterSoftSubVersion")) d.MasterSoftSubVersion = wv[0];
            else if (addr == G.GetDbValue("MasterSoftCorVersion")) d.MasterSoftCorVersion = wv[0];
            else if (addr == G.GetDbValue("MasterHardObjVersion")) d.MasterHardObjVersion = wv[0];
            else if (addr == G.GetDbValue("MasterHardSubVersion")) d.MasterHardSubVersion = wv[0];
            else if (addr == G.GetDbValue("MasterBootObjVersion")) d.MasterBootObjVersion = wv[0];
            else if (addr == G.GetDbValue("MasterBootSubVersion")) d.MasterBootSubVersion = wv[0];
            else if (addr == G.GetDbValue("MasterBootCorVersion")) d.MasterBootCorVersion = wv[0];
            if (d.Bcu_vitalData != null)
            {
                foreach (Parameter it in d.Bcu_vitalData)
                {
                    // Every entry with the same cluster and address is updated, not just the
                    // first.
                    if (cluster == it.Cluster && addr == it.Addr)
                    {
                        // A RerNum starting with '-' marks a signed value and is used, minus the
                        // '-', as the format. Example: word 0xFFF6, Factor 0.1, Offset 0, RerNum
                        // "-0.0" gives (short)-10 * 0.1 = "-1.0".
                        if (it.HexFlag)
                            it.Data.Value = wv[0].ToString("X");
                        else if (it.RerNum != null && it.RerNum.StartsWith("-"))
                            it.Data.Value = ((decimal)(short)wv[0] * it.Factor + it.Offset).ToString(it.RerNum.Replace("-", ""));
                        else
                            it.Data.Value = ((decimal)wv[0] * it.Factor + it.Offset).ToString(it.RerNum);
                    }
                }
            }
        }

        /// <summary>One word per consecutive cell from addr (mV).</summary>
        private void ReadResp_AutoSlave_Voltage(int idx, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            // The offset from the first voltage register picks the first cell, and the loop stops
            // at DataLen / 2 words. An 8-byte reply at SlaveVolStart + 4 fills cells 4 to 7. Cells
            // past the array length are skipped.
            int start = (int)(addr - G.GetDbValue("SlaveVolStart"));
            BMU_DATA bmu = DataApiClass.DataApi.Dict_Bmu_Data[idx];
            for (int j = 0; j < wv.Length && j < msg.DataLen / 2; j++)
                if (bmu.Cell_Vol.Length > start + j)
                    bmu.Cell_Vol[start + j].Value = wv[j];
        }

        /// <summary>Signed tenths of a degree, one word per consecutive sensor.</summary>
        private void ReadResp_AutoSlave_Temp(int idx, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            int start = (int)(addr - G.GetDbValue("SlaveTempStart"));
            BMU_DATA bmu = DataApiClass.DataApi.Dict_Bmu_Data[idx];
            for (int j = 0; j < wv.Length && j < msg.DataLen / 2; j++)
                if (bmu.Cell_Temp.Length > start + j)
                    bmu.Cell_Temp[start + j].Value = ((decimal)(short)wv[j] / 10).ToString();
        }

        private void ReadResp_AutoSlave_PsvBalanceTemp(int idx, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            int start = (int)(addr - G.GetDbValue("PassiveBalanceTempStart"));
            BMU_DATA bmu = DataApiClass.DataApi.Dict_Bmu_Data[idx];
            for (int j = 0; j < wv.Length && j < msg.DataLen / 2; j++)
                if (bmu.PassiveBalanceTemp.Length > start + j)
                    bmu.PassiveBalanceTemp[start + j].Value = ((decimal)(short)wv[j] / 10).ToString();
        }

        /// <summary>Active-balance state words from SlaveActBalaStarAdd, one per module.</summary>
        private void ReadResp_Balance20_State(uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            // Indexes the shared ActiveBalaState array rather than a per-BMU entry, so idx is not
            // needed.
            int start = (int)(addr - G.GetDbValue("SlaveActBalaStarAdd"));
            for (int j = 0; j < wv.Length && j < msg.DataLen / 2; j++)
                if (DataApiClass.ActiveBalaState != null && DataApiClass.ActiveBalaState.Length > start + j)
                    DataApiClass.ActiveBalaState[start + j].Value = wv[j];
        }

        private void ReadResp_Balance20_Vol(int idx, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            Variable<ushort>[] target = DataApiClass.DataApi.Dict_Bmu_Data[idx].activeBalnc_Vol;
            uint start = addr - G.GetDbValue("ActiveBalanceAdVolStart");
            for (int j = 0; target != null && j < wv.Length && j < msg.DataLen / 2; j++)
                if (target.Length > start + j)
                    target[start + j].Value = wv[j];
        }

        private void ReadResp_Balance20_Temp(int idx, uint addr, CAN_MSG msg)
        {
            Balance20_Fill(DataApiClass.DataApi.Dict_Bmu_Data[idx].activeBalnc_Temp, addr - G.GetDbValue("ActiveBalanceTempStart"), msg, 10);
        }

        private void ReadResp_Balance20_Current(int idx, uint addr, CAN_MSG msg)
        {
            Balance20_Fill(DataApiClass.DataApi.Dict_Bmu_Data[idx].activeBalnc_Cur, addr - G.GetDbValue("IntraBalncChargeCurrent"), msg, 1);
        }

        /// <summary>
        /// Shared by temperature (div 10) and current (div 1): words are read as signed and divided
        /// before being turned into text.
        /// </summary>
        private void Balance20_Fill(Variable<string>[] target, uint start, CAN_MSG msg, int div)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            for (int j = 0; target != null && j < wv.Length && j < msg.DataLen / 2; j++)
                if (target.Length > start + j)
                    target[start + j].Value = ((decimal)(short)wv[j] / div).ToString();
        }
        #endregion

        #region debug channel and boot
        /// <summary>Loads a firmware image into data_buf.</summary>
        public void FileData_To_Buf(string path)
        {
            data_buf = File.ReadAllBytes(path);
            // data_length follows the file size, so the boot code sends exactly the loaded image.
            boot_info.data_length = data_buf.Length;
        }

        /// <summary>Sends one boot packet over the debug channel to dev_id.</summary>
        public void CAN_SendOneMsg(byte[] pkt)
        {
            CANRBUS_FawardDebugMsg(pkt, dev_id);
        }

        /// <summary>Sends the packet with a given frame format and tunnel setting, keeping the current ones.</summary>
        public void CAN_SendTestFormMsg(byte[] pkt, bool ext, byte tunnel)
        {
            // Saved so the global tunnel and frame settings are back as they were once the single
            // test packet has gone.
            bool oldTunnel = R_Obj.TunnelFlag;
            byte oldFmt = R_Obj.StdOrExt;
            // Only tunnel value 1 turns tunnelling on.
            EnableTunnel(tunnel == 1, ext ? CAN_INFO.IS_EXT : CAN_INFO.IS_STD);
            CANRBUS_FawardDebugMsg(pkt, dev_id);
            EnableTunnel(oldTunnel, oldFmt);
        }

        public void Set_IdInfo(uint cluster, uint slave, uint dev, bool bcast = false)
        {
            // These ids are what CreatDebugCmd uses when DEBUG_MODE is 0; broadcast also turns on
            // per-device offsets in Debug_RxMsgProcess.
            cluster_id = cluster;
            slave_id = slave;
            dev_id = dev;
            broadcast_flag = bcast;
        }

        public void Set_IdInfo(int l1, int l2, int l3, int devLevel, int bcastLevel)
        {
            setLevelId(l1, l2, l3, devLevel, bcastLevel);
            // Level 2 doubles as the device id that debug packets are sent to.
            dev_id = (uint)l2;
        }

        /// <summary>"0x&lt;hwid&gt; cmd" for the target set by Set_IdInfo (plain cmd when no cluster is set).</summary>
        public string CreatDebugCmd(string cmd)
        {
            uint hwId;
            if (G.DEBUG_MODE == 0)
            {
                // Cluster 0 means no target, so the command goes out without a hardware-id prefix.
                if (cluster_id == 0)
                    return cmd;
                hwId = Debug_GetHwId(cluster_id, slave_id, broadcast_flag);
            }
            else
            {
                hwId = Debug_GetHwId(level1Id, level2Id, level3Id, devLevel, broadcastLevel);
            }
            // Example: a hardware id of 0x12 gives "0x00000012 cmd".
            return "0x" + hwId.ToString("X8") + " " + cmd;
        }

        public string Send_DebugCmd(string txt, COMM_PORT_TYPE port, bool waitReply)
        {
            // UART commands end in a newline and CAN commands in a NUL byte.
            byte[] buf = Encoding.ASCII.GetBytes(txt + (port == COMM_PORT_TYPE.UART_TYPE ? "\n" : "\0"));
            return Send_DebugCmd(buf, port, waitReply);
        }

        public string Send_DebugCmd(string txt, COMM_PORT_TYPE port)
        {
            return Send_DebugCmd(txt, port, false);
        }

        /// <summary>Sends raw bytes on the debug channel; with waitReply returns the text reply (null on timeout).</summary>
        public string Send_DebugCmd(byte[] buf, COMM_PORT_TYPE port, bool waitReply)
        {
            if (port == COMM_PORT_TYPE.UART_TYPE)
            {
                if (!waitReply)
                {
                    UartTx(buf);
                    return null;
                }
                byte[] rx = TxRx(buf);
                return rx == null ? null : Encoding.ASCII.GetString(rx).TrimEnd('\0');
            }
            // Cleared before sending, so a reply left from an earlier command is not taken as this
            // one's answer.
            debugReply = null;
            CANRBUS_FawardDebugMsg(buf, dev_id);
            if (!waitReply)
                return null;
            // Polls about once per millisecond for up to BOOT_TIMEOUT rounds; with the default
            // 3000, that is at least 3 s. The receive thread fills debugReply, and null is
            // returned on timeout.
            for (int i = 0; i < G.BOOT_TIMEOUT && debugReply == null; i++)
                Thread.Sleep(1);
            return debugReply;
        }
        #endregion

        #region UART text
        private Thread uartRxThread;

        /// <summary>Text the device sends on its own between request/reply exchanges (DRS board test) is appended to UsartAscII.</summary>
        private void UartRx_Start()
        {
            // Only one reader thread runs at a time; a second call while it is alive does nothing.
            if (uartRxThread != null && uartRxThread.IsAlive)
                return;
            uartRxThread = new Thread(() =>
            {
                // Ends once UART is closed or the program exits; it polls every 10 ms.
                while (UartFlag && !Exit)
                {
                    Thread.Sleep(10);
                    byte[] rx = UartApi.RxIdle();
                    if (rx != null && rx.Length > 0)
                        UsartAscII += Encoding.ASCII.GetString(rx);
                }
            }) { IsBackground = true };
            uartRxThread.Start();
        }
        #endregion

        #region log export
        public void Init_Rules_And_FilePath(string[] rules, string outDir, string statDir)
        {
            analyzeRules = rules;
            resultSavePath = outDir;
            statFolderPath = statDir;
        }

        /// <summary>
        /// UART: the EXPORT_LOG_MSG request/reply (exportLogStart). CAN: the same request on the debug channel.
        /// Index by index until a request goes unanswered; the records are saved as .bin and turned
        /// into CSV by BinAnalyze with the rules from Init_Rules_And_FilePath.
        /// </summary>
        public void Export_Log_Start(COMM_PORT_TYPE port, int logType)
        {
            comPortType = port;
            log_type = logType;
            // Earlier log bytes are cleared, and EXPORT_LOG makes Debug_RxMsgProcess append
            // replies instead of treating them as flash info.
            boot_info.logData = null;
            boot_info.boot_state = BOOT_STATE.EXPORT_LOG;
            if (port == COMM_PORT_TYPE.UART_TYPE)
            {
                exportLogStart((ushort)logType);
                return;
            }
            exportState = EXPROT_LOG_STATE.EXPOTRING;
            exportLogThread = new Thread(ExportLog_Can);
            exportLogThread.IsBackground = true;
            exportLogThread.Start();
        }

        public void Export_Log_Stop()
        {
            exportState = EXPROT_LOG_STATE.STOP;
            // The join is skipped on the export thread itself, which would otherwise wait on
            // itself; it waits at most 2 s.
            if (exportLogThread != null && exportLogThread != Thread.CurrentThread)
                exportLogThread.Join(2000);
            // The state is reset only if the export still owns it, so a boot started meanwhile is
            // left alone.
            if (boot_info.boot_state == BOOT_STATE.EXPORT_LOG)
                boot_info.boot_state = BOOT_STATE.NOT_BOOT;
        }

        private void ExportLog_Can()
        {
            // Runs until Export_Log_Stop sets STOP or an index gets no reply.
            for (ushort index = 0; exportState == EXPROT_LOG_STATE.EXPOTRING; index++)
            {
                int before = boot_info.logData == null ? 0 : boot_info.logData.Length;
                EXPORT_LOG_MSG msg = new EXPORT_LOG_MSG();
                msg.boardId = (byte)dev_id;
                msg.msgType = 0xFF;
                // Multi-byte fields are byte-swapped with Reverse16 before sending.
                msg.logType = Reverse.Reverse16((ushort)log_type);
                // The header checksum covers the first 4 bytes and is computed before msgLen and
                // logIndex are set; the final CRC over 10 bytes comes after them. Changing this
                // order changes both checksums.
                msg.msgCrc = CRC.CRC_XOR_U16(StructAndByteHandle.StructToBytes(msg), 4);
                msg.msgLen = Reverse.Reverse16(12);
                msg.logIndex = Reverse.Reverse16(index);
                msg.CRC = CRC.CRC_U16(StructAndByteHandle.StructToBytes(msg), 10);
                CANRBUS_FawardDebugMsg(StructAndByteHandle.StructToBytes(msg), dev_id);
                int i = 0;
                // Progress is measured by logData growing past its length before the request, not
                // by any reply flag.
                while (i++ < G.BOOT_TIMEOUT && (boot_info.logData == null ? 0 : boot_info.logData.Length) == before)
                    Thread.Sleep(1);
                if ((boot_info.logData == null ? 0 : boot_info.logData.Length) == before)
                    break;
                boot_info.BootRxInfo += "log " + index + "\r\n";
            }
            ExportLog_Save();
        }

        /// <summary>Saves the records as log&lt;type&gt;.bin and turns them into CSV; the export ends.</summary>
        private void ExportLog_Save()
        {
            if (boot_info.logData != null && resultSavePath != null)
            {
                Directory.CreateDirectory(resultSavePath);
                // Example: log_type 2 is saved as log2.bin, and an earlier file of that name is
                // overwritten.
                string bin = Path.Combine(resultSavePath, "log" + log_type + ".bin");
                File.WriteAllBytes(bin, boot_info.logData);
                // A CSV file is written only when Init_Rules_And_FilePath supplied rules.
                if (analyzeRules != null)
                    analyze.BinFileTransferToXlsOrCsvFile(bin, analyzeRules, statFolderPath, resultSavePath, XLS_CSV_FILE.CSV_FILE, false);
            }
            // Both states are reset even when nothing was saved, which ends the export on either
            // path.
            exportState = EXPROT_LOG_STATE.STOP;
            boot_info.boot_state = BOOT_STATE.NOT_BOOT;
        }
        #endregion
    }
}
