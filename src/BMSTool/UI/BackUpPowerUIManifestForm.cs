/*
 * Builds the main-info display data for the current BCU, DataApi.Dict_Bcu_Data[DataApi.Bcu_Id],
 * and the list of register ranges to poll in DataApi.uartQueryMainInfoList. The constructor starts
 * a new empty poll list and then calls MapInitializationUiInfo. That method reads CanQuery.ini and
 * WarnBitMap.ini and runs the summary, warning, cell voltage, temperature and warning-rank
 * initialisers, each of which labels or maps entries and appends its register range.
 * ReInitial_Factor rebuilds only the voltage and temperature arrays, for example after the cell or
 * sensor count changes. ClearAllParam resets the shown values of the same BCU data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Resources;

namespace BMSTool.UI
{
    class BackUpPowerUIManifestForm
    {
        private uint warn_NumCount = 0;
        private int warnRank_NumCount = 0;
        private uint vital_NumCount = 0;

        private const uint NUMBER_WARN_BYTE = 14;
        private const uint NUMBER_WARN_RANK_BYTE = 14;
        private const uint NUMBER_VITAL_INFO = 18;

        public const byte ONE_FRAME_BALANCE_NUMBER = 56;
        public const uint NUMBER_PASSIVE_SWITCH = 60;
        public const uint NUMBER_PASSIVE_STATE = 60;

        private const uint REGISTER_TYPE_EVE_STRING = 0;
        private const uint REGISTER_TYPE_ODD_STRING = 1;
        private const uint REGISTER_TYPE_WARN_BYTE = 2;

        private const byte warnGroup = 0;
        private const byte warnLevel1_2Group = 1;
        private const byte warnLevel3Group = 2;

        /// <summary>
        /// Initial size only; InitializeWarnInfo replaces this array with one sized to the number
        /// of warning bits.
        /// </summary>
        public UiWarnRankParameter[] warnStatus = new UiWarnRankParameter[NUMBER_WARN_BYTE];
        public PowerWarnRankParameter[] warnRankStatus = new PowerWarnRankParameter[NUMBER_WARN_RANK_BYTE];
        public UiParameter<ushort>[] cell;
        public UiParameter<string>[] vital_para = new UiParameter<string>[NUMBER_VITAL_INFO];
        public UiParameter<string>[] temp;
        /// <summary>
        /// Static, so one array is shared by every instance; InitializeBalanceInfo replaces it with
        /// one sized to BalanTemNum.
        /// </summary>
        public static UiParameter<string>[] passiveTemp = new UiParameter<string>[25];

        public void ReInitial_Factor()
        {
            Initail_Voltage();
            Initial_Temperature();
        }

        public void Initail_Voltage()
        {
            // Sized from the current BCU's CellNum, so calling this again after CellNum changes
            // rebuilds the array to match.
            cell = new UiParameter<ushort>[DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].CellNum];
            string[,] cellTab = { { "电池" }, { "Battery" } };
            for (uint i = 0; i < cell.Length; i++)
            {
                // The label prefix comes from the G.LANG_ID row of the table, and numbering is
                // 1-based, so index 0 gets prefix + "1".
                string Count = cellTab[G.LANG_ID, 0] + (i + 1).ToString();
                var para = new Variable<ushort>();
                cell[i] = new UiParameter<ushort>(para);
                REGIST_DATABASEDATA_VARIABLE<ushort>.REGISTER_MAP_PARAMETER(Count, "", ref cell[i], ref DataApiClass.DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].Cell_Vol[i]);
            }

            if (BackUpPowerMainInfo.chk_Slave_Cell == true)
            {
                UART_TX_MSG_INFO RegisterMsg = new UART_TX_MSG_INFO();
                RegisterMsg.startAddr = (ushort)G.db["SlaveVolStart"];
                RegisterMsg.endAddr = (ushort)G.db["SlaveVolEnd"];
                // The count here is CellNum rather than end minus start plus one, so only as many
                // registers as there are cells are queried.
                RegisterMsg.registerAmount = (ushort)(DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].CellNum);
                // Any earlier range at these addresses is removed first, so the current CellNum
                // replaces it when these initialisers run again, for example through ReInitial_Factor.
                DataApiClass.DataApi.uartQueryMainInfoList.RemoveAll(m => m.startAddr == RegisterMsg.startAddr && m.endAddr == RegisterMsg.endAddr);
                if (!DataApiClass.DataApi.uartQueryMainInfoList.Contains(RegisterMsg))
                {
                    DataApiClass.DataApi.uartQueryMainInfoList.Add(RegisterMsg);
                }
            }
        }

        public void Initial_Temperature()
        {
            // Unlike cell, each temp[j] is passed by ref to REGISTER_MAP_PARAMETER while still
            // null; no UiParameter is created for it here.
            temp = new UiParameter<string>[DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].TempNum];
            string[,] tempTab = { { "温度" }, { "Temp" } };
            for (uint j = 0; j < temp.Length; j++)
            {
                string Count = tempTab[G.LANG_ID, 0] + (j + 1).ToString();
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(Count, "", ref temp[j], ref DataApiClass.DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].Cell_Temp[j]);
            }

            if (BackUpPowerMainInfo.chk_Slave_Temp == true)
            {
                UART_TX_MSG_INFO RegisterMsg = new UART_TX_MSG_INFO();
                RegisterMsg.startAddr = (ushort)G.db["SlaveTempStart"];
                RegisterMsg.endAddr = (ushort)G.db["SlaveTempEnd"];
                // As with voltages, the count is TempNum, and an earlier entry at the same
                // addresses is removed first, so a repeat call replaces it.
                RegisterMsg.registerAmount = (ushort)(DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].TempNum);
                DataApiClass.DataApi.uartQueryMainInfoList.RemoveAll(m => m.startAddr == RegisterMsg.startAddr && m.endAddr == RegisterMsg.endAddr);
                if (!DataApiClass.DataApi.uartQueryMainInfoList.Contains(RegisterMsg))
                {
                    DataApiClass.DataApi.uartQueryMainInfoList.Add(RegisterMsg);
                }
            }
        }

        public void Initial_WarnRankState(List<Parameter>[] warnBitList, Dictionary<string, uint> warnNum)
        {
            // Rows come from warnBitList[1], and the loop reads its first NUMBER_WARN_RANK_BYTE
            // (14) entries, so that list must hold at least 14.
            warnRankStatus = new PowerWarnRankParameter[NUMBER_WARN_RANK_BYTE];
            for (int i = 0; i < warnRankStatus.Length; i++)
            {
                string rowTitle = warnBitList[1][i].Title;
                uint level1LitId = Convert.ToUInt32(warnBitList[1][i].Value);
                // Stays 16 unless a warnBitList[2] entry among the first WarnLevel3Num has the
                // same title as this row; the first match wins.
                uint level2LitId = 16;
                for (int k = 0; k < warnNum["WarnLevel3Num"]; k++)
                {
                    if (rowTitle == warnBitList[2][k].Title)
                    {
                        level2LitId = Convert.ToUInt32(warnBitList[2][k].Value);
                        break;
                    }
                }

                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(rowTitle, ref warnRankStatus[i], level1LitId, level2LitId,
                    ref DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel1,
                    ref DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel2,
                    ref DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel3);
            }

            UART_TX_MSG_INFO RegisterMsg = new UART_TX_MSG_INFO();
            RegisterMsg.startAddr = (ushort)G.db["WarnRankLevel_2_3"];
            RegisterMsg.endAddr = (ushort)G.db["WarnRankLevel_1"];
            // The range is inclusive, so if the start were 100 and the end 102, registerAmount
            // would be 3.
            RegisterMsg.registerAmount = (ushort)(RegisterMsg.endAddr - RegisterMsg.startAddr + 1);
            // The range is added only when the poll list has no equal entry, so running this again
            // does not duplicate it.
            if (!DataApiClass.DataApi.uartQueryMainInfoList.Contains(RegisterMsg))
            {
                DataApiClass.DataApi.uartQueryMainInfoList.Add(RegisterMsg);
            }
        }

        private void InitializeWarnInfo(List<Parameter> warnParaList, List<Parameter> warnBitList, Dictionary<string, uint> warnNum)
        {
            uint warnGroupNum = warnNum["WarnRegister"];
            // Warning bits are used in order across all groups, so the array has one slot per
            // entry in the bit list.
            warnStatus = new UiWarnRankParameter[warnBitList.Count];
            int warnTitleIndex = 0;
            uint[] warnAddr = new uint[warnGroupNum];
            for (int i = 0; i < warnGroupNum; i++)
            {
                // The first WarnRegister entries of warnParaList give each group's address and
                // cluster, which are copied into warn[i].
                warnAddr[i] = warnParaList[i].Addr;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warn[i].Addr = warnParaList[i].Addr;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warn[i].Cluster = warnParaList[i].Cluster;

                // Group i takes the next WarnGroup{i}NUM bits; with WarnGroup0NUM = 3 and
                // WarnGroup1NUM = 2, bits 0 to 2 map to warn[0] and bits 3 to 4 to warn[1]. A
                // group with no count key still gets its address but no bits.
                if (warnNum.ContainsKey("WarnGroup" + i.ToString() + "NUM"))
                {
                    for (int j = 0; j < warnNum["WarnGroup" + i.ToString() + "NUM"]; j++)
                    {
                        // The same warn[i].Data is passed in all three ref slots, so each bit is
                        // read from the single register of its group.
                        REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(warnBitList[warnTitleIndex].Title,
                            ref warnStatus[warnTitleIndex],
                            Convert.ToUInt32(warnBitList[warnTitleIndex].Value),
                            ref DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warn[i].Data,
                            ref DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warn[i].Data,
                            ref DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warn[i].Data);

                        warnTitleIndex++;
                    }
                }
            }

            UART_TX_MSG_INFO RegisterMsg = new UART_TX_MSG_INFO();
            RegisterMsg.startAddr = (ushort)G.db["WarnStart"];
            RegisterMsg.endAddr = (ushort)G.db["WarnEnd"];
            RegisterMsg.registerAmount = (ushort)(RegisterMsg.endAddr - RegisterMsg.startAddr + 1);
            if (!DataApiClass.DataApi.uartQueryMainInfoList.Contains(RegisterMsg))
            {
                DataApiClass.DataApi.uartQueryMainInfoList.Add(RegisterMsg);
            }
        }

        public void InitializeVitalInfo(List<Parameter> summaryList)
        {
            // Index i of summaryList fills summaryPara[i], so summaryPara must have at least as
            // many entries as the list.
            int vitalCount = summaryList.Count;
            for (int i = 0; i < vitalCount; i++)
            {
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].HexFlag = summaryList[i].HexFlag;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].Offset = summaryList[i].Offset;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].RerNum = summaryList[i].RerNum;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].Factor = summaryList[i].Factor;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].Addr = summaryList[i].Addr;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].Cluster = summaryList[i].Cluster;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].Title = summaryList[i].Title;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].summaryPara[i].Unit = summaryList[i].Unit;
            }

            UART_TX_MSG_INFO RegisterMsg = new UART_TX_MSG_INFO();
            RegisterMsg.startAddr = (ushort)G.db["SummaryInfoStart"];
            RegisterMsg.endAddr = (ushort)G.db["SummaryInfoEnd"];
            RegisterMsg.registerAmount = (ushort)(RegisterMsg.endAddr - RegisterMsg.startAddr + 1);
            if (!DataApiClass.DataApi.uartQueryMainInfoList.Contains(RegisterMsg))
            {
                DataApiClass.DataApi.uartQueryMainInfoList.Add(RegisterMsg);
            }
        }

        public void InitializeBalanceInfo()
        {
            int balanceNum = DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].BalaNum;
            int balanceTemNum = DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].BalanTemNum;

            // The static array is replaced before the loop below fills it, so its size always
            // matches the current BalanTemNum.
            passiveTemp = new UiParameter<string>[balanceTemNum];

            for (uint i = 0; i < balanceNum; i++)
            {
                string[,] passiveSwitchTab = { { "开关" }, { "Switch" } };
                // Switch and state entries are labelled separately, both numbered from 1 up to
                // BalaNum.
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncSwitchStatus[i].Title = passiveSwitchTab[G.LANG_ID, 0] + (i + 1).ToString();
            }
            for (uint i = 0; i < balanceNum; i++)
            {
                string[,] passiveStateTab = { { "状态" }, { "State" } };
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncHitchStatus[i].Title = passiveStateTab[G.LANG_ID, 0] + (i + 1).ToString();
            }

            for (short j = 0; j < balanceTemNum; j++)
            {
                string[,] PassiveBalanceTempTab = { { "均衡温度" }, { "PB_Temp" } };
                string Count = PassiveBalanceTempTab[G.LANG_ID, 0] + (j + 1).ToString();
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(Count, "", ref passiveTemp[j], ref DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].PassiveBalanceTemp[j]);
            }

            if (BackUpPowerMainInfo.chk_Slave_Balance == true)
            {
                UART_TX_MSG_INFO Balance_RMsg = new UART_TX_MSG_INFO();
                Balance_RMsg.startAddr = (ushort)G.db["PassiveBalanceSwitchStatus"];
                Balance_RMsg.endAddr = (ushort)G.db["PassiveBalanceHitchStatus"];
                // One request covers the switch-status address through the hitch-status address,
                // both included.
                Balance_RMsg.registerAmount = (ushort)(Balance_RMsg.endAddr - Balance_RMsg.startAddr + 1);
                if (!DataApiClass.DataApi.uartQueryMainInfoList.Contains(Balance_RMsg))
                {
                    DataApiClass.DataApi.uartQueryMainInfoList.Add(Balance_RMsg);
                }
            }

            if (BackUpPowerMainInfo.chk_Slave_Balance_Temp == true)
            {
                UART_TX_MSG_INFO RegisterMsg = new UART_TX_MSG_INFO();
                RegisterMsg.startAddr = (ushort)G.db["PassiveBalanceTempStart"];
                RegisterMsg.endAddr = (ushort)G.db["PassiveBalanceTempEnd"];
                RegisterMsg.registerAmount = (ushort)(RegisterMsg.endAddr - RegisterMsg.startAddr + 1);
                if (!DataApiClass.DataApi.uartQueryMainInfoList.Contains(RegisterMsg))
                {
                    DataApiClass.DataApi.uartQueryMainInfoList.Add(RegisterMsg);
                }
            }
        }

        public void MapInitializationUiInfo()
        {
            string CanQury_Config = G.SOFTWARE_DIR + "CanQuery.ini";
            // The catalog counts from CanQuery.ini decide how many parameters go into each list of
            // Allparameter: index 0 holds summary data and index 1 holds warning registers.
            Dictionary<string, uint> catalogAmount = CONFIG_FILE.Master_Config_Load_MainUiCatalog(CanQury_Config);
            List<Parameter>[] Allparameter = CONFIG_FILE.Master_Config_load_MainUiPara(CanQury_Config, catalogAmount);

            string BitConfigPath = G.SOFTWARE_DIR + "WarnBitMap.ini";
            Dictionary<string, uint> cataLogNum = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(BitConfigPath);
            // AllparaBitMap[0] holds the warning bits, and indexes 1 and 2 hold the level entries
            // used by Initial_WarnRankState.
            List<Parameter>[] AllparaBitMap = CONFIG_FILE.BackUpPower_Config_load_MainUiParaBitMap(BitConfigPath, cataLogNum);

            if (Allparameter[0].Count > 0)
            {
                List<Parameter> vitalList = Allparameter[0];
                InitializeVitalInfo(vitalList);
            }

            // Warning mapping needs both register entries in CanQuery.ini and a non-zero
            // WarnRegister count in WarnBitMap.ini.
            if (Allparameter[1].Count > 0 && cataLogNum["WarnRegister"] != 0)
            {
                InitializeWarnInfo(Allparameter[1], AllparaBitMap[0], cataLogNum);
            }

            Initail_Voltage();

            Initial_Temperature();

            if (cataLogNum["WarnRankRegister"] != 0)
            {
                Initial_WarnRankState(AllparaBitMap, cataLogNum);
            }
        }

        public BackUpPowerUIManifestForm()
        {
            // Each new instance starts an empty poll list, so ranges registered by an earlier
            // instance are dropped.
            DataApiClass.DataApi.uartQueryMainInfoList = new List<UART_TX_MSG_INFO>();
            MapInitializationUiInfo();
        }

        public void ClearAllParam()
        {
            foreach (Parameter sp in DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].summaryPara)
            {
                // If any summary value is still null, the whole method returns here, and cells,
                // temperatures, warnings and balance data are left as they were.
                if (sp.Value == null) return;
                sp.Value = null;
                // The entry with this one title shows a dash placeholder, and every other summary
                // value shows "0".
                if (sp.Title == "充放电指示") sp.Value = "— —";
                else sp.Value = "0";
            }

            for (uint i = 0; i < cell.Length; i++)
            {
                DataApiClass.DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].Cell_Vol[i].Value = 0;
            }

            for (uint j = 0; j < temp.Length; j++)
            {
                DataApiClass.DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].Cell_Temp[j].Value = "0";
            }

            DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel1.Value = "0";
            DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel2.Value = "0";
            DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel3.Value = "0";

            for (uint i = 0; i < DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warn.Length; i++)
            {
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warn[i].Data.Value = "0";
            }

            // Uses the BCU's current BalaNum and BalanTemNum, so the counts match what
            // InitializeBalanceInfo labelled as long as they have not changed since.
            for (uint i = 0; i < DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].BalaNum; i++)
            {
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncSwitchStatus[i].Data = 0;
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncHitchStatus[i].Data = 0;
            }
            for (short i = 0; i < DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].BalanTemNum; i++)
            {
                DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].PassiveBalanceTemp[i].Value = "0";
            }
        }

        /// <summary>
        /// An instance field named like its class, so the DataApi.Dict_Bcu_Data and DataApi.Bcu_Id
        /// used in this class are read through this shared instance.
        /// </summary>
        private DataApiClass DataApi = DataApiClass.GetInstance;
        private Communication.Communication comm = Communication.Communication.GetInstance;
    }
}
