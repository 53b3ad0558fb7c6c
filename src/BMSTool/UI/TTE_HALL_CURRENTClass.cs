/*
 * Tests the current reported in Bcu_vitalData by sending set values from current_table with ID 19
 * on CAN ID 0x7FD and comparing each with the entry's expected current. An optional calibration
 * run sends entry 0, waits, checks the reading, sends calibration requests, and then checks the
 * calibration status and both offsets. That run ends in WORK_PASS when TTE_HallTest is true and in
 * WORK_START otherwise. The sweep starts at entry 1 and goes through SETTING, WAITING and
 * COMPARING for each entry, passing after the last one. SendIndex, pass_count and ret are shared
 * across all steps, and the caller's counter is zeroed at each step change.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using BMSTool.Communication;

namespace BMSTool.UI
{
    //测试电流Diverter
    public class TTE_HALL_CURRENTClass
    {
        #region Class
        //时间类
        public class TIME
        {
            public const uint INTERVAL = 10;
            public const uint TTE_INTERVAL = 1000;      //从模式中，实际过程中的频率
        }                
        #endregion

        #region consult
        //配置GPIO号和值
        public const byte TTE_HALL_CURRENT_ID = 19;     //CurrentHall
        private const uint CAN_ID_TTE = 0x7FD;
        private const ushort ZERO_CURRENT = 0;
        /// <summary>
        /// Tick limits for the wait before the calibration compare, the compare timeout and the
        /// timeout after calibration, all 500 counts.
        /// </summary>
        private const int TTE_CALIBRATION_WAITTING = 500;       //校准
        private const int TTE_CALIBRATION_COMPARING_TIME = 500;
        private const int TTE_CALIBRATION_AF_WAITTING = 500;
        #endregion

        #region value
        public uint TTE_HallAddr;           //霍尔传感器地址
        public uint TTE_HallCluster;
        /// <summary>
        /// Tolerance between an entry's expected current and the reported current, used by the
        /// sweep and the calibration compare.
        /// </summary>
        public decimal TTE_DiverterOffset;  //电流校准偏差
        public decimal TTE_DiverterCaliOffset;
        /// <summary>
        /// Each entry's Value is the raw number sent out, and its Name is the expected current as
        /// decimal text. The table must hold at least two entries, since the sweep starts at index
        /// 1.
        /// </summary>
        public List<GENERAL_PROPERTY> current_table;   //比较表格式
        public ushort[] TTE_DiverterValue;  //发送电流结果
        /// <summary>
        /// Indexes into Bcu_vitalData for the calibration status, the total current and the two
        /// calibration offsets; they must be set before the run.
        /// </summary>
        public int TTE_HALL_CAL_STATUS;
        public int TTE_HALL_SUM_CURRENT;
        //校准偏移量
        public int TTE_CHARGE_CAL_OFFSET_VALUE;
        public int TTE_RELAEASE_CAL_OFFSET_VALUE;
        /// <summary>
        /// Expected calibration offset in amps and the allowed distance from it, compared against
        /// the raw offsets divided by 10.
        /// </summary>
        public decimal TTE_Hall_Cali_Offset;       //相差值
        public decimal TTE_Hall_Cali_Range;         //相差范围
        /// <summary>
        /// Chooses where a passing calibration goes: true ends the run with WORK_PASS, and false
        /// returns WORK_START.
        /// </summary>
        public bool TTE_HallTest = true;    //是否只测试
        private int m_DiverterIndex;
        #endregion
        Communication.Communication comm;
        /// <summary>
        /// Index of the current_table entry that is sent and compared; calibration uses 0 and the
        /// sweep starts from 1.
        /// </summary>
        int SendIndex;
        WORKING_FLOW_RET ret;
        private uint pass_count = 0;

        #region 构造函数
        public TTE_HALL_CURRENTClass()
        {
            comm = Communication.Communication.GetInstance;
            // Defaults used by TTE_HALL_MODE_SETTING: address 19 under 0x1000.
            TTE_HallAddr = (uint)TTE_HALL_CURRENT_ID;
            TTE_HallCluster = 0x1000;
        }
        #endregion

        #region 外部调用函数
        /// <summary>
        /// HALL校准开始
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_CALIBRATION(ref int loopCount)
        {
            pass_count = 0;
            SendIndex = 0;
            TTE_HALL_MODE_SETTING();
            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_CALIBRATION_WAITTING, ref loopCount);
            // Entry 0 is sent once here, and CAL_COMPARING checks the reading against this same
            // entry.
            TTE_SendCommand(current_table[SendIndex].Value);
            return ret;
        }
        /// <summary>
        /// Calibration Set
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_CAL_WAITTING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_WAITTING;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_CALIBRATION_COMPARING, ref loopCount);
            }
            else ret.Flag = WORKING_FLOW.WORK_CALIBRATION_WAITTING;
            return ret;
        }
        /// <summary>
        /// HALL校准
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_CAL_COMPARING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_COMPARING_TIME;
            // Keep_Pass with 0 accepts a single matching reading before the calibration requests
            // go out.
            if (Keep_Pass(TTE_HALL_VOL_Compara().Length == 0, 0))
            {
                TTE_HALL_CALIBRATION();
                Switch_Step(WORKING_FLOW.WORK_CALIBRATION_AF_WAITTING, ref loopCount);
                // Records the compare text, which is empty when the reading still matches.
                ret.ResultString = TTE_HALL_VOL_Compara();
            }
            // After 500 counts without a match the run fails with the current fault text; a match
            // on this call has already zeroed the counter.
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_HALL_VOL_Compara();
            }
            return ret;
        }
        /// <summary>
        /// HALL校准后等待
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_CAL_AF_WAITTING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_AF_WAITTING;
            // Both checks share pass_count, which this step does not clear first, so the count
            // left by the calibration compare carries in. The offset check runs only when the
            // status check passes, and a failing offset check resets the count that the status
            // check also uses.
            if (Keep_Pass(TTE_HALL_CAL_COMPARA().Length == 0, 1) && Keep_Pass(TTE_HALL_PASS_REASULT().Length == 0, 0))
            {
                if (TTE_HallTest)
                    Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
                else Switch_Step(WORKING_FLOW.WORK_START, ref loopCount);
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                // On timeout both fault texts are joined, and either of them may be empty.
                ret.ResultString = TTE_HALL_CAL_COMPARA() + TTE_HALL_PASS_REASULT();
            }
            return ret;
        }
        /// <summary>
        /// HALL开始
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_START(ref int loopCount)
        {
            // Entry 0 belongs to calibration, so the sweep begins at entry 1. START also creates a
            // new result object, which drops any earlier ResultString.
            SendIndex = 1;
            TTE_HALL_MODE_SETTING();
            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }
        /// <summary>
        /// HALL准备
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_SETTING(ref int loopCount)
        {
            pass_count = 0;
            // Sends the entry at SendIndex; pass_count is cleared so each entry needs its own run
            // of matches.
            TTE_SendCommand(current_table[SendIndex].Value);
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }
        /// <summary>
        /// HALL开启
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_WAITTING(ref int loopCount)
        {
            // Waits for the counter to exceed 1000 after the entry is sent, then compares.
            ret.LoopNum = 1000;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            return ret;
        }
        /// <summary>
        /// HALL比较
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HALL_COMPARING(ref int loopCount)
        {
            ret.LoopNum = 100;
            // Each entry needs two matching compares in a row.
            if (Keep_Pass(TTE_HALL_VOL_Compara().Length == 0, 1))
            {
                // Moves to the next entry. Example with 3 entries: after entry 1 the index becomes
                // 2 and 2+1 is not more than 3, so it returns to WORK_SETTING; after entry 2 the
                // index becomes 3, which passes.
                WORKING_FLOW work = ((++SendIndex) + 1) > current_table.Count ? WORKING_FLOW.WORK_PASS : WORKING_FLOW.WORK_SETTING;
                Switch_Step(work, ref loopCount);
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_HALL_VOL_Compara();
            }
            return ret;
        }
        #endregion

        #region 函数过程调用
        /// <summary>
        /// 发送电流值
        /// </summary>
        /// <param name="value"></param>
        public void TTE_SendCommand(ushort value)
        {
            // The payload is ID 19 followed by the bytes that StructToBytes gives for the value.
            byte[] current_value = StructAndByteHandle.StructToBytes(value);
            byte[] cmd_value = new byte[1] { TTE_HALL_CURRENT_ID };
            cmd_value = CSharpArray.MergerArray(cmd_value, current_value);
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, cmd_value);
        }
        private string TTE_HALL_CALI_VOL_Compara()
        {
            // Same check as TTE_HALL_VOL_Compara, but with TTE_DiverterCaliOffset as the tolerance
            // and a shorter message.
            if (Math.Abs(decimal.Parse(current_table[SendIndex].Name) - decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_HALL_SUM_CURRENT].Data.Value)) > TTE_DiverterCaliOffset)
                return "电流" + DataApiClass.DataApi.Bcu_vitalData[TTE_HALL_SUM_CURRENT].Value + "故障\r\n";
            else
                return "";
        }
        /// <summary>
        /// 实时比较电流是否通过值，主要在从模式中
        /// </summary>
        /// <returns></returns>
        private string TTE_HALL_VOL_Compara()
        {
            // Example: Name "100", reported "98.5" and TTE_DiverterOffset 2 give a distance of
            // 1.5, so the result is empty; a reported "97" gives 3 and a fault line. decimal.Parse
            // throws on text that is not a number.
            if (Math.Abs(decimal.Parse(current_table[SendIndex].Name) - decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_HALL_SUM_CURRENT].Data.Value)) > TTE_DiverterOffset)
                return "预期值为 ：" + current_table[SendIndex].Name + "电流  " + DataApiClass.DataApi.Bcu_vitalData[TTE_HALL_SUM_CURRENT].Data.Value + "故障\r\n";
            else
                return "";
        }
        private string TTE_HALL_PASS_REASULT()
        {
            string reasult = "";
            // Raw offsets are divided by 10 before the compare. A raw "15" is 1.5 A, which passes
            // with TTE_Hall_Cali_Offset 0 and range 2. Each offset out of range adds its own line.
            if (Math.Abs(decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_CHARGE_CAL_OFFSET_VALUE].Data.Value) / 10 - TTE_Hall_Cali_Offset) > TTE_Hall_Cali_Range)
                reasult += "充电校准偏移量：" + (decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_CHARGE_CAL_OFFSET_VALUE].Data.Value) / 10).ToString() + "A\r\n";
            if (Math.Abs(decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_RELAEASE_CAL_OFFSET_VALUE].Data.Value) / 10 - TTE_Hall_Cali_Offset) > TTE_Hall_Cali_Range)
                reasult += "放电校准偏移量：" + (decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_RELAEASE_CAL_OFFSET_VALUE].Data.Value) / 10).ToString() + "A\r\n";
            return reasult;
        }
        private string TTE_HALL_CAL_COMPARA()
        {
            // Only a status of exactly 2 passes; any other number gives a fault text with the raw
            // status.
            if (uint.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_HALL_CAL_STATUS].Data.Value) != 2)
                return "校准失败,校准状态为： " + DataApiClass.DataApi.Bcu_vitalData[TTE_HALL_CAL_STATUS].Data.Value;
            else
                return "";
        }
        /// <summary>
        /// 设置为TTE模式
        /// </summary>
        private void TTE_HALL_MODE_SETTING()
        {
            // Sends value 2 to the address and cluster set in the constructor; START and
            // CALIBRATION both send it first.
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, TTE_HallCluster, TTE_HallAddr, 2));
        }
        /// <summary>
        /// 电流校准
        /// </summary>
        public void TTE_HALL_CALIBRATION()
        {
            // The same request, value 1 to address 0x30, goes out under both 0x0800 and 0x1000.
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x0800, 0x30, 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 0x30, 1));
        }
        #endregion

        #region 公用函数
        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
        /// <summary>
        /// Returns true after more than pass_number true results in a row; a false result resets
        /// the shared count.
        /// </summary>
        private bool Keep_Pass(bool result, int pass_number)
        {
            bool ret = false;
            if (!result)
            {
                pass_count = 0;
            }
            else
            {
                pass_count++;
                if (pass_count > pass_number)
                {
                    ret = true;
                }
            }
            return ret;
        }
        #endregion
    }
}
