/*
 * Runs a PWM input/output check as a step sequence that the caller drives by repeated calls; each
 * step writes the shared ret.Flag and zeroes the caller's loop counter when it moves on.
 * TTE_IN_OUT_FIRST must come first, since it creates ret and selects table entry 0. SETTING sends
 * that entry's Value in a three-byte frame and goes to WAITING, which holds until loopCount passes
 * 100. COMPARING then checks the BCU vital reading at DB_ID against the entry's Name within
 * PwmRange, passing on two consecutive matches or failing with a message once loopCount passes
 * 100.
 */
using System;
using BMSTool.Communication;
using static BMSTool.DataApiClass;

namespace BMSTool.UI
{
    public class TTE_IN_OUT_PWM_Class
    {
        /// <summary>
        /// Frames built by TTE_TTEBOARD_IN_OUT_RATIO are sent under this identifier, with
        /// TTE_IN_OUT_PWM_ID as their first byte and the same value in the other two bytes.
        /// </summary>
        private const uint CAN_ID_TTE = 0x7FD;
        private const byte TTE_IN_OUT_PWM_ID = (byte)0x15;
        public System.Collections.Generic.List<GENERAL_PROPERTY> pwm_table;
        private int PwmSettingIndex;
        public uint PwmRange;
        private Communication.Communication comm;
        private WORKING_FLOW_RET ret;
        /// <summary>
        /// Counts consecutive in-range readings for Keep_Pass; it is cleared on entry to SETTING
        /// and on any out-of-range reading.
        /// </summary>
        private uint pass_count = 0;

        private const int WAITTING_TIME = 100;
        private const int COMPARING_WAITTING_TIME = 100;
        public int DB_ID;


        public TTE_IN_OUT_PWM_Class()
        {
            comm = Communication.Communication.GetInstance;
        }

        public WORKING_FLOW_RET TTE_IN_OUT_FIRST(ref int loopCount)
        {
        
            PwmSettingIndex = 0;

            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }

        public WORKING_FLOW_RET TTE_IN_OUT_SETTING(ref int loopCount)
        {
            pass_count = 0;
            TTE_TTEBOARD_IN_OUT_RATIO(pwm_table[PwmSettingIndex].Value);          
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }


        public WORKING_FLOW_RET TTE_IN_OUT_WAITTING(ref int loopCount)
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

        public WORKING_FLOW_RET TTE_IN_OUT_COMPARING(ref int loopCount)
        {
            ret.LoopNum = COMPARING_WAITTING_TIME;
            // Keep_Pass with 1 needs two in-range readings in a row. A pass resets loopCount to 0,
            // so the timeout check below cannot also fire on the same call.
            if (Keep_Pass((TTE_IN_OUT_RESULT().Length == 0), 1))
                Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);

            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_IN_OUT_RESULT();
            }
            return ret;
        }


        private void TTE_TTEBOARD_IN_OUT_RATIO(byte value)
        {
            byte[] data=  new byte[3]{TTE_IN_OUT_PWM_ID,value,value};  
         
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, data); 
        }
     
        private string TTE_IN_OUT_RESULT()
        {
            // Example: reading "53", expected Name "50" and PwmRange 5 give 3, which is not above
            // 5, so the empty string (pass) is returned; non-numeric text in either makes
            // int.Parse throw.
            if (Math.Abs(int.Parse(DataApi.Bcu_vitalData[DB_ID].Data.Value) - 
                    int.Parse(pwm_table[PwmSettingIndex].Name)) > PwmRange)
                return "PWM输入输出故障 \r\n";
            else
                return "";
                
        }

        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }

        private bool Keep_Pass(bool result, int pass_number)
        {
           bool ret = false;
           if(result == false)
           {
                pass_count = 0;
           }
           else
           {
              pass_count++;
              if(pass_count > pass_number)
              {
                ret = true;
              }
            }

           return ret;

        }

    }
}
