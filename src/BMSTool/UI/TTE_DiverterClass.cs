/*
 * Tests a current shunt against a fixture that drives set currents, as a state machine stepped by
 * the caller's loop counter. The calibration pass sets current mode, drives the entry 0 current
 * from TTE_curentValue, waits, checks the measured sum current within an absolute tolerance, and
 * then sends the calibration command. The run pass drives entries 1 to Count-1 one at a time and
 * checks each within a percentage tolerance. The stages share ret, pass_count and m_DiverterIndex,
 * and read measurements from DataApiClass.DataApi.Bcu_vitalData at indices held in the public int
 * fields. They must start with TTE_DIVERT_CALIBRATION, which creates ret.
 */
using BMSTool.Communication;
using System;
using System.Collections.Generic;
using System.Windows;



namespace BMSTool.UI
{
    public class TTE_DiverterClass
    {
        public class TIME
        {
            public const uint INTERVAL = 10;            // 发送间隔
            public const uint TTE_INTERVAL = 1000;

        }
        public enum STEP
        {
            NOT_TTE_MODE,
            TTE_START,
            TTE_CALIBRATION,
            TTE_WAITING,
            TTE_SETTING,
            TTE_COMPARA_RESULT,
            TTE_RESULT_PASS,
            TTE_RESULT_FAIL,
  
        };
        /* tte状态机*/
        public struct TTE_STEP
        {
            public STEP step;
            public bool flag;
        }
        TTE_STEP tte_step = new TTE_STEP();
        public const byte TTE_DIVERTER_ID = 0x12; 
        private const int TTE_WAITTING_TIME = 800;                            // 等待检测结果时间
        private const int TTE_CALIBRATION_WAITTING = 800;                    // 校准后等待结果时间
        private const int TTE_CALIBRATION_COMPARING_TIME = 100;              // 校准值否正确比较时间
        private const int TTE_CALIBRATION_AF_WAITTING = 300;                  // 校准完成等待同步时间
        private const int TTE_COMPARING_WAITTING_TIME = 100;
        public uint TTE_DiverterAddr = 0x13;           //节点id
       public uint TTE_DiverCluster = 0x1000;

        private const uint CAN_ID_TTE = 0x7FD;
        const ushort TTE_CURRENT_VALUE_ZERO = 0x00;
        /// <summary>
        /// Percentage tolerance for the run pass. TTE_DIVERTER_COMPARA divides it by 100, so a
        /// value of 5 allows a 5% relative error.
        /// </summary>
        public decimal TTE_DiverterOffset = 0;                     // 偏移量
        /// <summary>
        /// Absolute tolerance for the entry 0 check during calibration, in the unit of the measured
        /// sum current.
        /// </summary>
        public decimal TTE_DiverterCalibrationOffset = 0;
        
        /// <summary>
        /// Must be set before any stage runs. Entry 0 is used for calibration and to end a run, and
        /// entries 1 onward are the test currents. Name must parse as a byte and Value goes into a
        /// byte, since both are placed in the fixture frame. Value2 is the expected measurement.
        /// </summary>
        public List<GENERAL_PROPERTY> TTE_curentValue  ;

        /// <summary>
        /// These fields hold indices into DataApiClass.DataApi.Bcu_vitalData, not values.
        /// </summary>
        public int TTE_DIVERTER_CAL_STATUS ;
        public int TTE_DIVERTER_SUM_CURRENT  ;
        public int TTE_CHARGE_CAL_OFFSET_VALUE;
        public int TTE_RELAEASE_CAL_OFFSET_VALUE ;
     
        /// <summary>
        /// Position in TTE_curentValue under test. TTE_DIVERT_START sets it to 1 and
        /// TTE_DIVERT_COMPARING advances it.
        /// </summary>
        public int m_DiverterIndex;
        WORKING_FLOW_RET ret;
        BMSTool.Communication.Communication comm = Communication.Communication.GetInstance;

        public TTE_DiverterClass()
        {

        }

