/*
 * Builds the UI bindings for a master unit and its slave boards. The constructor first calls
 * DataApi.Create_Bmu_Data once per board listed in SLAVE_GLOBAL_INFO.slaveBoard. InitialUI then
 * sizes flat arrays from the summed per-board counts and binds each element, through
 * REGIST_DATABASEDATA_VARIABLE, to a value in DataApi.Dict_Bmu_Data looked up by board number
 * starting at 1. MapInitializationVitalInfo separately lays four parameter lists end to end in
 * DataApi.Bcu_vitalData and fills the warn array, with the warn-rank and warn steps sharing one
 * running slot counter. ClearAllParam resets the values behind both sets of bindings.
 */
using System;
using static BMSTool.DataApiClass;
using System.Collections.Generic;

namespace BMSTool.UI
{
    public class DataUIManifestFormMaster
    {
        public UiParameter<string>[] pillarTemp;    // 从控柱温度 
        /// <summary>
        /// Three entries per board, stored as lost frames, then timeout, then connection-line
        /// warning.
        /// </summary>
        public UiSingleParameter<string>[] connet;
        public UiWarnByte[] mosSwitch;
        /// <summary>
        /// Flat across boards: board 1's cells come first, then board 2's, and so on; temp,
        /// PassiveBalanceTemp, balanceSwitch and balanceHitch use the same layout.
        /// </summary>
        public UiParameter<ushort>[] cell;
        public UiParameter<string>[] temp;
        /// <summary>
        /// Static, so every instance shares these three arrays and each InitialUI run replaces
        /// them.
        /// </summary>
        public static UiUlongParameter[] balanceSwitch;
        public static UiUlongParameter[] balanceHitch;
        public static UiParameter<string>[] PassiveBalanceTemp;
        public UiParameter<string>[] vitalInfo;
        /// <summary>
        /// Sized in MapInitializationVitalInfo; warn-rank entries take the first slots and warn
        /// entries follow them.
        /// </summary>
        public UiWarnRankParameter[] warn;
        /// <summary>
        /// InitialGlobalData runs first and passes board numbers 1..n to Create_Bmu_Data; InitialUI
        /// then reads Dict_Bmu_Data at those same numbers.
        /// </summary>
        public DataUIManifestFormMaster()
        {
            InitialGlobalData();
            InitialUI();
        }

        const uint NUMBER_WARN_BYTE = 40;
        private const uint REGISTER_TYPE_EVE_STRING = 0;  // 遥信奇数告警
        private const uint REGISTER_TYPE_ODD_STRING = 1;  // 遥信故障偶数告警  
        private const uint REGISTER_TYPE_WARN_BYTE = 2;   // 遥测数据

        private static readonly object syncBmuData = new object();

        /// <summary>
        /// 初始化 数据API中的存储全局信息
        /// </summary>
        public void InitialGlobalData()
        {
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {
                // The four DataApi counts are overwritten on each pass, so when Create_Bmu_Data
                // runs they hold only board i's values.
                DataApi.CellNum = SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber;
                DataApi.TempNum = SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber;
                DataApi.BalaNum = SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum;
                DataApi.BalanTemNum = SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp;
                // Board numbers start at 1 (i + 1), which is the key every Dict_Bmu_Data lookup in
                // this class uses.
                DataApi.Create_Bmu_Data(i + 1);
                }
        }
 
        #region 初始化用户界面类
        public void InitialUI()
        {
            short cellNum = 0, tempNum = 0, balaTemp = 0, balaNum = 0;
            uint index = 0;
            int board_num = SLAVE_GLOBAL_INFO.slaveBoard.Length;

            // Example: two boards with 12 and 8 cells give cellNum 20, so cell has 20 slots; board
            // 1 fills 0–11 and board 2 fills 12–19.
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {
                cellNum += SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber;
                tempNum += SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber;
                balaTemp += SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp;
                balaNum += SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum;
            }
            cell = new UiParameter<ushort>[cellNum];
            temp = new UiParameter<string>[tempNum];
            // Two slots per board (positive, then negative pillar temperature); connet below needs
            // three per board.
            pillarTemp = new UiParameter<string>[board_num*2];
            connet=new UiSingleParameter<string>[board_num*3];//通讯超时、通讯丢帧、连接线告警
            PassiveBalanceTemp = new UiParameter<string>[balaTemp];
            balanceSwitch = new UiUlongParameter[balaNum];
            balanceHitch  = new UiUlongParameter[balaNum];

            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber; j++)
                {
                    // For board index 1 and cell index 2 the title reads "BMU02#V003:", with the
                    // board number padded to two digits and the cell number to three.
                    string[] newArray = new string[] {
                        "BMU",
                        (i + 1).ToString("00"),
                        "#V",
                        (j + 1).ToString("000"),
                        ":"
                    };
                    string title = string.Concat(newArray);
                    // index is not reset between boards, which is what places each board's cells
                    // after the previous board's cells in cell.
                    REGIST_DATABASEDATA_VARIABLE<ushort>.REGISTER_MAP_PARAMETER(title, "", ref cell[index++], ref DataApi.Dict_Bmu_Data[(i + 1)].Cell_Vol[j]);
                }
            }

