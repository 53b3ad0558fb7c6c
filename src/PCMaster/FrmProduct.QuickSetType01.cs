/*
 * Fills the product-parameter form with default values for a chosen board and battery, and handles
 * the buttons that write single parameters to the BMS and the requests that read them back. Each
 * write handler shows a restart reminder and turns its button gold. It then validates the input
 * and packs it into a byte buffer. Depending on FrmMain.CommStus, it either sends a CAN frame
 * through CAN_SendMsgFunc or enqueues a Modbus RTU register write on the serial port's
 * queueSet0x06 or queueSet0x10. Every send is skipped while m_FatherFrm.IsUpgradeStepNull()
 * returns false, and read requests go out only on the CAN platform.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static PCMaster.CConstValue;

namespace PCMaster
{
    public partial class FrmProduct : Form
    {
        /// <summary>
        /// Applies factory defaults for one board/battery combination; pcbType, batType, batNum and
        /// ratedCurrent come from the caller, and pcbTypeName can override pcbType-based choices
        /// because its checks run later.
        /// </summary>
        public void QuickSet_BMS_TYPE_01(string pcbTypeName, int pcbType, int batType, int batNum, int ratedCurrent)
        {
            // Filled by the lookup tables below; stays 0 if pcbType is outside 0 to 3 and the name
            // is not one of the golf names.
            double resValue = 0;
            string activeModuleCurrentStr = string.Empty;
            string moduleName = string.Empty;

            tB_SampleResistor.Text = 0.05.ToString("f2");

            // Each pcbType block picks a resistor value and module-current string by rated
            // current; unmatched currents fall to the final else, so the result is always set once
            // pcbType matches.
            if (pcbType == 0)//L2
            {
                if (ratedCurrent == 30)
                {
                    resValue = 0.25;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 40)
                {
                    resValue = 0.25;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 50)
                {
                    resValue = 0.2;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 60)
                {
                    resValue = 0.2;
                    activeModuleCurrentStr = "1";
                }
                else
                {
                    resValue = 0.2;
                    activeModuleCurrentStr = "1";
                }
            }
            // Example: pcbType 1 with ratedCurrent 50 gives resValue 0.166 and "1"; with 80, 100,
            // 120 or any other unlisted value it gives 0.1.
            if (pcbType == 1)//L3
            {
                if (ratedCurrent == 40)
                {
                    resValue = 0.25;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 50)
                {
                    resValue = 0.166;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 60)
                {
                    resValue = 0.166;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 80)
                {
                    resValue = 0.1;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 100)
                {
                    resValue = 0.1;
                    activeModuleCurrentStr = "1";
                }
                else if (ratedCurrent == 120)
                {
                    resValue = 0.1;
                    activeModuleCurrentStr = "1";
                }
                else
                {
                    resValue = 0.1;
                    activeModuleCurrentStr = "1";
                }
            }
            // For pcbType 2 every branch yields the same 0.05 and "2.5", so ratedCurrent has no
            // effect here.
            if (pcbType == 2)//L2S
            {
                if (ratedCurrent == 150)
                {
                    resValue = 0.05;
                    activeModuleCurrentStr = "2.5";                     
                }
                else if (ratedCurrent == 200)
                {
                    resValue = 0.05;
                    activeModuleCurrentStr = "2.5";                     
                }
                else
                {
                    resValue = 0.05;
                    activeModuleCurrentStr = "2.5";                     
                }
            }
            // For pcbType 3 every branch yields 0.055 and "3" whatever the rated current.
            if (pcbType == 3)//L3S
            {
                if (ratedCurrent == 250)
                {
                    resValue = 0.055;
                    activeModuleCurrentStr = "3";                    
                }
                else if (ratedCurrent == 300)
                {
                    resValue = 0.055;
                    activeModuleCurrentStr = "3";                    
                }
                else if (ratedCurrent == 400)
                {
                    resValue = 0.055;
                    activeModuleCurrentStr = "3";                     
                }
                else
                {
                    resValue = 0.055;
                    activeModuleCurrentStr = "3";
                }
            }
            // The golf board names replace whatever the pcbType tables chose, because this check
            // runs after them.
            if ((pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS") || pcbTypeName == "TH")
            {
                resValue = 0.166;
                activeModuleCurrentStr = "1";
            }

            // Common defaults written for every board; the golf block further down rewrites most
            // of these same boxes.
            tB_BoardNo.Text = "1";
            tB_SampleResistor.Text = "";
            tB_RateCap.Text = "30";
            tB_ActCap.Text = "30";
            tB_ChgTotalAh.Text = "0";
            tB_DisTotalAh.Text = "0";
            tB_WaveCurrent.Text = "";
            tb_LimitCurrent.Text = "1"; 
            tB_SOC.Text = "50";
            tB_HeatStartTemp.Text = "0";
            tB_HeatEndTemp.Text = "0";
            tB_SelfConsumption.Text = "30";
            tB_FanStartTemp.Text = "47";
            // The first voltage-sampling count takes the cell count directly, and the other two
            // groups are zeroed.
            tB_SampleVoltNum1.Text = batNum.ToString();
            tB_SampleVoltNum2.Text = "0";
            tB_SampleVoltNum3.Text = "0";
            tB_SampleTempNum1.Text = "2";//20170820 带温控默认2路外置采样
            tB_SampleTempNum2.Text = "0";
            tB_SampleTempNum3.Text = "0";
            // Selection is cleared first so that "3600" is shown as free text rather than tied to
            // a list item.
            cB_SleepTime.SelectedIndex = -1;
            cB_SleepTime.Text = "3600";
            tB_CapFading.Text = "0.1";
            cB_SCProtect.SelectedIndex = 0;//默认短路保护
            cB_Cadc.SelectedIndex = 0;//cadc开启
            cB_BuzzerAlarm.SelectedIndex = 0;//默认无蜂鸣器报警
            // batType is used directly as a list index, so it must fall within the battery-type
            // combo's item range.
            cB_BatteryType.SelectedIndex = batType;
            cB_KeyControl.SelectedIndex = 0;//按键关闭
            cB_InverterBrand.SelectedIndex = 0;
            cB_InverterProtocol.SelectedIndex = 0;
            cB_CanResControl.SelectedIndex = 0;//Can 120欧姆电阻开启
            cB_485ResControl.SelectedIndex = 0;//485 120欧姆电阻开启

            // Only pcbType 0 gets index 0 here; every other type, including values outside 0 to 3,
            // gets index 1.
            if(pcbType == 0)//L2
            {
                cB_LimitModule.SelectedIndex = 0;
            }
            else
            {
                cB_LimitModule.SelectedIndex = 1;//L3 连接限流模块
            }
            cB_ActiveBalanceModule.SelectedIndex = 0;//无均衡模块
            cB_ParallelModule.SelectedIndex = 0;//单PACK
            cB_TCprotocol.SelectedIndex = 0;//一拖一
            cB_TTprotocol.SelectedIndex = 0;

            tB_BattaryPDateYear.Text = "";//防止名称跟pcbType类型不吻合，可能读不到产品日期
            tB_BattaryPDateMonth.Text = "";
            tB_BattaryPDateDay.Text = "";
            
            /******FOR Golf******/
            if ((pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" ) || pcbTypeName == "TH")
            {
                // Golf defaults differ from the common ones mainly in 40 for rated and actual
                // capacity and 0.5 for the limit current.
                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "40";
                tB_ActCap.Text = "40";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "0.5";                      
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "0";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "47";

                // With more than 24 cells the first voltage-sampling count is written as 0 instead
                // of the cell count; with 24 or fewer it is the cell count.
                if (batNum > 24)
                {
                    tB_SampleVoltNum1.Text = "0";
                    tB_SampleVoltNum2.Text = "0";

                }
                else
                {
                    tB_SampleVoltNum1.Text = batNum.ToString();
                    tB_SampleVoltNum2.Text = "0";
                }


                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0.1";
                cB_SCProtect.SelectedIndex = 0;//默认短路保护
                cB_Cadc.SelectedIndex = 0;//cadc开启
                cB_BuzzerAlarm.SelectedIndex = 0;//默认无蜂鸣器报警20180723修改为高电平
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;//按键关闭
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;//Can 120欧姆电阻开启
                cB_485ResControl.SelectedIndex = 0;//485 120欧姆电阻开启

                // Golf boards always get limit-module index 1, regardless of pcbType.
                cB_LimitModule.SelectedIndex = 1;//L3 连接限流模块
                
                cB_ActiveBalanceModule.SelectedIndex = 0;//无均衡模块
                cB_ParallelModule.SelectedIndex = 0;//单PACK
                cB_TCprotocol.SelectedIndex = 0;//一拖一
                cB_TTprotocol.SelectedIndex = 0;

                // The module name follows the rated-current range, not the board name. For
                // example, "TK" with 200 gives R24TM1A. A current of 120 or 130 matches no range
                // and leaves moduleName empty.
                if ((pcbTypeName == "TK" || pcbTypeName == "TM") || pcbTypeName == "TS")
                {
                    if (ratedCurrent >= 40 && ratedCurrent <= 100)
                    { moduleName = "R24TK1A"; }
                    if (ratedCurrent >= 150 && ratedCurrent <= 200)
                    { moduleName = "R24TM1A"; }
                    if (ratedCurrent >= 250 && ratedCurrent <= 500)
                    { moduleName = "R24TS1A"; }
                }
                // "TH" always gives R24TH1A, whatever the rated current.
                if (pcbTypeName == "TH")
                {
                    moduleName = "R24TH1A";
                }

                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";
            }

            // Runs last, so the names L2 and L3 raise the first temperature-sampling count from 2
            // to 4 even when pcbType pointed elsewhere.
            if (pcbTypeName == "L2" || pcbTypeName == "L3")
            {
                tB_SampleTempNum1.Text = "4";
            }
        }

        /// <summary>
        /// Returns true only when the label shows at least one character; null and empty text both
        /// return false.
        /// </summary>
        private bool IsLabelTextExist(Label label)
        {
            if (null == label.Text || label.Text == "" || label.Text == string.Empty)
            { return false; }
            else { return true; }
        }
        /// <summary>
        /// Same empty-text test as for labels, applied to a TextBox.
        /// </summary>
        private bool IsTextBoxExist(TextBox textbox)
        {
            if (null == textbox.Text || textbox.Text == "" || textbox.Text == string.Empty)
            { return false; }
            else { return true; }
        }
        /// <summary>
        /// Same empty-text test, applied to the ComboBox's displayed text rather than its
        /// selection.
        /// </summary>
        private bool IsComboBoxExist(ComboBox cbbox)
        {
            if (null == cbbox.Text || cbbox.Text == "" || cbbox.Text == string.Empty)
            { return false; }
            else { return true; }
        }

        /// <summary>
        /// 从字符串中提取数字信息
        /// </summary>
        /// <param name="sourceString">源字符串</param>
        /// <returns></returns>
        private string GetNumberPartFromString(string sourceString)
        {
            // A null input gives an empty string rather than an exception.
            if (sourceString == null)
            {
                return "";
            }
            else
            {
                // The class [^\d.\d] is the same as [^\d.], so every character that is not a digit
                // or a dot is removed. For example, "12.5V" becomes "12.5" and "a1b.2" becomes
                // "1.2"; several dots are all kept.
                return System.Text.RegularExpressions.Regex.Replace(sourceString, @"[^\d.\d]", "");
            }
        }

        /// <summary>
        /// 清除生产产品信息
        /// </summary>
        public void ClearProductSetData(int refreshFlag)
        {
            // A refreshFlag of 0 leaves the form untouched; any other value clears it.
            if (refreshFlag == 0)//设置参数 清除参数
                return;
            // Controls holds only the direct children of tableLayoutPanel2, so inputs nested in
            // inner containers are not reached by this loop.
            foreach (var item in tableLayoutPanel2.Controls)
            {
                if (item is TextBox)
                {
                    TextBox textBox = item as TextBox;
                    textBox.Text = string.Empty;

                }
                else if (item is ComboBox)
                {
                    ComboBox comboBox = item as ComboBox;
                    // The selection is reset before the text so the combo shows neither a list
                    // item nor typed text.
                    comboBox.SelectedIndex = -1;
                    comboBox.Text = string.Empty;
                }
            }
            // The date boxes are cleared here by name as well, whether or not they are among the
            // panel's direct children.
            tB_BattaryPDateYear.Text = string.Empty;
            tB_BattaryPDateMonth.Text = string.Empty;
            tB_BattaryPDateDay.Text = string.Empty;
        }

        private void CAN_ClickEventMsg0x184A()//读子板版本
        {
            // Unlike the other read requests, this one carries a one-byte payload 0xA5 in an
            // 8-byte buffer, and only the first byte is sent.
            byte[] value = new byte[8];
            value[0] = 0xA5;
            
            // The result label is blanked before the request so a previous reading is not left on
            // screen.
            lbl_SubHVersion.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    // Sent only for BMS_TYPE_01; other BMS types get no request.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x184A0080, value, 1);
                    }
                }
            }
        }

        private void Btn_0x1855Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1855Data.BackColor = btnGold;
            byte[] value = new byte[8];
            byte[] wValue = new byte[8];
            // The text is converted to ASCII and copied into an 8-byte buffer, with zeros padding
            // the rest. For example, "V1.2" gives 'V','1','.','2' followed by four zero bytes.
            byte[] tempBytes = System.Text.Encoding.ASCII.GetBytes(tB_SubHVersion.Text);
            for (int i = 0; i < 8; i++)
            {
                if (i < tB_SubHVersion.Text.Length)
                    value[i] = tempBytes[i];
                else value[i] = (byte)0;
            }
            // The length check runs after the copy, but a failure returns before anything is sent;
            // empty text or more than 8 characters marks the button as failed.
            if (tB_SubHVersion.Text.Length < 1 || tB_SubHVersion.Text.Length > 8)
            {
                Btn_0x1855Data.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (tB_SubHVersion.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    // The CAN payload is a copy of the padded buffer; type 01 and type 02 use IDs
                    // that differ only in the high byte, 0x18 versus 0x16.
                    for (int i = 0; i < 8; i++)
                    {
                        wValue[i] = value[i];
                    }
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18550080, wValue, 8);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16550080, wValue, 8);
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (tB_SubHVersion.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    // For RS485 the same 8 bytes are copied into a fresh array and queued as a
                    // multi-register write to register 0x1F1.
                    byte[] strValue = new byte[8];
                    for (int i = 0; i < 8; i++)
                    {
                        strValue[i] = value[i];
                    }
                    setItem0x10.RegAddr = 0x1F1;
                    setItem0x10.data = strValue;
                    setItem0x10.len = 8;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F1_ACK;//0x1F1
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
            }
            else
            {
                // A communication platform that is neither CAN nor RS485 marks the button as
                // failed without sending.
                Btn_0x1855Data.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x1854()//读子板产品项目代码
        {
            // This clears the same label as the 0x184A request, so both replies share
            // lbl_SubHVersion.
            lbl_SubHVersion.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        // A null payload with length 0 sends a bare request frame; the ID again
                        // depends on the BMS type.
                        CAN_SendMsgFunc(0x18540080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16540080, null, 0);
                    }
                }
            }
        }

        private void Btn_0x185CData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x185CData.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;

            // The value is packed big-endian into two bytes. For example, 300 gives value[0] = 1
            // (300/256 truncated) and value[1] = 44 (300 mod 256). A fractional entry such as 30.7
            // gives 0 and 30.
            if (double.TryParse(tB_SelfConsumption.Text, out currValue))
            {
                value[0] = (byte)(currValue / 256);//高字节
                value[1] = (byte)(currValue % 256);//低字节
            }
            else
            {
                // An unparsable entry is forced to -1 so the range check below rejects it.
                currValue = -1;
            }
            // Accepts 0 to 65535, the range two bytes can carry; values are packed before this
            // check, but out-of-range ones return before being sent.
            if (currValue < 0 || currValue > 65535)
            {
                Btn_0x185CData.BackColor = btnFailedColor;
                return;
            }

            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                // On CAN, a BMS type other than 01 or 02 sends nothing, and the button stays gold.
                if (!string.IsNullOrWhiteSpace(tB_SelfConsumption.Text) && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x185C0080, value, 2);
                    }else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x165C0080, value, 2);
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (!string.IsNullOrWhiteSpace(tB_SelfConsumption.Text) && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x01F6;//0x1F6
                    // The RS485 path writes the whole value as one 16-bit register, truncating any
                    // fraction, instead of the two packed bytes.
                    setItem0x06.u16Val = (ushort)currValue;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F6_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x185CData.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x185D()//读静态电流
        {
            lbl_SelfConsumption.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x185D0080, null, 0);
                    }
                    else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x165D0080, null, 0);
                    }
                }
            }
        }

        private void Btn_0x1856Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1856Data.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;

            if (double.TryParse(tB_FanStartTemp.Text, out currValue))
            {
                // The temperature is sent with an offset of 40. For example, 47 is sent as 87 and
                // -40 is sent as 0.
                currValue = currValue + 40;
                value[0] = (byte)currValue;
            }
            else
            {
                currValue = -1;
            }

            // The check applies to the offset value, so it accepts 0 to 190, which corresponds to
            // typed temperatures from -40 to 150.
            if (currValue < 0 || currValue > (130 + 60))
            {
                Btn_0x1856Data.BackColor = btnFailedColor;
                return;
            }

            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (!string.IsNullOrWhiteSpace(tB_FanStartTemp.Text) && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18560080, value, 1);
                    }else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16560080, value, 1);
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (!string.IsNullOrWhiteSpace(tB_FanStartTemp.Text) && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x01F5;//0x1F5
                    // The RS485 register also receives the offset value rather than the typed
                    // temperature.
                    setItem0x06.u16Val = (ushort)currValue;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F5_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1856Data.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x1857()//读风扇启动温度
        {
            // The label is emptied before the fan-temperature request goes out.
            lbl_FanStartTemp.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18570080, null, 0);
                    }else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16570080, null, 0);
                    }
                }
            }
        }

        private void Btn_0x185AData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x185AData.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;
            if (double.TryParse(tB_BattaryPDateYear.Text, out currValue))
            {
                // 94 + 1906 is 2000, so the year is sent as its offset from 2000. For example,
                // 2023 gives byte 23.
                value[0] = (byte)(currValue - (94 + 1906));
            }
            else
            {
                currValue = -1;
            }
            // The year must be within 2000 to 2100, so the stored offset fits in 0 to 100.
            if (currValue < 2000 || currValue > (100 + 2000))
            {
                Btn_0x185AData.BackColor = btnFailedColor;
                return;
            }

            // currValue is reused for each field; each parse either overwrites it or sets -1, so a
            // failed month never carries over the year.
            if (double.TryParse(tB_BattaryPDateMonth.Text, out currValue))
            {
                value[1] = (byte)currValue;
            }
            else
            {
                currValue = -1;
            }
            if (currValue < 1 || currValue > 12)
            {
                Btn_0x185AData.BackColor = btnFailedColor;
                return;
            }

            if (double.TryParse(tB_BattaryPDateDay.Text, out currValue))
            {
                value[2] = (byte)currValue;
            }
            else
            {
                currValue = -1;
            }
            // The day is checked only against 1 to 31.
            if (currValue < 1 || currValue > 31)
            {
                Btn_0x185AData.BackColor = btnFailedColor;
                return;
            }

            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (!string.IsNullOrWhiteSpace(tB_BattaryPDateYear.Text)
                    && !string.IsNullOrWhiteSpace(tB_BattaryPDateMonth.Text)
                    && !string.IsNullOrWhiteSpace(tB_BattaryPDateDay.Text)
                    && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        // Three bytes go out on CAN: year offset, month and day.
                        CAN_SendMsgFunc(0x185A0080, value, 3);
                    }else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x165A0080, value, 3);
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (!string.IsNullOrWhiteSpace(tB_BattaryPDateYear.Text)
                    && !string.IsNullOrWhiteSpace(tB_BattaryPDateMonth.Text)
                    && !string.IsNullOrWhiteSpace(tB_BattaryPDateDay.Text)
                    && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x10.RegAddr = 0x0129;//0x129
                    // The full 8-byte buffer is handed over with len 4; value[3] is never written
                    // and stays 0.
                    setItem0x10.data = value;
                    setItem0x10.len = 4;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x129_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
            }
            else
            {
                Btn_0x185AData.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x185B()//读电池生产日期
        {
            // The label is emptied before the production-date request goes out.
            lbl_BattaryPDate.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x185B0080, null, 0);
                    }else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x165B0080, null, 0);
                    }
                }
            }
        }

        private void FrmProduct_Shown(object sender, EventArgs e)
        {
            // The Shown event fires the first time the form is displayed, so a full read of the
            // product data runs once the window appears.
            ReadAllProductData();
        }

        private void Btn_SetLimitModule_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetLimitModule.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;

            // The selected list position itself is the value sent; -1, meaning nothing is
            // selected, fails the check below before any send.
            currValue = cB_LimitModule.SelectedIndex;
            value[0] = (byte)currValue;

            if (currValue < 0)
            {
                Btn_SetLimitModule.BackColor = btnFailedColor;
                return;
            }

            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (cB_LimitModule.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // The limit-module ID is in the 0x17 range and is sent the same way for every
                    // BMS type.
                    CAN_SendMsgFunc(0x17060080, value, 1);
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (cB_LimitModule.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x01F9;//0x1F9
                    // On RS485 the one-byte index is widened to a 16-bit register value for
                    // register 0x1F9.
                    setItem0x06.u16Val = value[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F9_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_SetLimitModule.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x1707()//读限流模块
        {
            // Reads the limit-module setting back, on CAN only, after blanking its label.
            lbl_LimitModule.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(0x17070080, null, 0);
                }
            }
        }

        /// <summary>
        /// Normalises what the user typed or picked in the sleep-time box; the Leave,
        /// DropDownClosed and Enter-key paths all lead here.
        /// </summary>
        private void cB_SleepTime_Validated(object sender, EventArgs e)
        {
            Btn_0x1816Data.BackColor = btnGold;
            // Both the Chinese and the English "no sleep" wording map to list index 0, so either
            // UI language is recognised.
            if (cB_SleepTime.Text == "不休眠" || cB_SleepTime.Text == "NoSleep")
            {
                cB_SleepTime.SelectedIndex = 0;//不休眠value = 0，码值为65535
            }
            else if (cB_SleepTime.Text == string.Empty)
            {
                cB_SleepTime.SelectedIndex = -1;
            }
            else
            {
                // Setting SelectedIndex to -1 clears a ComboBox's Text, so the typed text is saved
                // and restored around it to keep it as free input.
                string sleepText = cB_SleepTime.Text;
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = sleepText;
                double currValue;
                // Accepts numbers from 0 to 655340. For example, "3600" passes, while "700000" or
                // "abc" shows the tip and empties the box.
                if (!double.TryParse(cB_SleepTime.Text, out currValue) || currValue < 0 || currValue > 655340)
                {
                    string strTemp, strTips;
                    if (FrmMain.m_lang == "en-US")
                    { strTemp = "Input 0--655340,or Drop-down select NoSleep"; strTips = "Tip"; }
                    else
                    { strTemp = "输入0--655340，或下拉选择不休眠"; strTips = "提示"; }
                    FrmMain.ZMessageBox.ShowMessage(strTips, strTemp);
                    cB_SleepTime.Text = string.Empty;
                    return;
                }
            }
        }

        /// <summary>
        /// Shown at the start of every write handler, before validation, so the reminder appears
        /// even when the input is then rejected.
        /// </summary>
        private void ShowSetParamerResetTip()
        {
            string strTemp, strTips;
            if (FrmMain.m_lang == "en-US")
            { strTemp = "Please restart the BMS after setting parameter successfully"; strTips = "Tip"; }
            else//zh-CN
            { strTemp = "成功设置参数后请重启保护板"; strTips = "提示"; }

            FrmMain.ZMessageBox.ShowMessage(strTips, strTemp);
        }

        private void cB_SleepTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the sleep-time write button, which makes the combo box lose
            // focus and so runs validation through the Leave handler.
            if (e.KeyChar == '\r')
            {
                Btn_0x1816Data.Focus();
            }
        }

        private void cB_SleepTime_Leave(object sender, EventArgs e)
        {
            // The validator ignores its arguments, so placeholder sender and event objects are
            // passed.
            cB_SleepTime_Validated(new object(), new EventArgs());
        }

        private void cB_SleepTime_DropDownClosed(object sender, EventArgs e)
        {
            // Re-validates after a pick from the drop-down so that "no sleep" choices map to index
            // 0.
            cB_SleepTime_Validated(new object(), new EventArgs());
        }

        private void Btn_SetActiveBalanceModule_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetActiveBalanceModule.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;

            // As with the limit module, the selected index is the value sent, and nothing selected
            // (-1) fails before sending.
            currValue = cB_ActiveBalanceModule.SelectedIndex;
            value[0] = (byte)currValue;

            if (currValue < 0)
            {
                Btn_SetActiveBalanceModule.BackColor = btnFailedColor;
                return;
            }

            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (cB_ActiveBalanceModule.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // The active-balance setting uses a single CAN ID for every BMS type.
                    CAN_SendMsgFunc(0x17080080, value, 1);
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (cB_ActiveBalanceModule.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x01FA;//0x1FA
                    // On RS485 the index goes to register 0x1FA as a 16-bit value.
                    setItem0x06.u16Val = value[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FA_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_SetActiveBalanceModule.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x1709()//读主动均衡模块
        {
            // Blanks the active-balance label and requests the setting over CAN.
            lbl_ActiveBalanceModule.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(0x17090080, null, 0);
                }
            }
        }

        private void Btn_SetParallelModule_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetParallelModule.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;

            // The parallel-module index is sent as one byte; -1 stops the handler before any send.
            currValue = cB_ParallelModule.SelectedIndex;
            value[0] = (byte)currValue;

            if (currValue < 0)
            {
                Btn_SetParallelModule.BackColor = btnFailedColor;
                return;
            }

            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (cB_ParallelModule.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // The parallel-module setting uses a single CAN ID for every BMS type.
                    CAN_SendMsgFunc(0x170C0080, value, 1);
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (cB_ParallelModule.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // On RS485 the index is written to register 0x1FD.
                    setItem0x06.RegAddr = 0x01FD;//0x1FD
                    setItem0x06.u16Val = value[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FD_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_SetParallelModule.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x170D()//并联模块
        {
            // Blanks the parallel-module label and requests the setting over CAN.
            lbl_ParallelModule.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(0x170D0080, null, 0);
                }
            }
        }

        private void Btn_SetTCprotocol_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetTCprotocol.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;

            // The TC protocol index is sent as one byte; nothing selected fails before any send.
            currValue = cB_TCprotocol.SelectedIndex;
            value[0] = (byte)currValue;

            if (currValue < 0)
            {
                Btn_SetTCprotocol.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (cB_TCprotocol.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // Written with 0x1712 and read back with 0x1713.
                    CAN_SendMsgFunc(0x17120080, value, 1);
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (cB_TCprotocol.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // On RS485 the index is written to register 0x1FF.
                    setItem0x06.RegAddr = 0x01FF;//0x1FF
                    setItem0x06.u16Val = value[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FF_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_SetTCprotocol.BackColor = btnFailedColor;
            }
        }

        private void CAN_ClickEventMsg0x1713()//BMS连接温控方式
        {
            lbl_TCprotocol.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(0x17130080, null, 0);
                }
            }
        }

        private void CAN_ClickEventMsg0x170F()//BMS连接显示屏方式
        {
            // The TT protocol value is read with 0x170F, one above the write ID 0x170E used by
            // Btn_SetTTprotocol_Click.
            lbl_TTprotocol.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(0x170F0080, null, 0);
                }
            }
        }

        private void CAN_ClickEventMsg0x1715()//无线远程模块
        {
            // Unlike the other reads, this label is preset to "NONE" rather than emptied before
            // the request.
            lbl_OneLineComm.Text = "NONE";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(0x17150080, null, 0);
                }
            }
        }

        private void CAN_ClickEventMsg0x171B()//高尔夫车项目
        {
            // This label is also preset to "NONE" before the golf-car request goes out.
            lbl_GolfCar.Text = "NONE";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(0x171B0080, null, 0);
                }
            }
        }

        private void Btn_SetTTprotocol_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetTTprotocol.BackColor = btnGold;
            byte[] value = new byte[8];
            double currValue;

            // The TT protocol index is sent as one byte; nothing selected fails before any send.
            currValue = cB_TTprotocol.SelectedIndex;
            value[0] = (byte)currValue;

            if (currValue < 0)
            {
                Btn_SetTTprotocol.BackColor = btnFailedColor;
                return;
            }

            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (cB_TTprotocol.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // Written with 0x170E and read back with 0x170F, the same for every BMS type.
                    CAN_SendMsgFunc(0x170E0080, value, 1);
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (cB_TTprotocol.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    // On RS485 the index is written to register 0x1FE.
                    setItem0x06.RegAddr = 0x01FE;//0x1FE
                    setItem0x06.u16Val = value[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FE_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_SetTTprotocol.BackColor = btnFailedColor;
            }
        }
    }
}