        private uint pass_count = 0;
        /**
        * @brief  TTE 分流器校准操作
        * @note     发送校准分流器命令
        * @param    [inout]
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_DIVERT_CALIBRATION(ref int loopCount)
        {
            // ret is created here and reused by every later stage, including the run pass, so this
            // must be the first call.
            pass_count = 0;
            TTE_DIVERT_MODE_SETTING();
            ret = new WORKING_FLOW_RET();
          
            Switch_Step(WORKING_FLOW.WORK_CALIBRATION_WAITTING, ref loopCount);
            TTE_CURRENT_VALUE_SETTING(0);
            return ret;
        }
        public WORKING_FLOW_RET TTE_DIVERT_CAL_WAITTING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_WAITTING;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_CALIBRATION_COMPARING, ref loopCount);
            }
            else
                ret.Flag = WORKING_FLOW.WORK_CALIBRATION_WAITTING;
            return ret;
        }
        public WORKING_FLOW_RET TTE_DIVERT_CAL_COMPARING(ref int loopCount)
        {
            ret.LoopNum = TTE_COMPARING_WAITTING_TIME;
            // On the first in-range reading the calibration command goes out and pass_count is
            // cleared for the next check. After a pass loopCount is 0, so the timeout below cannot
            // fire in the same call.
            if (Keep_Pass(TTE_DIVERTER_CALI_COMPARA(0) == "", 0))
            {
                TTE_DIVERT_CALIBRATION();
                Switch_Step(WORKING_FLOW.WORK_CALIBRATION_AF_WAITTING, ref loopCount);
                pass_count = 0;
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                // Running the check again fills ResultString with the failure line for the last
                // reading.
                ret.ResultString = TTE_DIVERTER_CALI_COMPARA(0);
            }
            return ret;
        }

        public WORKING_FLOW_RET TTE_DIVERT_CAL_AF_WAITTING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_AF_WAITTING;
            // After 300 loops the flow moves to WORK_START without reading any result.
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_START, ref loopCount);
            }
            return ret;
        }

        /**
        * @brief
        * @note     分流器电流校准后开始执行FLOW
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_DIVERT_START(ref int loopCount)
        {
            // Index 0 belongs to calibration, so testing starts at 1.
            m_DiverterIndex = 1;
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }

        /**
        * @brief   TTE分流器模式设置
        * @note     
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_DIVERT_SETTING(ref int loopCount)
        {
            pass_count = 0;
            // Current mode is sent again before each entry, and then the fixture is told which
            // current to drive.
            TTE_DIVERT_MODE_SETTING();                                               //分流器模式设置(确认,INV大小)
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            TTE_CURRENT_VALUE_SETTING(m_DiverterIndex);                                                       //TTE模式设置
            return ret;
        }
        /**
        * @brief    分流器模式设置等待
        * @note     
        * @param    [inout] loopCount
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_DIVERT_WAITTING(ref int loopCount)
        {
            ret.LoopNum = TTE_WAITTING_TIME;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            else
                ret.Flag = WORKING_FLOW.WORK_WAITING;
            return ret;
        }
        public WORKING_FLOW_RET TTE_DIVERT_COMPARING(ref int loopCount)
        {

            ret.LoopNum = TTE_COMPARING_WAITTING_TIME;
            if (Keep_Pass(TTE_DIVERTER_COMPARA(m_DiverterIndex) == "", 0))
            {
                // Advances while a later entry exists. With 4 entries, indices 1, 2 and 3 are
                // tested; after 3 the fixture is set back to entry 0 and the run passes. Each
                // passing check has already appended its line to ResultString, so the success text
                // ends the accumulated list.
                if (m_DiverterIndex + 1 < TTE_curentValue.Count)
                {
                    Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
                    m_DiverterIndex++;
                }
                else
                {
                    TTE_CURRENT_VALUE_SETTING(0);
                    Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
                    ret.ResultString += "分流器电流检测成功！";
                }

            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                // A failure replaces the lines gathered so far rather than appending to them.
                ret.ResultString = TTE_DIVERTER_COMPARA(m_DiverterIndex);
           
            }

            return ret;
        }


        private void TTE_DIVERT_MODE_SETTING()
        {
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, TTE_DiverCluster, TTE_DiverterAddr, 0x01));               // 设置电流输出模式   01
        }


        private void TTE_DIVERT_CALIBRATION()
        {
           // Uses literal values, so TTE_DiverCluster and TTE_DiverterAddr do not affect this
           // message.
           comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 0x30, 0x01));               //  工装 分流器比较  30     
        }

        public void TTE_CURRENT_VALUE_SETTING(int value)
        {
            // byte.Parse throws if Name is not a number from 0 to 255, and an index outside the
            // list also throws.
            byte[] msg = new byte[3] { TTE_DIVERTER_ID, byte.Parse(TTE_curentValue[value].Name), TTE_curentValue[value].Value };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, msg);               // 设置电流值                  12     //0x7fd 给工装发送
        }
        private string TTE_DIVERTER_PASS_REASULT()
        {
             return "充电校准偏移量：" + decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_CHARGE_CAL_OFFSET_VALUE].Data.Value) / 10 + "A" + "\r\n"
                   + "放电校准偏移量：" + decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_RELAEASE_CAL_OFFSET_VALUE].Data.Value) /10+ "A" + "\r\n";
        }
 


        /// <summary>
        /// 
        /// 用检测到的值和  IcuStatusReg0校验
        ///            固件层状态eDivCalSta_NOT_CAL = 0,
        //            eDivCalSta_IN_PROGRESS = 1,    // 0X01
        //            eDivCalSta_DONE = 2,           // 0X02
        //            eDivCalSta_FAULT,
        //         应用层传入
        /// </summary>
        /// <returns></returns>
        private string TTE_DIVERTER_CAL_COMPARA()
        {
            if (UInt32.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_CAL_STATUS].Data.Value) != 0x02)
                return "校准失败,校准状态为： " + DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_CAL_STATUS].Data.Value;
            else
                return "";
        }

        private string TTE_DIVERTER_CALI_COMPARA(int index)
        {
            // Absolute check with the sign of the measurement ignored. For example, Value2 0, a
            // reading of -0.3 and tolerance 0.5 give 0.3, which passes. A pass also appends the
            // reading to ret.ResultString, so every passing call adds a line.
            if (Math.Abs(TTE_curentValue[index].Value2 - Math.Abs(decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_SUM_CURRENT].Data.Value))) > TTE_DiverterCalibrationOffset)
                return "第0档位电流测试故障 值:" + DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_SUM_CURRENT].Data.Value + " \r\n";
            else
            {
                ret.ResultString += "0档位 测试电流值为： " + DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_SUM_CURRENT].Data.Value + "A \r\n";
                return "";
            }
        }

        private string TTE_DIVERTER_COMPARA(int index)
        {
            // Relative check: TTE_DiverterOffset 5 gives a limit of 0.05. Value2 100 with a
            // reading of -97 gives |100 - 97| / 100 = 0.03 and passes, while a reading of 92 gives
            // 0.08 and fails. A Value2 of zero makes the decimal division throw.
            decimal limitOffset = TTE_DiverterOffset / 100;

            decimal calcvalue = (Math.Abs(TTE_curentValue[index].Value2 - Math.Abs(decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_SUM_CURRENT].Data.Value)))) / TTE_curentValue[index].Value2;
            
            if (calcvalue > limitOffset)
                return  "第"+m_DiverterIndex+ "档位电流测试故障 值:" + DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_SUM_CURRENT].Data.Value + " \r\n";
            else
            {
                ret.ResultString += "第" + m_DiverterIndex + "档位电流   设置值："+ TTE_curentValue[index].Value2 + "A   测试值:" + DataApiClass.DataApi.Bcu_vitalData[TTE_DIVERTER_SUM_CURRENT].Data.Value + " \r\n";
                return "";
            }
        }



        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
        /// <summary>
        /// Returns true after more than pass_number consecutive successes, and any failure resets
        /// pass_count.
        /// </summary>
        private bool Keep_Pass(bool result, int pass_number)
        {
            bool pass_result = false;
            if (result == false)
            {
                pass_count = 0;
            }
            else
            {
                pass_count++;
                if (pass_count > pass_number)
                {
                    pass_result = true;
                }
            }
            return pass_result;
        }
    }
}