            // Each flat array is filled from slot 0, so index is reset before every group.
            index = 0;
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber; j++)
                {
                    string[] newArray = new string[] {
                        "BMU",
                        (i + 1).ToString("00"),
                        "#T",
                        (j + 1).ToString("000"),
                        ":"
                    };
                    string title = string.Concat(newArray);
                    REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(title, "", ref temp[index++], ref DataApi.Dict_Bmu_Data[(i + 1)].Cell_Temp[j]);
                }
            }

            index = 0;
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp; j++)
                {
                    // Both numbers are padded to two digits here, e.g. "M01#BT02:".
                    string[] newArray = new string[] {
                        "M",
                        (i + 1).ToString("00"),
                        "#BT",
                        (j + 1).ToString("00"),
                        ":"
                    };
                    string title = string.Concat(newArray);
                    REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(title, "", ref PassiveBalanceTemp[index++], ref DataApi.Dict_Bmu_Data[(i + 1)].PassiveBalanceTemp[j]);
                }
            }

            index = 0;

            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {
                // k is the 16-channel word that holds channel j inside BalanceSwitch, and it
                // restarts at 0 for each board.
                int k = 0;
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum; j++)
                {
                    // k goes up at j = 16, 32, ..., so it equals j / 16 and j - k*16 equals j %
                    // 16. Example: j = 17 gives k = 1 and position 1, the second channel of
                    // BalanceSwitch[1].
                    if ((j % 16 == 0) && (j != 0)) k++;
                    string[,] balanceName1 = new string[,] {
                        { "开关" },
                        {" S " }
                    };
                    // The row of balanceName1 picked by G.LANG_ID supplies the label text between
                    // the board and channel numbers.
                    string title = "BMU" + (i + 1).ToString("00") + balanceName1[G.LANG_ID, 0] + (j + 1).ToString("00");
                    // Each UI entry gets the word BalanceSwitch[k] and the position j - k*16
                    // within it, so 16 consecutive channels share one word.
                    REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(title, ref balanceSwitch[index++],(uint)(j-k*16),ref DataApi.Dict_Bmu_Data[(i + 1)].BalanceSwitch[k]);
                }
            }

            index = 0;

            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {

                int k = 0;
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum; j++)
                {
                    // Same word and position scheme as the switch loop, applied to BalanceHitch
                    // with its own label row.
                    if ((j % 16 == 0) && ( j != 0)) k++;
                    string[,] balanceName2 = new string[,] {
                        { "故障" },
                        {" Err "}
                    };
                    string title = "BMU" + (i + 1).ToString("00") + balanceName2[G.LANG_ID, 0] + (j + 1).ToString("00");
                    REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(title, ref balanceHitch[index++], (uint)(j - k * 16), ref DataApi.Dict_Bmu_Data[(i + 1)].BalanceHitch[k]);
                }
            }
            
            index = 0;
            // Pillar temperatures and link states come as one set per board, so these loops run
            // over board_num rather than over a per-board count.
            for (int m = 0; m < board_num; m++)
            {
                 // 正极温度
                string[,] slaveTemp = new string[,]
                    {
                        { "从控","正极温度","负极温度"},
                        { "Slave ", " Posi T", " Neg T" }
                    };
                
                // Each board adds its positive-terminal entry and then its negative-terminal entry
                // to pillarTemp, both with the unit ℃.
                string title1 = slaveTemp[G.LANG_ID, 0] + (m + 1).ToString() + slaveTemp[G.LANG_ID, 1];
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(title1, "℃", ref pillarTemp[index++], ref DataApi.Dict_Bmu_Data[(m + 1)].AnodeTemp);
                string title2 = slaveTemp[G.LANG_ID, 0] + (m + 1).ToString() + slaveTemp[G.LANG_ID, 2];
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(title2, "℃",ref pillarTemp[index++] , ref DataApi.Dict_Bmu_Data[(m + 1)].CathodeTemp );

            }

            index = 0;
            for (int m = 0; m < board_num; m++)
            {
                string[,] slaveTemp = new string[,]
                    {
                        { "从控","通信超时","通信丢帧","连接线告警"},
                        { "Slave ", " Comm Timeout", " Lost Frames", " Conn Line Warn" }
                    };

                string title1 = slaveTemp[G.LANG_ID, 0] + (m + 1).ToString() + slaveTemp[G.LANG_ID, 1];
                string title2 = slaveTemp[G.LANG_ID, 0] + (m + 1).ToString() + slaveTemp[G.LANG_ID, 2];
                string title3 = slaveTemp[G.LANG_ID, 0] + (m + 1).ToString() + slaveTemp[G.LANG_ID, 3];

                // New Variable objects for the three link states are stored on the board here and
                // then passed to the wrapper constructors; ClearAllParam later resets these same
                // fields.
                DataApi.Dict_Bmu_Data[m + 1].CorrespondLoose = new Variable<string>();
                DataApi.Dict_Bmu_Data[m + 1].CorrespondVoverTime = new Variable<string>();
                DataApi.Dict_Bmu_Data[m + 1].CorrespondSimple = new Variable<string>();

                // Storage order differs from title numbering: each board's three slots hold lost
                // frames (title2), then timeout (title1), then connection-line warning (title3).
                connet[index] = new CorrespondingLooseFrame(DataApi.Dict_Bmu_Data[(m + 1)].CorrespondLoose, 12);
                connet[index++].Title = title2;
                connet[index] = new CorrespondingOverTime(DataApi.Dict_Bmu_Data[(m + 1)].CorrespondVoverTime, 11);
                connet[index++].Title = title1;
                connet[index] = new ConnectionAndSimpleWarn(DataApi.Dict_Bmu_Data[(m + 1)].CorrespondSimple);
                connet[index++].Title = title3;
            }
        }
        #endregion
   
        /// <summary>
        /// 初始化充放电状态信息
        /// </summary>
        /// <param name="paraListNormal"></param>
        /// <param name="para"></param>
        /// <param name="paraOffset"></param>
        /// <returns></returns>
        private int InitializeChargeStateInfo(List<Parameter> paraListNormal, Parameter[] para, int paraOffset)
        {
            // Each list entry gets a new Parameter with its own Variable<string>, so the
            // registered UI entry is bound to this new Data and not to the list entry's Data.
            Parameter[] paraData = new Parameter[paraListNormal.Count];
            for (int i = 0; i < paraListNormal.Count; i++)
            {
                paraData[i] = new Parameter();
                paraData[i].Data = new Variable<string>();
            }

            // Replaces the array InitialUI built with one UI entry per list item.
            this.pillarTemp = new UiParameter<string>[paraListNormal.Count];

            uint index = 0;
            for (int i = 0; i < paraListNormal.Count; i++)
            {
                // Only HexFlag, Addr and Cluster are copied from the source entry; title and unit
                // go to the UI registration only.
                paraData[index].HexFlag = paraListNormal[i].HexFlag;
                paraData[index].Addr = paraListNormal[i].Addr;
                paraData[index].Cluster = paraListNormal[i].Cluster;
                string title = paraListNormal[i].Title;
                string text = paraListNormal[i].Unit;
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(title, text, ref this.pillarTemp[i], ref paraData[index++].Data);
            }
            // The block is copied into para at paraOffset and its length is returned, so the
            // caller can advance its offset by the return value.
            paraData.CopyTo(para, paraOffset);

            return paraData.Length;
        }

        /// <summary>
        /// 开关状态信息初始化
        /// </summary>
        /// <param name="paraListNormal"></param>
        /// <param name="para"></param>
        /// <param name="paraOffset"></param>
        /// <returns></returns>
        private int InitializeSwitchInfo(List<Parameter> paraListNormal, Parameter[] para, int paraOffset)
        {
            Parameter[] paraData = new Parameter[paraListNormal.Count];
            for (int i = 0; i < paraListNormal.Count; i++)
            {
                paraData[i] = new Parameter();
                paraData[i].Data = new Variable<string>();
            }

            this.mosSwitch = new UiWarnByte[paraListNormal.Count];

            uint index = 0;
            for (int i = 0; i < paraListNormal.Count; i++)
            {
                paraData[index].HexFlag = paraListNormal[i].HexFlag;
                paraData[index].Addr =  paraListNormal[i].Addr;
                paraData[index].Cluster = paraListNormal[i].Cluster;
                string title = paraListNormal[i].Title;
                REGIST_DATABASEDATA_VARIABLE<byte>.REGISTER_MAP_PARAMETER(title, ref this.mosSwitch[i], ref paraData[index++].Data);
            }
            paraData.CopyTo(para, paraOffset);

            return paraData.Length;
        }

        /// <summary>
        /// Unlike the other initializers, this one also copies the scaling fields (Offset, RerNum,
        /// Factor), the title and the unit into the stored Parameter, and it writes at index 0 of
        /// para.
        /// </summary>
        private int InitializeVitalInfo(List<Parameter> paraListNormal, Parameter[] para)
        {
            Parameter[] paraData = new Parameter[paraListNormal.Count];
            for (int i = 0; i < paraListNormal.Count; i++)
            {
                paraData[i] = new Parameter();
                paraData[i].Data = new Variable<string>();
            }

            this.vitalInfo = new UiParameter<string>[paraListNormal.Count];

            uint index = 0;
            for (int i = 0; i < paraListNormal.Count; i++)
            {
                paraData[index].HexFlag = paraListNormal[i].HexFlag;
                paraData[index].Offset = paraListNormal[i].Offset;
                paraData[index].RerNum = paraListNormal[i].RerNum;
                paraData[index].Factor = paraListNormal[i].Factor;
                paraData[index].Addr =  paraListNormal[i].Addr;
                paraData[index].Cluster = paraListNormal[i].Cluster;
                paraData[index].Title = paraListNormal[i].Title;
                paraData[index].Unit = paraListNormal[i].Unit;

                string title = paraListNormal[i].Title;
                string text = paraListNormal[i].Unit;
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(title, text, ref this.vitalInfo[i], ref paraData[index++].Data);
            }

            // The offset is fixed at 0, so this block has to be first; MapInitializationVitalInfo
            // calls it before the others.
            paraData.CopyTo(para, 0);
            return paraData.Length;
        }

        /// <summary>
        /// 遥信奇数告警初始化
        /// 配置系统参数时调用，包括：单体电压，单体温度，漏电电流，母线电压等信息的二级级告警
        /// 告警情况下判断参数的越限情况，存储参数限值和参数极值
        /// </summary>
        /// <param name="paraList"></param>
        /// <param name="warnBitList"></param>
        /// <param name="para"></param>
        /// <param name="paraOffset"></param>
        /// <param name="warnNumCount"></param>
        /// <param name="warnNum"></param>
        /// <returns></returns>
        private int InitializeWarnRankInfo(List<Parameter> paraList, List<Parameter> warnBitList, Parameter[] para, int paraOffset, ref int warnNumCount, Dictionary<string, uint> warnNum)
        {
           
            // paraList is read in groups of three, so it needs at least 3 ×
            // warnNum["WarnRankRegister"] entries; slots past that keep only their new Variable.
            Parameter[] paraData = new Parameter[paraList.Count];
            for (int i = 0; i < paraList.Count; i++)
            {
                paraData[i] = new Parameter();
                paraData[i].Data = new Variable<string>();
            }

            uint index = 0;
            uint wcount = 0;

            // warnNum must contain "WarnRankRegister" and a "WarnRankGroup{n}NUM" key for each
            // register n, or the dictionary lookup throws KeyNotFoundException.
            for (uint wrindex = 0; wrindex < warnNum["WarnRankRegister"]; wrindex++)
            {
                paraData[index].Addr =   paraList[(int)index].Addr;
                paraData[index].Cluster = paraList[(int)index].Cluster;

                paraData[index + 1].Addr = paraList[(int)index + 1].Addr;
                paraData[index + 1].Cluster = paraList[(int)index + 1].Cluster;

                paraData[index + 2].Addr = paraList[(int)index + 2].Addr;
                paraData[index + 2].Cluster = paraList[(int)index + 2].Cluster;

                // wcount walks warnBitList in order across all registers, so its entries must be
                // listed register by register, with group sizes matching the NUM values.
                for (uint n = 0; n < warnNum["WarnRankGroup" + wrindex.ToString() + "NUM"]; n++)
                {
                    // Each warning is bound to all three Data variables of its register group and
                    // takes the bit entry's Value as an integer argument; warnNumCount moves to
                    // the next slot of warn, and that slot count is shared with the caller.
                    REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(warnBitList[(int)wcount].Title, ref warn[warnNumCount], (uint)System.Convert.ToInt32(warnBitList[(int)wcount].Value),
                        ref paraData[index].Data, ref paraData[index + 1].Data, ref paraData[index + 2].Data);
                    warnNumCount++;
                    wcount++;
                }
                // Example: with two rank registers, the first uses paraData 0–2 and the second
                // uses 3–5.
                index += 3;
            }
            paraData.CopyTo(para, paraOffset);

            return paraData.Length;
        }

        /// <summary>
        /// 遥信故障偶数初始化
        /// 配置系统参数时调用
        /// BMS自身等故障信息可以在这里填写
        /// </summary>
        /// <param name="paraList"></param>
        /// <param name="warnBitList"></param>
        /// <param name="para"></param>
        /// <param name="paraOffset"></param>
        /// <param name="warnNumCount"></param>
        /// <param name="warnNum"></param>
        /// <returns></returns>
        private int InitializeWarnInfo(List<Parameter> paraList, List<Parameter> warnBitList, Parameter[] para, int paraOffset, ref int warnNumCount, Dictionary<string, uint> warnNum)
        {
            Parameter[] paraData = new Parameter[paraList.Count];
            for (int i = 0; i < paraList.Count; i++)
            {
                paraData[i] = new Parameter();
                paraData[i].Data = new Variable<string>();
            }

            uint wcount = 0;
            for (uint wrindex = 0; wrindex < warnNum["WarnRegister"]; wrindex++)
            {
                // Here each register has a single Parameter, indexed directly by wrindex.
                paraData[wrindex].Addr = paraList[(int)wrindex].Addr;
                paraData[wrindex].Cluster = paraList[(int)wrindex].Cluster;
                // A missing "WarnGroup{n}NUM" key means register n has no warnings, but its
                // address is still stored above; the "WarnRegister" key itself must exist.
                if (warnNum.ContainsKey("WarnGroup" + wrindex.ToString() + "NUM"))
                {
                    for (uint n = 0; n < warnNum["WarnGroup" + wrindex.ToString() + "NUM"]; n++)
                    {
                        // The same Data variable is passed in all three positions, since a
                        // register here has one parameter rather than three.
                        REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(warnBitList[(int)wcount].Title, ref warn[warnNumCount],
                            Convert.ToUInt32(warnBitList[(int)wcount].Value), ref paraData[wrindex].Data, ref paraData[wrindex].Data, ref paraData[wrindex].Data);
                        warnNumCount++;
                        wcount++;
                    }
                }
            }
            paraData.CopyTo(para, paraOffset);

            return paraData.Length;
        }

        public void MapInitializationVitalInfo(List<Parameter>[] param_list, List<Parameter>[] paramWarnList, Dictionary<string, uint> warnNum)
        {
            // All four lists must be non-null, because each Count is read even when a list is
            // empty.
            int num = (param_list[0]).Count + (param_list[1]).Count + (param_list[2]).Count + (param_list[3]).Count;

            // Records how many leading entries of Bcu_vitalData are the plain vital values.
            DataApiClass.Bcu_vitalDataNormalNum = (param_list[0]).Count;
            DataApi.Bcu_vitalData = new Parameter[num];

            // The warn array holds both warn-rank and warn entries; if both lists are null, no
            // branch runs and warn keeps its earlier array.
            if (paramWarnList[1] != null && paramWarnList[2] != null) warn = new UiWarnRankParameter[paramWarnList[1].Count + paramWarnList[2].Count];
            else if (paramWarnList[1] == null) warn = new UiWarnRankParameter[paramWarnList[2].Count];
            else if (paramWarnList[2] == null) warn = new UiWarnRankParameter[paramWarnList[1].Count];

            int count = 0;
            int warnCount = 0;
            // Blocks are laid out as vital, warn-rank (list 2), warn (list 1), then switch (list
            // 3), each starting at the running count. Example: lists of 5, 4, 6 and 3 entries give
            // vital 0–4, rank 5–10, warn 11–14 and switch 15–17 in an array of 18.
            if ((param_list[0]).Count != 0)
            {
                count += this.InitializeVitalInfo(param_list[0], DataApi.Bcu_vitalData);
            }
            if ((param_list[2]).Count != 0)
            {
                // Warn-rank runs before warn, so through the shared warnCount the rank warnings
                // take the first slots of warn.
                count += this.InitializeWarnRankInfo(param_list[2], paramWarnList[2], DataApi.Bcu_vitalData, count, ref warnCount, warnNum);
            }
            if ((param_list[1]).Count != 0)
            {
                count += this.InitializeWarnInfo(param_list[1], paramWarnList[1], DataApi.Bcu_vitalData, count, ref warnCount, warnNum);
            }
            if ((param_list[3]).Count != 0)
            {
                count += this.InitializeSwitchInfo(param_list[3], DataApi.Bcu_vitalData, count);
            }
        }

        /// <summary>
        /// 清除Data中的所有参数
        /// </summary>
        public void ClearAllParam()
        {
            // Parameters with a null value are skipped; clearing continues with the rest, including
            // all the board data.
            foreach (var var in DataApi.Bcu_vitalData)
            {
                if (var.Data.Value == null)
                {
                    continue;
                }
                // Every non-null vital value, including the warn and switch register values, is
                // set to the string "0".
                var.Data.Value = "0";
            }
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
            {
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber; j++)
                {
                    // Each inner loop stops when the board key exceeds the dictionary's entry
                    // count or the configured count exceeds the stored array, so a count mismatch
                    // ends that loop early.
                    if ((i + 1) > DataApi.Dict_Bmu_Data.Count)
                        break;
                    if (j >= DataApi.Dict_Bmu_Data[(i + 1)].Cell_Vol.Length)
                        break;

                    DataApi.Dict_Bmu_Data[(i + 1)].Cell_Vol[j].Value = 0;
                }

                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber; j++)
                {
                    if ((i + 1) > DataApi.Dict_Bmu_Data.Count)
                        break;
                    if (j >= DataApi.Dict_Bmu_Data[(i + 1)].Cell_Temp.Length)
                        break;

                    DataApi.Dict_Bmu_Data[(i + 1)].Cell_Temp[j].Value = "0";
                }

                int k = 0;
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum; j++)
                {
                    // This uses the same k = j / 16 word index as InitialUI; each word is zeroed
                    // once per channel it holds, which clears all of its positions.
                    if ((j % 16 == 0) && (j !=0)) k++;
                    if ((i + 1) > DataApi.Dict_Bmu_Data.Count)
                        break;
                    if (k >= DataApi.Dict_Bmu_Data[(i + 1)].BalanceSwitch.Length)
                        break;
                    DataApi.Dict_Bmu_Data[(i + 1)].BalanceSwitch[k].Value = 0;
                    DataApi.Dict_Bmu_Data[(i + 1)].BalanceHitch[k].Value = 0;
                }
                for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp; j++)
                {
                    if ((i + 1) > DataApi.Dict_Bmu_Data.Count)
                        break;
                    if (j >= DataApi.Dict_Bmu_Data[(i + 1)].PassiveBalanceTemp.Length)
                        break;
                    DataApi.Dict_Bmu_Data[(i + 1)].PassiveBalanceTemp[j].Value = "0";
                }
                // Pillar temperatures and the timeout and lost-frame states return to "0"; the
                // connection-line state returns to an empty string.
                DataApi.Dict_Bmu_Data[(i + 1)].AnodeTemp.Value = "0";
                DataApi.Dict_Bmu_Data[(i + 1)].CathodeTemp.Value = "0";
                DataApi.Dict_Bmu_Data[(i + 1)].CorrespondLoose.Value = "0";
                DataApi.Dict_Bmu_Data[(i + 1)].CorrespondVoverTime.Value = "0";
                DataApi.Dict_Bmu_Data[(i + 1)].CorrespondSimple.Value = "";

                // These four DataApi values sit inside the board loop, so they are reset once per
                // board, and not at all when there are no boards.
                DataApi.prepareStatus.Value = 0;
                DataApi.chargeRequire.Value = 0;
                DataApi.chargeUnload.Value = 0;
                DataApi.chargeUnload1 = 0;
            }

        }
    }
}
