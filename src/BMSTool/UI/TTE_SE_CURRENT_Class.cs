/*
 * Runs a current self-test as a chain of steps, each public method handling one WORKING_FLOW
 * state. An outside driver calls the methods repeatedly with a tick counter and reads back the
 * shared ret, whose Flag names the next state and whose LoopNum gives that state's tick limit.
 * Calibration sends table entry 0, waits, and then checks the measured current against
 * TTE_SeCalibraValue before sending a calibration frame. The FIRST check then moves SendIndex to
 * 1, and SETTING, WAITTING and COMPARING walk the remaining entries of the table picked by
 * TTE_CurrentSample. Switch_Step zeroes the caller's counter on every state change, and Keep_Pass
 * counts consecutive clean readings.
 */
using static BMSTool.DataApiClass;
using System;
using System.Collections.Generic;
namespace BMSTool.UI
{
    public class TTE_SE_CURRENT_Class
    {
        const int WAITTING_TIME = 100;              //100*10ms = 1s
        /// <summary>
        /// Ticks that COMPARING allows before it reports WORK_FAIL.
        /// </summary>
        const int COMPARING_WAITTING_TIME = 100;
        const int TTE_CALIBRATION_WAITTING = 100;    //100*10ms = 1s
        const int TTE_CALIBRATION_COMPARING_TIME = 100;

        public int TTE_SeCalibraValue;    //TTE 配置的校准值
        public int TTE_SeCalibraRange;    //TTE 校准值的容差
        public int TTE_SeComparaValue;    //TTE 参数配置的值
        public int TTE_SeComparaRange;    //TTE 参数配置的容差

        /// <summary>
        /// Shunt entries: Name is parsed as a byte for the range command and as a decimal for the
        /// expected current, and Value2 is sent as the type byte.
        /// </summary>
        public List<GENERAL_PROPERTY> TTE_curentValue;  //TTE 电流参数配置
        /// <summary>
        /// Hall entries: Value is sent as the forced channel value, and Name is parsed as the
        /// expected current for that entry.
        /// </summary>
        public List<GENERAL_PROPERTY> current_table;    //霍尔配置值
        public CURENT_WAY TTE_CurrentSample = CURENT_WAY.DIVERTER;
        /// <summary>
        /// Counts consecutive clean readings for Keep_Pass, and is shared by the calibration
        /// comparison and the per-entry comparisons.
        /// </summary>
        private uint pass_count = 0;

        /// <summary>
        /// Index of the table entry currently applied: 0 during calibration, 1 after FIRST, and one
        /// higher after each passing comparison.
        /// </summary>
        private int SendIndex;

        private WORKING_FLOW_RET ret;
        private Communication.Communication comm;
        public TTE_SE_CURRENT_Class()
        {
            comm = Communication.Communication.GetInstance;
        }
        public WORKING_FLOW_RET TTE_SE_CURRENT_CALIBRATION(ref int loopCount)
        {
            SendIndex = 0;
            pass_count = 0;
            ret = new WORKING_FLOW_RET();
            // The state and counter are set before the command goes out, so the wait is counted
            // from the send.
            Switch_Step(WORKING_FLOW.WORK_CALIBRATION_WAITTING, ref loopCount);
            if (TTE_CurrentSample == CURENT_WAY.DIVERTER)
                TTE_SendDiverterCommand(SendIndex);
            else if (TTE_CurrentSample == CURENT_WAY.HALL)
                TTE_SendHallCommand(current_table[SendIndex].Value);
            return ret;
        }

