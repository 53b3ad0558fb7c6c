/*
 * Provides the step methods of a fixture test that subclasses configure by assigning the protected
 * delegates and timing fields. The calibration path runs TTE_CALIBRATION, TTE_CAL_WAITTING,
 * TTE_CAL_COMPARING and TTE_CAL_AF_WAITTING, ending at WORK_START. The run path runs TTE_START,
 * TTE_SETTING, TTE_WAITTING and TTE_COMPARING, whose next step comes from TTE_Flag_Procedure_Func.
 * Each method returns the shared ret, whose Flag names the next step, and Switch_Step zeroes
 * loopCount so every wait and timeout counts from its stage's start. TTE_CALIBRATION or TTE_START
 * must run first, since they create ret.
 */
using BMSTool.Communication;
using System.Windows;

namespace BMSTool.UI
{
    public class TTE_FlowSessionClass
    {
        protected WORKING_FLOW_RET ret;
        protected TTE_Compare_Procedure_Func TTE_Cal_Compara;                                // 比较函数
        protected TTE_Void_Procedure_Func TTE_CalibrationCommand;                          // 命令函数(无返回值)
        protected TTE_Compare_Procedure_Func TTE_CalibrationString;                          // 字符串函数
        protected TTE_Compare_Procedure_Func TTE_CalibrationResult;                          // 字符串函数
        protected TTE_Void_Procedure_Func TTE_ConsultingCommand;                            
        protected TTE_Void_Procedure_Func TTE_SettingCommand;                               // 命令函数
        protected TTE_Compare_Procedure_Func TTE_ComparaCommand;                           // 字符串函数
        protected TTE_Void_Procedure_Func TTE_FailCommand;                                 // 命令函数
        protected TTE_Flag_Procedure_Func TTE_Flag_Procedure_Func;                     // 返回值函数


        protected Communication.Communication comm;


        protected uint CAN_ID_TTE = 0x7fd;  


        /// <summary>
        /// Loop counts for the waits and timeouts. They stay 0 unless a subclass sets them, in
        /// which case a wait ends as soon as loopCount exceeds 0.
        /// </summary>
        public int TTE_CALIBRATION_WAITTING;
        public int TTE_CALIBRATION_COMPARING_TIME;
        public int TTE_CALIBRATION_AF_WAITTING;
        public int TTE_AF_SETTING_WAITTING;
        public int TTE_COMPARING_WAITTING;

        private uint pass_count = 0;
        public TTE_FlowSessionClass()
        {
            comm = Communication.Communication.GetInstance;
        }

        /// <summary>
        /// Returns FAULT if any of the four delegates the chosen path needs is null, and otherwise
        /// returns the first step of that path. TTE_FailCommand is not among the four;
        /// TTE_COMPARING checks it for null before calling it.
        /// </summary>
        public WORKING_FLOW TTE_Check_Delegate(bool CalibrationEnable)
        {
            if (CalibrationEnable)
            {
                if (TTE_Cal_Compara == null || TTE_CalibrationCommand == null || TTE_CalibrationString == null || TTE_CalibrationResult == null)
                {
                    return WORKING_FLOW.FAULT;
                }
                return WORKING_FLOW.WORK_CALIBRATION_WAITTING;
            }
            else
            {
                if (TTE_SettingCommand == null || TTE_ComparaCommand == null || TTE_Flag_Procedure_Func == null || TTE_ConsultingCommand == null)
                {
                    return WORKING_FLOW.FAULT;
                }
                return WORKING_FLOW.WORK_SETTING;
            }
        }

        public WORKING_FLOW_RET TTE_CALIBRATION(ref int loopCount)
        {
            ret = new WORKING_FLOW_RET();
            ret.Flag = TTE_Check_Delegate(true);
            return ret;
        }
        /**
        * @brief
        * @note     校准等待
        * @param    [inout] loopCount
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_CAL_WAITTING(ref int loopCount)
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

        /**
        * @brief
        * @note     校准比较
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_CAL_COMPARING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_COMPARING_TIME;
            // On the first passing comparison the calibration command is sent and
            // TTE_CalibrationString supplies the result text. The loopCount reset keeps the
            // timeout below from firing in the same call.
            if (Keep_Pass(TTE_Cal_Compara() == "", 0))
            {
                TTE_CalibrationCommand();
                Switch_Step(WORKING_FLOW.WORK_CALIBRATION_AF_WAITTING, ref loopCount);
                ret.ResultString = TTE_CalibrationString();
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = "超出校准范围,无法校准！\r\n" ;
            }
            return ret;
        }

        /**
        * @brief
        * @note     校准后等待
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_CAL_AF_WAITTING(ref int loopCount)
        {
            ret.LoopNum = TTE_CALIBRATION_AF_WAITTING;
            // If the delegate is null nothing changes, and the flag stays as TTE_CAL_COMPARING set
            // it.
            if (TTE_CalibrationResult != null)
            {
                if (Keep_Pass(TTE_CalibrationResult() == "", 0))
                {
                    Switch_Step(WORKING_FLOW.WORK_START, ref loopCount);
                }
                if (loopCount > ret.LoopNum)
                {
                    Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                    ret.ResultString = TTE_CalibrationResult();
                }
            }
            return ret;
        }
        /**
        * @brief
        * @note
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_START(ref int loopCount)
        {
            // A new ret replaces the calibration one, so text gathered during calibration is not
            // carried into the run.
            ret = new WORKING_FLOW_RET();
            ret.Flag = TTE_Check_Delegate(false);
            DataApiClass.DataApi.HighLowSideSwitch = 2;
            return ret;
        }

        /**
        * @brief
        * @note     任务设置
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_SETTING(ref int loopCount)
        {
            TTE_SettingCommand();
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }

        /**
        * @brief
        * @note     任务为？秒后比较
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_WAITTING(ref int loopCount)
        {
            // The flag is not set on the waiting branch; it stays WORK_WAITING from TTE_SETTING.
            ret.LoopNum = TTE_AF_SETTING_WAITTING;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            return ret;
        }
        /**
        * @brief
        * @note     任务比较
        * @param    [inout] 任务运行次数
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_COMPARING(ref int loopCount)
        {
            // The consult command goes out on every call, before the comparison reads the data.
            TTE_ConsultingCommand();
            ret.LoopNum = TTE_COMPARING_WAITTING;
            if (Keep_Pass(TTE_ComparaCommand() == "", 0))
            {
                // The delegate's return value chooses the next step; for a multicast delegate this
                // is the last handler's value.
                WORKING_FLOW flag = TTE_Flag_Procedure_Func();
                Switch_Step(flag  , ref loopCount);
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_ComparaCommand();
                // The fail command runs once, on the call that times out, after the failure text
                // has been captured.
                if (TTE_FailCommand != null)
                    TTE_FailCommand();
            }
            return ret;
        }

        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
        /// <summary>
        /// pass_count is private to this base class and is not reset between stages. With
        /// pass_number 0, any success passes and any failure clears the count.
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
