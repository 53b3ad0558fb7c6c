/*
 * Adds a single-phase check to TTE_FlowSessionClass. Consult sends ID 22 alone on CAN ID 0x7FD,
 * and setting sends nothing. Compare checks each value in DataApi.TTE_HighVolSide against
 * TTE_HighSideStandardValue within TTE_HighSideRange and reports the first one out of range,
 * numbered from 1. The result handler always returns WORK_PASS.
 */
using System;

namespace BMSTool.UI
{
    public class TTE_HighVolSideClass : TTE_FlowSessionClass
    {
        private const byte TTE_HIGH_VOL_SIDE = 22;

        private const short SWITCH_ON = 1;
        private const short SWITCH_OFF = 2;
        private short SettingCommand;

        //Standard
        public uint TTE_HighSideStandardValue;
        public uint TTE_HighSideRange;

        public TTE_HighVolSideClass()
        {
            TTE_ConsultingCommand += TTE_HighSideConsultCommand;
            TTE_SettingCommand += TTE_HighSideSettingCommand;
            TTE_ComparaCommand += TTE_HighSideComparingCommand;
            TTE_Flag_Procedure_Func += TTE_HighSideResultCommand;
            base.TTE_AF_SETTING_WAITTING = 100;
            // Sets both base-class waits to 100.
            base.TTE_COMPARING_WAITTING = 100;

        }

        public void TTE_HighSideConsultCommand()
        {
            byte[] TTE_COM_VALUE = new byte[] { TTE_HIGH_VOL_SIDE };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TTE_COM_VALUE);
        }
        public void TTE_HighSideSettingCommand()
        {
        }
        public string TTE_HighSideComparingCommand()
        {
            for (uint i = 0; i < DataApiClass.DataApi.TTE_HighVolSide.Length; i++)
            {
                if (Math.Abs(DataApiClass.DataApi.TTE_HighVolSide[i] - TTE_HighSideStandardValue) > TTE_HighSideRange)
                    return "高边驱动 " + (i + 1) + "电压为：" + DataApiClass.DataApi.TTE_HighVolSide[i];
            }
            return "";
        }
        public WORKING_FLOW TTE_HighSideResultCommand()
        {
            return WORKING_FLOW.WORK_PASS;
        }

    }
}
