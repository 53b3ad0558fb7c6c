/*
 * Runs one whole-board GPIO input check as step functions of a flow driven by a loop count: start
 * waits, setting sends the switch command through a delegate, waiting lets the board settle, and
 * comparing queries every enabled input over CAN and checks readings against expected high or low
 * levels. The pass with SettingValue ON checks high levels and moves to WORK_GPIO_LV; the OFF pass
 * moves to WORK_TXT. Each step returns the shared ret object, whose Flag names the next step and
 * whose LoopNum is the step's loop limit.
 */
using BMSTool.Communication;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BMSTool.UI
{
    public class TTE_WHOLE_INPUT_GPIO_Class
    {
        public class TIME
        {
            public const uint INTERVAL = 10;
            public const uint TTE_INTERVAL = 1000;
        }
        /// <summary>
        /// ON while checking high levels, OFF while checking low levels; START sets it to ON, and
        /// COMPARING switches it to OFF after the high-level pass.
        /// </summary>
        public short SettingValue = Int16.MaxValue;
        private Communication.Communication comm = Communication.Communication.GetInstance;
        /// <summary>
        /// Consecutive passing comparisons, counted by Keep_Pass and reset at each SETTING step.
        /// </summary>
        private uint pass_count = 0;


        private const uint CAN_ID_TTE = 0x7FD;
        private const uint TTE_MOS_NUMBER = 3;
        private const uint TTE_RELAY_NUMBER = 4;
        private const uint TTE_GPIO_CONSULT_SIZE = 2;

        /// <summary>
        /// Indexed like TTE_InGpioFlag, so both expected-level arrays must be at least as long as
        /// that flag array before COMPARING runs.
        /// </summary>
        public decimal[] TTE_GpioInputHv;
        public decimal[] TTE_GpioInputLv;
        public decimal TTE_GpioInputRange;

        public short TTE_SWITCH_ON = 1;
        public short TTE_SWITCH_OFF = 2;
        public bool[] TTE_InGpioFlag;
        public int TTE_GpioInNum = 0;
        public TTE_Void_Procedure_Func TTE_SettingCommand;

        /// <summary>
        /// Created only in TTE_GPIO_START; the other steps reuse and change it, so START has to run
        /// first.
        /// </summary>
        private WORKING_FLOW_RET ret;
        public WORKING_FLOW_RET TTE_GPIO_START(ref int loopCount)
        {
            SettingValue = TTE_SWITCH_ON;
            ret = new WORKING_FLOW_RET();
            // The step only waits until the count passes 500, then moves to SETTING with the count
            // reset.
            ret.LoopNum = 500;
            if (loopCount > ret.LoopNum)
                Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }
        public WORKING_FLOW_RET TTE_GPIO_SETTING(ref int loopCount)
        {
            pass_count = 0;
            // Any value other than ON is treated as OFF.
            SettingValue = (SettingValue == TTE_SWITCH_ON) ? TTE_SWITCH_ON : TTE_SWITCH_OFF;
            TTE_SettingCommand();
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }
        public WORKING_FLOW_RET TTE_GPIO_WAITTING(ref int loopCount)
        {
            // 1000 ms divided by the 10 ms interval gives 100 loops of settling time.
            ret.LoopNum = 1000 / (int)TIME.INTERVAL;
            if (loopCount > ret.LoopNum)
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            return ret;
        }
        public WORKING_FLOW_RET TTE_GPIO_COMPARING(ref int loopCount)
        {
            // 10 * 100 / 10 = 100 loops allowed for the readings to match.
            ret.LoopNum = 10 * 100 / (int)TIME.INTERVAL;
            TTE_ConsultingCommand();
            // Keep_Pass with 1 needs two consecutive empty mismatch reports; passing resets
            // loopCount to 0, so the timeout test below cannot also fire in the same call.
            if (Keep_Pass(TTE_ComparaCommand().Length == 0, 1))
            {
                WORKING_FLOW forward_step = (SettingValue == TTE_SWITCH_ON) ? WORKING_FLOW.WORK_GPIO_LV : WORKING_FLOW.WORK_TXT;
                SettingValue = TTE_SWITCH_OFF;
                Switch_Step(forward_step, ref loopCount);
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                // The mismatch text is built again here so the failure result lists the inputs
                // that were out of range.
                ret.ResultString = TTE_ComparaCommand();
            }
            return ret;
        }

        public void TTE_ConsultingCommand()
        {
            for (int i = 0; i < TTE_InGpioFlag.Length; i++)
            {
                if (TTE_InGpioFlag[i])
                {
                    // Input i is queried with ID i + 0x0B (11) and compared from TTE_GpioInput[i +
                    // 11], the same offset on both sides; the 10 ms sleep blocks the calling
                    // thread between frames.
                    TTE_GPIO_CNSULTING_ID((byte)(i + 0x0B));
                    System.Threading.Thread.Sleep(10);
                }
            }

        }
        public string TTE_ComparaCommand()
        {
            string ret = "";
            decimal ideal;
            for (int i = 0; i < TTE_InGpioFlag.Length; i++)
            {
                if (TTE_InGpioFlag[i])
                {
                    ideal = (SettingValue == TTE_SWITCH_ON) ? TTE_GpioInputHv[i] : TTE_GpioInputLv[i];
                    // For the fifth input with an expected level of 0 the raw reading is only
                    // divided by 1000; otherwise it is scaled by 16 / 1000, so a reading of 2000
                    // gives 32 before the range test. The reported value always uses the 16 / 1000
                    // scaling.
                    if (ideal == 0 && i == 4)
                    {
                        if (Math.Abs(DataApiClass.DataApi.TTE_GpioInput[i + 11] / 1000 - ideal) > TTE_GpioInputRange)
                        {
                            ret += "第" + (i + 1) + "路输入故障 值：" + DataApiClass.DataApi.TTE_GpioInput[i + 11] * 16 / 1000 + "\r\n";
                        }
                    }
                    else
                    {
                        if (Math.Abs(DataApiClass.DataApi.TTE_GpioInput[i + 11] * 16 / 1000 - ideal) > TTE_GpioInputRange)
                        {
                            ret += "第" + (i + 1) + "路输入故障 值：" + DataApiClass.DataApi.TTE_GpioInput[i + 11] * 16 / 1000 + "\r\n";
                        }
                    }
                }
            }
            return ret;
        }

        private void TTE_GPIO_CNSULTING_ID(byte ID)
        {
            // The two-byte payload is the GPIO function code followed by the input ID.
            byte[] consulting_data = { (byte)TTE_CONNECT_FUNC.GPIO, ID };

            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, consulting_data);
        }

        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            // Returning ret with the new Flag is how the step change reaches the caller; zeroing
            // the ref count restarts the next step's timing.
            ret.Flag = step;
            loop_count = 0;
        }

        /// <summary>
        /// Any failing result resets the run; true comes only once more than pass_number
        /// consecutive passes are counted, so with pass_number 1 on the second pass.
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

    }
}
