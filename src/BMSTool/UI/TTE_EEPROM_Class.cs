/*
 * Checks the EEPROM fault bit, and optionally a flash fault bit, in one BMS status value as a
 * state machine stepped by the caller's loop counter. TTE_EEPROM_FIRST overwrites the value and
 * creates ret, and SETTING and WAITTING only wait. COMPARING passes after two clean readings in a
 * row, or fails after COMPARING_WAITTING_TIME loops.
 */
namespace BMSTool.UI
{
    public class TTE_EEPROM_Class
    {

        const int WAITTING_TIME = 100;                      // 等待检测结果时间
        const int COMPARING_WAITTING_TIME = 100;
        public int DB_ID;
        public int EEPROM_OFFSET;
        public int FLASH_OFFSET;

        WORKING_FLOW_RET ret;
        protected BMSTool.Communication.Communication comm = BMSTool.Communication.Communication.GetInstance;

        public TTE_EEPROM_Class()
        {
            // Bit 11 of the status value is read by default. FLASH_OFFSET at int.MaxValue turns
            // the flash check off until a caller sets a real bit position.
            EEPROM_OFFSET = 11;
            FLASH_OFFSET = int.MaxValue;
        }
        uint pass_count = 0;

        public WORKING_FLOW_RET TTE_EEPROM_FIRST(ref int loopCount)
        {
            // 65535 has bits 0 to 15 set, so with EEPROM_OFFSET 11 the check reports a fault until
            // a fresh value overwrites this one. DB_ID must be set first.
            DataApiClass.DataApi.Bcu_vitalData[DB_ID].Data.Value = "65535";
            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }

        public WORKING_FLOW_RET TTE_EEPROM_SETTING(ref int loopCount)
        {
            pass_count = 0;
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }

        public WORKING_FLOW_RET TTE_EEPROM_WAITTING(ref int loopCount)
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

        public WORKING_FLOW_RET TTE_EEPROM_COMPARING(ref int loopCount)
        {
            ret.LoopNum = COMPARING_WAITTING_TIME;
            // pass_number 1 needs two consecutive clean results, and one faulty reading in between
            // resets the count.
            if (Keep_Pass(TTE_EEPROM_RESULT() == "", 1))
                Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_EEPROM_RESULT(); 
        }
            return ret;
        }

        private string TTE_EEPROM_RESULT()
        {
            // A lost CAN link is reported first, and no bits are read in that case.
            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_LINK) == 0)
            {

                return "CAN通信已经断开";
            }
           
            // The shift binds tighter than &, so this computes (value >> 11) & 1. For example,
            // 2048 has bit 11 set and fails, while 1024 does not. int.Parse throws if the stored
            // value is not an integer.
            if ((int.Parse(DataApiClass.DataApi.Bcu_vitalData[DB_ID].Data.Value) >> EEPROM_OFFSET & 1) == 1)
                return "EEPROM 故障 value为："+ DataApiClass.DataApi.Bcu_vitalData[DB_ID].Data.Value + "偏移为 ："+ EEPROM_OFFSET + " \r\n";
            if (FLASH_OFFSET != int.MaxValue)
            {
                if ((int.Parse(DataApiClass.DataApi.Bcu_vitalData[DB_ID].Data.Value) >> FLASH_OFFSET & 1) == 1)
                    return "FLASH 故障 value为："+ DataApiClass.DataApi.Bcu_vitalData[DB_ID].Data.Value + "偏移为 ："+ FLASH_OFFSET + " \r\n";
            }

            return "";
        }




        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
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
