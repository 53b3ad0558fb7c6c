/*
 * Checks the total voltage as a chain of states driven by an outside tick counter, with the shared
 * ret carrying the next state, the tick limit and the result text. FIRST clears the stored
 * reading. SETTING, when TTE_SumVolUartEnable is set, programs an instrument over the UART with
 * text commands and starts its test. WAITTING then waits, and COMPARING checks the reading against
 * m_SumStandardVol ± m_SumVolRange, needing two consecutive good readings. Both the pass and the
 * timeout outcome send a test-off command over the UART.
 */
using static BMSTool.DataApiClass;
using System;
using System.Text;
namespace BMSTool.UI
{
    public class TTE_SUM_VOL_Class
    {
        const int WAITTING_TIME = 300;              //300*10ms = 3s
        /// <summary>
        /// Ticks that COMPARING allows before it reports WORK_FAIL.
        /// </summary>
        const int COMPARING_WAITTING_TIME = 200;

        public decimal m_SumStandardVol;
        public decimal m_SumVolRange;
        public int TTE_SUM_VOL_DB_ID;
        /// <summary>
        /// When false, SETTING sends nothing and goes straight to waiting.
        /// </summary>
        public bool TTE_SumVolUartEnable;

        private WORKING_FLOW_RET ret;
        private uint pass_count = 0;
        private Communication.Communication comm;
        public TTE_SUM_VOL_Class()
        {
            comm = Communication.Communication.GetInstance;
        }
        public WORKING_FLOW_RET TTE_SUM_VOL_FIRST(ref int loopCount)
        {
            ret = new WORKING_FLOW_RET();
            // Overwrites the stored reading with "0" so that a value from an earlier run is not
            // compared.
            DataApi.Bcu_vitalData[TTE_SUM_VOL_DB_ID].Data.Value = "0";
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }

        public WORKING_FLOW_RET TTE_SUM_VOL_SETTING(ref int loopCount)
        {
            // Each new setting starts the consecutive-pass count at zero.
            pass_count = 0;
            if (TTE_SumVolUartEnable)
            {
                var str1 = "MANU:EDIT:MODE DCW \r\n";
                var str2 = "MANU:DCW:CHIS 11\r\n";
                var str3 = "MANU:DCW:ARCC 2\r\n";
                // The standard is divided by 1000 before formatting; for example, 750500 is sent
                // as "750.5".
                var str4 = "MANU:DCW:VOLT " + (m_SumStandardVol/1000).ToString() + "\r\n";
                var str5 = "MANU:DCW:TTIMe 40\r\n";
                var str6 = "MANU:RTIM 3\r\n";
                var str7 = "FUNC:TEST ON\r\n";
                // Any exception from any send moves the flow to FAULT and returns at once.
                // Commands already sent are not repeated or undone.
                try
                {
                    comm.UartTx(Encoding.UTF8.GetBytes(str1));
                    comm.UartTx(Encoding.UTF8.GetBytes(str2));
                    comm.UartTx(Encoding.UTF8.GetBytes(str3));
                    comm.UartTx(Encoding.UTF8.GetBytes(str4));
                    comm.UartTx(Encoding.UTF8.GetBytes(str5));
                    comm.UartTx(Encoding.UTF8.GetBytes(str6));
                    comm.UartTx(Encoding.UTF8.GetBytes(str7));
                }
                catch
                {
                    Switch_Step(WORKING_FLOW.FAULT, ref loopCount);
                    return ret;
                }
            }
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }
        

        public WORKING_FLOW_RET TTE_SUM_VOL_WAITTING(ref int loopCount)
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

        public WORKING_FLOW_RET TTE_SUM_VOL_COMPARING(ref int loopCount)
        {
            ret.LoopNum = COMPARING_WAITTING_TIME;
            
            // Needs two consecutive in-range readings, and an out-of-range reading restarts the
            // count.
            if (Keep_Pass(TTE_SUM_VOL_RESULT().Length == 0, 1))
            {
                
                // On a pass the result text is the measured voltage rather than a fault message.
                ret.ResultString = TTE_SUM_VOL_ReturnVol();
                Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
                
                var str = "FUNC:TEST OFF\r\n";
                try
                {
                    comm.UartTx(Encoding.UTF8.GetBytes(str));
                }
                catch { }
            }
            // Checked after the pass branch, which has already zeroed loopCount, so a pass in this
            // call cannot also time out.
            if (loopCount > ret.LoopNum)
            {
                ret.ResultString = TTE_SUM_VOL_RESULT();
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);

                var str = "FUNC:TEST OFF\r\n";
                try
                {
                    comm.UartTx(Encoding.UTF8.GetBytes(str));
                }
                catch { }
            }
            return ret;
        }

        /// <summary>
        /// 判断 总电压自检 是否存在故障
        /// </summary>
        /// <returns></returns>
        private string TTE_SUM_VOL_RESULT()
        {
            // decimal.Parse throws on a non-numeric stored value, and the exception reaches the
            // caller of COMPARING.
            if (Math.Abs(decimal.Parse(DataApi.Bcu_vitalData[TTE_SUM_VOL_DB_ID].Data.Value)- m_SumStandardVol) > m_SumVolRange)
                return "总电压故障 总电压的值为："+ DataApi.Bcu_vitalData[TTE_SUM_VOL_DB_ID].Data.Value + " \r\n";
            return "";
        }
        private string TTE_SUM_VOL_ReturnVol()
        {
            return "总电压: " + DataApi.Bcu_vitalData[TTE_SUM_VOL_DB_ID].Data.Value + "V \r\n";
        }


        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }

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
