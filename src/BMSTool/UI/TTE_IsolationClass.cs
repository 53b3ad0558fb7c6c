/*
 * Runs an isolation resistance test as a step sequence that TTE_CAR_ISOLATION advances once per
 * call, after IsolationInitial sets it to ISOLATION_START. For each resistor_table entry, SETTING
 * sends the entry's Value and Value2 through comm and, if enabled, configures the serial tester.
 * At index 0 the sequence calibrates: it checks two reference voltages, sends a calibration
 * message and waits for a success reading. Later entries wait for readings to settle, then compare
 * measured resistances with the entry's expected values within m_IsolationDelta percent, moving on
 * until the table ends. Each wait and check has a call-count timeout leading to a FAIL state with
 * a report string.
 */
using System;
using System.Threading;
using BMSTool.Communication;
using static BMSTool.DataApiClass;

namespace BMSTool.UI
{
    public class TTE_IsolationClass
    {
        public int IsolationAnodeID;
        public int IsolationCathodeID;

        /// <summary>
        /// Both calibration reference readings must lie within m_CalibrationValue plus or minus
        /// m_CalibrationOffset, which is 2485 to 2515 mV with these defaults.
        /// </summary>
        public uint m_CalibrationValue =2500;//unit :mV
        public uint m_CalibrationOffset = 15;//unit :mV

        public bool TTE_IsolationUartEnable = false;

        /// <summary>
        /// Index into resistor_table of the entry being set or compared; comparisons begin at entry
        /// 1, because index 0 either passes through calibration or is skipped in ISOLATION_START.
        /// </summary>
        int m_IsolationIndex = 0;
        public int m_IsolationDelta;
        /// <summary>
        /// Timeout in calls for the current step, set on that step's first call.
        /// </summary>
        public uint m_loop_number;

        public System.Collections.Generic.List<GENERAL_PROPERTY> resistor_table;
        public bool TTE_IsolationEnable = false;

        public bool TTE_SE_ENABLE = false;

        Communication.Communication comm = Communication.Communication.GetInstance;
        
        /// <summary>
        /// Consecutive successful checks counted by Keep_Pass; reset by any failed check and on
        /// entry to the calibration-wait and compare steps.
        /// </summary>
        int pass_count = 0;
        string erroString="";

        /// <summary>
        /// NOT_TTE_MODE is the default value of tte_step.step and has no case in TTE_CAR_ISOLATION,
        /// so calls made before IsolationInitial only return WORK_START.
        /// </summary>
        public enum STEP
    {
        NOT_TTE_MODE,
        ISOLATION_START,
        ISOLATION_SETTING,
        ISOLATION_WAITTING,
        ISOLATION_CALIBRATION,
        ISOLATION_CALIBRATION_WAIT,
        ISOLATION_COMPARE,
        ISOLATION_PASS,
        ISOLATION_FAIL,
        ISOLATION_CALIBRATION_FAIL,
    }

    public struct TTE_STEP
    {
        public STEP step;
        public bool flag;
    }

    public class TIME
    {
        public const uint INTERVAL = 10;
        public const uint TTE_INTERVAL = 1000;
        public const int ISOLATION_15SECONDS = 10500;
        public const int ISOLATION = 6000;
    }

     /// <summary>
     /// Current step plus a first-call flag; Switch_Step clears the flag so each step's one-time
     /// setup runs again whenever the step is entered.
     /// </summary>
     TTE_STEP tte_step;
    
    public TTE_IsolationClass()
        {
            IsolationAnodeID = (int)BCU_VITAL_SAMPLE.INSU_POS_R;
            IsolationCathodeID = (int)BCU_VITAL_SAMPLE.INSU_NEG_R;
        }
        
