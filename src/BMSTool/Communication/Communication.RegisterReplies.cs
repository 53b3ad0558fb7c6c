/*
 * Decodes register read and write replies that arrive as CAN messages and stores the decoded
 * values in DataApi's per-BMU records, in the balancing tables of balanceV20_Class.Data and in the
 * parameter lists shown by the UI. Each read reply's identifier is split into a cluster and a
 * register address; the cluster picks a BMU slot and the address, checked against ranges and
 * single addresses looked up by key through G.GetDbValue, picks a handler. Handlers read the
 * payload as big-endian 16-bit words from U8ArrayToU16Array. The matrix-switch handler reads
 * switch tables that the intra and inter switch-state handlers fill, so those replies must arrive
 * first for its output to be current. Both read entry points and the write entry point finish by
 * marking the matching entry in param_dict as answered and resetting the tm tick counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BMSTool.Communication
{
    public partial class Communication
    {
        /// <summary>
        /// Copies one group's switch states from the cached balanceV20_Class tables into this BMU's
        /// balance_modules, using the first word of the reply as the group number. Slots 0..N-1 (N
        /// = this BMU's ActiveBalncModuleNum) take per-module states and slot N takes the group's
        /// inter-module state, so balance_modules must hold at least N+1 entries.
        /// </summary>
        private void ReadResp_Balance20_MatrixSwitch(int bmu_id, uint addr, CAN_MSG msg)
        {
           

            ushort[] wv = U8ArrayToU16Array(msg.ByteData);

                // The raw group number is stored as received, including the out-of-range 255 case
                // handled below.
                DataApi.Dict_Bmu_Data[bmu_id].matrixSwitch.Data = wv[0];

                // The word is unsigned, so only the upper bound selects between copying a group
                // and filling the 255 markers.
                if (wv[0] >= 0 & wv[0] < 255)
                {
                    // Group g maps to table indices g*N .. g*N+N-1; with N = 4 and g = 2, modules
                    // 0..3 read balanceSwitchValue[8..11].
                    for (byte j = 0; j < DataApi.Dict_Bmu_Data[bmu_id].ActiveBalncModuleNum; j++)
                    {
                        int index = j + (wv[0] * DataApi.Dict_Bmu_Data[bmu_id].ActiveBalncModuleNum);
                        // A group that runs past the end of the cached table stops copying there,
                        // leaving the remaining module slots with their previous values.
                        if (index >= balanceV20_Class.Data.balanceSwitchValue.Length)
                        {
                            break;
                        }
                        DataApi.Dict_Bmu_Data[bmu_id].balance_modules[j].Value = balanceV20_Class.Data.balanceSwitchValue[index].Value;
                        // Data is a 0/1 on-off flag derived from the two-bit state in Value, so
                        // any nonzero state counts as on.
                        DataApi.Dict_Bmu_Data[bmu_id].balance_modules[j].Data = (ushort)(balanceV20_Class.Data.balanceSwitchValue[index].Value > 0 ? 1 : 0);
                    }
                    // Slot N, one past the last module, carries the inter-module switch state
                    // indexed directly by the group number.
                    DataApi.Dict_Bmu_Data[bmu_id].balance_modules[DataApi.Dict_Bmu_Data[bmu_id].ActiveBalncModuleNum].Value = balanceV20_Class.Data.interBalncSwitchValue[wv[0]].Value;
                    DataApi.Dict_Bmu_Data[bmu_id].balance_modules[DataApi.Dict_Bmu_Data[bmu_id].ActiveBalncModuleNum].Data = (ushort)(balanceV20_Class.Data.interBalncSwitchValue[wv[0]].Value > 0 ? 1 : 0);
                }
                else
                {
                    // For a group number of 255 or above every module slot and slot N get 255 in
                    // both Value and Data, which marks them as having no valid group.
                    for (byte j = 0; j < DataApi.Dict_Bmu_Data[bmu_id].ActiveBalncModuleNum; j++)
                    {
                        DataApi.Dict_Bmu_Data[bmu_id].balance_modules[j].Value = 255;
                        DataApi.Dict_Bmu_Data[bmu_id].balance_modules[j].Data = 255;
                    }
                    DataApi.Dict_Bmu_Data[bmu_id].balance_modules[DataApi.Dict_Bmu_Data[bmu_id].ActiveBalncModuleNum].Value = 255;
                    DataApi.Dict_Bmu_Data[bmu_id].balance_modules[DataApi.Dict_Bmu_Data[bmu_id].ActiveBalncModuleNum].Data = 255;
                }
        }

        /// <summary>
        /// Unpacks two-bit switch states from consecutive register words into
        /// balanceV20_Class.Data.balanceSwitchValue; each register address covers eight table
        /// slots, starting at IntraBalanceSwitchStart.
        /// </summary>
        private void ReadResp_Balance20_IntraSwitchState(int bmu_id, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);

            // m is the first table slot this register covers: addr = start + 1 gives m = 8.
            byte m = (byte)((addr - G.GetDbValue("IntraBalanceSwitchStart")) * 8);
            // n is capped at the table length.
            byte n = (byte)Math.Min(wv.Length * 8, balanceV20_Class.Data.balanceSwitchValue.Length);
            // With m = 8 and two words, n = 16 and slots 8..23 are written, unless the table is
            // shorter.
            for (byte i = m; i < m + n; i++)
            {
                // Each register word holds eight two-bit switch states. j counts words from the
                // first slot of this register.
                byte j = (byte)((i - m) / 8);
                // Because m is always a multiple of 8, i % 8 gives the position inside the current
                // word; slot 10 reads bits 4..5 of wv[0].
                int k = (i % 8) * 2;

                // Stops at the first slot past the table or past the decoded words, so a short
                // payload updates only the slots it covers.
                if (i >= balanceV20_Class.Data.balanceSwitchValue.Length || j >= wv.Length)
                {
                    return;
                }
                if (balanceV20_Class.Data == null) return;
                // Masking with 0x03 keeps the two bits of this slot, giving a state from 0 to 3.
                balanceV20_Class.Data.balanceSwitchValue[i].Value = (ushort)((wv[j] >> k) & 0x03);
            }
        }

        /// <summary>
        /// Splits the first word into four four-bit inter-module switch states; a word of 0x4321
        /// gives entries 0..3 the values 1, 2, 3 and 4, and only those four entries are written.
        /// </summary>
        private void ReadResp_Balance20_InterSwitchState(int bmu_id, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);

            for (byte i = 0; i < 4; i++)
            {
                // Entries 0..3 take bits 0..3, 4..7, 8..11 and 12..15.
                balanceV20_Class.Data.interBalncSwitchValue[i].Value = (ushort)((wv[0] >> (i * 4)) & 0x0F);
            }
        }

        /// <summary>
        /// Unpacks four-bit fault codes into this BMU's balance_status, four modules per register
        /// word, starting at IntraBalanceHitchStart. The module limit here is
        /// DataApi.ActiveBalncModuleNum, not the per-BMU count used by the matrix-switch handler.
        /// </summary>
        private void ReadResp_Balance20_IntraHitchState(int bmu_id, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);

            // m is the first module this register covers: addr = start + 2 gives m = 8.
            byte m = (byte)((addr - G.GetDbValue("IntraBalanceHitchStart")) * 4);
            // n caps the slots at the decoded nibbles and the module count; the bound check below
            // stops at the module count in any case.
            byte n = (byte)Math.Min(wv.Length * 4, DataApi.ActiveBalncModuleNum);
            for (byte i = m; i < m + n; i++)
            {
                // Each word holds four four-bit fault codes, and j counts words from the first
                // module of this register.
                byte j = (byte)((i - m) / 4);
                // k is the nibble shift; with m = 0 and wv[0] = 0x0120, modules 0..3 get 0, 2, 1
                // and 0.
                int k = (i % 4) * 4;
                if (i >= DataApi.ActiveBalncModuleNum || j >= wv.Length)
                {
                    return;
                }
                ushort temp = (ushort)((wv[j] >> k) & 0x0f);
                // Value keeps the raw fault code and Data reduces it to a 0/1 fault flag.
                DataApi.Dict_Bmu_Data[bmu_id].balance_status[i].Value = temp;
                if (temp > 0)
                    DataApi.Dict_Bmu_Data[bmu_id].balance_status[i].Data = 1;
                else
                    DataApi.Dict_Bmu_Data[bmu_id].balance_status[i].Data = 0;
            }
        }

        /// <summary>
        /// Takes the low three bits of the first word as the inter-module fault code and writes it
        /// to slot ActiveBalncModuleNum, one past the last module, with a 0/1 flag in Data; any
        /// higher bits in the word are ignored.
        /// </summary>
        private void ReadResp_Balance20_InterHitchState(int bmu_id, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
            ushort temp = (ushort)(wv[0] & 0x07);

            DataApi.Dict_Bmu_Data[bmu_id].balance_status[DataApi.ActiveBalncModuleNum].Value = temp;
            if (temp > 0)
                DataApi.Dict_Bmu_Data[bmu_id].balance_status[DataApi.ActiveBalncModuleNum].Data = 1;
            else
                DataApi.Dict_Bmu_Data[bmu_id].balance_status[DataApi.ActiveBalncModuleNum].Data = 0;
        }

        /// <summary>
        /// Stores the first word's decimal text as this BMU's disconnect state.
        /// </summary>
        private void ReadResp_Balance20_DisconnectState(int bmu_id, uint addr, CAN_MSG msg)
        {
            ushort[] wv = U8ArrayToU16Array(msg.ByteData);

            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].balnc_disconnect.Value = wv[0].ToString();
        }

        /// <summary>
        /// Handles a read-register reply: finds the cluster and address, sends main-cluster replies
        /// to ReadResp_AutoMain and all others through the BMU address table, then updates the
        /// parameter list shown in the UI. Any exception stops processing of this message without
        /// being reported, and the method always returns 0.
        /// </summary>
        public int CANRBUS_ReadRegRespProcess(CAN_MSG msg)
        {
            int ret = 0;
            try{
                // The cluster merges the bits selected by CLUSTER_MASK with the bits selected by
                // HIGHEST_BIT_MASK shifted down by 12.
                uint cluster = ((msg.ID & G.HIGHEST_BIT_MASK) >> 12 | (msg.ID & G.CLUSTER_MASK));

                // For the AUTO_SLAVE_V35 database a cluster of 0x1000 or less is moved up by
                // 0x10000, so 0x0800 becomes 0x10800 before the BMU lookup.
                if (cluster <=0x1000 && (G.DB == "AUTO_SLAVE_V35"))
                {
                    cluster = cluster +0x10000;
                }

                uint addr = (msg.ID & G.ADDR_MASK);
                // A cluster equal to CLUSTER_LENGTH identifies the main unit rather than a BMU.
                if (cluster == G.CLUSTER_LENGTH)
                {
                    ReadResp_AutoMain(cluster, addr, msg);
                }
                else
                {
                    // The BMU record is created before any branch indexes Dict_Bmu_Data with idx.
                    int idx = R_BmuId_From_Cluster(cluster);
                    DataApiClass.DataApi.Create_Bmu_Data(idx);
                    // Branches are tested in order and only the first match runs, so if two keys
                    // cover the same address the earlier branch wins.
                    if (addr >= G.GetDbValue("SlaveVolStart") && addr <= G.GetDbValue("SlaveVolEnd"))
                    {///单体电压
                        ReadResp_AutoSlave_Voltage(idx, addr, msg);
                    }
                    else if (addr >= G.GetDbValue("SlaveTempStart") && addr <= G.GetDbValue("SlaveTempEnd"))
                    {///单体温度
                        ReadResp_AutoSlave_Temp(idx, addr, msg);
                    }
                    else if (addr >= G.GetDbValue("PassiveBalanceTempStart") && addr <= G.GetDbValue("PassiveBalanceTempEnd"))
                    {///单体被动均衡温度
                        ReadResp_AutoSlave_PsvBalanceTemp(idx, addr, msg);
                    }
                    else if (addr == G.GetDbValue("SlaveAnodeTemp"))
                    {
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        // The word is read as signed tenths: 0xFFF6 is -10 and is stored as
                        // "-1.0".
                        short decValue = (short)wv[0];
                         
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].AnodeTemp.Value = ( (decimal)decValue / 10).ToString("0.0");                        
                    }
                    else if (addr == G.GetDbValue("SlaveCathodeTemp"))
                    {
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        short decValue = (short)wv[0];
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].CathodeTemp.Value = ((decimal)decValue / 10).ToString("0.0");

                    }
                    else if (addr == G.GetDbValue("SlaveCorrespondLose"))
                    {
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        // The same word is written to both CorrespondVoverTime and
                        // CorrespondLoose.
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].CorrespondVoverTime.Value = wv[0].ToString();
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].CorrespondLoose.Value = wv[0].ToString();

                    }
                    else if (addr == G.GetDbValue("SlaveSimpleLineWarn"))
                    {
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].CorrespondSimple.Value = wv[0].ToString();

                    }
                    else if (addr >= G.GetDbValue("PassiveBalanceSwitchStart") && addr <= G.GetDbValue("PassiveBalanceSwitchEnd"))
                    {
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        // The offset from PassiveBalanceSwitchStart indexes BalanceSwitch and is
                        // written only when it lies inside the array.
                        if (DataApiClass.DataApi.Dict_Bmu_Data[idx].BalanceSwitch.Length > (addr - G.GetDbValue("PassiveBalanceSwitchStart")))
                            DataApiClass.DataApi.Dict_Bmu_Data[idx].BalanceSwitch[(addr - G.GetDbValue("PassiveBalanceSwitchStart"))].Value = wv[0];
                    }
                    else if (addr >= G.GetDbValue("PassiveBalanceHitchStart") && addr <= G.GetDbValue("PassiveBalanceHitchEnd"))
                    {
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        if (DataApiClass.DataApi.Dict_Bmu_Data[idx].BalanceHitch.Length > (addr - G.GetDbValue("PassiveBalanceHitchStart")))
                            DataApiClass.DataApi.Dict_Bmu_Data[idx].BalanceHitch[(addr - G.GetDbValue("PassiveBalanceHitchStart"))].Value = wv[0];
                    }
                    else if (addr >= G.GetDbValue("SlaveActBalaStarAdd") && addr <= G.GetDbValue("SlaveActBalaStarEnd"))
                    {///有源均衡状态
                        // ReadResp_Balance20_State receives only the address and message, not the
                        // BMU index.
                        ReadResp_Balance20_State(addr, msg);
                    }
                    else if (addr == G.GetDbValue("SlaveProjectNum"))
                    {///协议版本
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].Protocol_Version = wv[0];
                    }
                    else if (addr == G.GetDbValue("SlaveSoftObjVersion"))
                    {///主版本
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].VersionsoftwareMain = wv[0];
                    }
                    else if (addr == G.GetDbValue("SlaveSoftSubVersion"))
                    {///次版本
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].VersionsoftwareSub = wv[0];
                    }
                    else if (addr == G.GetDbValue("SlaveHardObjVersion"))//如果不是新协议
                    {///硬件主版本
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].VersionHardwareObj = wv[0];
                    }
                    else if (addr == G.GetDbValue("SlaveHardSubVersion"))//如果不是新协议
                    {///硬件次版本
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);                       
                       DataApiClass.DataApi.Dict_Bmu_Data[idx].VersionHardwareSub = wv[0];                     
                    }else if (addr == G.GetDbValue("SlaveHardVersion"))//正常协议
                    {///硬件整体版本
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        // Packs two versions in one word: 0x0235 gives hardware object version 2
                        // (high byte) and sub version 3 (bits 4..7 of the low byte); bits 0..3 are
                        // dropped.
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].VersionHardwareObj = (ushort)(wv[0]>> 8);
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].VersionHardwareSub = (ushort)((wv[0] & 0xff)>>4);
                    }
                    else if (addr == G.GetDbValue("ActiveBalanceWorkPeriod"))
                    {///salve20有源均衡工作时长分钟
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        // The cast keeps only the low byte of the word.
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].work_period.Data = (byte)wv[0];
                    }
                    else if (addr == G.GetDbValue("ActiveBalanceWorkState"))
                    {///salve20有源均衡工作状态
                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                        // As with the work period, only the low byte of the word is stored.
                        DataApiClass.DataApi.Dict_Bmu_Data[idx].work_stage.Data = (byte)wv[0];
                    }
                    else if (addr >= G.GetDbValue("ActiveBalanceAdVolStart") && addr <= G.GetDbValue("ActiveBalanceAdVolEnd"))
                    {///salve20有源均衡AD值
                        ReadResp_Balance20_Vol(idx, addr, msg);
                    }
                    else if (addr >= G.GetDbValue("ActiveBalanceTempStart") && addr <= G.GetDbValue("ActiveBalanceTempEnd"))
                    {///salve20有源均衡温度
                        ReadResp_Balance20_Temp(idx, addr, msg);
                    }
                    else if (addr >= G.GetDbValue("IntraBalncChargeCurrent") && addr <= G.GetDbValue("IntraBalncDischargeCurrent"))
                    {///salve20有源均衡电流值
                        ReadResp_Balance20_Current(idx, addr, msg);
                    }
                    else if (addr == G.db["ActiveBalanceMatrixSwitch"])
                    {///salve20有源均衡矩阵开关
                        ReadResp_Balance20_MatrixSwitch(idx, addr, msg);
                    }
                    else if (addr >= G.GetDbValue("IntraBalanceSwitchStart") && addr <= G.GetDbValue("IntraBalanceSwitchEnd"))
                    {///有源均衡单体开关状态
   
                        ReadResp_Balance20_IntraSwitchState(idx, addr, msg);
                    }
                    else if (addr == G.GetDbValue("InterBalanceSwitch"))
                    {///有源均衡模组开关状态
                        ReadResp_Balance20_InterSwitchState(idx, addr, msg);
                    }
                    else if (addr >= G.GetDbValue("IntraBalanceHitchStart") && addr <= G.GetDbValue("IntraBalanceHitchEnd"))
                    {///有源均衡单体异常状态
                        ReadResp_Balance20_IntraHitchState(idx, addr, msg);
                    }
                    else if (addr == G.GetDbValue("InterBalanceHitch"))
                    {///有源均衡模组异常状态
                        ReadResp_Balance20_InterHitchState(idx, addr, msg);
                    }
                    else if (addr == G.GetDbValue("ActiveBalanceDisconnect"))
                    {///有源均衡断线状态
                        ReadResp_Balance20_DisconnectState(idx, addr, msg);
                    }
                    else if (balanceV20_Class.Data != null)
                    {
                        if (balanceV20_Class.Data.vitalData!= null)
                        {
                            Parameter[] diag = balanceV20_Class.Data.vitalData;
                            foreach (Parameter it in diag)
                            {
                                if (it != null && cluster == it.Cluster)
                                {
                                    if (addr == it.Addr)
                                    {
                                        ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                                        // Hex entries show the raw word in uppercase hex without
                                        // padding, e.g. 0x00AB as "AB".
                                        if (it.HexFlag)
                                            it.Data.Value = wv[0].ToString("X");
                                        else
                                            if (it.RerNum != null && it.RerNum.Substring(0, 1) == "-")
                                            {
                                                // A leading "-" in RerNum marks a signed value and
                                                // the rest is the format: RerNum "-0.0", word
                                                // 0xFFCE, Factor 0.1 and Offset 0 give "-5.0".
                                                string rerN = it.RerNum.Replace("-", "");
                                                short decValue = (short)wv[0];
                                                it.Data.Value = ((decimal)decValue * it.Factor + it.Offset).ToString(rerN);
                                               
                                            }
                                            else
                                            {
                                                // Unsigned entries scale the raw word: word 250,
                                                // Factor 0.1, Offset 0 and RerNum "0.0" give "25.0".
                                                it.Data.Value = ((decimal)wv[0] * it.Factor + it.Offset).ToString(it.RerNum);
                                            }
                                    }
                                }
                            }
                        }
                    }
                    // Unlike the vitalData fallback, Bcu_vitalData is checked for every non-main
                    // reply, so an address handled by a branch above can also update a matching
                    // entry here.
                    if (DataApiClass.DataApi.Bcu_vitalData != null)
                    {
                        Parameter[] diag = DataApiClass.DataApi.Bcu_vitalData;
                        foreach (Parameter it in diag)
                        {
                            if (cluster == it.Cluster)
                            {
                                if (addr == it.Addr)
                                {
                                    ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                                    if (it.HexFlag)
                                        it.Data.Value = wv[0].ToString("X");
                                    else
                                        if (it.RerNum != null && it.RerNum.Substring(0, 1) == "-")
                                    {
                                        string rerN = it.RerNum.Replace("-", "");
                                        short decValue = (short)wv[0];
                                        it.Data.Value = ((decimal)decValue * it.Factor + it.Offset).ToString(rerN);

                                    }
                                    else
                                    {
                                        it.Data.Value = ((decimal)wv[0] * it.Factor + it.Offset).ToString(it.RerNum);
                                    }
                                }
                            }
                        }
                    }
                }

                // The UI update runs for main and BMU replies alike; while the calibration list is
                // open only the SlaveAdjust address is passed on, otherwise any open list is
                // checked.
                if (comm.ListName == "Slave_Calibration")
                {
                    if (addr == G.GetDbValue("SlaveAdjust"))
                        R_UpdateAdjustUi(msg, true);
                }
                else if (comm.ListName.Length > 0)
                {
                    R_UpdateConfigUi(comm.ListName, msg, true);
                }
            }catch{

            }
            
            // Callers cannot tell success from failure by this value.
            return ret;
        }

        
        /// <summary>
        /// Handles a read-register reply for the SE_MAIN layout: records the sending device, and
        /// only for the selected device decodes master and BMU registers and updates the UI list.
        /// Exceptions are caught here as in CANRBUS_ReadRegRespProcess.
        /// </summary>
        public int CANRBUS_ReadRegResp_SeMain(CAN_MSG msg)
        {
            int ret = 0;
            try
            {
                // Unlike the other entry point, uid uses CLUSTER_MASK alone, without the high-bit
                // merge.
                uint uid = msg.ID & G.CLUSTER_MASK;
                uint addr = msg.ID & G.ADDR_MASK;
                uint dev_id = Get_DevId_From_CanId(msg.ID);

                // MASTER_ID grows as a '#'-separated list of device ids seen; the membership test
                // is a substring search on that string.
                if (!G.MASTER_ID.Contains(dev_id.ToString()))
                {
                    G.MASTER_ID = G.MASTER_ID + '#' + dev_id.ToString();
                }

                // Replies from other devices only add to MASTER_ID and are otherwise dropped,
                // including the UI update.
                if (dev_id == G.BCU_SELECTED_DEV_ID)
                {
                    // All register decoding below, master and BMU alike, requires Bcu_vitalData to
                    // be loaded.
                    if (DataApiClass.DataApi.Bcu_vitalData != null)
                    {//记录高管理器关键信号
                        // Each master register goes to its own field on DataApi; at most one of
                        // these branches runs per reply.
                        if (addr == G.GetDbValue("PrechargeStage"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.prepareStatus.Value = wv[0];
                        }
                        else if (addr == G.GetDbValue("ChargeRequireStage"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.chargeRequire.Value = wv[0];
                        }
                        else if (addr == G.GetDbValue("UnloadCarCharge"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.chargeUnload.Value = wv[0];
                        }

                        else if (addr == G.GetDbValue("UnloadCarCharge2"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.chargeUnload1 = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterProjectNum"))
                        {///协议版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterProjectNum = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterSoftObjVersion"))
                        {///主版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterSoftObjVersion = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterSoftSubVersion"))
                        {///次版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterSoftSubVersion  = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterSoftCorVersion"))
                        {///修正版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterSoftCorVersion = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterHardObjVersion"))
                        {///硬件主版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterHardObjVersion = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterHardSubVersion"))
                        {///硬件次版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterHardSubVersion = wv[0];
                        } 
                        else if (addr == G.GetDbValue("MasterBootObjVersion"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterBootObjVersion = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterBootSubVersion"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterBootSubVersion = wv[0];
                        }
                        else if (addr == G.GetDbValue("MasterBootCorVersion"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.MasterBootCorVersion = wv[0];
                        }
                       
                        // This loop runs whichever master branch matched, so a register can set
                        // both a named field and a vital-data entry.
                        Parameter[] diag = DataApiClass.DataApi.Bcu_vitalData;
                        foreach (Parameter it in diag)
                        {
                            // Vital-data clusters are compared at twice their stored value,
                            // matching the factor of 2 that R_UpdateConfigUi uses for SE_MAIN.
                            if (uid == it.Cluster*2)
                            {
                                if (addr == it.Addr)
                                {
                                    ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                                    if (it.HexFlag)
                                        it.Data.Value = wv[0].ToString("X");
                                    else
                                        if (it.RerNum != null && it.RerNum.Substring(0, 1) == "-")
                                        {
                                            string rerN = it.RerNum.Replace("-", "");
                                            short decValue = (short)wv[0];
                                            it.Data.Value = ((decimal)decValue * it.Factor + it.Offset).ToString(rerN);

                                        }
                                        else
                                        {
                                            it.Data.Value = ((decimal)wv[0] * it.Factor + it.Offset).ToString(it.RerNum);
                                        }
                                }
                            }
                        }

                        // The BMU slot comes from the same uid, and its record is created before
                        // the BMU branches index it.
                        int bmu_id = R_BmuId_From_Cluster(uid);
                        DataApiClass.DataApi.Create_Bmu_Data(bmu_id);

                        // Words fill consecutive cells from the register's offset: addr = start +
                        // 3 with two words sets Cell_Vol[3] and Cell_Vol[4] to the raw words.
                        if (addr >= G.GetDbValue("SlaveVolStart") && addr <= G.GetDbValue("SlaveVolEnd"))
                        {///单体电压
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            if (wv == null)
                            {
                                return -1;
                            }
                            int idx = (int)(addr - G.GetDbValue("SlaveVolStart"));
                            for (uint j = 0; j < wv.Length; j++)
                            {
                                wv = U8ArrayToU16Array(msg.ByteData);
                                // Cells past the end of Cell_Vol are skipped rather than failing
                                // the message.
                                if (DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].Cell_Vol.Length > idx + j)
                                    DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].Cell_Vol[idx + j].Value = wv[j];
                            }
                        }
                        else if (addr >= G.GetDbValue("SlaveTempStart") && addr <= G.GetDbValue("SlaveTempEnd"))
                        {///单体温度
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            if (wv == null)
                            {
                                return -1;
                            }
                            uint idx = (uint)(addr - G.GetDbValue("SlaveTempStart"));
                            for (int j = 0; j < wv.Length; j++)
                            {
                                wv = U8ArrayToU16Array(msg.ByteData);
                                if (DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].Cell_Temp.Length > idx + j)
                                {
                                    short decValue = (short)wv[j];
                                    // Signed tenths stored without a fixed format, unlike the
                                    // anode and cathode temperatures, which always show one
                                    // decimal.
                                    DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].Cell_Temp[idx + j].Value = ((decimal)decValue / 10).ToString();
                                }
                            }
                        }
                        else if (addr >= G.GetDbValue("PassiveBalanceTempStart") && addr <= G.GetDbValue("PassiveBalanceTempEnd"))
                        {///单体被动均衡温度
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            if (wv == null)
                            {
                                return -1;
                            }
                            uint idx = (uint)(addr - G.GetDbValue("PassiveBalanceTempStart"));
                            for (int j = 0; j < wv.Length; j++)
                            {
                                wv = U8ArrayToU16Array(msg.ByteData);
                                if (DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].PassiveBalanceTemp.Length > idx + j)
                                {
                                    short decValue = (short)wv[j];
                                    DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].PassiveBalanceTemp[idx + j].Value = ((decimal)decValue / 10).ToString();
                                }
                            }
                        }
                        else if (addr == G.GetDbValue("SlaveAnodeTemp"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            short decValue = (short)wv[0];

                            
                                // As in the general read path, 0xFFF6 is stored as "-1.0".
                                DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].AnodeTemp.Value = ((decimal)decValue / 10).ToString("0.0");


                        }
                        else if (addr == G.GetDbValue("SlaveCathodeTemp"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            short decValue = (short)wv[0];

                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].CathodeTemp.Value = ((decimal)decValue / 10).ToString("0.0");
                            
                        }
                        else if (addr == G.GetDbValue("SlaveCorrespondLose"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].CorrespondVoverTime.Value = wv[0].ToString();
                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].CorrespondLoose.Value = wv[0].ToString();

                        }
                        else if (addr == G.GetDbValue("SlaveSimpleLineWarn"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].CorrespondSimple.Value = wv[0].ToString();

                        }
                        else if (addr >= G.GetDbValue("PassiveBalanceSwitchStart") && addr <= G.GetDbValue("PassiveBalanceSwitchEnd"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            if (DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].BalanceSwitch.Length > (addr - G.GetDbValue("PassiveBalanceSwitchStart")))
                                DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].BalanceSwitch[(addr - G.GetDbValue("PassiveBalanceSwitchStart"))].Value = wv[0];
                        }
                        else if (addr >= G.GetDbValue("PassiveBalanceHitchStart") && addr <= G.GetDbValue("PassiveBalanceHitchEnd"))
                        {
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            if (DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].BalanceHitch.Length > (addr - G.GetDbValue("PassiveBalanceHitchStart")))
                                DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].BalanceHitch[(addr - G.GetDbValue("PassiveBalanceHitchStart"))].Value = wv[0];
                        }
                        else if (addr >= G.GetDbValue("SlaveActBalaStarAdd") && addr <= G.GetDbValue("SlaveActBalaStarEnd"))
                        {///有源均衡状态
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            if (wv == null)
                            {
                                return -1;
                            }
                            // ActiveBalaState lives on DataApiClass itself, not in the per-BMU
                            // record, so every BMU writes to the same array.
                            uint idx = (uint)((uint)addr - G.GetDbValue("SlaveActBalaStarAdd"));
                            for (uint j = 0; j < wv.Length; j++)
                            {
                                wv = U8ArrayToU16Array(msg.ByteData);
                                if (DataApiClass.ActiveBalaState.Length > idx + j)
                                {
                                    DataApiClass.ActiveBalaState[idx + j].Value = wv[j];
                                }
                            }
                        }
                        else if (addr == G.GetDbValue("SlaveProjectNum"))
                        {///协议版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].Protocol_Version = wv[0];
                        }
                        else if (addr == G.GetDbValue("SlaveSoftObjVersion"))
                        {///主版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].VersionsoftwareMain = wv[0];
                        }
                        else if (addr == G.GetDbValue("SlaveSoftSubVersion"))
                        {///次版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].VersionsoftwareSub = wv[0];
                        }
                        else if (addr == G.GetDbValue("SlaveHardObjVersion"))
                        {///硬件主版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                            DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].VersionHardwareObj = wv[0];
                        }
                        else if (addr == G.GetDbValue("SlaveHardSubVersion"))
                        {///硬件次版本
                            ushort[] wv = U8ArrayToU16Array(msg.ByteData);
                                DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].VersionHardwareSub = wv[0];
                            
                                // When the stored object version is below 2, the object version is
                                // raised by 1 and the sub version by 2: object 1 with sub 3
                                // becomes object 2 with sub 5. This uses whatever object version
                                // is already stored, and a later SlaveHardObjVersion reply
                                // overwrites the raised value.
                                if (DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].VersionHardwareObj < 2)
                                {
                                   DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].VersionHardwareObj++;
                                   DataApiClass.DataApi.Dict_Bmu_Data[bmu_id].VersionHardwareSub += 2;
                           
                                }
                        }
                    }
                    // As in CANRBUS_ReadRegRespProcess, the calibration list takes only
                    // SlaveAdjust replies and any other open list is checked.
                    if (comm.ListName == "Slave_Calibration")
                    {
                        if (addr == G.GetDbValue("SlaveAdjust"))
                            R_UpdateAdjustUi(msg, true);
                    }
                    else if (comm.ListName.Length > 0)
                    {
                        R_UpdateConfigUi(comm.ListName, msg, true);
                    }
                }
            }catch
            {

            }
            return ret;
        }
        /// <summary>
        /// Turns a byte payload into big-endian 16-bit words, two bytes per word.
        /// </summary>
        public ushort[] U8ArrayToU16Array(byte[] ua8)
        {
            // Payloads shorter than two bytes or of odd length give a single zero word, so callers
            // reading wv[0] always find an element.
            if ((ua8.Length < 2) || (ua8.Length % 2 == 1))
            {
                ushort[] ret = new ushort[1];
                return ret;
            }

            int n = ua8.Length / 2;
            var u16 = new ushort[n];
            for (int i = 0; i < n; i++)
            {
                // Bytes 0x01 and 0x2C give the word 0x012C, which is 300.
                u16[i] = (ushort)((ua8[2 * i] << 8) + ua8[2 * i + 1]);
            }

            return u16;
        }


        /// <summary>
        /// Finds the first entry in the named list whose cluster and address match the reply, marks
        /// it answered and, when needStore is set, stores the reply value. Returns false when the
        /// list name is unknown or no entry matches.
        /// </summary>
        bool R_UpdateConfigUi(string listName, CAN_MSG msg, bool needStore)
        {
            if (!param_dict.ContainsKey(listName))
            {
                return false;
            }

            bool isRecN = false;
            for (int i = 0; !isRecN && (i < param_dict[listName].Count); i++)
            {
                // SE_MAIN identifiers carry the cluster at twice its stored value, so it is
                // doubled before comparing.
                uint DBCf = 1;
                if (G.DB == "SE_MAIN")
                {
                    DBCf = 2;
                }

                // Only the low 16 bits are compared: with SE_MAIN, Cluster 0x10 and Addr 0x05
                // match an identifier ending in 0x0025.
                if (((param_dict[listName][i].Cluster * DBCf + param_dict[listName][i].Addr) & 0xFFFF) == (msg.ID & 0xFFFF))
                {
                    // The entry's Cluster is zeroed, Success is set and the tm tick counters
                    // reset; the loop then stops at this first match.
                    param_dict[listName][i].Cluster = 0;
                    param_dict[listName][i].Success = true;
                    tm.Tick_Max = 0;
                    tm.Tick_Count = 0;
                    isRecN = true;
                    if (needStore)
                    {
                        // The first two payload bytes form a signed value: 0xFF and 0x38 give
                        // -200, stored as "-200", or as "FF38" for hex entries.
                        Int16 strValue = (Int16)((msg.ByteData[0] << 8) + msg.ByteData[1]);
                        if (!param_dict[listName][i].HexFlag)
                        {
                            param_dict[listName][i].Value = strValue.ToString();
                        }else{
                            param_dict[listName][i].Value = strValue.ToString("X");
                        }
                    }
                }
            }
            return isRecN;
        }
        /// <summary>
        /// Marks an entry of the Slave_Calibration list as answered; the payload carries the
        /// register address rather than the CAN identifier. Returns false when the list is missing
        /// or nothing matches.
        /// </summary>
        bool R_UpdateAdjustUi(CAN_MSG msg, bool is_read)
        {
            if (!param_dict.ContainsKey("Slave_Calibration"))
            {
                return false;
            }
            bool isRecN = false;
            List<Parameter> adjust_items = param_dict["Slave_Calibration"];

            for (int i = 0; !isRecN && (i < adjust_items.Count); i++)
            {
                // For write replies the address is read low byte first, except for IBU_V15, where
                // it is high byte first.
                UInt32 addr = (UInt32)((msg.ByteData[1] <<8) + msg.ByteData[0]);
                if (G.SOFTWARE == "IBU_V15")
                {
                    addr = (UInt32)((msg.ByteData[0] << 8) + msg.ByteData[1]);
                }

                if (!is_read)
                {
                    // A write reply only marks the matching entry answered and resets the tm
                    // counters; no value is stored.
                    if (adjust_items[i].Addr == addr)
                    {
                        adjust_items[i].Cluster = 0;
                        adjust_items[i].Success = true;
                        tm.Tick_Max = 0;
                        tm.Tick_Count = 0;
                        isRecN = true;
                    }
                }
                else if (is_read && msg.DataLen == 4)
                {
                    // A read reply must have exactly four data bytes, with the address high byte
                    // first in bytes 0..1.
                    if (adjust_items[i].Addr == (msg.ByteData[0] << 8) + msg.ByteData[1])
                    {
                        adjust_items[i].Cluster = 0;
                        adjust_items[i].Success = true;
                        // Bytes 2..3 hold a signed value: 0xFF and 0x9C give "-100".
                        Int16 strValue = (Int16)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                        adjust_items[i].Value = strValue.ToString();
                        tm.Tick_Max = 0;
                        tm.Tick_Count = 0;
                        isRecN = true;
                    }
                }
            }
            return isRecN;
        }
        /// <summary>
        /// Handles a write-register reply: sets WriteResPosFlag, marks the matching calibration or
        /// list entry answered without storing a value, and in boot mode flags replies whose
        /// standard identifier is a debug CAN identifier. Unlike the read handlers, it does not
        /// catch exceptions.
        /// </summary>
        public void CANRBUS_WriteRegRespProcess(CAN_MSG msg)
        {
            // The flag is set for every write reply, before any address or list check.
            WriteResPosFlag = true;

            uint addr = msg.ID & G.ADDR_MASK;
            // Calibration writes are recognized by the SlaveAdjust address from devices numbered
            // above SLAVE_2 or, for IBU_V15, from any device.
            if ((Get_DevId_From_CanId(msg.ID) > (uint)G.DEVID.SLAVE_2) && (addr == G.GetDbValue("SlaveAdjust")))
            {
                R_UpdateAdjustUi(msg, false);
            }
            else if ((G.SOFTWARE == "IBU_V15") && addr == G.GetDbValue("SlaveAdjust"))
            {
                R_UpdateAdjustUi(msg, false);
            }
            else if (comm.ListName.Length > 0)
            {
                R_UpdateConfigUi(comm.ListName, msg, false);
            }

            if ((G.SOFTWARE == "BOOT") || (G.BOOT_PAGE == true))
            {
                // Masking with 0x7FF keeps the 11-bit standard identifier.
                uint stdId = (msg.ID & 0x7FF);

                // A reply from either the master or the slave debug CAN identifier sets the debug
                // CAN id configuration flag.
                if ((stdId == G.GetDbValue("AutoMasterDebugCanId")) || (stdId == G.GetDbValue("AutoSlaveDebugCanId")))
                {
                    BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG = true;
                }
            }
        }
    }
}