        public WORKING_FLOW_RET TTE_SE_CURRENT_CALIBRATION_WAITTING(ref int loopCount)
        {
            // LoopNum is written on every call so the driver always sees this state's limit.
            ret.LoopNum = TTE_CALIBRATION_WAITTING;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_CALIBRATION_COMPARING, ref loopCount);
            }
            else
                ret.Flag = WORKING_FLOW.WORK_CALIBRATION_WAITTING;
            return ret;
        }

        public WORKING_FLOW_RET TTE_SE_CURRENT_CALIBRATION_COMPARING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_COMPARING_TIME;
            // Needs two consecutive calls with an empty result (pass_number 1), and any failing
            // call resets the count. For example, the sequence pass, fail, pass, pass becomes true
            // only on the fourth call.
            if (Keep_Pass(TTE_SE_CURRENT_CALI_RESULT(TTE_SeCalibraValue, TTE_SeCalibraRange).Length == 0, 1))
            {
                // The calibration frame is sent once, when the reading first holds, and then the
                // flow moves to WORK_START.
                TTE_CalibrationCommand();
                Switch_Step(WORKING_FLOW.WORK_START, ref loopCount);
            }
            // This runs after the pass check, and a pass has already zeroed loopCount, so a
            // timeout cannot override a pass in the same call.
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_SE_CURRENT_CALI_RESULT(TTE_SeCalibraValue, TTE_SeCalibraRange);
            }
            return ret;
        }
        public WORKING_FLOW_RET TTE_SE_CURRENT_FIRST(ref int loopCount)
        {
            // Set on every call, so entry 0, which was used for calibration, is never compared
            // again in the test loop.
            SendIndex = 1;
            ret.LoopNum = TTE_CALIBRATION_WAITTING;
            // pass_number 0 means a single call with the calibration flag set is enough.
            if (Keep_Pass(TTE_SE_CURRENT_CALIBRATION_RESULT().Length == 0, 0))
            {
                // Starts a fresh ret, dropping the calibration result text and limit before the
                // next state is set.
                ret = new WORKING_FLOW_RET();
                Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_SE_CURRENT_CALIBRATION_RESULT();
            }
            return ret;
        }
        public WORKING_FLOW_RET TTE_SE_CURRENT_SETTING(ref int loopCount)
        {
            // Sends whichever entry SendIndex points at: the shunt index itself, or the Hall
            // entry's Value.
            if (TTE_CurrentSample == CURENT_WAY.DIVERTER)
                TTE_SendDiverterCommand(SendIndex);
            else if (TTE_CurrentSample == CURENT_WAY.HALL)
                TTE_SendHallCommand(current_table[SendIndex].Value);
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }
        public WORKING_FLOW_RET TTE_SE_CURRENT_WAITTING(ref int loopCount)
        {
            ret.LoopNum = WAITTING_TIME;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            else
                ret.Flag = WORKING_FLOW.WORK_WAITING;
            return ret;
        }
        public WORKING_FLOW_RET TTE_SE_CURRENT_COMPARING(ref int loopCount)
        {
            ret.LoopNum = COMPARING_WAITTING_TIME;
            // A single clean reading (pass_number 0) accepts the current entry.
            if (Keep_Pass(TTE_SE_CURRENT_RESULT(TTE_SeComparaRange).Length == 0, 0))
            {
                // This stays WORK_FAIL if TTE_CurrentSample matches neither HALL nor DIVERTER.
                var flag = WORKING_FLOW.WORK_FAIL;
                if (TTE_CurrentSample == CURENT_WAY.HALL)
                {
                    // The index is pre-incremented and then compared with the count. With 3
                    // entries: SendIndex 1 becomes 2, 3 > 3 is false, so the flow goes to SETTING;
                    // 2 becomes 3, 4 > 3 is true, so it goes to PASS. The last entry tested is
                    // therefore Count-1.
                    flag = ++SendIndex + 1 > current_table.Count ? WORKING_FLOW.WORK_PASS : WORKING_FLOW.WORK_SETTING;
                }
                else if (TTE_CurrentSample == CURENT_WAY.DIVERTER)
                {
                    flag = ++SendIndex + 1 > TTE_curentValue.Count ? WORKING_FLOW.WORK_PASS : WORKING_FLOW.WORK_SETTING;
                }
                Switch_Step(flag, ref loopCount);
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                // The failure text is built for the entry that was being compared when time ran
                // out.
                ret.ResultString = TTE_SE_CURRENT_RESULT(TTE_SeComparaRange);
            }
            return ret;
        }

        private void TTE_CalibrationCommand()
        {
            byte[] Data;
            CAN_MSG msg;
            // The calibration frame carries eight zero data bytes.
            byte[] sendData = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            Data = sendData;

            msg = new CAN_MSG(0x01080000u, (byte)0, (byte)1, (byte)Data.Length, Data);
            // The frame is queued on the CAN transmit FIFO rather than sent directly.
            comm.AddMsg_To_CanTxCfgFifo(msg);
        }

        /// <summary>
        /// 对比电流 参数设置对比
        /// </summary>
        /// <returns></returns>
        private string TTE_SE_CURRENT_CALI_RESULT(int ComparaValue,int ValueRange)
        {
            // Each failed check appends one line, so an empty string means every check passed,
            // which is what the Length == 0 tests rely on.
            string str = "";
            // Uses the absolute difference. For example, with value 100 and range 5, a reading of
            // 106 gives 6 > 5 and fails, while 105 passes.
            if (Math.Abs(DataApi.TTE_SeCurrent - ComparaValue) > ValueRange)
                str += "电流检测超出误差范围  电流值：" + DataApi.TTE_SeCurrent.ToString() + " \r\n";
            // The fault line is added when the flag reads false.
            if (!DataApi.TTE_SeEepromHitch)
                str += "EEPROM 检测故障 \r\n";
            if (!DataApi.TTE_SeSampleHitch)
                str += "采样电流故障 \r\n";
            return str;
        }

        /// <summary>
        /// 对比电流 参数设置对比
        /// </summary>
        /// <returns></returns>
        private string TTE_SE_CURRENT_RESULT(int ValueRange)
        {
            string str = "";          
            decimal sendValue = 0;
            // The expected current comes from the Name of the same entry SETTING sent. It stays 0
            // if neither mode matches, and decimal.Parse throws on a non-numeric Name.
            if (TTE_CurrentSample == CURENT_WAY.DIVERTER)
                sendValue = decimal.Parse(TTE_curentValue[SendIndex].Name);
            else if (TTE_CurrentSample == CURENT_WAY.HALL)
                sendValue = decimal.Parse(current_table[SendIndex].Name);
            if (Math.Abs((decimal)DataApi.TTE_SeCurrent - sendValue) > ValueRange)
                str += "电流检测超出误差范围  电流值：" + DataApi.TTE_SeCurrent.ToString() + " \r\n";
            if (!DataApi.TTE_SeEepromHitch)
                str += "EEPROM 检测故障 \r\n";
            if (!DataApi.TTE_SeSampleHitch)
                str += "采样电流故障 \r\n";
            return str;
        }



        /// <summary>
        /// 判断 电流自检 是否存在故障
        /// </summary>
        /// <returns></returns>
        private string TTE_SE_CURRENT_CALIBRATION_RESULT()
        {
            // Returns fault text when the calibration flag is false, and an empty string
            // otherwise.
            if (!DataApi.TTE_SeCalibrationHitch)
                return "电流校准故障 \r\n";
            return "";
        }

        #region 获取想Can总线上发送的帧
        /// <summary>
        /// 设置霍尔的信号强制通道值
        /// </summary>
        /// <param name="value"></param>
        public void TTE_SendHallCommand(UInt16 value)
        {
            // The payload is 0x13 followed by the bytes StructToBytes produces for the 16-bit
            // value, sent to CAN id 0x7FD.
            byte[] sendData = StructAndByteHandle.StructToBytes(value);
            byte[] command = new byte[] { 0x13 };
            command = CSharpArray.MergerArray(command, sendData);

            comm.CANRBUS_SendMsgWithOutTunnel(0x7FDu, command);
        }

        /// <summary>
        ///配置分流器 电流
        /// </summary>
        /// <param name="value"></param>
        public void TTE_SendDiverterCommand(int value)
        {
            // Byte.Parse throws unless Name is an integer from 0 to 255.
            byte[] sendData = new byte[]
            {
                0x12,                                          //配置分流器的ID
                Byte.Parse(TTE_curentValue[value].Name),       //量程
                (byte)TTE_curentValue[value].Value2            //类型    
            };
            comm.CANRBUS_SendMsgWithOutTunnel(0x7FDu, sendData);
        }
        #endregion

        /// <summary>
        /// Sets the next state and zeroes the caller's tick counter, so each state's limit counts
        /// from its own entry.
        /// </summary>
        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }

        /// <summary>
        /// Returns true only once result has been true on more than pass_number consecutive calls,
        /// and a false call resets the count to 0.
        /// </summary>
        private bool Keep_Pass(bool result, int pass_number)
        {
            bool b_ret = false;
            if (result == false)
            {
                this.pass_count = 0;
            }
            else
            {
                this.pass_count++;
                if (this.pass_count > pass_number)
                {
                    b_ret = true;
                }
            }
            return b_ret;
        }
    }
}
