/*
 * Builds the UI entries for the selected slave board's active-balance page by pairing each array
 * element with a value in that board's DataApi entry through
 * REGIST_DATABASEDATA_VARIABLE.REGISTER_MAP_PARAMETER. The constructor builds the cell voltage,
 * temperature, current and disconnect arrays and titles the module and status entries, all for the
 * board in SLAVE_GLOBAL_INFO.present_BmuId. MapInitializationVitalInfo then builds the shared
 * balanceV20_Class.Data.vitalData array and the warning entries from lists loaded from
 * configuration. ClearAllParam is static and resets that shared data and the board's values to
 * their not-received or default markers.
 */
using System.Collections.Generic;
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using BMSTool.Communication;

namespace BMSTool.UI
{
    public class ActiveBalanceInfoMap
    {
        /// <summary>
        /// Sized from the DataApi-wide module count rather than from the selected board's entry,
        /// and, being static, shared by every instance.
        /// </summary>
        public static volatile short[] balanceStatusData = 
            new short[DataApiClass.DataApi.ActiveBalncModuleNum];

        /// <summary>
        /// Each array below is filled by REGISTER_MAP_PARAMETER calls that pair an element with a
        /// value of the selected board's data; warn and warnRank stay null until
        /// MapInitializationVitalInfo allocates them.
        /// </summary>
        public UiWarnRankParameter[] warn;
        public UiWarnRankParameter[] warnRank;
        public UiWarnRankParameter[] disconnect;
        public UiParameter<ushort>[] cell;
        public UiParameter<String>[] temp;
        public UiParameter<String>[] current;
        private Communication.Communication comm = Communication.Communication.GetInstance;

        /// <summary>
        /// Every builder indexes Dict_Bmu_Data by SLAVE_GLOBAL_INFO.present_BmuId, so that board's
        /// entry must exist before construction or the lookup throws.
        /// </summary>
        public ActiveBalanceInfoMap()
        {
            InitialVolInfo();
            InitialTempInfo();
            InitialCurInfo();
            InitializeDisconnectInfo();
            InitialOtherPara();
        }

        /// <summary>
        /// Each rank register takes three consecutive paraList entries, whose Data variables are
        /// all handed to every bit of that group. Example: WarnRankRegister 2, WarnRankGroup0NUM 3,
        /// WarnRankGroup1NUM 2 pairs entries 0 to 2 with bits 0 to 2 and entries 3 to 5 with bits 3
        /// and 4. warnNumCount is passed by ref so the caller's numbering of warnRank continues
        /// across calls. paraList needs at least three entries per register, and warnBitList one
        /// per bit.
        /// </summary>
        private int InitializeWarnRankInfo(List<Parameter> paraList, List<Parameter> warnBitList, Parameter[] para, int paraOffset, ref int warnNumCount, Dictionary<string, uint> warnNum)
        {
            Parameter[] tempList = new Parameter[paraList.Count];
            for (int i = 0; i < paraList.Count; i++)
            {
                tempList[i] = new Parameter();
                tempList[i].Data = new Variable<string>();
            }
            int j = 0;
            // iWarnBitCnt is not reset per group, so bit entries are consumed in order across all
            // groups.
            for (int iWarnGroupCnt = 0, iWarnBitCnt = 0; iWarnGroupCnt < warnNum["WarnRankRegister"]; iWarnGroupCnt++)
            {
                tempList[j].Addr = paraList[j].Addr;
                tempList[j].Cluster = paraList[j].Cluster;
                tempList[j+1].Addr = paraList[j+1].Addr;
                tempList[j+1].Cluster = paraList[j+1].Cluster;
                tempList[j+2].Addr = paraList[j+2].Addr;
                tempList[j+2].Cluster = paraList[j+2].Cluster;
                for (int iWarnGroupNum = 0; iWarnGroupNum < warnNum["WarnRankGroup" + iWarnGroupCnt + "NUM"]; iWarnGroupNum++)
                {
                    REGIST_DATABASEDATA_VARIABLE<Decimal>.REGISTER_MAP_PARAMETER(warnBitList[iWarnBitCnt].Title, ref warnRank[warnNumCount], (uint)Convert.ToInt32(warnBitList[iWarnBitCnt].Value), ref tempList[j].Data, ref tempList[j + 1].Data, ref tempList[j + 2].Data);
                    warnNumCount++;
                    iWarnBitCnt++;
                }
                j += 3;
            }
            // The return value is paraList.Count, the number of slots written into para starting
            // at paraOffset, so the caller can advance its offset; it is not the number of bits
            // registered.
            tempList.CopyTo(para, paraOffset);
            return tempList.Length;
        }