    /// <summary>
    /// Advances at most one step per call and reports progress through the returned Flag. The
    /// caller's loop_count is the only clock: it is reset to 0 on every step change, and each
    /// comparison with m_loop_number is a timeout counted in calls.
    /// </summary>
    public WORKING_FLOW_RET TTE_CAR_ISOLATION(ref int loop_count)
    {
        WORKING_FLOW_RET ret = new WORKING_FLOW_RET();
        ret.Flag = WORKING_FLOW.WORK_START;         

        switch (tte_step.step)
        {
            case STEP.ISOLATION_START:
                {
                    ret.Flag = WORKING_FLOW.WORK_START;

                    if (!tte_step.flag)
                    {
                        m_IsolationIndex = 0;
                        tte_step.flag = true;

                        //指令延时时间
                        m_loop_number = 100;

                        // When TTE_IsolationEnable is false the index starts at 1, so SETTING
                        // never sees index 0 and both calibration steps are skipped.
                        if (!TTE_IsolationEnable)
                            m_IsolationIndex++;
                    }
                    if (loop_count > m_loop_number)
                    {
                        Switch_Step(STEP.ISOLATION_SETTING, ref loop_count);
                    }
                }
                break;
            case STEP.ISOLATION_SETTING:
                {                 

                    //配置正负端ica模块参数
                    comm.TTE_Process_Msg_Isolation_Send(resistor_table[m_IsolationIndex].Value,
                     (byte)resistor_table[m_IsolationIndex].Value2);    
                    
                    // The withstand tester is configured and started over the serial link before
                    // every resistor, not just once. Any exception is reported as FAULT, and the
                    // state does not advance.
                    String fixed_cmd = "MANU:EDIT:MODE DCW\r\n";
                    String set1_cmd = "MANU:DCW:CHIS 20\r\n"; 
                    String set2_cmd = "MANU:DCW:ARCC 15\r\n"; 
                    String set3_cmd = "MANU:DCW:VOLT 0.15\r\n"; 
                    String set4_cmd = "MANU:DCW:TTIMe 80\r\n"; 
                    String timer_cmd = "MANU:RTIM 5\r\n"; 
                    String start_cmd = "FUNC:TEST ON\r\n";

                   // Each command is followed by a 10 ms sleep, so when the serial link is enabled
                   // this step blocks the calling thread for about 70 ms.
                   if (TTE_IsolationUartEnable)
                       {    
                          try
                                {
                                    comm.UartTx(System.Text.Encoding.UTF8.GetBytes(fixed_cmd));
                                    Thread.Sleep(10);
                                    comm.UartTx(System.Text.Encoding.UTF8.GetBytes(set1_cmd));
                                    Thread.Sleep(10);
                                    comm.UartTx(System.Text.Encoding.UTF8.GetBytes(set2_cmd));
                                    Thread.Sleep(10);
                                    comm.UartTx(System.Text.Encoding.UTF8.GetBytes(set3_cmd));
                                    Thread.Sleep(10);
                                    comm.UartTx(System.Text.Encoding.UTF8.GetBytes(set4_cmd));
                                    Thread.Sleep(10);
                                    comm.UartTx(System.Text.Encoding.UTF8.GetBytes(timer_cmd));
                                    Thread.Sleep(10);
                                    comm.UartTx(System.Text.Encoding.UTF8.GetBytes(start_cmd));
                                    Thread.Sleep(10);
                                 }
                                catch
                                {
                                    // Because tte_step is left unchanged, the next call resends
                                    // the resistor values through comm as well as the serial
                                    // commands.
                                    ret.Flag = WORKING_FLOW.FAULT;
                                    return ret;
                                }
                       }

                    // The first calibration is before all of the respotances,so it will run once
                    if (m_IsolationIndex == 0)
                    {
                        // Flag is set after Switch_Step so this call already reports
                        // WORK_CALIBRATION to the caller.
                        Switch_Step(STEP.ISOLATION_CALIBRATION, ref loop_count);
                        ret.Flag = WORKING_FLOW.WORK_CALIBRATION;
                    }
                    else
                    {
                        Switch_Step(STEP.ISOLATION_WAITTING, ref loop_count);
                        ret.Flag = WORKING_FLOW.WORK_SETTING;
                    }
                }
                break;
            case STEP.ISOLATION_CALIBRATION:
                {
                    ret.Flag = WORKING_FLOW.WORK_CALIBRATION;

                    if (!tte_step.flag)
                    {
                        tte_step.flag = true;
                        m_loop_number = 600;
                    }

                    // With pass_number 0 a single in-range reading is enough; the calibration
                    // message is sent once and the index moves past entry 0 before the result is
                    // awaited.
                    if (Keep_Pass(Compare_calibration().Length == 0, 0))
                    {
                        SendCalibrationCommand();

                        m_IsolationIndex++;

                        Switch_Step(STEP.ISOLATION_CALIBRATION_WAIT, ref loop_count);
                    }
                    // A successful switch above zeroes loop_count, so this timeout only fires
                    // after 600 calls without both voltages in range; erroString then holds the
                    // out-of-range text.
                    if (loop_count > m_loop_number)
                    {
                        Switch_Step(STEP.ISOLATION_CALIBRATION_FAIL, ref loop_count);
                        erroString = Compare_calibration();
                    }
                }
                break;
            case STEP.ISOLATION_CALIBRATION_WAIT:
                {
                    ret.Flag = WORKING_FLOW.WORK_CALIBRATION;

                    if (!tte_step.flag)
                    {
                        tte_step.flag = true;
                        m_loop_number = 600;
						pass_count = 0;
                    }                    

                    // Needs two consecutive success readings; SETTING then runs for the index
                    // already advanced in the calibration step.
                    if (Keep_Pass((CalibrationResult().Length == 0), 1))
                    {
                        Switch_Step(STEP.ISOLATION_SETTING, ref loop_count);
                    }

                    if (loop_count > m_loop_number)
                    {
                        Switch_Step(STEP.ISOLATION_CALIBRATION_FAIL, ref loop_count);
                        erroString = CalibrationResult();
                    }
                }
                break;

            case STEP.ISOLATION_WAITTING:
                {
                    ret.Flag = WORKING_FLOW.WORK_WAITING;
                    if (!tte_step.flag)
                    {
                        tte_step.flag = true;
                        // Settling time before the resistances are read: the compare step starts
                        // once more than 1050 calls have passed since the resistor was set.
                        m_loop_number = 1050;
                    }
                    if (loop_count > m_loop_number)
                        Switch_Step(STEP.ISOLATION_COMPARE, ref loop_count);
                }
                break;
            case STEP.ISOLATION_COMPARE:
                {
                    ret.Flag = WORKING_FLOW.WORK_COMPARING;

                    if (!tte_step.flag)
                    {
                        tte_step.flag = true;
                        m_loop_number = 600;
						pass_count = 0;
                    }


                    bool result;

                    // TTE_SE_ENABLE selects the single-value check against
                    // comm.TTE_HvBoardData[9]; otherwise the positive and negative readings are
                    // both checked.
                    if (TTE_SE_ENABLE)
                        result = Keep_Pass(Compare_Isolation_SE(m_IsolationIndex,m_IsolationDelta).Length == 0, 0);
                    else
                        result = Keep_Pass(Compare_Isolation_Std(m_IsolationIndex, m_IsolationDelta).Length == 0, 0);

                    if (result)
                    {
                        // Example: with 4 entries and calibration, entries 1, 2 and 3 are
                        // compared; after entry 3 passes the index becomes 4, equal to Count, so
                        // the test goes to PASS.
                        m_IsolationIndex++;
                        // It is the only condition to determine whether the calibration has completed all of the respotances checking 
                        if (m_IsolationIndex < resistor_table.Count)
                        {
                            Switch_Step(STEP.ISOLATION_SETTING, ref loop_count);
                        }
                        else
                        {
                            Switch_Step(STEP.ISOLATION_PASS, ref loop_count);
                        }
                    }

                    // After a pass loop_count is already 0 here, so only 600 calls without an
                    // in-range result lead to ISOLATION_FAIL.
                    if (loop_count > m_loop_number)
                        Switch_Step(STEP.ISOLATION_FAIL, ref loop_count);
                }
                break;

            // No case leaves the PASS or FAIL states; only IsolationInitial restarts the sequence,
            // and later calls keep returning the same Flag.
            case STEP.ISOLATION_CALIBRATION_FAIL:
                ret.Flag = WORKING_FLOW.WORK_FAIL;
                ret.ResultString = erroString;
                break;

            case STEP.ISOLATION_FAIL:
                {
                    ret.Flag = WORKING_FLOW.WORK_FAIL;

                    // The stop command is sent on every call made in this state, whether or not
                    // TTE_IsolationUartEnable is set, and serial errors are ignored; the
                    // comparison is rerun only to build the report text.
                    String stop_cmd = "FUNC:TEST OFF\r\n";
                    try
                    {
                        comm.UartTx(System.Text.Encoding.UTF8.GetBytes(stop_cmd));
                    }
                    catch
                    {
                          
                    }
                    if (TTE_SE_ENABLE)
                        ret.ResultString = Compare_Isolation_SE(m_IsolationIndex, m_IsolationDelta);
                    else
                        ret.ResultString = Compare_Isolation_Std(m_IsolationIndex, m_IsolationDelta);
                }
                break;

            case STEP.ISOLATION_PASS:
                ret.Flag = WORKING_FLOW.WORK_PASS;
                ret.ResultString = erroString;
                break;
        }

        return ret;
    }


