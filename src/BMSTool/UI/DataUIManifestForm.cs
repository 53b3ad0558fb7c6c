/*
 * Binds display parameters for the board selected by SLAVE_GLOBAL_INFO.present_BmuId to that
 * board's entry in DataApi.Dict_Bmu_Data. The constructor runs InitialMap once, and it registers
 * cell voltage and temperature lists sized from slaveBoard, difference and balance-temperature
 * lists, eleven warning flags, six alarm-rank rows, fourteen key readings, and the titles of 60
 * balance switches and states. Captions are picked by LANG_GLOBAL.LANG_ID. ReInitial_Factor
 * rebuilds only the cell and temperature lists, and ClearAllParam writes zeros into the same
 * board's source values. passiveTemp and static_cell_Dvalue are static, so each new instance
 * re-registers them for whichever board is current.
 */
using BMSTool;
using System;

namespace BMSTool.UI
{ 
    class DataUIManifestForm
    {
        /// <summary>
        /// Next free slot in warnStatus. It starts at 0 and is advanced by post-increment at each
        /// warning registration, so it ends at 11, equal to NUMBER_WARN_BYTE.
        /// </summary>
        private uint warn_NumCount = 0;
        /// <summary>
        /// Next free slot in warnRankStatus, ending at 6 after the six rank registrations.
        /// </summary>
        private int warnRank_NumCount = 0;
        /// <summary>
        /// Next free slot in vital_para, ending at 14 after the key-reading registrations.
        /// </summary>
        private uint vital_NumCount = 0;

        /// <summary>
        /// Sizes warnStatus and must equal the number of warning registrations in InitialMap, or
        /// warn_NumCount++ indexes past the array end.
        /// </summary>
        private const uint NUMBER_WARN_BYTE = 11;

        /// <summary>
        /// Sizes warnRankStatus and must match the six rank registrations.
        /// </summary>
        private const uint NUMBER_WARN_RANK_BYTE = 6;

        /// <summary>
        /// Sizes vital_para and must match the fourteen key-reading registrations.
        /// </summary>
        private const uint NUMBER_VITAL_INFO = 14;

        /// <summary>
        /// Each entry is paired with static_cell_Dvalue at the same index, and both arrays hold 12.
        /// </summary>
        public UiParameter<ushort>[] cell_Dvalue = new UiParameter<ushort>[12];    //压差
        /// <summary>
        /// Static, so every instance and SlavePassiveBalanceInfo share one array. Its length of 25
        /// also bounds the PassiveBalanceTemp indices used in InitialMap and ClearAllParam.
        /// </summary>
        public static UiParameter<string>[] passiveTemp = new UiParameter<string>[25];//均衡温度

        public UiUlongParameter[] warnStatus = new UiUlongParameter[NUMBER_WARN_BYTE];//警告状态
        /// <summary>
        /// A new Variable is created for every entry on each InitialMap, so registrations made by
        /// earlier instances point at replaced objects.
        /// </summary>
        public static Variable<ushort>[] static_cell_Dvalue = new Variable<ushort>[12];
        public UiWarnRankParameter[] warnRankStatus = new UiWarnRankParameter[NUMBER_WARN_RANK_BYTE];  //报警等级

        public UiParameter<string>[] vital_para = new UiParameter<string>[NUMBER_VITAL_INFO];  //关键信息

        /// <summary>
        /// Stays null until InitialMap or ReInitial_Factor runs. Its length comes from slaveBoard's
        /// cellNumber.
        /// </summary>
        public UiParameter<ushort>[] cell;  //电压
        /// <summary>
        /// Stays null until InitialMap or ReInitial_Factor runs. Its length comes from slaveBoard's
        /// tempNumber.
        /// </summary>
        public UiParameter<string>[] temp;  //温度

        public const byte ONE_FRAME_BALANCE_NUMBER = 56; /*帧均衡数值*/
        public const uint NUMBER_PASSIVE_SWITCH = 60; /*被动均衡开关*/
        public const uint NUMBER_PASSIVE_STATE = 60; /*被动均衡状态*/


        private const uint REGISTER_TYPE_EVE_STRING = 0;
        private const uint REGISTER_TYPE_ODD_STRING = 1;
        private const uint REGISTER_TYPE_WARN_BYTE = 2;