        /// <summary>
        /// Each warn register uses one paraList entry whose Data starts as "NO_RECV", and every bit
        /// of that group gets that one variable three times. j runs across all groups and indexes
        /// both warnBitList and warn, so warn must hold one slot per bit in total.
        /// </summary>
        private int InitializeWarnInfo(List<Parameter> paraList, List<Parameter> warnBitList, Parameter[] para, int paraOffset, Dictionary<string, uint> warnNum)
        {
            Parameter[] tempList = new Parameter[paraList.Count];
            for (int i = 0; i < paraList.Count; i++)
            {
                tempList[i] = new Parameter();
                tempList[i].Data = new Variable<string>();
                tempList[i].Data.Value = "NO_RECV";
            }
            int j = 0;
            for (int iWarnGroupCnt = 0; iWarnGroupCnt < warnNum["WarnRegister"]; iWarnGroupCnt++)
            {
                tempList[iWarnGroupCnt].Addr = paraList[iWarnGroupCnt].Addr;
                // The cluster comes from the board's device id (board id plus 3) instead of from
                // paraList.
                tempList[iWarnGroupCnt].Cluster = comm.R_Cluster_From_DevId((uint)(SLAVE_GLOBAL_INFO.present_BmuId + 3));

                // A group with no WarnGroupNNUM key registers no bits and leaves j where it is, so
                // the next group's bits start at the same index.
                if (warnNum.ContainsKey("WarnGroup" + iWarnGroupCnt + "NUM"))
                {
                    for (int iWarnGroupNum = 0; iWarnGroupNum < warnNum["WarnGroup" + iWarnGroupCnt + "NUM"]; iWarnGroupNum++)
                    {
                        REGIST_DATABASEDATA_VARIABLE<Decimal>.REGISTER_MAP_PARAMETER(warnBitList[j].Title,
                            ref warn[j],
                            Convert.ToUInt32(warnBitList[j].Value),
                            ref tempList[iWarnGroupCnt].Data, ref tempList[iWarnGroupCnt].Data, ref tempList[iWarnGroupCnt].Data);
                        j++;
                    }
                }
            }
            tempList.CopyTo(para, paraOffset);
            return tempList.Length;
        }

        private void InitializeDisconnectInfo()
        {
            // One entry more than the cell count: with 12 cells, entries J0 to J12 take bit
            // indexes 0 to 12 of balnc_disconnect.
            disconnect = new UiWarnRankParameter[DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ActiveBalncCellNum + 1];
            for (uint i = 0; i < (uint)disconnect.Length; i++)
            {
                string title = "J" + i;
                REGIST_DATABASEDATA_VARIABLE<Decimal>.REGISTER_MAP_PARAMETER(title, ref disconnect[i], i,
                    ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balnc_disconnect,
                    ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balnc_disconnect,
                    ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balnc_disconnect);
            }
        }

