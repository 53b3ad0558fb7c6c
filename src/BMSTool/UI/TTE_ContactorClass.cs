/*
 * Drives a contactor test by filling the delegates that the TTE_FlowSessionClass step methods
 * call. The setting step sends a switch-on command to four targets. The comparing step polls the
 * fixture and checks each reading in DataApiClass.DataApi.TTE_Contactor against a target voltage
 * and tolerance. A pass and a timeout both end with the same switch-off command. Only the run-path
 * delegates are assigned, so TTE_Check_Delegate(true) returns FAULT for this class.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using BMSTool.Communication;


namespace BMSTool.UI
{
    public class TTE_ContactorClass:TTE_FlowSessionClass
    {
        private const short SWITCH_ON = 1;
        private const short SWITCH_OFF = 2;
        /// <summary>
        /// Set to the switch-on or switch-off code just before the contactor commands are sent.
        /// </summary>
        short SettingCommand;
        private byte TTE_CONTACTOR_ID = 0x18;
        public uint TTE_ContactorStandardValue;          // 接触器要求电压
        public uint TTE_ContactorRange;                  // 允许误差范围

        /// <summary>
        /// TTE_Flag_Procedure_Func gets two handlers. Invoking a multicast delegate runs both in
        /// order and returns the last one's value, so the switch-off in TTE_ContactorResultCommand
        /// happens first and TTE_Flag's WORK_PASS becomes the next step. Both waits are set to 100
        /// loops, and the calibration timings stay 0.
        /// </summary>
        public TTE_ContactorClass()                   //初始化委托
        {
            TTE_ConsultingCommand += this.TTE_ContactorConsultCommand;
            TTE_SettingCommand += this.TTE_ContactorSettingCommand;
            TTE_ComparaCommand += this.TTE_ContactorComparingCommand;
            TTE_Flag_Procedure_Func += this.TTE_ContactorResultCommand;
            TTE_FailCommand += this.TTE_FailSwitchOffCommand;
            TTE_Flag_Procedure_Func += new TTE_Flag_Procedure_Func(this.TTE_Flag);
            TTE_AF_SETTING_WAITTING = 100;
            TTE_COMPARING_WAITTING = 100;
        }

        public void TTE_ContactorConsultCommand()
        {
            byte[] msg = new byte[1] { TTE_CONTACTOR_ID };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, msg);
        }

        /**
        * @brief
        * @note     工装设置命令
        * @param    [inout]
        * @retval   string
        */
        public void TTE_ContactorSettingCommand()
        {
            SettingCommand = SWITCH_ON;
            // The same message is sent four times, differing only in the fourth argument, 0x02 to
            // 0x05. TTE_FailSwitchOffCommand sends the identical set with SWITCH_OFF.
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x02, SettingCommand));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x03, SettingCommand));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x04, SettingCommand));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x05, SettingCommand));
        }

        /**
        * @brief
        * @note     失败任务断开接触器
        * @param    [inout]
        * @retval   string
        */
        public void TTE_FailSwitchOffCommand()
        {
            SettingCommand = SWITCH_OFF;
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x02, SettingCommand));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x03, SettingCommand));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x04, SettingCommand));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x800, 0x05, SettingCommand));
        }

        /**
        * @brief
        * @note     接触器比较命令
        * @param    [inout]
        * @retval   string
        */
        public string TTE_ContactorComparingCommand()
        {

            string ret = "";
            for (uint i = 0; i < DataApiClass.DataApi.TTE_Contactor.Length; i++)
            {
                // An int minus a uint is computed as long, so a reading below the standard gives a
                // negative difference instead of wrapping. For example, with standard 3300 and
                // range 100, a reading of 3450 gives 150 > 100 and is listed, while 3380 gives 80
                // and is not. An empty result means every reading is in range.
                if (Math.Abs((int)DataApiClass.DataApi.TTE_Contactor[i] - TTE_ContactorStandardValue) > TTE_ContactorRange)
                {
                    ret += "接触器 " + (i + 1) + "电压为：" + DataApiClass.DataApi.TTE_Contactor[i] + "\r\n";
                }
            }
            return ret;
        }

        /**
        * @brief
        * @note     断开高压接触器
        * @param    [inout]
        * @retval   WORKING_FLOW
        */
        public WORKING_FLOW TTE_ContactorResultCommand()
        {
            TTE_FailSwitchOffCommand();         // 断开电阻接触器
            return WORKING_FLOW.WORK_PASS;
        }

        public WORKING_FLOW TTE_Flag()
        {
            return WORKING_FLOW.WORK_PASS;
        }
    }
}
