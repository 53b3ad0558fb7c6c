/*
 * Runs a two-phase check of relay and MOS outputs as a step machine that a caller drives one step
 * at a time, passing a loop counter by reference. START creates the result object and sets the on
 * phase. SETTING writes the switch value to seven addresses, and WAITING waits until the counter
 * passes 1. COMPARING polls with ID 15 and checks the voltages held in DataApi against the on or
 * off standards. A pass in the on phase returns to SETTING for the off phase, and a pass in the
 * off phase ends in WORK_PASS. SettingValue, pass_count and ret are shared by all steps, and every
 * step change zeroes the caller's counter.
 */
using System;
using BMSTool.Communication;
using System.IO.Ports;
using System.Windows;

namespace BMSTool.UI
{
    public class TTE_GPIO_Class
    {
        #region Class
        //时间类
        public class TIME
        {
            public const uint INTERVAL = 10;
            public const uint TTE_INTERVAL = 1000;      //从模式中，实际过程中的频率
        }
        //GPIO流程状态机
        public enum STEP
        {
            NOT_TTE_MODE = 0,                       //非工艺模式
            TTE_GPIO_START,                         //[0]开始
            TTE_GPIO_SETTING,                       //[1]设置参数
            TTE_GPIO_COMPARE,                       //[2]比较值
            TTE_GPIO_PASS,                          //[3]测试成功
            TTE_GPIO_FAIL,                          //[4]测试失败
        }
        public struct TTE_STEP
        {
            public STEP step;
            public bool flag;
        }

        #endregion

        #region Consulit
        /// <summary>
        /// Sent as the only byte of the poll that TTE_GPIO_SendMosRelay puts on CAN ID 0x7FD.
        /// </summary>
        public const byte TTE_SWITCH_MODE_ID = 15;              //TTE序号[GPIO继电器和MOS管控制]
        private const uint CAN_ID_TTE = 0x7FD;
        public const uint TTE_RELAY_MODE = 0;                     //继电器模式
        public const uint TTE_MOS_MODE = 1;                       //mos模式
        public const uint TTE_THREE_SWITCH = 2;                   //3切换模式
        public const uint TTE_ANALOG_SAMPLE = 3;
        /// <summary>
        /// Values written to the outputs by TTE_COMMAND_MOS_RELAY; SettingValue holds one of them
        /// and also selects which standards the check uses.
        /// </summary>
        private const short TTE_SWITCH_ON = 1;
        private const short TTE_SWITCH_OFF = 2;
        #endregion

        #region Value
        /// <summary>
        /// One flag per output; only outputs whose flag is true are checked, so a channel left
        /// false is never reported.
        /// </summary>
        public TTE_RELAY_MODE_FLAG TTE_GpioRelayMode;            //继电器输出模式
        public TTE_MOS_MODE_FLAG TTE_GpioMosMode;                //MOS管输出模式
        /// <summary>
        /// The on phase compares against RelayVol and MosVol and the off phase against RelayOpenVol
        /// and MosOpenVol; both phases use the same range fields.
        /// </summary>
        public uint MosVol;                                      //MOS管闭合电压
        public uint MosVolRange;                                 //MOS闭合范围
        public uint RelayVol;                                    //继电器闭合电压
        public uint RelayVolRange;                               //继电器闭合范围
        public uint RelayOpenVol;                                  //继电器断开电压
        public uint MosOpenVol;                                    //mos管断开电压
        private short SettingValue;                               //设置MOS管和GPIO值 1:开  2:关
        /// <summary>
        /// Count of consecutive passing compares used by Keep_Pass; SETTING clears it and any
        /// failing compare resets it.
        /// </summary>
        private uint pass_count = 0;
        #endregion
        BMSTool.Communication.Communication comm = BMSTool.Communication.Communication.GetInstance;
        /// <summary>
        /// Result object created by START and then changed in place and returned by every later
        /// step, so START must run before any of them.
        /// </summary>
        WORKING_FLOW_RET ret;

        #region 构造函数
        public TTE_GPIO_Class()
        {
            TTE_GpioRelayMode = new TTE_RELAY_MODE_FLAG();
            TTE_GpioMosMode = new TTE_MOS_MODE_FLAG();
            // Arrays sized by TTE_RELAY_NUMBER and TTE_MOS_NUMBER, 4 and 3; the check reads them
            // at the positions of DataApi's sample arrays.
            TTE_GpioRelayMode.RELAY_MODE = new bool[TTE_RELAY_NUMBER];
            TTE_GpioMosMode.MOS_FLAG = new bool[TTE_MOS_NUMBER];
        }
        #endregion