        private void InitialVolInfo()
        {
            // Titles number from 1, so element 0 is 电池1, and each element is paired with the same
            // index of activeBalnc_Vol.
            cell = new UiParameter<UInt16>[DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ActiveBalncCellNum];          //电池信息 动态
            for (uint i = 0; i < (uint)cell.Length; i++)
            {
                string title = "电池" + (i + 1);
                REGIST_DATABASEDATA_VARIABLE<UInt16>.REGISTER_MAP_PARAMETER(title, "", ref cell[i], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Vol[i]);
         
            }

        }
        private void InitialTempInfo()
        {
            temp = new UiParameter<String>[DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ActiveBalncTempNum];      //温度信息 动态
            for (uint i = 0; i < (uint)temp.Length; i++)
            {
                string title = "温度" + (i + 1);
                REGIST_DATABASEDATA_VARIABLE<String>.REGISTER_MAP_PARAMETER(title, "", ref temp[i], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Temp[i]);
            }

        }
        private void InitialCurInfo()
        {
            // A single current entry, paired with activeBalnc_Cur[0].
            current = new UiParameter<String>[1];    //电流信息 动态
            for (uint i = 0; i < (uint)current.Length; i++)
            {
                string title = "电流";
                REGIST_DATABASEDATA_VARIABLE<String>.REGISTER_MAP_PARAMETER(title, "", ref current[i], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Cur[i]);
            }

        }
        /// <summary>
        /// vitalData gets one slot for every parameter in the four lists, but only list 1 is mapped
        /// here, at offset 0; the remaining slots stay null, which ClearAllParam's loop relies on.
        /// param_list needs at least four lists and paramWarnList at least three.
        /// </summary>
        public void MapInitializationVitalInfo(List<Parameter>[] param_list, List<Parameter>[] paramWarnList, Dictionary<string, uint> warnNum)
        {
            uint total = (uint)(param_list[0].Count + param_list[1].Count + param_list[2].Count + param_list[3].Count);
            balanceV20_Class.Data.vitalData = new Parameter[total];
            if (paramWarnList[1] != null) warn = new UiWarnRankParameter[paramWarnList[1].Count];
            if (paramWarnList[2] != null) warnRank = new UiWarnRankParameter[paramWarnList[2].Count];
            int vitalDataOffset = 0;
            if (param_list[1].Count != 0)
            {
                vitalDataOffset += InitializeWarnInfo(param_list[1], paramWarnList[1], balanceV20_Class.Data.vitalData, vitalDataOffset, warnNum);
            }
        }

        public void InitialOtherPara()
        {
            string[] moduleColor = { "#FFCACA", "#FFFFB0", "#B0FFFF" };
       
            // With three modules, entries 0 to 2 are titled UA1 to UA3.
            for (byte i = 0; i < DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ActiveBalncModuleNum; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_modules[i].Title = "UA" + (i + 1);
            }
            // The UC1 slot sits at the DataApi-wide module count, after the per-board UA entries.
            DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_modules[DataApiClass.DataApi.ActiveBalncModuleNum].Title = "UC1";
            for (byte i = 0; i < DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ActiveBalncModuleNum; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_status[i].Title = "UA" + (i + 1);
            }
            DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_status[DataApiClass.DataApi.ActiveBalncModuleNum].Title = "UC1";
        }

        /// <summary>
        /// A null Value on the first vitalData entry means the mapping was never built, and the
        /// method returns without resetting anything. Null entries past list 1 end the loop.
        /// </summary>
        public static void ClearAllParam()
        {
            bool endVital = true;
            foreach (Parameter data in balanceV20_Class.Data.vitalData)
            {
                // Null vitalData elements only follow the mapped list, so the first one ends the loop.
                if (data == null) break;
                if (endVital && data.Data.Value == null) return;
                data.Data.Value = "NO_RECV";
                endVital = false;
            }
            // Once the vital data is reset, every value of the selected board is set back to its
            // default.
            for (uint i = 0; i < DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Vol.Length; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Vol[i].Value = 0;
            }

            for (uint i = 0; i < DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Temp.Length; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Temp[i].Value = "0";
            }

            for (uint i = 0; i < DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Cur.Length; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].activeBalnc_Cur[i].Value = "0";
            }
            // The bound is inclusive so the UC1 slot at index ActiveBalncModuleNum is reset too;
            // 255 is written to both Data and Value of every module and status entry.
            for (byte i = 0; i <= DataApiClass.DataApi.ActiveBalncModuleNum; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_modules[i].Data = 255;
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_modules[i].Value = 255;
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_status[i].Data = 255;
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_status[i].Value = 255;
            }
            // Disconnect returns to the not-received marker, period and stage to 3, and the matrix
            // switch to all bits set.
            DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balnc_disconnect.Value = "NO_RECV";
            DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].work_period.Data = 3;
            DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].work_stage.Data = 3;
            DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].matrixSwitch.Data = 65535;
            balanceV20_Class.Data.balanceFaultId = "";
        }
    }
}
