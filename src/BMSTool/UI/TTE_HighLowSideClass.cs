/*
 * Adds a check of driven outputs to the flow of TTE_FlowSessionClass by registering consult,
 * setting, compare and result handlers. Consult asks module 26 for the channels in sampleNumber.
 * Setting writes DataApi.HighLowSideSwitch to six addresses and picks the matching standard, and
 * compare checks the input values at the indexes mapped from those channels. The result handler
 * flips HighLowSideSwitch: from off it turns on and returns WORK_SETTING, and from on it turns off
 * and returns WORK_PASS. A run that starts off therefore checks both states, while one that starts
 * on checks only the on state.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Windows;
using BMSTool.Communication;

namespace BMSTool.UI
{
    public class TTE_HighLowSideClass : TTE_FlowSessionClass
    {
        #region consultValue
        private const byte GPIO_MODULE_ADDR = 26;        //根据前一个设备测试，模块地址为26

        private const byte TTE_HIGH_LOW_SIDE = 27;
        public const byte TTE_SWITCH_ON = 1;
        public const byte TTE_SWITCH_OFF = 2;
        #endregion

        #region value
        public uint TTE_HighLowSideStandardValue;
        public uint TTE_HighLowSideRange;
        public uint TTE_EmptyStandardVol;
        public uint TTE_EmptyRange;
        public byte[] sampleNumber;//采样个数

        private uint compareVol;
        private uint compareRange;
        private string HighLowSideState;

        #endregion

        #region Value
        /// <summary>
        /// Query numbers for channels 1 to 8 in order; channels 9 to 16 reuse the same eight
        /// entries.
        /// </summary>
        byte[] HighLowSideAllQueryNum = new byte[] { 27, 29, 31, 33, 35, 37, 39, 41 };
        #endregion

        #region 构造函数
        public TTE_HighLowSideClass()
        {
            //注册流程
            TTE_ConsultingCommand += TTE_HighLowSideConsultCommand;
            TTE_SettingCommand += TTE_HighLowSideSettingCommand;
            TTE_ComparaCommand += TTE_HighLowSideComparingCommand;
            TTE_Flag_Procedure_Func += TTE_HighLowSideResultCommand;
            // Sets this check's two base-class waits to 100 and 200.
            base.TTE_AF_SETTING_WAITTING = 100;
            base.TTE_COMPARING_WAITTING = 200;
        }
        #endregion

        #region 主要函数
        public void TTE_HighLowSideConsultCommand()
        {
            byte[] Request = TransferToQueryNumArry();
            // Sends one two-byte message per distinct query number, each beginning with module
            // address 26.
            if (Request == null) return;
            for (byte i = 0; i < Request.Length; i++)  //发送TTE采集模块地址
            {
                byte[] msg_value = new byte[2] { GPIO_MODULE_ADDR, Request[i] };
                comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, msg_value);
            }
        }
        private byte[] TransferToQueryNumArry()
        {
            if (sampleNumber == null) return null;
            byte[] new_sample_number = null;
            for (byte i = 0; i < sampleNumber.Length; i++)
            {
                byte req_value = 0;
                // Example: channels {3, 11, 5} give 31, 31 and 35; 31 is kept once, so two
                // messages go out. Any zero channel, a null array or an empty one gives null, and
                // nothing is sent.
                if (sampleNumber[i] >= 9)
                {
                    req_value = HighLowSideAllQueryNum[(sampleNumber[i] - 9)];
                }
                else if (sampleNumber[i] > 0)
                {
                    req_value = HighLowSideAllQueryNum[(sampleNumber[i] - 1)];
                }
                else return null;
                if (req_value != 0)
                {
                    if (new_sample_number == null) new_sample_number = new byte[1] { req_value };
                    else if (!new_sample_number.Contains(req_value))
                        new_sample_number = CSharpArray.MergerArray(new_sample_number, new byte[1] { req_value });
                }
            }
            return new_sample_number;
        }
        public void TTE_HighLowSideSettingCommand()
        {
            // Writes the current switch value to addresses 2 through 7 under 0x0800.
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x0800, 2, DataApiClass.DataApi.HighLowSideSwitch));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x0800, 3, DataApiClass.DataApi.HighLowSideSwitch));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x0800, 4, DataApiClass.DataApi.HighLowSideSwitch));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x0800, 5, DataApiClass.DataApi.HighLowSideSwitch));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x0800, 6, DataApiClass.DataApi.HighLowSideSwitch));
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x0800, 7, DataApiClass.DataApi.HighLowSideSwitch));
            // Picks standard and range from the switch state; any value other than on or off
            // leaves the previous standard, range and state text in place.
            if (DataApiClass.DataApi.HighLowSideSwitch == TTE_SWITCH_ON)
            {
                compareVol = TTE_HighLowSideStandardValue;
                compareRange = TTE_HighLowSideRange;
                HighLowSideState = "高低边驱动Open";
            }
            else if (DataApiClass.DataApi.HighLowSideSwitch == TTE_SWITCH_OFF)
            {
                compareVol = TTE_EmptyStandardVol;
                compareRange = TTE_EmptyRange;
                HighLowSideState = "高低边驱动Close";
            }
        }
        public string TTE_HighLowSideComparingCommand()
        {
            byte[] InputIndexNum = SampleNumTransferToIndexNum();
            // With no channels to check, the compare returns empty, the same result as a clean
            // compare.
            if (InputIndexNum == null) return "";
            for (byte i = 0; i < InputIndexNum.Length; i++)
            {
                // Stops at the first channel out of range and reports its channel number from
                // sampleNumber. Example: compareVol 12000 and range 500 accept a reading of 11600
                // and reject 11400.
                if (Math.Abs(DataApiClass.DataApi.TTE_GpioInput[InputIndexNum[i]] - compareVol) > compareRange)
                {
                    return HighLowSideState + " Fail,  采样通道" + sampleNumber[i] + "电压为：" + DataApiClass.DataApi.TTE_GpioInput[InputIndexNum[i]] + "\r\n";
                }
            }
            return "";
        }
        /// <summary>
        /// Channels 1 to 8 map to odd input indexes 27 to 41, and channels 9 to 16 to even indexes
        /// 28 to 42 (9 gives 28). A zero entry stays at index 0; if sampleNumber is null, null is
        /// returned and the compare, like the query, has no channel to check.
        /// </summary>
        private byte[] SampleNumTransferToIndexNum()
        {
            if (sampleNumber == null) return null;
            byte[] ret = new byte[sampleNumber.Length];
            for (byte i = 0; i < sampleNumber.Length; i++)
            {
                if (sampleNumber[i] >= 9)
                {
                    ret[i] = (byte)((sampleNumber[i] - 9) * 2 + 28);
                }
                else if (sampleNumber[i] > 0)
                {
                    ret[i] = (byte)((sampleNumber[i] - 1) * 2 + 27);
                }
            }
            return ret;
        }
        public WORKING_FLOW TTE_HighLowSideResultCommand()
        {
            // Any switch value other than on or off ends the run with WORK_FAIL. The switch is
            // left off after a pass, so the next run starts from off.
            if (DataApiClass.DataApi.HighLowSideSwitch == TTE_SWITCH_OFF)
            {
                DataApiClass.DataApi.HighLowSideSwitch = TTE_SWITCH_ON;
                return WORKING_FLOW.WORK_SETTING;
            }
            else if (DataApiClass.DataApi.HighLowSideSwitch == TTE_SWITCH_ON)
            {
                DataApiClass.DataApi.HighLowSideSwitch = TTE_SWITCH_OFF;
                return WORKING_FLOW.WORK_PASS;
            }
            else
            {
                return WORKING_FLOW.WORK_FAIL;
            }
        }
        #endregion

    }
}
