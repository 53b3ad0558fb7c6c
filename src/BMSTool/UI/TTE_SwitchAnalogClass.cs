/*
 * Attaches its handlers to the inherited consulting, setting, comparing and result delegates. The
 * setting handler sends the switch command first at HV and then at LV, and the result handler
 * returns WORK_SETTING once and WORK_PASS after that. The comparing handler returns an empty
 * string.
 */
using static BMSTool.DataApiClass;
namespace BMSTool.UI
{
    public class TTE_SwitchAnalogClass: TTE_FlowSessionClass
    {
        const byte HV = 0x01;
        const byte LV = 0x00;
        const byte TTE_SWITCH_ID = 0x19;
        public decimal TTE_AnalogHV;
        public decimal TTE_AnalogLV;
        public decimal TTE_AnalogRange;

        /// <summary>
        /// Starts at HV. The result handler changes it to LV and nothing shown sets it back, so an
        /// instance that is reused begins at LV.
        /// </summary>
        byte settingValue = HV;
        public TTE_SwitchAnalogClass()
        {
            TTE_ConsultingCommand += TTE_SwitchAnalogConsult;
            TTE_SettingCommand += TTE_SwitchAnalogSetting;
            TTE_ComparaCommand += TTE_SwitchAnalogComparing;
            TTE_Flag_Procedure_Func += TTE_SwitchAnalogResultCommand;
        }

        private void TTE_SwitchAnalogConsult()
        {   
        }

        private void TTE_SwitchAnalogSetting()
        {
            // The payload is the switch id followed by the current level twice, sent on the
            // inherited CAN_ID_TTE.
            byte[] sendData = new byte[] { TTE_SWITCH_ID, settingValue, settingValue };
            comm.CANRBUS_SendMsgWithOutTunnel(this.CAN_ID_TTE, sendData);
        }
        
        private string TTE_SwitchAnalogComparing()
        {
            var value = settingValue == HV ? TTE_AnalogHV : TTE_AnalogLV;
            return "";
        }

        /// <summary>
        /// With HV it switches to LV and asks for another setting round; with LV it reports
        /// WORK_PASS.
        /// </summary>
        public WORKING_FLOW TTE_SwitchAnalogResultCommand()
        {
            if (settingValue == HV)
            {
                settingValue = LV;
                return WORKING_FLOW.WORK_SETTING;
            }
            return WORKING_FLOW.WORK_PASS; 
        }
    }
}
