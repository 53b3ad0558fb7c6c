/*
 * Tests the output channels by sending the MOS and three-switch mode commands at HV and then at
 * LV, and after each setting comparing every enabled register reading with that register's
 * expected value within TTE_GpioRange. An outside driver calls START, SETTING, WAITTING and
 * COMPARING with a tick counter, and the shared ret carries the next state, the limit and the
 * result text. Passing at HV sends the flow back to SETTING at LV. Passing at LV gives WORK_PASS,
 * and a timeout at either level gives WORK_FAIL.
 */
using System;

using static BMSTool.DataApiClass;

namespace BMSTool.UI
{
    public class TTE_WHOLE_OUT_GPIO_Class
    {
        public class TIME
        {
            public const uint INTERVAL = 10;
            public const uint TTE_INTERVAL = 1000;
        }

        public enum STEP
        {
            NOT_TTE_MODE,
            //MOS 状态一次测试
            TTE_GPIO_START,
            TTE_GPIO_SETTING,
            TTE_GPIO_COMPARE,
            TTE_GPIO_PASS,
            TTE_GPIO_FAIL
        }

        public struct TTE_STEP
        {
            public STEP step;
            public bool flag;
        }
        private Communication.Communication comm = Communication.Communication.GetInstance;

        //TTE Config  TTE模式 
        //26
        public const byte TTE_SWITCH_MODE_ID = 0x1A;

        public const uint TTE_RELAY_MODE = 0;
        public const uint TTE_MOS_MODE = 1;
        public const uint TTE_THREE_SWITCH = 2;
        public const uint TTE_ANALOG_SAMPLE = 3;

        private const uint CAN_ID_TTE = 0x7fd;
        //GPIO MOS
        private const uint TTE_MOS_NUMBER = 3;
        //GPIO RELAY
        private const uint TTE_RELAY_NUMBER = 4;
        //GPOI 启动命令
        private const uint TTE_GPIO_CONSULT_SIZE = 2;
        private const byte HV = 0x01;
        private const byte LV = 0x00;
        public decimal TTE_GpioHvValue;
        public decimal TTE_GpioLvValue;
        public decimal TTE_GpioRange;
        /// <summary>
        /// One entry per channel: its length sets how many registers from TTE_GpioDbStartId are
        /// checked, and a false entry skips that channel's comparison.
        /// </summary>
        public bool[] TTE_GpioFlag;
        public int TTE_GpioDbStartId;  
        public int TTE_GpioDbNum;
        
        private WORKING_FLOW_RET ret;
        /// <summary>
        /// HV at START, and LV after the first comparison passes or times out.
        /// </summary>
        private byte SettingValue;
        private uint pass_count = 0;

        public TTE_WHOLE_OUT_GPIO_Class()
        {
        }

        public WORKING_FLOW_RET TTE_OUT_GPIO_START(ref int loopCount)
        {
            SettingValue = HV;
            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }

        public WORKING_FLOW_RET TTE_OUT_GPIO_SETTING(ref int loopCount)
        {
            pass_count = 0;
            TTE_OUT_GPIO_Setting();            
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }

        public WORKING_FLOW_RET TTE_OUT_GPIO_WAITTING(ref int loopCount)
        {
            // There is no else branch; the Flag stays WORK_WAITING from SETTING's Switch_Step
            // until 200 ticks pass.
            ret.LoopNum = 200;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            return ret;
        }

        public WORKING_FLOW_RET TTE_OUT_GPIO_COMPARING(ref int loopCount)
        {
            ret.LoopNum = 100;
            // Needs two consecutive calls with no channel fault.
            if (Keep_Pass(TTE_OUT_GPIO_Comparing().Length == 0, 1))
            {
                // The flag is chosen before the level changes to LV, so HV leads to SETTING and LV
                // leads to PASS.
                var flag = SettingValue == HV ?  WORKING_FLOW.WORK_SETTING: WORKING_FLOW.WORK_PASS;
                SettingValue = LV;
                Switch_Step(flag, ref loopCount);
            }
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                // The failure text is built while SettingValue still holds the level that failed.
                ret.ResultString = TTE_OUT_GPIO_Comparing();
                SettingValue = LV;
            }
            return ret;
        }

        /// <summary>
        /// 设置切换的的命令
        /// </summary>
        private void TTE_OUT_GPIO_Setting()
        {
            // Any value other than HV is forced to LV.
            SettingValue = SettingValue == HV ? HV : LV;
            //切换到MOS
            byte[] sendData = new byte[] { TTE_SWITCH_MODE_ID, (byte)TTE_MOS_MODE, SettingValue };
            // Both mode commands carry the same level and go out back to back.
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, sendData);

            //切换到三路开关
            sendData = new byte[] { TTE_SWITCH_MODE_ID, (byte)TTE_THREE_SWITCH, SettingValue };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, sendData);
        }
        /// <summary>
        /// 测试结果 最后核对GPIO状态
        /// </summary>
        /// <returns></returns>
        private string TTE_OUT_GPIO_Comparing()
        {
            string str = "";
            decimal value;
            // For example, a start of 40 with 3 flags checks registers 40, 41 and 42, uses flags 0
            // to 2, and reports channels 1 to 3.
            for(int i = TTE_GpioDbStartId; i < TTE_GpioFlag.Length + TTE_GpioDbStartId; i++)
            {
                // Unit is parsed as the expected HV value and Title as the expected LV value. A
                // bad parse here is caught below as a configuration error.
                try
                {
                    value = SettingValue == HV ? decimal.Parse(DataApi.Bcu_vitalData[i].Unit) : decimal.Parse(DataApi.Bcu_vitalData[i].Title) ;
                    // The expected value is parsed before this test, so a disabled channel whose
                    // Unit or Title is not numeric still produces the configuration message.
                    if (TTE_GpioFlag[i - TTE_GpioDbStartId])
                        if (Math.Abs(decimal.Parse(DataApi.Bcu_vitalData[i].Data.Value) - value) > TTE_GpioRange)
                        {
                            str += "第" + (i - TTE_GpioDbStartId + 1).ToString() + "路输出故障 值：" + DataApi.Bcu_vitalData[i].Data.Value + "\r\n";
                        }
                }
                catch
                {
                    // This replaces the whole string, dropping earlier channel messages, although
                    // later channels can still append to it.
                    str = "请配置CanQuery主控寄存器信息访问配置文件";
                }
            }
            return str;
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