    /// <summary>
    /// Call before each run: it clears the report text and the index and puts the sequence at
    /// ISOLATION_START.
    /// </summary>
    public void IsolationInitial()
    {
        erroString = "";
        m_IsolationIndex = 0;    
        tte_step.step = STEP.ISOLATION_START;
    }

     private void Switch_Step(STEP step, ref int loop_count)
        {
            tte_step.step = step;
            tte_step.flag = false;
            loop_count = 0;
        }

     /// <summary>
     /// Returns true once result has been true on more than pass_number consecutive calls; any
     /// false result restarts the count. Example: pass_number 1 needs two trues in a row, and
     /// pass_number 0 needs one.
     /// </summary>
     private bool Keep_Pass(bool result, int pass_number)
     {
         bool ret = false;
         if (result == false)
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



     private string Compare_calibration()
     {
         string ret = "";

         // uint minus int is evaluated as long, so a reading above 2500 gives a negative
         // difference that Math.Abs handles. Example: a reading of 2510 gives 10, within 15; 2520
         // gives 20 and adds a message.
         if(Math.Abs(m_CalibrationValue - (int.Parse(DataApi.Bcu_vitalData[(int)BCU_VITAL_SAMPLE.POWER_CALI_TTE_POSITIVE].Data.Value)))>m_CalibrationOffset)
             ret += "正端阻值参考电压" + DataApi.Bcu_vitalData[(int)BCU_VITAL_SAMPLE.POWER_CALI_TTE_POSITIVE].Data.Value + "超出校准范围\r\n";
        
         if(Math.Abs(m_CalibrationValue - (int.Parse(DataApi.Bcu_vitalData[(int)BCU_VITAL_SAMPLE.POWER_CALI_TTE_NEGATIVE].Data.Value)))>m_CalibrationOffset)
             ret += "负端阻值参考电压" + DataApi.Bcu_vitalData[(int)BCU_VITAL_SAMPLE.POWER_CALI_TTE_NEGATIVE].Data.Value + "超出校准范围\r\n";

         return ret;

     }

     private string Compare_Isolation_Std(int index, int delta)
     {
         string ret = "";
         // delta is a percentage: the relative error, the absolute difference between expected and
         // measured divided by expected, must not exceed delta/100. Example: delta 10 and expected
         // Name 100 KΩ; a measurement of 108 gives 0.08 (in range), 115 gives 0.15 (adds a
         // message). Name1 is checked the same way against the cathode reading, and an expected
         // value of 0 throws DivideByZeroException.
         decimal error_limit = (decimal)delta / (decimal)100;

         decimal pos_offset = (Math.Abs(decimal.Parse(resistor_table[index].Name) - decimal.Parse(DataApi.Bcu_vitalData[IsolationAnodeID].Data.Value))) / decimal.Parse(resistor_table[index].Name);
         if (pos_offset > error_limit)
         {
              ret += "总正阻值："+ resistor_table[index].Name + "KΩ 检测故障 检测值：" + DataApi.Bcu_vitalData[IsolationAnodeID].Data.Value + "KΩ\r\n";
         }
         else
         {
             erroString += "总正阻值：" + resistor_table[index].Name + "KΩ 检测故障 检测值：" + DataApi.Bcu_vitalData[IsolationAnodeID].Data.Value + "KΩ\r\n";
         }

         decimal neg_offset = (Math.Abs(decimal.Parse(resistor_table[index].Name1) - decimal.Parse(DataApi.Bcu_vitalData[IsolationCathodeID].Data.Value))) / decimal.Parse(resistor_table[index].Name1);
         if (neg_offset > error_limit)
         {
             ret += "总负阻值：" + resistor_table[index].Name1 + "KΩ 检测故障 检测值：" + DataApi.Bcu_vitalData[IsolationCathodeID].Data.Value + "KΩ\r\n";
         }
         else
         {
             erroString += "总负阻值：" + resistor_table[index].Name1 + "KΩ 检测故障 检测值：" + DataApi.Bcu_vitalData[IsolationCathodeID].Data.Value + "KΩ\r\n";
         }

         return ret;
     }

     private string Compare_Isolation_SE(int index, int delta)
     {
         string ret = "";
         decimal error_limit = (decimal)delta / (decimal)100;

         // Only the expected value in Name is used, checked by the same relative-error rule
         // against element 9 of comm.TTE_HvBoardData.
         decimal pos_offset = (Math.Abs(decimal.Parse(resistor_table[index].Name) - (decimal)(comm.TTE_HvBoardData[9]))) / decimal.Parse(resistor_table[index].Name);
         if (pos_offset > error_limit)
         {
             ret += "阻值：" + resistor_table[index].Name + "KΩ 检测故障 检测值：" + (comm.TTE_HvBoardData[9]).ToString() + "KΩ\r\n";
         }

         return ret;
     }



     private string CalibrationResult()
     {
         // Passes only when the POWER_CALI_RESULT reading parses to exactly 1; any other number
         // yields the failure message, and non-numeric text throws.
         string ret = "";
         //当ICA执行校准成功时，VITAL将要发送校准成功信号
         //在不连接ICA时，VITAL校准无法成功
         if (int.Parse(DataApi.Bcu_vitalData[(int)BCU_VITAL_SAMPLE.POWER_CALI_RESULT].Data.Value) == 1)
         {
         }
         else
             ret += "下位机校准失败" + "\r\n";

         return ret;
     }

     /// <summary>
     /// Builds one message with comm.CANRBUS_Create_Msg and sends it with comm.Send_Msg;
     /// ISOLATION_CALIBRATION_WAIT then polls its outcome through CalibrationResult.
     /// </summary>
     private void SendCalibrationCommand()
     {
         //发送命令让VITAL进行校准
         CAN_MSG bmu_msg_arr = comm.CANRBUS_Create_Msg(
                 (uint)2,
                 (uint)1,
                 0x1000,
                 0x2B,
                 1
             );

         comm.Send_Msg(bmu_msg_arr);
     }
    }
}