        DataApiClass DataApi = DataApiClass.GetInstance;


        public DataUIManifestForm()
        {
            // Binding is attempted only once per instance, with no retry if the board was absent
            // at construction.
            InitialMap();
        }

        private void InitialMap()               //进行绑定
        {
            // Without an entry for the current board nothing is registered, and cell and temp stay
            // null.
            if (DataApiClass.DataApi.Dict_Bmu_Data.ContainsKey(SLAVE_GLOBAL_INFO.present_BmuId))
            {
                // Both calls index slaveBoard with present_BmuId - 1, so slaveBoard must already
                // be allocated with a non-null entry there.
                Initail_Voltage();
                Initial_Temperature();
                for (uint i = 0; i < static_cell_Dvalue.Length; i++)
                {
                    // Row 0 holds the Chinese caption and row 1 the English one, so LANG_ID must
                    // be 0 or 1. With LANG_ID 1 and i 0, the title is "Vol Diff1".
                    String[,] show = { { "压差" }, { "Vol Diff" } };
                    String str = show[LANG_GLOBAL.LANG_ID, 0] + (i + 1);

                    static_cell_Dvalue[i] = new Variable<ushort>();
                    // Pairs the UI slot cell_Dvalue[i] with the newly created
                    // static_cell_Dvalue[i], not with a value from the board entry.
                    REGIST_DATABASEDATA_VARIABLE<ushort>.REGISTER_MAP_PARAMETER(str, "", ref cell_Dvalue[i], ref static_cell_Dvalue[i]);
                }

                for (uint i = 0; i < passiveTemp.Length; i++)
                {
                    String[,] show = { { "均衡温度" }, { "BalanceTp" } };
                    String str = show[LANG_GLOBAL.LANG_ID, 0] + (i + 1);
                    // i runs to 24, so the board's PassiveBalanceTemp array must hold at least 25
                    // entries.
                    REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(str, "", ref passiveTemp[i], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].PassiveBalanceTemp[i]);//均衡温度
                }

                /*数据总览状态栏初始化*/
                String[,] show_17 = { { "6803_3故障", "6803_4故障", "6803_5故障", "极耳温度报警", "线束故障", "均衡故障", "内部通信故障", "6803_1故障", "6803_2故障", "EEPROM故障", "均衡温度采样" }, 
                                    { "6803_3 Err", "6803_4 Err", "6803_5 Err", "Lug Temp Err", "Samp Line Err", "Balance Err", "Comm Err","6803_1 Err", "6803_2 Err", "EEPROM Err", "Bal Temp Sap"} };
                String[,] show_18 = { { "单体高电压报警", "单体低电压报警", "单体压差报警", "温度高报警", "温度低报警", "温度差报警" }, { "Cell Vol High", "Cell Low High", "Cell Val Diff", "Temp High", "Temp Low", "Temp Diff" } };
                /*关键信息初始化*/
                String[,] show_11 = { { "总电流", "最大电压", "最小电压", "最大电压编号", "最小电压编号", "最高温度", "最低温度", "最高温度编号", "最低温度编号", "正极温度", "负极温度", "BMU温度", "平均温度", "SOC" },
                                       {"Total Current", "Max Cell Vol", "min Cell Vol", "Max Cell Vol Num", "Min Cell Val Num","Max Temp", "Min Temp", "Max Temp Num", "Min Temp Num", "Anode Temp", "Cathode Temp", "BMU Temp","Avg Temp", "SOC" } };


                // The post-increment passes the current slot and then advances, so captions 0 to
                // 10 land in warnStatus[0] to [10] in order. The number after the slot is the only
                // thing that tells apart entries sharing ModuleState, HitchInfo or HitchByte3Info.
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 0], ref warnStatus[warn_NumCount++], 0, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ModuleState);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 1], ref warnStatus[warn_NumCount++], 1, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ModuleState);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 2], ref warnStatus[warn_NumCount++], 2, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ModuleState);
                // HitchInfo entries use the numbers 1, 5, 6 and 7 rather than a contiguous run, so
                // each caption and its number must be edited together.
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 3], ref warnStatus[warn_NumCount++], 1, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchInfo);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 4], ref warnStatus[warn_NumCount++], 5, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchInfo);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 5], ref warnStatus[warn_NumCount++], 6, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchInfo);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 6], ref warnStatus[warn_NumCount++], 7, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchInfo);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 7], ref warnStatus[warn_NumCount++], 0, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchByte3Info);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 8], ref warnStatus[warn_NumCount++], 1, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchByte3Info);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 9], ref warnStatus[warn_NumCount++], 2, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchByte3Info);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_17[LANG_GLOBAL.LANG_ID, 10], ref warnStatus[warn_NumCount++], 7, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchByte3Info);

                // Every rank row takes the same three alarm sources. Only the number differs,
                // counting down from 7 to 2 across the six rows.
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_18[LANG_GLOBAL.LANG_ID, 0], ref warnRankStatus[warnRank_NumCount++], 7, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].FirstLevelAlarm,
               ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].SecondLevelAlarm, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ThirdLevelAlarm);


                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_18[LANG_GLOBAL.LANG_ID, 1], ref warnRankStatus[warnRank_NumCount++], 6, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].FirstLevelAlarm,
               ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].SecondLevelAlarm, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ThirdLevelAlarm);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_18[LANG_GLOBAL.LANG_ID, 2], ref warnRankStatus[warnRank_NumCount++], 5, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].FirstLevelAlarm,
               ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].SecondLevelAlarm, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ThirdLevelAlarm);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_18[LANG_GLOBAL.LANG_ID, 3], ref warnRankStatus[warnRank_NumCount++], 4, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].FirstLevelAlarm,
               ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].SecondLevelAlarm, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ThirdLevelAlarm);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_18[LANG_GLOBAL.LANG_ID, 4], ref warnRankStatus[warnRank_NumCount++], 3, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].FirstLevelAlarm,
               ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].SecondLevelAlarm, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ThirdLevelAlarm);
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(show_18[LANG_GLOBAL.LANG_ID, 5], ref warnRankStatus[warnRank_NumCount++], 2, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].FirstLevelAlarm,
               ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].SecondLevelAlarm, ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ThirdLevelAlarm);


                //关键信息初始化
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 0], "A", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].CurrentValue);
                // These fourteen registrations fill vital_para[0] to [13] in caption order.
                // ClearAllParam zeroes the same fourteen sources.
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 1], "mV", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleVoltage);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 2], "mV", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleVoltage);
                // Count readings get a single space as their unit text, while measured values
                // carry A, mV, ℃ or %.
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 3], " ", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleVolNum);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 4], " ", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleVolNum);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 5], "℃", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleTemp);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 6], "℃", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleTemp);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 7], " ", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleTempNum);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 8], " ", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleTempNum);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 9], "℃", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].AnodeTemp);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 10], "℃", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].CathodeTemp);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 11], "℃", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].LecuInteriorTemp);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 12], "℃", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].TempAverageValue);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(show_11[LANG_GLOBAL.LANG_ID, 13], "%", ref vital_para[vital_NumCount++], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ModuleSocValue);


                // Only titles are set for the switch and state lists, and the UI binds to those
                // board arrays directly. The byte counter stops before 60, so each array needs at
                // least 60 entries, giving English titles Switch1 to Switch60.
                for (byte i = 0; i < NUMBER_PASSIVE_SWITCH; i++)     //均衡开关
                {
                    String[,] show_19 = { { "开关" }, 
                                    { "Switch"} };
                    DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].slavePassiveBalanceSwitch[i].Title =
                    show_19[LANG_GLOBAL.LANG_ID, 0] + (i + 1);
                }
                // Same titling as the switch loop, giving State1 to State60 in English.
                for (byte i = 0; i < NUMBER_PASSIVE_STATE; i++)    //均衡状态
                {
                    String[,] show_20 = { { "状态" }, 
                                    { "State"} };
                    DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].slavePassiveBalanceState[i].Title =
                    show_20[LANG_GLOBAL.LANG_ID, 0] + (i + 1);
                }
            }
        }

        /****Clear all param****/
        public void ClearAllParam()
        {
            // Leaves everything untouched when the current board has no entry.
            if (!DataApi.Dict_Bmu_Data.ContainsKey(SLAVE_GLOBAL_INFO.present_BmuId))
            {
                return;
            }
            // A null CurrentValue is taken as nothing received yet, so the whole clear is skipped,
            // including the cell, temperature and balance arrays.
            if (null == DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].CurrentValue.Value)
            {
                return;
            }
            // String-backed readings are reset to the text "0", while ModuleState, HitchInfo and
            // HitchByte3Info take numeric 0, following each source's value type.
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].CurrentValue.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleVoltage.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleVoltage.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleVolNum.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleVolNum.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleTemp.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleTemp.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MaxSingleTempNum.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].MinSingleTempNum.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].AnodeTemp.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].CathodeTemp.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].LecuInteriorTemp.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].TempAverageValue.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ModuleSocValue.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ModuleState.Value = 0;
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchInfo.Value = 0;
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].HitchByte3Info.Value = 0;
            // The three alarm levels are string-valued, unlike the warning sources just above.
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].FirstLevelAlarm.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].SecondLevelAlarm.Value = "0";
            DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ThirdLevelAlarm.Value = "0";
            // Uses the board's own Cell_Vol length rather than the form's cell list, so every
            // stored cell is cleared even beyond slaveBoard's cellNumber.
            for (uint i = 0; i < DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].Cell_Vol.Length; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].Cell_Vol[i].Value = 0;
            }
            // Uses the board's own Cell_Temp length rather than the form's temp list, so every
            // stored temperature is cleared even beyond slaveBoard's tempNumber.
            for (uint i = 0; i < DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].Cell_Temp.Length; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].Cell_Temp[i].Value = "0";
            }
            // Clears Data but not Title, so the captions set in InitialMap remain.
            for (byte i = 0; i < NUMBER_PASSIVE_SWITCH; i++)
            {
                DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].slavePassiveBalanceSwitch[i].Data = 0;
            }
            for (byte i = 0; i < NUMBER_PASSIVE_STATE; i++)
            {
                DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].slavePassiveBalanceState[i].Data = 0;
            }
            // Bounded by the static passiveTemp length of 25, matching the registration loop in
            // InitialMap.
            for (uint i = 0; i < passiveTemp.Length; i++)
            {
                DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].PassiveBalanceTemp[i].Value = "0";
            }
        }

        /// <summary>
        /// Rebuilds only the cell and temperature lists and leaves the other registrations alone.
        /// Unlike InitialMap it does not check Dict_Bmu_Data first, so it assumes the current
        /// board's entry exists.
        /// </summary>
        public void ReInitial_Factor()
        {
            Initail_Voltage();
            Initial_Temperature();

        }

        /// <summary>
        /// Allocates a new array, so anything holding the previous cell array keeps the old
        /// entries. Board id 1 reads slaveBoard[0].
        /// </summary>
        public void Initail_Voltage()
        {
            cell = new UiParameter<ushort>[SLAVE_GLOBAL_INFO.slaveBoard[SLAVE_GLOBAL_INFO.present_BmuId - 1].cellNumber];
            for (uint j = 0; j < cell.Length; j++)
            {
                String[,] show = { { "电池" }, { "Cell " } };
                String str = show[LANG_GLOBAL.LANG_ID, 0] + (j + 1);
                // The board's Cell_Vol must have at least cellNumber entries. With cellNumber 3 in
                // English the titles are "Cell 1" to "Cell 3", because the English caption ends
                // with a space and the Chinese one does not.
                REGIST_DATABASEDATA_VARIABLE<ushort>.REGISTER_MAP_PARAMETER(str, "", ref cell[j], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].Cell_Vol[j]);
            }
        }

        /// <summary>
        /// Follows the pattern of Initail_Voltage, using tempNumber and the string-valued
        /// Cell_Temp, with English titles "Temp 1" onward.
        /// </summary>
        public void Initial_Temperature()
        {
            temp = new UiParameter<string>[SLAVE_GLOBAL_INFO.slaveBoard[SLAVE_GLOBAL_INFO.present_BmuId - 1].tempNumber];
            for (uint j = 0; j < temp.Length; j++)
            {
                String[,] show = { { "温度" }, { "Temp " } };
                String str = show[LANG_GLOBAL.LANG_ID, 0] + (j + 1);
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(str, "", ref temp[j], ref DataApiClass.DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].Cell_Temp[j]);
            }
        }
    }
}
