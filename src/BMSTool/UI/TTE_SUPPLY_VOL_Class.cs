/*
 * Checks the supply voltage as a chain of states called repeatedly with a tick counter. FIRST and
 * SETTING send no commands; they only reset the state and counters. WAITTING waits for
 * WAITTING_TIME ticks. COMPARING then needs two consecutive readings within m_SupplyVolRange of
 * m_SupplySupplyStandardVol, and otherwise fails after COMPARING_WAITTING_TIME ticks, with the
 * shared ret carrying the state, limit and result text.
 */
using static BMSTool.DataApiClass;
using System;
namespace BMSTool.UI
{
    public class TTE_SUPPLY_VOL_Class
    { 
        const int WAITTING_TIME = 100;              //100*10ms = 1s
        /// <summary>
        /// Ticks that COMPARING allows before it reports WORK_FAIL.
        /// </summary>
        const int COMPARING_WAITTING_TIME = 100;
         
        public decimal m_SupplyStandardVol;
        public decimal m_SupplyVolRange;
        public int TTE_SUPPLY_VOL_DB_ID;
        private WORKING_FLOW_RET ret;
        /// <summary>
        /// Counts consecutive in-range readings for Keep_Pass.
        /// </summary>
        private uint pass_count = 0;
        public TTE_SUPPLY_VOL_Class()
        {
        }

        public WORKING_FLOW_RET TTE_SUPPLY_VOL_FIRST(ref int loopCount)
        {
            // A fresh ret clears any result text left from a previous run.
            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }

        public WORKING_FLOW_RET TTE_SUPPLY_VOL_SETTING(ref int loopCount)
        {
            // Resetting the count here makes each run start its consecutive-pass streak from zero.
            pass_count = 0;
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }
         

        public WORKING_FLOW_RET TTE_SUPPLY_VOL_WAITTING(ref int loopCount)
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

        public WORKING_FLOW_RET TTE_SUPPLY_VOL_COMPARING(ref int loopCount)
        {
            ret.LoopNum = COMPARING_WAITTING_TIME;
            // pass_number 1 needs two consecutive clean calls.
            if (Keep_Pass(TTE_SUPPLY_VOL_RESULT().Length == 0, 1))
            {
                ret.ResultString = TTE_SUPPLYVOL_ReturnVol();
                Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
            }
            // This runs after the pass check, whose Switch_Step zeroed loopCount, so the two
            // outcomes cannot both fire in one call.
            if (loopCount > ret.LoopNum)
            {
                ret.ResultString = TTE_SUPPLY_VOL_RESULT();
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
            }
            return ret;
        }

        /// <summary>
        /// 判断 供电电压自检 是否存在故障
        /// </summary>
        /// <returns></returns>
        private string TTE_SUPPLY_VOL_RESULT()
        {
            // For example, with a standard of 12 and a range of 0.5, a reading of "12.6" gives 0.6
            // > 0.5 and fails. decimal.Parse throws on non-numeric text.
            if (Math.Abs(decimal.Parse(DataApi.Bcu_vitalData[TTE_SUPPLY_VOL_DB_ID].Data.Value)- m_SupplyStandardVol) > m_SupplyVolRange)
                return "供电电压故障  供电电压:"+ DataApi.Bcu_vitalData[TTE_SUPPLY_VOL_DB_ID].Data.Value + " \r\n";
            return "";
        }
        private string TTE_SUPPLYVOL_ReturnVol()
        {
            return "供电电压: " + DataApi.Bcu_vitalData[TTE_SUPPLY_VOL_DB_ID].Data.Value + "V \r\n";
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
