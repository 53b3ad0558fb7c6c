/*
 * Moves settings between the product form and a BMS in three ways. ReadStringToParam copies
 * key:value lines from the text in Common.FileDialog.strPackFile into text boxes and combo boxes,
 * without checking the values. The ShowXxxData methods copy values held in SerialUpgrade fields
 * into labels; they turn switch numbers into combo-box item text and, for single-register replies,
 * copy the label into its edit box. The board-number, cell-channel and temperature-channel
 * handlers parse text boxes and send either a CAN frame or a queued Modbus write. All sends wait
 * on m_FatherFrm.IsUpgradeStepNull(), and their read requests go out over CAN only.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using static PCMaster.FrmMain;
using Color = System.Drawing.Color;
using Control = System.Windows.Forms.Control;
using Size = System.Drawing.Size;

namespace PCMaster
{
    public partial class FrmProduct : System.Windows.Forms.Form
    {
        /// <summary>
        /// This fills the form from the loaded parameter file text. Each line is "key:value", and
        /// either the Chinese or the English key is accepted. Unknown keys are ignored, and so are
        /// lines with no colon or with more than one colon, which means a value that contains ':'
        /// is skipped.
        /// </summary>
        public void ReadStringToParam()
        {
            // The whole file text is taken from Common.FileDialog.strPackFile. Calling Split on a
            // null string would throw, so that text must be present before this method runs.
            string splitStr = Common.FileDialog.strPackFile;
            char[] splitChar = { '\r', '\n' };
            // Splitting on both CR and LN with RemoveEmptyEntries handles both CRLF and LF files
            // and drops blank lines.
            string[] splitData = splitStr.Split(splitChar, StringSplitOptions.RemoveEmptyEntries);
            // The separator line and the per-line log below mark each import in the console
            // output, including lines that match no key.
            Console.WriteLine("===============================================================================");
            foreach (string eachLine in splitData)
            {
                // After RemoveEmptyEntries no element is empty. A line of only spaces still gets
                // through here and is then dropped by the colon count.
                if (eachLine != String.Empty)
                {
                    // Neither key nor value is trimmed. "SOC: 50" sets tB_SOC to " 50", and "SOC
                    // :50" matches no key. "SOC:" splits into two parts, the second empty, so it
                    // clears the text box.
                    string[] splitItem = eachLine.Split(':');
                    Console.WriteLine("FrmProduct File Dialog: " + eachLine);
                    // The line must have exactly one key and one value.
                    if (splitItem.Length == System.Convert.ToInt32(2))
                    {
                        // Keys must match exactly and are case-sensitive, so "sn" does not match
                        // "SN". Lines may come in any order. A repeated key is applied again, so
                        // its last occurrence wins.
                        switch (splitItem[0])
                        {
                            case "Inverter brand":
                            case "逆变器品牌":
                                {
                                    // The item text must match exactly. If several items match,
                                    // the last one wins. If none match, the current selection is
                                    // left as it is.
                                    for (int i = 0; i < cB_InverterBrand.Items.Count; i++)
                                    {
                                        // The comparison is ordinal, so "OFF" and "Off" count as
                                        // different items. The same holds for the Equals checks in
                                        // the other combo-box cases.
                                        if (splitItem[1] == cB_InverterBrand.Items[i].ToString())
                                            cB_InverterBrand.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "额定容量":
                            case "Rated capacity":
                                // Text boxes take the value exactly as written. Ranges and formats
                                // are checked only when the matching set button parses the field.
                                tB_RateCap.Text = splitItem[1];
                                break;
                            case "实际容量":
                            case "Actual capacity":
                                tB_ActCap.Text = splitItem[1];
                                break;
                            case "充电总安时":
                            case "TotalAh of Chg":
                                tB_ChgTotalAh.Text = splitItem[1];
                                break;
                            case "放电总安时":
                            case "TotalAh of Dis":
                                tB_DisTotalAh.Text = splitItem[1];
                                break;
                            case "采集板采样路数01":
                            case "Number of cell01":
                                // The three cell-count fields are parsed later by
                                // Btn_0x1802Data_Click, which accepts at most 24 per board and
                                // needs all three filled.
                                tB_SampleVoltNum1.Text = splitItem[1];
                                break;
                            case "采集板采样路数02":
                            case "Number of cell02":
                                tB_SampleVoltNum2.Text = splitItem[1];
                                break;
                            case "采集板采样路数03":
                            case "Number of cell03":
                                tB_SampleVoltNum3.Text = splitItem[1];
                                break;
                            case "温度采样路数01":
                            case "Number of ntc01":
                                // The three temperature-count fields feed Btn_0x1804Data_Click,
                                // which accepts at most 16 per board and also needs all three
                                // filled.
                                tB_SampleTempNum1.Text = splitItem[1];
                                break;
                            case "温度采样路数02":
                            case "Number of ntc02":
                                tB_SampleTempNum2.Text = splitItem[1];
                                break;
                            case "温度采样路数03":
                            case "Number of ntc03":
                                tB_SampleTempNum3.Text = splitItem[1];
                                break;
                            case "SN":
                                // SN and SOC use the same key in both languages, so each has only
                                // one case label.
                                tB_SN_Number.Text = splitItem[1];
                                break;
                            case "SOC":
                                tB_SOC.Text = splitItem[1];
                                break;
                            case "加热开启温度":
                            case "Heating on":
                                tB_HeatStartTemp.Text = splitItem[1];
                                break;
                            case "加热关闭温度":
                            case "Heating stop":
                                tB_HeatEndTemp.Text = splitItem[1];
                                break;
                            case "限流电流":
                            case "Current limit":
                                tb_LimitCurrent.Text = splitItem[1];
                                break;
                            case "CAN终端电阻":
                            case "CAN Resister":
                                {
                                    for (int i = 0; i < cB_CanResControl.Items.Count; ++i)
                                    {
                                        if (splitItem[1] == cB_CanResControl.Items[i].ToString())
                                            cB_CanResControl.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "RS485终端电阻":
                            case "RS485 Resister":
                                {
                                    for (int i = 0; i < cB_485ResControl.Items.Count; ++i)
                                    {
                                        if (splitItem[1] == cB_485ResControl.Items[i].ToString())
                                            cB_485ResControl.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "逆变器协议":
                            case "Port type":
                                {
                                    for (int i = 0; i < cB_InverterProtocol.Items.Count; ++i)
                                    {
                                        // Changing this selection raises
                                        // cB_InverterProtocol_SelectedIndexChanged, which calls
                                        // LoadAllComboBoxOption before the remaining lines are
                                        // read. If the matched item is already selected, the index
                                        // does not change and no event is raised.
                                        if (splitItem[1].Equals(cB_InverterProtocol.Items[i].ToString()))
                                            cB_InverterProtocol.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "蜂鸣器报警":
                            case "Buzzer alarm":
                                {
                                    for (int i = 0; i < cB_BuzzerAlarm.Items.Count; ++i)
                                    {
                                        if (splitItem[1].Equals(cB_BuzzerAlarm.Items[i].ToString()))
                                            cB_BuzzerAlarm.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "电池类型":
                            case "Battery type":
                                {
                                    for (int i = 0; i < cB_BatteryType.Items.Count; ++i)
                                    {
                                        if (splitItem[1].Equals(cB_BatteryType.Items[i].ToString()))
                                            cB_BatteryType.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "钥匙逻辑":
                            case "Key logic":
                                {
                                    for (int i = 0; i < cB_KeyControl.Items.Count; ++i)
                                    {
                                        if (splitItem[1].Equals(cB_KeyControl.Items[i].ToString()))
                                            cB_KeyControl.SelectedIndex = i;
                                    }
                                    break;
                                }
                            // Three keys map to the same field so that files written with any of
                            // these labels still load.
                            case "每循环100次衰减":
                            case "100 decays per cycle":
                            case "soh coefficient":
                                tB_CapFading.Text = splitItem[1];
                                break;
                            case "电流采样电阻":
                            case "Sampling res":
                                tB_SampleResistor.Text = splitItem[1];
                                // The sampling resistor value is also pushed to the engineering
                                // form so both forms show the same value.
                                m_EngineeringFrm.SetTB_SampleResistor(tB_SampleResistor.Text);
                                break;
                            case "零漂电流":
                            case "Drift Current":
                                tB_WaveCurrent.Text = splitItem[1];
                                break;
                            case "休眠时间":
                            case "Sleep time":
                                // The value 655350 selects the first list entry. Any other value
                                // is entered as free text, and the validation handler is then run
                                // by hand so it handles the typed value the same way as user
                                // input.
                                if (splitItem[1] == "655350")
                                {
                                    // The first list entry is chosen by position, so its display
                                    // text need not be "655350".
                                    cB_SleepTime.SelectedIndex = 0;
                                }
                                else
                                {
                                    // The selection is cleared first so the typed text is not
                                    // replaced by a list item.
                                    cB_SleepTime.SelectedIndex = -1;
                                    cB_SleepTime.Text = splitItem[1];
                                    // The sender passed is a new plain object, not cB_SleepTime,
                                    // so the validation handler gets no useful sender.
                                    cB_SleepTime_Validated(new object(), new EventArgs());
                                }
                                break;
                            case "电池编码":
                            case "Battery code":
                                tB_BatteryCode.Text = splitItem[1]; break;
                            case "IP":
                                tB_BatteryIP.Text = splitItem[1]; break;
                            case "板号":
                            case "Board number":
                                // The board number stays as text until Btn_0x1800Data_Click parses
                                // it and rejects anything outside 0..BoardMaxNumber.
                                tB_BoardNo.Text = splitItem[1]; break;
                            case "硬件加速短路保护":
                            case "Accelerated SC":
                                {
                                    for (int i = 0; i < cB_SCProtect.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_SCProtect.Items[i].ToString()))
                                            cB_SCProtect.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "电流采样方式":
                            case "Current sampling":
                                {
                                    for (int i = 0; i < cB_Cadc.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_Cadc.Items[i].ToString()))
                                            cB_Cadc.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "H":
                                tB_SubHVersion.Text = splitItem[1]; break;
                            case "自耗电":
                            case "Self Consumption":
                                tB_SelfConsumption.Text = splitItem[1]; break;
                            case "风扇开启温度":
                            case "FanOn Temp":
                                tB_FanStartTemp.Text = splitItem[1]; break;
                            case "电池生产日期-年":
                            case "Battary PD-Y":
                                // The production date comes as three separate keys, each filling
                                // its own text box. A key missing from the file leaves that part
                                // of the date unchanged.
                                tB_BattaryPDateYear.Text = splitItem[1]; break;
                            case "电池生产日期-月":
                            case "Battary PD-M":
                                tB_BattaryPDateMonth.Text = splitItem[1]; break;
                            case "电池生产日期-日":
                            case "Battary PD-D":
                                tB_BattaryPDateDay.Text = splitItem[1]; break;
                            case "预充功能":
                            case "PreCharge":
                                {
                                    // Key and control names differ here: "PreCharge" fills
                                    // cB_LimitModule, while "Limit module" below fills
                                    // cB_ParallelModule. This mapping must stay aligned with the
                                    // file format when keys are edited.
                                    for (int i = 0; i < cB_LimitModule.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_LimitModule.Items[i].ToString()))
                                            cB_LimitModule.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "主动均衡模块":
                            case "Active balance":
                                {
                                    for (int i = 0; i < cB_ActiveBalanceModule.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_ActiveBalanceModule.Items[i].ToString()))
                                            cB_ActiveBalanceModule.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "限流模块功能":
                            case "Limit module":
                                {
                                    for (int i = 0; i < cB_ParallelModule.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_ParallelModule.Items[i].ToString()))
                                            cB_ParallelModule.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "铁塔协议":
                            case "TT protocol":
                                {
                                    for (int i = 0; i < cB_TTprotocol.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_TTprotocol.Items[i].ToString()))
                                            cB_TTprotocol.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "铁城协议":
                            case "TC protocol":
                                {
                                    for (int i = 0; i < cB_TCprotocol.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_TCprotocol.Items[i].ToString()))
                                            cB_TCprotocol.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "蓝牙名称":
                            case "Bluetooth name":
                                // The name is stored as text. Btn_SetBTName_Click later rejects it
                                // if its UTF-8 form is longer than 20 bytes.
                                tB_BTName.Text = splitItem[1]; break;
                            case "整车协议":
                            case "Vehicle Protocol":
                                {
                                    for (int i = 0; i < cB_GolfCar.Items.Count; i++)
                                    {
                                        // Btn_SetGolfCar_Click sends the selected index, so the
                                        // file value matters only through its position in the
                                        // list.
                                        if (splitItem[1].Equals(cB_GolfCar.Items[i].ToString()))
                                            cB_GolfCar.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "一线通协议":
                            case "One Line Comm":
                                {
                                    for (int i = 0; i < cB_OneLineComm.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_OneLineComm.Items[i].ToString()))
                                            cB_OneLineComm.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "容量学习功能":
                            case "Cap Learn":
                                {
                                    for (int i = 0; i < cB_CapLearn.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_CapLearn.Items[i].ToString()))
                                            cB_CapLearn.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "温度故障保护":
                            case "Temp Fault Protect":
                                {
                                    for (int i = 0; i < cB_TempFaultProtect.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_TempFaultProtect.Items[i].ToString()))
                                            cB_TempFaultProtect.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "超越保护":
                            // Two Chinese key forms are accepted for this field, as for the
                            // OCV-SOC field below.
                            case "超越保护方案":
                            case "Overrun Protect":
                                {
                                    for (int i = 0; i < cB_OverrunProtect.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_OverrunProtect.Items[i].ToString()))
                                            cB_OverrunProtect.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "OCV-SOC校准":
                            case "OCV-SOC校准配置":
                            case "OCV-SOC Calibrate":
                                {
                                    for (int i = 0; i < cB_SocCalibrate.Items.Count; i++)
                                    {
                                        if (splitItem[1].Equals(cB_SocCalibrate.Items[i].ToString()))
                                            cB_SocCalibrate.SelectedIndex = i;
                                    }
                                    break;
                                }
                            case "接口板类型":
                            case "WNT Type":
                                {
                                    for (int i = 0; i < cB_WNTType.Items.Count; i++)
                                    {
                                        // Btn_SetWNTType_Click later turns the selected index into
                                        // (index + 1) << 4 before sending.
                                        if (splitItem[1].Equals(cB_WNTType.Items[i].ToString()))
                                            cB_WNTType.SelectedIndex = i;
                                    }
                                    break;
                                }

                        }
                    }
                }
            }

        }

        #region 读取文件

        private void Btn_LoadFileDialog_Click(object sender, EventArgs e)
        {
            // The dialog call returns before the flag is set and CFG_File_event runs.
            Common.FileDialog.LoadFileDialog();
            // The flag is set before CFG_File_event runs, so the handler knows this is a load.
            loadFileFlag = true;
            CFG_File_event();
        }

        private void Btn_SaveFileDialog_Click(object sender, EventArgs e)
        {
            // Only the save flag is set here. The handler decides what to write.
            saveFileFlag = true;
            // Unlike the load path, no dialog is opened here before the handler runs.
            CFG_File_event();
        }
        #endregion

        #region 串口
        public void ShowModbus_0x80Data()
        {
            // ShowLabel takes data indices. The numbers here pick which received values get
            // refreshed for this block.
            ShowLabel(0);
            ShowLabel(16);
        }

        public void ShowModbus_0x100Data()
        {
            // The indices are listed in ascending order. A field added to this reply block is
            // shown only if its index is added here.
            ShowLabel(1143);
            ShowLabel(1145);
            ShowLabel(1147);
            ShowLabel(1149);
            ShowLabel(1151);
            ShowLabel(1153);
            ShowLabel(1155);
            ShowLabel(1157);
            ShowLabel(1159);
            ShowLabel(1161);
            ShowLabel(1163);
            ShowLabel(1165);
            ShowLabel(1167);
            ShowLabel(1171);
            ShowLabel(1175);
            ShowLabel(1177);
            ShowLabel(1179);
            ShowLabel(1181);
            ShowLabel(1183);
            ShowLabel(1193);
            ShowLabel(1195);
            ShowLabel(1197);
            ShowLabel(1206);
            ShowLabel(1208);
            ShowLabel(1210);
            ShowLabel(1217);
            ShowLabel(1221);
        }
        #endregion

        #region 显示Label
        public void Show0x1854Data()
        {
            // These Show methods copy strings from SerialUpgrade unchanged, with no parsing or
            // range check.
            lbl_SubHVersion.Text = SerialUpgrade.m_strSubHdVer;
        }

        public void Show0x185BData()
        {
            lbl_BattaryPDate.Text = SerialUpgrade.m_strBattaryPDate;
        }

        public void Show0x185DData()
        {
            // The unit is appended to the text, so the label does not hold a plain number.
            lbl_SelfConsumption.Text = SerialUpgrade.m_strSelfConsumption + "mA";
        }

        public void Show0x1857Data()
        {
            lbl_FanStartTemp.Text = SerialUpgrade.m_strFanOnTemp + "℃";
        }

        public void Show0x1700Data()
        {
            // The Bluetooth name is only shown in the label; tB_BTName is not updated.
            lbl_BTName.Text = SerialUpgrade.m_BTName;
        }

        public void Show0x1702Data()
        {
        }

        public void Show0x1703Data()
        {
        }

        public void Show0x1707Data()
        {
            // A switch value at or above the item count leaves the label unchanged rather than
            // indexing out of range.
            if (SerialUpgrade.m_strLimitModuleOnSwitch < cB_LimitModule.Items.Count)
                lbl_LimitModule.Text = cB_LimitModule.Items[SerialUpgrade.m_strLimitModuleOnSwitch].ToString();
        }

        public void Show0x1709Data()
        {
            if (SerialUpgrade.m_strActiveBalanceModuleOnSwitch < cB_ActiveBalanceModule.Items.Count)
                lbl_ActiveBalanceModule.Text = cB_ActiveBalanceModule.Items[SerialUpgrade.m_strActiveBalanceModuleOnSwitch].ToString();
        }

        public void Show0x170DData()
        {
            if (SerialUpgrade.m_strParallelModuleOnSwitch < cB_ParallelModule.Items.Count)
                lbl_ParallelModule.Text = cB_ParallelModule.Items[SerialUpgrade.m_strParallelModuleOnSwitch].ToString();
        }

        public void Show0x170FData()
        {
            if (SerialUpgrade.m_strTTprotocolOnSwitch < cB_TTprotocol.Items.Count)
                lbl_TTprotocol.Text = cB_TTprotocol.Items[SerialUpgrade.m_strTTprotocolOnSwitch].ToString();
        }

        public void Show0x1713Data()
        {
            if (SerialUpgrade.m_strTCprotocolOnSwitch < cB_TCprotocol.Items.Count)
                lbl_TCprotocol.Text = cB_TCprotocol.Items[SerialUpgrade.m_strTCprotocolOnSwitch].ToString();
        }

        public void Show0x1715Data()
        {
            if (SerialUpgrade.m_strOneLineComm < cB_OneLineComm.Items.Count)
                lbl_OneLineComm.Text = cB_OneLineComm.Items[SerialUpgrade.m_strOneLineComm].ToString();
        }

        public void Show0x171BData()
        {
            if (SerialUpgrade.m_strGolfCar < cB_GolfCar.Items.Count)
                lbl_GolfCar.Text = cB_GolfCar.Items[SerialUpgrade.m_strGolfCar].ToString();
        }

        public void Show0x1663Data()
        {
            if (SerialUpgrade.m_intCapLearn < cB_CapLearn.Items.Count)
                lbl_CapLearn.Text = cB_CapLearn.Items[SerialUpgrade.m_intCapLearn].ToString();
        }

        public void Show0x1665Data()
        {
            if (SerialUpgrade.m_intTempFaultProtect < cB_TempFaultProtect.Items.Count)
                lbl_TempFaultProtect.Text = cB_TempFaultProtect.Items[SerialUpgrade.m_intTempFaultProtect].ToString();
        }

        public void Show0x251to0x2C3Data()
        {
            // The block reply updates labels only, and the edit boxes keep their contents, unlike
            // the single-register replies below.
            lbl_ClientId.Text = SerialUpgrade.m_strClientId;
            lbl_Username.Text = SerialUpgrade.m_strUsername;
            lbl_Password.Text = SerialUpgrade.m_strPassword;
            lbl_ServerAddress.Text = SerialUpgrade.m_strServerAddress;
            lbl_Port.Text = SerialUpgrade.m_strPort;
        }

        public void Show0x251Data()
        {
            lbl_ClientId.Text = SerialUpgrade.m_strClientId;
            // The received value is shown in the label and then copied into the matching edit box,
            // so the next write starts from the device value.
            CopyClientIdLabel2Textbox();
        }

        public void Show0x283Data()
        {
            lbl_Username.Text = SerialUpgrade.m_strUsername;
            CopyUsernameLabel2Textbox();
        }

        public void Show0x293Data()
        {
            lbl_Password.Text = SerialUpgrade.m_strPassword;
            CopyPasswordLabel2Textbox();
        }

        public void Show0x2B3Data()
        {
            lbl_ServerAddress.Text = SerialUpgrade.m_strServerAddress;
            CopyServerAddressLabel2Textbox();
        }

        public void Show0x2C3Data()
        {
            lbl_Port.Text = SerialUpgrade.m_strPort;
            CopyPortLabel2Textbox();
        }

        /// <summary>
        /// The LCD block reply refreshes all six labels but copies none of them into edit boxes.
        /// </summary>
        public void Show0x380to0x385Data()
        {
            if (SerialUpgrade.m_strBacklightMode < cB_BacklightMode.Items.Count)
            {
                lbl_BacklightMode.Text = cB_BacklightMode.Items[SerialUpgrade.m_strBacklightMode].ToString();
                // Backlight mode 0 disables the brightness button and mode 1 enables it. Any other
                // in-range mode leaves the button as it was.
                if (SerialUpgrade.m_strBacklightMode == 0)
                {
                    Btn_SetBackBrightness.Enabled = false;
                    Btn_SetBackBrightness.BackColor = System.Drawing.Color.Gray;
                }
                if (SerialUpgrade.m_strBacklightMode == 1)
                {
                    Btn_SetBackBrightness.Enabled = true;
                    Btn_SetBackBrightness.BackColor = btnGold;
                }
            }

            // Both times are shown as the stored strings, without a unit.
            lbl_OffScreenTime.Text = SerialUpgrade.m_strOffScreenTime;
            lbl_ShutdownTime.Text = SerialUpgrade.m_strShutdownTime;

            if (SerialUpgrade.m_strBuzzerSwitch < cB_BuzzerSwitch.Items.Count)
                lbl_BuzzerSwitch.Text = cB_BuzzerSwitch.Items[SerialUpgrade.m_strBuzzerSwitch].ToString();

            // BacklightValue falls back on this label when tB_BackBrightness is empty, so it holds
            // the brightness that a mode-only write sends again.
            lbl_BackBrightness.Text = SerialUpgrade.m_strBackBrightness;
            if (SerialUpgrade.m_strBroadcastLanguages < cB_BroadcastLanguages.Items.Count)
                lbl_BroadcastLanguages.Text = cB_BroadcastLanguages.Items[SerialUpgrade.m_strBroadcastLanguages].ToString();

        }


        public void Show0x380Data()
        {
        }

        /// <summary>
        /// The label is set before the copy helper runs, so the helper sees the value just
        /// received.
        /// </summary>
        public void Show0x381Data()
        {
            lbl_OffScreenTime.Text = SerialUpgrade.m_strOffScreenTime;
            CopyOffScreenTimeLabel2Textbox();

        }

        public void Show0x382Data()
        {
            lbl_ShutdownTime.Text = SerialUpgrade.m_strShutdownTime;
            CopyShutdownTimeLabel2Textbox();
        }

        public void Show0x383Data()
        {
            // The label is set before CopyBuzzerSwitchLabel2Textbox runs. The label text is left
            // unchanged when the value is outside the item list.
            if (SerialUpgrade.m_strBuzzerSwitch < cB_BuzzerSwitch.Items.Count)
                lbl_BuzzerSwitch.Text = cB_BuzzerSwitch.Items[SerialUpgrade.m_strBuzzerSwitch].ToString();
            CopyBuzzerSwitchLabel2Textbox();
        }

        public void Show0x384Data()
        {

            // Register 0x384 holds both brightness and mode (see BacklightValue), so one reply
            // refreshes both labels and the brightness button.
            lbl_BackBrightness.Text = SerialUpgrade.m_strBackBrightness;
            CopyBackBrightnessLabel2Textbox();

            if (SerialUpgrade.m_strBacklightMode < cB_BacklightMode.Items.Count)
            {
                lbl_BacklightMode.Text = cB_BacklightMode.Items[SerialUpgrade.m_strBacklightMode].ToString();
                if (SerialUpgrade.m_strBacklightMode == 0)
                {
                    Btn_SetBackBrightness.Enabled = false;
                    Btn_SetBackBrightness.BackColor = System.Drawing.Color.Gray;
                }
                if (SerialUpgrade.m_strBacklightMode == 1)
                {
                    Btn_SetBackBrightness.Enabled = true;
                    Btn_SetBackBrightness.BackColor = btnGold;
                }
            }
            CopyBmsModeLabel2Textbox();
        }

        public void Show0x385Data()
        {
            if (SerialUpgrade.m_strBroadcastLanguages < cB_BroadcastLanguages.Items.Count)
                lbl_BroadcastLanguages.Text = cB_BroadcastLanguages.Items[SerialUpgrade.m_strBroadcastLanguages].ToString();
            CopyBroadcastLanguagesLabel2Textbox();
        }
        #endregion

        #region 参数设定——板号
        /// <summary>
        /// 0x1800点击事件
        /// </summary>
        private void Btn_0x1800Data_Click(object sender, EventArgs e)
        {
            // The tip and the gold colour appear on every click, before any check, so a rejected
            // click ends with the failed colour replacing the gold.
            ShowSetParamerResetTip();
            Btn_0x1800Data.BackColor = btnGold;
            // The buffer is eight bytes long, but only the first byte is sent for the board
            // number.
            byte[] bTemp = new byte[Constant.CAN_MSG_8_LENGTH];
            // Double.TryParse follows the current culture, so which decimal and group separators
            // are accepted depends on system settings.
            if (Double.TryParse(tB_BoardNo.Text, out double result) == true)
            {
                // The byte is written before the range check. Values outside the range never reach
                // a send, so the cast matters only for accepted numbers.
                bTemp[0] = (byte)result;
            }
            else
                result = -1;

            // Board numbers from 0 to 32 are accepted. A text that fails to parse is forced to -1
            // so it fails this check. Fractions are truncated by the casts, so 3.7 is written as 3
            // both in the CAN byte and in the Modbus register value.
            if ((result < 0) || (result > UpgradeProtrol.BoardMaxNumber))
            {
                Btn_0x1800Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == (int)E_CAN_COMM_STU.CAN_CONNECT)
            {
                if (tB_BoardNo.Text != "")
                {
                    // A write is sent only when m_FatherFrm.IsUpgradeStepNull() returns true. When
                    // it returns false the click does nothing apart from the button colour set
                    // above.
                    if (m_FatherFrm.IsUpgradeStepNull() == true)
                    {
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                        {
                            // The CAN identifier is the BMS base id OR-ed with the signal code.
                            // BMS_TYPE_01 and BMS_TYPE_02 use different base ids and codes, and
                            // any other type sends nothing.
                            CAN_SendMsgFunc((ID_BMS_TO_LAN | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_WRITE_BOARDNUM), bTemp, Constant.CAN_MSG_1_LENGTH);
                        }
                        else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                        {
                            // The payload is the same single byte as for BMS_TYPE_01; only the
                            // identifier differs.
                            CAN_SendMsgFunc((ID_BMS_TO_LAN_11 | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_WRITE_BOARDNUM_11), bTemp, Constant.CAN_MSG_1_LENGTH);
                        }
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_CAN_COMM_STU.MODBUS_CONNECT)
            {
                if (tB_BoardNo.Text != "")
                {
                    if (m_FatherFrm.IsUpgradeStepNull() == true)
                    {
                        // The Modbus path writes a single register with function 0x06, which
                        // carries the board number as a 16-bit value. The request is queued and is
                        // not sent at once.
                        setItem0x06.RegAddr = (ushort)E_MB_REG_ADDR.MODBUS_BASE_REASL_SEARCH_LCD;
                        setItem0x06.u16Val = (ushort)result;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK;
                        // Every single-register write of the form reuses the same setItem0x06
                        // field.
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);//入队		
                    }
                }
            }
            else
            {
                // Statuses other than CAN_CONNECT and MODBUS_CONNECT mark the button failed even
                // when the number was valid.
                Btn_0x1800Data.BackColor = btnFailedColor;
            }

        }
        /// <summary>
        /// 0x1801点击事件
        /// </summary>
        private void CAN_ClickEventMsg0x1801()
        {
            // The label is cleared before the read request, so an old value is not shown while the
            // reply is pending.
            lbl_BoardNo.Text = "";
            // On a Modbus link nothing is sent, and the label just stays empty.
            if (FrmMain.CommStus == (int)E_CAN_COMM_STU.CAN_CONNECT)
            {
                if (m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        // A read request carries no payload. Only the identifier selects what is
                        // read.
                        CAN_SendMsgFunc((ID_BMS_TO_LAN | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_READ_BOARDNUM), null, Constant.CAN_MSG_0_LENGTH);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc((ID_BMS_TO_LAN_11 | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_READ_BOARDNUM_11), null, Constant.CAN_MSG_0_LENGTH);
                    }
                }
            }
        }
        #endregion

        #region 参数设定--采录板数
        private void Btn_0x1802Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1802Data.BackColor = btnGold;
            byte[] bTemp = new byte[Constant.CAN_MSG_8_LENGTH];
            byte tempCount = 0;
            // A text that does not parse becomes -1 before the cast to byte.
            if (Double.TryParse(tB_SampleVoltNum1.Text, out double result) == false)
                result = -1;
            bTemp[1] = (byte)result;

            if (Double.TryParse(tB_SampleVoltNum2.Text, out result) == false)
                result = -1;
            bTemp[2] = (byte)result;

            if (Double.TryParse(tB_SampleVoltNum3.Text, out result) == false)
                result = -1;
            bTemp[3] = (byte)result;

            // The board count is the number of nonzero per-board channel counts. For example, 16,
            // 16 and 0 give a count of 2 in bTemp[0].
            if (bTemp[1] != 0)
                tempCount++;
            if (bTemp[2] != 0)
                tempCount++;
            if (bTemp[3] != 0)
                tempCount++;
            // bTemp[0] is set last because it depends on the three counts above it.
            bTemp[0] = tempCount;
            // Each board may have at most 24 cell channels. The checks run on the bytes after the
            // cast, so the bytes must be filled first. A byte can never be below zero, so only the
            // upper bound ever rejects input.
            if ((bTemp[1] < 0) || (bTemp[1] > 24) ||
                (bTemp[2] < 0) || (bTemp[2] > 24) ||
                (bTemp[3] < 0) || (bTemp[3] > 24))
            {
                // Entering 25 for any board fails the button and nothing is sent. The three boards
                // are always sent together or not at all.
                Btn_0x1802Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == (int)E_CAN_COMM_STU.CAN_CONNECT)
            {
                // All three fields must be filled before anything is sent, even when a board's
                // count is zero.
                if ((tB_SampleVoltNum1.Text != string.Empty)
                    && (tB_SampleVoltNum2.Text != string.Empty)
                    && (tB_SampleVoltNum3.Text != string.Empty))
                {
                    if (m_FatherFrm.IsUpgradeStepNull() == true)
                    {
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                        {
                            // The CAN frame is four bytes, [count, n1, n2, n3]. For example, 16,
                            // 16 and 0 go out as 02 10 10 00.
                            CAN_SendMsgFunc((ID_BMS_TO_LAN | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_WRITE_SAMPLING_VOLTAGE_CHANNEL_0X04), bTemp, Constant.CAN_MSG_4_LENGTH);
                        }
                        else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                        {
                            // BMS_TYPE_02 uses the same four-byte layout under its own identifier.
                            CAN_SendMsgFunc((ID_BMS_TO_LAN_11 | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_WRITE_SAMPLING_VOLTAGE_CHANNEL_0X04_11), bTemp, Constant.CAN_MSG_4_LENGTH);
                        }
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_CAN_COMM_STU.MODBUS_CONNECT)
            {
                if ((tB_SampleVoltNum1.Text != string.Empty)
                    && (tB_SampleVoltNum2.Text != string.Empty)
                    && (tB_SampleVoltNum3.Text != string.Empty))
                {
                    if (m_FatherFrm.IsUpgradeStepNull() == true)
                    {
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                        {
                            // The Modbus frame for this BMS type widens each per-board count into
                            // a 16-bit big-endian register, as [0, n1, 0, n2, 0, n3]. The board
                            // count is dropped. The copies run from the top down so each source
                            // byte is read before it is overwritten. For example, 16, 16 and 8
                            // become 00 10 00 10 00 08.
                            bTemp[5] = bTemp[3];
                            bTemp[4] = 0;
                            bTemp[3] = bTemp[2];
                            bTemp[2] = 0;

                            bTemp[0] = 0;
                            // bTemp[1] already holds n1, so clearing bTemp[0] completes the first
                            // register. Bytes 6 and 7 stay zero and are not part of the six bytes
                            // sent.
                            setItem0x10.RegAddr = (ushort)E_MB_REG_ADDR.MODBUS_BASE_CELL_NUM;
                            setItem0x10.data = bTemp;
                            // Six bytes make three registers, one per board.
                            setItem0x10.len = (UInt16)6;
                            // The step differs between the two BMS types, 0x103 here and 0x102 in
                            // the branch below, along with their different register bases.
                            setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x103_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);//入队		
                        }
                        else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                        {
                            // This BMS type takes four registers, with the board count first, as
                            // [0, count, 0, n1, 0, n2, 0, n3]. A fresh buffer is used because the
                            // CAN layout in bTemp is read in full here. For example, 16, 16 and 0
                            // become 00 02 00 10 00 10 00 00.
                            byte[] data = new byte[Constant.CAN_MSG_8_LENGTH];
                            data[7] = bTemp[3];
                            data[6] = 0;
                            data[5] = bTemp[2];
                            data[4] = 0;
                            data[3] = bTemp[1];
                            data[2] = 0;
                            data[1] = bTemp[0];
                            data[0] = 0;
                            setItem0x10.RegAddr = (ushort)E_MB_REG_ADDR.MODBUS_BASE_CELL_NUM_11;
                            setItem0x10.data = data;
                            // Eight bytes make four registers, the board count plus three boards.
                            setItem0x10.len = (UInt16)8;
                            setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x102_ACK;
                            // This is the only place in these handlers that sends the board count
                            // over Modbus.
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);//入队		

                        }
                    }
                }
            }
            else
            {
                // Statuses other than CAN_CONNECT and MODBUS_CONNECT mark the button failed.
                Btn_0x1802Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1803点击事件
        /// </summary>
        private void CAN_ClickEventMsg0x1803()
        {
            // Only the first board's label is cleared before the read request.
            lbl_SampleVoltNum1.Text = "";
            // As with the board number, only CAN sends a read. On Modbus the cleared label just
            // stays blank.
            if (FrmMain.CommStus == (int)E_CAN_COMM_STU.CAN_CONNECT)
            {
                if (m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc((ID_BMS_TO_LAN | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_READ_SAMPLING_VOLTAGE_CHANNEL_0X04), null, Constant.CAN_MSG_0_LENGTH);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc((ID_BMS_TO_LAN_11 | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_READ_SAMPLING_VOLTAGE_CHANNEL_0X04_11), null, Constant.CAN_MSG_0_LENGTH);
                    }
                }
            }
        }
        #endregion

        #region 参数设定--温度采样路数
        private void Btn_0x1804Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1804Data.BackColor = btnGold;
            byte[] bTemp = new byte[Constant.CAN_MSG_8_LENGTH];
            byte tempCount = 0;
            // This uses the same parse fallback as the cell channel counts.
            if (Double.TryParse(tB_SampleTempNum1.Text, out double result) == false)
                result = -1;
            bTemp[1] = (byte)result;

            if (Double.TryParse(tB_SampleTempNum2.Text, out result) == false)
                result = -1;
            bTemp[2] = (byte)result;

            if (Double.TryParse(tB_SampleTempNum3.Text, out result) == false)
                result = -1;
            bTemp[3] = (byte)result;

            if (bTemp[1] != 0)
                tempCount++;
            if (bTemp[2] != 0)
                tempCount++;
            if (bTemp[3] != 0)
                tempCount++;
            // The board count is computed for both links, but only the CAN frame keeps it; the
            // Modbus path clears bTemp[0].
            bTemp[0] = tempCount;
            // Each board may have at most 16 temperature channels. As with the cell channels, the
            // bytes are checked after the cast, so only the upper bound ever rejects input.
            if ((bTemp[1] < 0) || (bTemp[1] > 16) ||
                (bTemp[2] < 0) || (bTemp[2] > 16) ||
                (bTemp[3] < 0) || (bTemp[3] > 16))
            {
                // A value above 16, such as 20, fails the whole write, and no board count is sent.
                Btn_0x1804Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == (int)E_CAN_COMM_STU.CAN_CONNECT)
            {
                if ((tB_SampleTempNum1.Text != string.Empty) 
                    && (tB_SampleTempNum2.Text != string.Empty) 
                    && (tB_SampleTempNum3.Text != string.Empty))
                {
                    if (m_FatherFrm.IsUpgradeStepNull() == true)
                    {
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                        {
                            // The CAN payload has the same four-byte layout as the cell counts,
                            // [count, n1, n2, n3]. For example, 8, 8 and 0 go out as 02 08 08 00.
                            CAN_SendMsgFunc((ID_BMS_TO_LAN | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_WRITE_SAMPLING_TEMPERATURE_CHANNEL_0X04), bTemp, Constant.CAN_MSG_4_LENGTH);
                        }
                        else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                        {
                            CAN_SendMsgFunc((ID_BMS_TO_LAN_11 | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_WRITE_SAMPLING_TEMPERATURE_CHANNEL_0X04_11), bTemp, Constant.CAN_MSG_4_LENGTH);
                        }
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_CAN_COMM_STU.MODBUS_CONNECT)
            {
                if ((tB_SampleTempNum1.Text != string.Empty) 
                    && (tB_SampleTempNum2.Text != string.Empty) 
                    && (tB_SampleTempNum3.Text != string.Empty))
                {
                    if (m_FatherFrm.IsUpgradeStepNull() == true)
                    {
                        // The temperature counts are widened into three big-endian registers, [0,
                        // n1, 0, n2, 0, n3], the same way for every BMS type. The board count in
                        // bTemp[0] is cleared. The copies run top-down so no source byte is lost.
                        bTemp[5] = bTemp[3];
                        bTemp[4] = 0;
                        bTemp[3] = bTemp[2];
                        bTemp[2] = 0;

                        bTemp[0] = 0;

                        // MODBUS_BASE_TMP_NUM and the 0x106 step are used whatever
                        // FrmMain.m_bmsType is, unlike the cell-count write.
                        setItem0x10.RegAddr = (ushort)E_MB_REG_ADDR.MODBUS_BASE_TMP_NUM;
                        setItem0x10.data = bTemp;
                        // Six bytes make three registers, one per temperature board.
                        setItem0x10.len = (UInt16)6;
                        setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x106_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);//入队		
                    }
                }
            }
            else
            {
                // Statuses other than CAN_CONNECT and MODBUS_CONNECT mark the button failed even
                // when every count was within range.
                Btn_0x1804Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1805点击事件
        /// </summary>
        private void CAN_ClickEventMsg0x1805()
        {
            // Only the first temperature label is cleared before the request, the same as in the
            // cell-count read.
            lbl_SampleTempNum1.Text = "";
            // On a Modbus link this handler sends nothing and the cleared label stays blank.
            if (FrmMain.CommStus == (int)E_CAN_COMM_STU.CAN_CONNECT)
            {
                if (m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc((ID_BMS_TO_LAN | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_READ_SAMPLING_TEMPERATURE_CHANNEL_0X04), null, Constant.CAN_MSG_0_LENGTH);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc((ID_BMS_TO_LAN_11 | (uint)BMS_TO_LAN_SIGNAL_INFO.ID_PCMASTER_TO_BMS_READ_SAMPLING_TEMPERATURE_CHANNEL_0X04_11), null, Constant.CAN_MSG_0_LENGTH);
                    }
                }
            }
        }
		#endregion
	}
}