        #region 外部调用函数
        /// <summary>
        /// TTE_GPIO开始
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_GPIO_START(ref int loopCount)
        {
            // A run begins with the outputs switched on; after the on check passes, the value
            // becomes TTE_SWITCH_OFF and the same steps run again for the off state.
            SettingValue = TTE_SWITCH_ON;
            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }
        /// <summary>
        /// TTE_GPIO准备
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_GPIO_SETTING(ref int loopCount)
        {
            pass_count = 0;
            // Leaves TTE_SWITCH_ON as it is and turns any other value into TTE_SWITCH_OFF.
            SettingValue = SettingValue == TTE_SWITCH_ON ? TTE_SWITCH_ON : TTE_SWITCH_OFF;
            // All seven outputs get the same value, so each phase switches them on or off
            // together.
            TTE_COMMAND_MOS_RELAY(SettingValue);
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }
        /// <summary>
        /// TTE_GPIO开启
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_GPIO_WAITTING(ref int loopCount)
        {
            // The step moves on once the counter, zeroed on entry, exceeds 1.
            ret.LoopNum = 1;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            return ret;
        }
        /// <summary>
        /// TTE_GPIO比较
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_GPIO_COMPARING(ref int loopCount)
        {
            ret.LoopNum = 100;
            // The poll is sent again on every call, before the check runs.
            TTE_GPIO_SendMosRelay();
            // Keep_Pass with 1 needs two calls in a row with no fault text; a single failing call
            // starts the count again.
            if (Keep_Pass(TTE_GPIO_CheckMosRelaySwitchAnalog().Length == 0, 1))
            {
                // After the on check the steps run again from WORK_SETTING; after the off check the
                // test passes.
                WORKING_FLOW work = SettingValue == TTE_SWITCH_ON ? WORKING_FLOW.WORK_SETTING : WORKING_FLOW.WORK_PASS;
                SettingValue = TTE_SWITCH_OFF;
                Switch_Step(work, ref loopCount);
            }
            // Timeout after 100 counts. A pass on this same call has already zeroed the counter,
            // so the call cannot also fail here.
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                // The fault text from a fresh check is kept as the result before the outputs are
                // switched off.
                ret.ResultString = TTE_GPIO_CheckMosRelaySwitchAnalog();
                TTE_COMMAND_MOS_RELAY(TTE_SWITCH_OFF);//关闭设备取消输出
            }
            return ret;
        }
        #endregion

        #region 调用过程中各种函数
        /// <summary>
        /// 控制MOS管和继电器
        /// </summary>
        private void TTE_COMMAND_MOS_RELAY(short order)
        {
            // Each message carries the same order to one address under 0x1000: 1, 2, 3, 0x0D,
            // 0x28, 0x29 and 0x2A.
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 1, order));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 2, order));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 3, order));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 0x0d, order));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 0x28, order));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 0x29, order));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 0x2A, order));
        }
        /// <summary>
        /// 发送MOS管继电器状态
        /// </summary>
        private void TTE_GPIO_SendMosRelay()
        {
            byte[] msg_value = new byte[1] { TTE_SWITCH_MODE_ID };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, msg_value);

        }
        private const uint TTE_MOS_NUMBER = 3;                  //驱动MOS数目
        private const uint TTE_RELAY_NUMBER = 4;                //驱动继电器数目
        private const uint TTE_GPIO_CONSULT_SIZE = 2;           //GPIO咨询大小

        /// <summary>
        /// 检查输出状态
        /// </summary>
        /// <returns></returns>
        private string TTE_GPIO_CheckMosRelaySwitchAnalog()
        {
            string result = "";
            // Example: in the on phase with RelayVol 12000 and RelayVolRange 500, a relay reading
            // of 11700 is 300 away and passes, while 11400 is 600 away and adds a line naming that
            // relay.
            uint vol_standard = SettingValue == TTE_SWITCH_ON ? RelayVol : RelayOpenVol;
            // Iteration runs over DataApi's sample array, and each flagged entry that is out of
            // range appends one line, numbered from 1; an empty string means no fault was found.
            for (uint i = 0; i < DataApiClass.DataApi.TTE_RelayValue.Length; i++)
            {
                if (TTE_GpioRelayMode.RELAY_MODE[i])
                {
                    if (Math.Abs((int)(DataApiClass.DataApi.TTE_RelayValue[i] - vol_standard)) > RelayVolRange)
                    {
                        result += "继电器" + (i + 1) + "故障  值为：" + DataApiClass.DataApi.TTE_RelayValue[i] + "\r\n";
                    }

                }
            }
            uint mos_standard = SettingValue == TTE_SWITCH_ON ? MosVol : MosOpenVol;
            for (uint i = 0; i < DataApiClass.DataApi.TTE_MosValue.Length; i++)
            {
                if (TTE_GpioMosMode.MOS_FLAG[i])
                {
                    if (Math.Abs((int)(DataApiClass.DataApi.TTE_MosValue[i] - mos_standard)) > MosVolRange)
                    {
                        result += "MOS管" + (i + 1) + "故障  值为：" + DataApiClass.DataApi.TTE_MosValue[i] + "\r\n";
                    }
                }
            }
            return result;
        }
        #endregion

        #region 公用函数
        /// <summary>
        /// Sets the next step for the driver and zeroes the caller's counter, so each step's wait
        /// or timeout counts from its own start.
        /// </summary>
        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
        /// <summary>
        /// Returns true only after more than pass_number true results in a row: 0 needs one and 1
        /// needs two.
        /// </summary>
        private bool Keep_Pass(bool result, int pass_number)
        {
            bool ret = false;
            if (!result)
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
        #endregion

    }
}
