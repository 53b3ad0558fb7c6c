/*
 * Moves battery parameter values between the device and this form: it shows values read back from
 * the device, reacts to acknowledgements of set commands, clears the screen, and exports what the
 * user has entered. ShowLabel takes a message id and copies the matching value from static fields
 * of SerialUpgrade or UpgradeProtrol into a label. ShowResult takes a set acknowledgement, has
 * ShowSetDataAck colour the button, and then sends the matching read request, whose reply comes
 * back through ShowLabel. RefreshLblValue undoes both kinds of update by clearing labels and
 * restoring button colours. WriteParamToString reads only the edit controls and never the
 * read-back labels.
 */
using PCMaster;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmProduct : Form
    {
        /// <summary>
        /// 显示标签信息
        /// </summary>
        /// <param name="id">id</param>
        public void ShowLabel(int id)
        {
            // The id selects which value that has just been read back is copied to its display
            // label. Ids not listed here are ignored. Ids 0 and 16 carry 4G module data and are
            // not battery parameters.
            switch (id)
            {
                // Plain text read-backs such as the board number are copied unchanged, with no
                // parsing and no unit suffix, so whatever text the field holds is what the user
                // sees.
                case 1143:
                    lbl_BoardNo.Text = SerialUpgrade.m_boardno;//获取单机编号
                    break;
                // The three BMU fields are joined as stored text. A BMU with no value still gets
                // its ", " separator, so positions stay fixed across the three counts.
                case 1145:
                    // The three per-BMU counts are joined with ", ", e.g. "16, 16, 0".
                    lbl_SampleVoltNum1.Text = SerialUpgrade.m_strBmu1CellNum
                        + ", " + SerialUpgrade.m_strBmu2CellNum
                        + ", " + SerialUpgrade.m_strBmu3CellNum;
                    break;
                // The temperature counts follow the same three-way join as id 1145. For example,
                // "4", "4" and "2" give "4, 4, 2".
                case 1147:
                    lbl_SampleTempNum1.Text = SerialUpgrade.m_strBmu1TempNum
                        + ", " + SerialUpgrade.m_strBmu2TempNum
                        + ", " + SerialUpgrade.m_strBmu3TempNum;
                    break;
                case 1149:
                    lbl_RateCap.Text = Convert.ToDouble(SerialUpgrade.m_strRatedAh).ToString("f2") + "Ah";
                    break;
                case 1151:
                    // Actual capacity goes through the same parse and "f2" formatting as rated
                    // capacity, e.g. "95.5" becomes "95.50Ah". The two total-Ah ids below skip
                    // this step and show the stored text as it is.
                    lbl_ActCap.Text = Convert.ToDouble(SerialUpgrade.m_strActualAh).ToString("f2") + "Ah";
                    break;
                case 1153:
                    // Only the unit is appended here. A value such as "1234.5" stays "1234.5Ah"
                    // and is not normalised to two decimals.
                    lbl_ChgTotalAh.Text = SerialUpgrade.m_strChgTotalAh + "Ah";
                    break;
                case 1155:
                    lbl_DisTotalAh.Text = SerialUpgrade.m_strDisChgTotalAh + "Ah";
                    break;
                case 1157:
                    // The ℃ suffix is added to the raw stored text without any parsing, so a value
                    // that is not a number is still shown instead of throwing.
                    lbl_HeatStartTemp.Text = SerialUpgrade.m_strHeatOn + "℃";
                    break;
                case 1159:
                    lbl_HeatEndTemp.Text = SerialUpgrade.m_strHeatOff + "℃";
                    break;
                case 1163:
                    // The resistor value is shown as text with an "mΩ" suffix. No scaling or
                    // parsing is done here.
                    lbl_SampleResistor.Text = SerialUpgrade.m_strSampRes + "mΩ";
                    break;
                case 1165:
                    // A read-back of exactly "655350" is not shown as seconds; the label shows the
                    // text of the first sleep-time list entry instead. Any other value is shown
                    // as-is with an "S" suffix, e.g. "300" becomes "300S".
                    if (SerialUpgrade.m_strSleepTime == "655350")
                    {
                        // Items[0] requires cB_SleepTime to hold at least one item when this id
                        // arrives. On an empty list the indexer throws
                        // ArgumentOutOfRangeException.
                        lbl_SleepTime.Text = cB_SleepTime.Items[0].ToString();
                    }
                    else
                    {
                        lbl_SleepTime.Text = SerialUpgrade.m_strSleepTime + "S";
                    }
                    break;
                case 1167:
                    // Wave current is stored text followed by "A", e.g. "2" becomes "2A".
                    lbl_WaveCurrent.Text = SerialUpgrade.m_strCurrentWave + "A";
                    break;
                case 1171:
                    // The list-backed labels in this switch follow one rule: the read-back value
                    // is used as an index into the matching combo box's items, so the label shows
                    // the same wording the user picks from. An index at or past the item count
                    // leaves the label unchanged rather than throwing.
                    if (SerialUpgrade.m_strBatteryTypeIndex < cB_BatteryType.Items.Count)
                    {
                        // The label takes the item's ToString, so the shown wording changes with
                        // whatever text the combo box was filled with.
                        lbl_BatteryType.Text = this.cB_BatteryType.Items[SerialUpgrade.m_strBatteryTypeIndex].ToString();
                    }

                    // SOC is only refreshed while FrmMain.CommStus is 1. The board array is
                    // zero-based and the board number is one-based, so board 1 reads
                    // m_s402Data[0]. A board number of 0 would index -1 and throw.
                    if (FrmMain.CommStus == 1)
                    {
                        // The soc member is turned into text with Convert.ToString and given a "%"
                        // suffix, e.g. 87 becomes "87%". This refresh rides on id 1171, so SOC
                        // changes only when that id arrives.
                        lbl_SOC.Text = Convert.ToString(UpgradeProtrol.m_s402Data[FrmMain.Msg_BoardNum - 1].soc) + "%";

                    }
                    break;
                case 1175:
                    // Key logic uses the combo-box index rule described under id 1171: an index
                    // inside the item count picks that item's text, and any other index leaves the
                    // label alone.
                    if (SerialUpgrade.m_strKeyLogicIndex < cB_KeyControl.Items.Count)
                    {
                        lbl_KeyLogic.Text = this.cB_KeyControl.Items[SerialUpgrade.m_strKeyLogicIndex].ToString();
                    }
                    break;
                // Unlike the other list-backed ids, the brand text here does not come from a combo
                // box. It comes from getInverterBrandName with the current FrmMain.m_lang, so the
                // shown name follows the chosen language.
                case 1177:
                    // While InverterBrandList is null, nothing is mapped or shown for this id.
                    if (InverterBrandList != null)
                    {
                        // A read-back index of 255 is mapped to the last entry of
                        // InverterBrandList, e.g. with 12 brands 255 becomes 11. The mapped index
                        // is written back into SerialUpgrade.m_strInverterIndex, so later reads of
                        // that field see 11 and not 255.
                        SerialUpgrade.m_strInverterIndex = SerialUpgrade.m_strInverterIndex == 255 ? InverterBrandList.Length - 1 : SerialUpgrade.m_strInverterIndex;
                        // This check still matters after the mapping, because an index other than
                        // 255 can lie past the end of the list. When it does, the label keeps its
                        // previous text.
                        if (InverterBrandList.Length > SerialUpgrade.m_strInverterIndex)
                            lbl_InverterBrand.Text = getInverterBrandName(SerialUpgrade.m_strInverterIndex, FrmMain.m_lang);
                    }
                    break;
                case 1179:
                    // The inverter protocol index is checked against cB_InverterProtocol's own
                    // item count, not against the brand list used by id 1177.
                    if (SerialUpgrade.m_strInverterType < cB_InverterProtocol.Items.Count)
                    {
                        lbl_InverterProtocol.Text = this.cB_InverterProtocol.Items[SerialUpgrade.m_strInverterType].ToString();
                    }
                    break;
                case 1181:
                    // Capacity fading is shown as stored text followed by "%", with no range
                    // check, so a value above 100 is shown as received.
                    lbl_CapFading.Text = SerialUpgrade.m_strCapFading + "%";
                    break;
                case 1183:
                    lbl_LimitCurrent.Text = SerialUpgrade.m_strLimitCurrentValue + "A";
                    break;
                case 1193:
                    // The SN, battery code and IP cases copy strings directly. None of them gets a
                    // unit or a format check.
                    lbl_SN_Number.Text = SerialUpgrade.m_strSNcode;
                    break;
                case 1195:
                    lbl_BatteryCode.Text = SerialUpgrade.m_strBatCode;
                    break;
                case 1197:
                    lbl_BatteryIP.Text = SerialUpgrade.m_IP;
                    break;
                case 1206:
                    // The CAN and 485 resistor settings each index their own combo box. An
                    // out-of-range value on one does not affect the other label.
                    if (SerialUpgrade.m_strCanRes < cB_CanResControl.Items.Count)
                    {
                        this.lbl_CanResControl.Text = this.cB_CanResControl.Items[SerialUpgrade.m_strCanRes].ToString();
                    }
                    break;
                case 1208:
                    if (SerialUpgrade.m_str485Res < cB_485ResControl.Items.Count)
                    {
                        this.lbl_485ResControl.Text = this.cB_485ResControl.Items[SerialUpgrade.m_str485Res].ToString();
                    }
                    break;
                case 1210:
                    if (SerialUpgrade.m_strBuzzerAlarm < cB_BuzzerAlarm.Items.Count)
                    {
                        lbl_BuzzerAlarm.Text = cB_BuzzerAlarm.Items[SerialUpgrade.m_strBuzzerAlarm].ToString();
                    }
                    break;
                // Cadc and short-circuit protection follow the same index-into-items rule as the
                // other list-backed ids.
                case 1217:
                    if (SerialUpgrade.m_strCadc < cB_Cadc.Items.Count)
                    {
                        lbl_Cadc.Text = cB_Cadc.Items[SerialUpgrade.m_strCadc].ToString();
                    }
                    break;
                case 1221:
                    if (SerialUpgrade.m_strScProtect < cB_SCProtect.Items.Count)
                    {
                        lbl_SCProtect.Text = cB_SCProtect.Items[SerialUpgrade.m_strScProtect].ToString();
                    }
                    break;
                case 1226:
                    // The sub hardware version is shown exactly as stored, with no prefix.
                    lbl_SubHVersion.Text = SerialUpgrade.m_strSubHdVer;
                    break;
                case 1229:
                    lbl_FanStartTemp.Text = SerialUpgrade.m_strFanOnTemp + "℃";
                    break;
                case 1233:
                    // The production date is shown here as a single stored string.
                    // WriteParamToString exports it instead from three separate year, month and
                    // day boxes.
                    lbl_BattaryPDate.Text = SerialUpgrade.m_strBattaryPDate;
                    break;
                case 1235:
                    // Self-consumption gets an "mA" suffix on the raw text, e.g. "15" becomes
                    // "15mA".
                    lbl_SelfConsumption.Text = SerialUpgrade.m_strSelfConsumption + "mA";
                    break;
                case 1384:
                    // This check also has a lower bound, so -1 does not index the list.
                    if (SerialUpgrade.m_intWNTType < cB_WNTType.Items.Count && SerialUpgrade.m_intWNTType > -1)
                    {
                        lbl_WNTType.Text = cB_WNTType.Items[SerialUpgrade.m_intWNTType].ToString();
                    }
                    break;

                // The BT name is copied as text. Its set acknowledgement is id 1537 in ShowResult.
                case 1536:
                    lbl_BTName.Text = SerialUpgrade.m_BTName;
                    break;
                // Items takes an int index, hence the explicit (int) cast on the read-back field.
                // The bounds check before it compares the uncast value against Items.Count.
                case 1543:
                    if (SerialUpgrade.m_strLimitModuleOnSwitch < this.cB_LimitModule.Items.Count)
                    {
                        this.lbl_LimitModule.Text = this.cB_LimitModule.Items[(int)SerialUpgrade.m_strLimitModuleOnSwitch].ToString();
                    }
                    break;
                case 1545:
                    if (SerialUpgrade.m_strActiveBalanceModuleOnSwitch < this.cB_ActiveBalanceModule.Items.Count)
                    {
                        this.lbl_ActiveBalanceModule.Text = this.cB_ActiveBalanceModule.Items[(int)SerialUpgrade.m_strActiveBalanceModuleOnSwitch].ToString();
                    }
                    break;
                case 1549:
                    if (SerialUpgrade.m_strParallelModuleOnSwitch < this.cB_ParallelModule.Items.Count)
                    {
                        this.lbl_ParallelModule.Text = this.cB_ParallelModule.Items[(int)SerialUpgrade.m_strParallelModuleOnSwitch].ToString();
                    }
                    break;
                case 1551:
                    // This field is used as an index without a cast, unlike the neighbouring
                    // module switches.
                    if (SerialUpgrade.m_strTTprotocolOnSwitch < this.cB_TTprotocol.Items.Count)
                    {
                        this.lbl_TTprotocol.Text = this.cB_TTprotocol.Items[SerialUpgrade.m_strTTprotocolOnSwitch].ToString();
                    }
                    break;
                case 1555:
                    if (SerialUpgrade.m_strTCprotocolOnSwitch < this.cB_TCprotocol.Items.Count)
                    {
                        this.lbl_TCprotocol.Text = this.cB_TCprotocol.Items[(int)SerialUpgrade.m_strTCprotocolOnSwitch].ToString();
                    }
                    break;
                case 1557:
                    if (SerialUpgrade.m_strOneLineComm < this.cB_OneLineComm.Items.Count)
                    {
                        this.lbl_OneLineComm.Text = this.cB_OneLineComm.Items[SerialUpgrade.m_strOneLineComm].ToString();
                    }
                    break;
                case 1563:
                    if (SerialUpgrade.m_strGolfCar < this.cB_GolfCar.Items.Count)
                    {
                        this.lbl_GolfCar.Text = this.cB_GolfCar.Items[(int)SerialUpgrade.m_strGolfCar].ToString();
                    }
                    break;
                // Overrun protection pairs with ack 5918 in ShowResult, which requests 0x171F
                // before this id fills the label.
                case 5919:
                    if (SerialUpgrade.m_intOverrunProtect < this.cB_OverrunProtect.Items.Count)
                    {
                        this.lbl_OverrunProtect.Text = this.cB_OverrunProtect.Items[SerialUpgrade.m_intOverrunProtect].ToString();
                    }
                    break;
                /////////////返回4G模组信息//////////////
                case 0:
                    // Both 4G ids read static fields of UpgradeProtrol rather than SerialUpgrade
                    // and copy them unchanged.
                    lbl_ModuleSn.Text = UpgradeProtrol.module_sn;
                    break;
                case 16:
                    lbl_ICCID.Text = UpgradeProtrol.iccid;
                    break;
                // Capacity learning, temperature-fault protection and SOC calibration form a
                // separate id range. Each is checked only against its own combo box's item count.
                case 5731:
                    if (SerialUpgrade.m_intCapLearn < this.cB_CapLearn.Items.Count)
                    {
                        lbl_CapLearn.Text = cB_CapLearn.Items[SerialUpgrade.m_intCapLearn].ToString();
                    }
                    break;
                case 5733:
                    if (SerialUpgrade.m_intTempFaultProtect < this.cB_TempFaultProtect.Items.Count)
                    {
                        lbl_TempFaultProtect.Text = cB_TempFaultProtect.Items[SerialUpgrade.m_intTempFaultProtect].ToString();
                    }
                    break;
                // Id 5736 is filled after ack 5735, not 5734. ShowResult has no case for 5734, so
                // an ack with that id does nothing.
                case 5736:
                    if (SerialUpgrade.m_intSocCalibrate < this.cB_SocCalibrate.Items.Count)
                    {
                        lbl_SocCalibrate.Text = cB_SocCalibrate.Items[SerialUpgrade.m_intSocCalibrate].ToString();
                    }
                    break;
            }
        }

        /// <summary>
        /// 显示结果
        /// </summary>
        /// <param name="id">ID</param>
        public void ShowResult(int id, ushort mWParam)
        {
            // For most set commands the ack id is one below the id that ShowLabel handles for the
            // same parameter, e.g. ack 1142 and label 1143. Each case first colours the button by
            // the ack result, then sends the matching read request, so the label is refilled from
            // the device rather than from what was typed. The pairings here are not all adjacent,
            // so keep each case's request target as it stands when adding entries.
            switch (id)
            {
                /*执行CAN指令*/
                case 1142:
                    // mWParam is passed unchanged to ShowSetDataAck together with the button to
                    // colour. ShowResult never inspects it, so the read request below is sent
                    // whether the ack reports success or failure.
                    ShowSetDataAck(mWParam, this.Btn_0x1800Data);
                    // For example, ack 1142 colours Btn_0x1800Data and requests 0x1801. The reply
                    // is then shown by ShowLabel as id 1143 in lbl_BoardNo.
                    CAN_ClickEventMsg0x1801();
                    break;
                case 1144:
                    ShowSetDataAck(mWParam, this.Btn_0x1802Data);
                    CAN_ClickEventMsg0x1803();
                    break;
                case 1146:
                    ShowSetDataAck(mWParam, this.Btn_0x1804Data);
                    CAN_ClickEventMsg0x1805();
                    break;
                case 1148:
                    ShowSetDataAck(mWParam, this.Btn_0x1806Data);
                    CAN_ClickEventMsg0x1807();
                    break;
                case 1150:
                    ShowSetDataAck(mWParam, this.Btn_0x1808Data);
                    CAN_ClickEventMsg0x1809();
                    break;
                case 1152:
                    ShowSetDataAck(mWParam, this.Btn_0x180AData);
                    CAN_ClickEventMsg0x180B();
                    break;
                case 1154:
                    ShowSetDataAck(mWParam, this.Btn_0x180CData);
                    CAN_ClickEventMsg0x180D();
                    break;
                case 1156:
                    ShowSetDataAck(mWParam, this.Btn_0x180EData);
                    CAN_ClickEventMsg0x180F();
                    break;
                case 1158:
                    ShowSetDataAck(mWParam, this.Btn_0x1810Data);
                    CAN_ClickEventMsg0x1811();
                    break;
                // m_EngineeringFrm is used without a null check, so this case relies on the
                // engineering form existing before a 1162 ack arrives.
                case 1162:
                    ShowSetDataAck(mWParam, this.Btn_0x1814Data);
                    // The 0x1814 ack is also passed to the engineering form, so both forms show
                    // the same result.
                    m_EngineeringFrm.ShowSet0x1814DataDataAck(mWParam);
                    CAN_ClickEventMsg0x1815();
                    break;
                case 1164:
                    ShowSetDataAck(mWParam, this.Btn_0x1816Data);
                    CAN_ClickEventMsg0x1817();
                    break;
                case 1166:
                    ShowSetDataAck(mWParam, this.Btn_0x1818Data);
                    CAN_ClickEventMsg0x1819();
                    break;
                // Id 1168 has no case, so an ack with that id is ignored. The next label after
                // 0x1818 is refilled through 1170 and 0x181D.
                case 1170:
                    ShowSetDataAck(mWParam, Btn_0x181CData);
                    CAN_ClickEventMsg0x181D();
                    break;
                case 1172:
                    // This ack only colours the button; no read-back request is sent afterwards.
                    ShowSetDataAck(mWParam, this.Btn_0x181EData);
                    break;
                case 1174:
                    ShowSetDataAck(mWParam, Btn_0x1820Data);
                    CAN_ClickEventMsg0x1821();
                    break;
                case 1176:
                    ShowSetDataAck(mWParam, Btn_0x1822Data);
                    CAN_ClickEventMsg0x1823();
                    break;
                case 1178:
                    ShowSetDataAck(mWParam, this.Btn_0x1824Data);
                    CAN_ClickEventMsg0x1825();
                    break;
                case 1180:
                    ShowSetDataAck(mWParam, this.Btn_0x1826Data);
                    CAN_ClickEventMsg0x1827();
                    break;
                case 1182:
                    ShowSetDataAck(mWParam, this.Btn_0x1828Data);
                    CAN_ClickEventMsg0x1829();
                    break;
                case 1192:
                    ShowSetDataAck(mWParam, Btn_0x1832Data);
                    CAN_ClickEventMsg0x1833();
                    break;
                case 1194:
                    ShowSetDataAck(mWParam, Btn_0x1834Data);
                    CAN_ClickEventMsg0x1835();
                    break;
                case 1196:
                    ShowSetDataAck(mWParam, Btn_0x1836Data);
                    CAN_ClickEventMsg0x1837();
                    break;
                case 1205:
                    ShowSetDataAck(mWParam, this.Btn_0x183FData);
                    CAN_ClickEventMsg0x1840();
                    break;
                case 1207:
                    ShowSetDataAck(mWParam, this.Btn_0x1841Data);
                    CAN_ClickEventMsg0x1842();
                    break;
                case 1209:
                    ShowSetDataAck(mWParam, this.Btn_0x1843Data);
                    CAN_ClickEventMsg0x1844();
                    break;
                // These two cases use named buttons rather than address-named ones but keep the
                // same pattern: colour the button, then request the next address, 0x184B or
                // 0x184F.
                case 1216:
                    ShowSetDataAck(mWParam, this.Btn_SetCadc);
                    CAN_ClickEventMsg0x184B();
                    break;
                case 1220:
                    ShowSetDataAck(mWParam, this.Btn_SetSCProtect);
                    CAN_ClickEventMsg0x184F();
                    break;
                case 1227:
                    ShowSetDataAck(mWParam, this.Btn_0x1855Data);
                    // Unlike the other cases, the follow-up request here targets an address one
                    // below the set button's address.
                    CAN_ClickEventMsg0x1854();
                    break;
                // Ack 1228 colours Btn_0x1856Data and requests 0x1857. The reply fills the fan
                // start temperature as id 1229.
                case 1228:
                    ShowSetDataAck(mWParam, this.Btn_0x1856Data);
                    CAN_ClickEventMsg0x1857();
                    break;
                case 1232:
                    ShowSetDataAck(mWParam, this.Btn_0x185AData);
                    CAN_ClickEventMsg0x185B();
                    break;
                case 1304:
                    // The read-back for this setting arrives as id 1384 in ShowLabel, not as the
                    // next id.
                    ShowSetDataAck(mWParam, this.Btn_SetWNTType);
                    CAN_ClickEventMsg0x18F2();
                    break;
                // Case order in a switch does not affect matching, so 1304 appearing between 1232
                // and 1234 changes nothing.
                case 1234:
                    ShowSetDataAck(mWParam, this.Btn_0x185CData);
                    CAN_ClickEventMsg0x185D();
                    break;
                case 1537:
                    // Here the ack id (1537) is one above the label id (1536), the reverse of the
                    // usual order.
                    ShowSetDataAck(mWParam, this.Btn_SetBTName);
                    CAN_ClickEventMsg0x1700();
                    break;
                // The module switch acks from 1542 to 1562 each request the odd address after
                // their set address. Their replies land on the odd ids 1543 to 1563 in ShowLabel.
                case 1542:
                    ShowSetDataAck(mWParam, this.Btn_SetLimitModule);
                    CAN_ClickEventMsg0x1707();
                    break;
                case 1544:
                    ShowSetDataAck(mWParam, this.Btn_SetActiveBalanceModule);
                    CAN_ClickEventMsg0x1709();
                    break;
                case 1548:
                    ShowSetDataAck(mWParam, this.Btn_SetParallelModule);
                    CAN_ClickEventMsg0x170D();
                    break;
                case 1550:
                    ShowSetDataAck(mWParam, this.Btn_SetTTprotocol);
                    CAN_ClickEventMsg0x170F();
                    break;
                case 1554:
                    ShowSetDataAck(mWParam, this.Btn_SetTCprotocol);
                    CAN_ClickEventMsg0x1713();
                    break;
                case 1556:
                    ShowSetDataAck(mWParam, this.Btn_SetOneLineComm);
                    CAN_ClickEventMsg0x1715();
                    break;
                case 1562:
                    ShowSetDataAck(mWParam, this.Btn_SetGolfCar);
                    CAN_ClickEventMsg0x171B();
                    break;
                // Ack 5918 is handled here and the value comes back as id 5919, even though the
                // surrounding ids are in the 5730 range.
                case 5918:
                    ShowSetDataAck(mWParam, this.Btn_SetOverrunProtect);
                    CAN_ClickEventMsg0x171F();
                    break;
                // In the 5730 range each ack pairs with the next id for the label, e.g. 5730 with
                // 5731 and 5732 with 5733.
                case 5730:
                    ShowSetDataAck(mWParam, this.Btn_SetCapLearn);
                    CAN_ClickEventMsg0x1663();
                    break;
                case 5732:
                    ShowSetDataAck(mWParam, this.Btn_SetTempFaultProtect);
                    CAN_ClickEventMsg0x1665();
                    break;
                case 5735:
                    ShowSetDataAck(mWParam, this.Btn_SetSocCalibrate);
                    CAN_ClickEventMsg0x1668();
                    break;
            }
        }


        /// <summary>
        /// 刷新参数
        /// </summary>
        public void RefreshLblValue()
        {
            #region 常规参数
            // This clears every read-back label and restores every set/get button to btnGold, so
            // values and ack colours from a previous battery or session do not stay on screen. A
            // few labels are reset to "NONE" instead of empty text.
            lbl_InverterBrand.Text = "NONE";
            // The inverter brand starts as "NONE", but its protocol starts empty, so the two
            // differ until values arrive.
            lbl_InverterProtocol.Text = string.Empty;
            lbl_RateCap.Text = string.Empty;
            lbl_ActCap.Text = string.Empty;
            lbl_ChgTotalAh.Text = string.Empty;
            lbl_DisTotalAh.Text = string.Empty;
            lbl_SampleVoltNum1.Text = string.Empty;
            lbl_SampleTempNum1.Text = string.Empty;
            lbl_SN_Number.Text = string.Empty;
            // SOC stays empty after this reset until id 1171 arrives while FrmMain.CommStus is 1.
            lbl_SOC.Text = string.Empty;
            lbl_HeatStartTemp.Text = string.Empty;
            lbl_HeatEndTemp.Text = string.Empty;
            lbl_LimitCurrent.Text = string.Empty;
            lbl_CanResControl.Text = string.Empty;
            lbl_485ResControl.Text = string.Empty;
            lbl_CapFading.Text = string.Empty;
            lbl_SampleResistor.Text = string.Empty;
            lbl_WaveCurrent.Text = string.Empty;
            // Sleep time is cleared to empty. ShowLabel later fills it either with seconds and an
            // "S" suffix or with the first sleep-time list entry.
            lbl_SleepTime.Text = string.Empty;
            lbl_BatteryType.Text = string.Empty;
            lbl_KeyLogic.Text = string.Empty;
            lbl_BatteryCode.Text = string.Empty;
            lbl_BatteryIP.Text = string.Empty;
            lbl_BuzzerAlarm.Text = string.Empty;
            lbl_BoardNo.Text = string.Empty;
            lbl_Cadc.Text = string.Empty;
            lbl_SCProtect.Text = string.Empty;
            lbl_SubHVersion.Text = string.Empty;
            lbl_SelfConsumption.Text = string.Empty;
            lbl_FanStartTemp.Text = string.Empty;
            lbl_BattaryPDate.Text = string.Empty;
            lbl_LimitModule.Text = string.Empty;
            lbl_ActiveBalanceModule.Text = string.Empty;
            lbl_ParallelModule.Text = string.Empty;
            lbl_TCprotocol.Text = string.Empty;
            // The TT protocol, one-line communication and golf car labels start at "NONE".
            // ShowLabel overwrites them only when their index fits the combo box.
            lbl_TTprotocol.Text = "NONE";
            lbl_BTName.Text = string.Empty;
            lbl_OneLineComm.Text = "NONE";
            lbl_GolfCar.Text = "NONE";
            #endregion
            #region 4G模组数据
            // The 4G module labels are cleared here as well, although ShowLabel does not fill
            // them.
            lbl_ClientId.Text = string.Empty;
            lbl_Username.Text = string.Empty;
            lbl_Password.Text = string.Empty;
            lbl_ServerAddress.Text = string.Empty;
            lbl_Port.Text = string.Empty;
            #endregion
            #region 液晶显示器参数
            // The display-settings labels are cleared here, but ShowLabel does not fill any of
            // them.
            lbl_BacklightMode.Text = string.Empty;
            lbl_OffScreenTime.Text = string.Empty;
            lbl_ShutdownTime.Text = string.Empty;
            lbl_BuzzerSwitch.Text = string.Empty;
            lbl_BackBrightness.Text = string.Empty;
            lbl_BroadcastLanguages.Text = string.Empty;
            #endregion
            // These four labels belong to the 5730 and 5919 ids in ShowLabel and start empty after
            // a refresh.
            lbl_CapLearn.Text = string.Empty;
            lbl_TempFaultProtect.Text = string.Empty;
            lbl_OverrunProtect.Text = string.Empty;
            lbl_SocCalibrate.Text = string.Empty;
            #region 恢复初始按钮背景颜色
            // The WNT type label is cleared inside the button-colour region, yet it is still a
            // label reset.
            lbl_WNTType.Text = string.Empty;
            // Buttons are coloured by ShowSetDataAck when an ack arrives; resetting them here
            // marks every setting as not yet acknowledged.
            Btn_0x1800Data.BackColor = btnGold;
            Btn_0x1802Data.BackColor = btnGold;
            Btn_0x1804Data.BackColor = btnGold;
            Btn_0x1806Data.BackColor = btnGold;
            Btn_0x1808Data.BackColor = btnGold;
            Btn_0x180AData.BackColor = btnGold;
            Btn_0x180CData.BackColor = btnGold;
            Btn_0x180EData.BackColor = btnGold;
            Btn_0x1810Data.BackColor = btnGold;
            Btn_0x1814Data.BackColor = btnGold;
            Btn_0x1816Data.BackColor = btnGold;
            Btn_0x1818Data.BackColor = btnGold;
            Btn_0x181CData.BackColor = btnGold;
            Btn_0x181EData.BackColor = btnGold;
            Btn_0x1820Data.BackColor = btnGold;
            Btn_0x1822Data.BackColor = btnGold;
            Btn_0x1824Data.BackColor = btnGold;
            Btn_0x1826Data.BackColor = btnGold;
            Btn_0x1828Data.BackColor = btnGold;
            Btn_0x1832Data.BackColor = btnGold;
            Btn_0x1834Data.BackColor = btnGold;
            Btn_0x1836Data.BackColor = btnGold;
            Btn_0x183FData.BackColor = btnGold;
            Btn_0x1841Data.BackColor = btnGold;
            Btn_0x1843Data.BackColor = btnGold;
            Btn_SetCadc.BackColor = btnGold;
            Btn_SetSCProtect.BackColor = btnGold;
            Btn_0x1855Data.BackColor = btnGold;
            Btn_0x185AData.BackColor = btnGold;
            Btn_0x185CData.BackColor = btnGold;
            // Btn_0x1856Data sits after 0x185C in this list. The order does not matter, because
            // each line only assigns a colour.
            Btn_0x1856Data.BackColor = btnGold;
            #endregion
            // From here the module-switch, 4G and display buttons are reset. The 4G settings have
            // both Set and Get buttons, and both are restored.
            Btn_SetLimitModule.BackColor = btnGold;
            Btn_SetActiveBalanceModule.BackColor = btnGold;
            Btn_SetParallelModule.BackColor = btnGold;
            Btn_SetTCprotocol.BackColor = btnGold;
            Btn_SetBTName.BackColor = btnGold;
            Btn_SetGolfCar.BackColor = btnGold;
            Btn_SetOneLineComm.BackColor = btnGold;
            // The 4G Set and Get buttons are reset in pairs, so no leftover ack colour stays on
            // either half of a pair.
            Btn_SetClientId.BackColor = btnGold;
            Btn_GetClientId.BackColor = btnGold;
            Btn_SetUsername.BackColor = btnGold;
            Btn_GetUsername.BackColor = btnGold;
            Btn_SetPassword.BackColor = btnGold;
            Btn_GetPassword.BackColor = btnGold;
            Btn_SetServerAddress.BackColor = btnGold;
            Btn_GetServerAddress.BackColor = btnGold;
            Btn_SetPort.BackColor = btnGold;
            Btn_GetPort.BackColor = btnGold;
            Btn_SetBacklightMode.BackColor = btnGold;
            Btn_SetOffScreenTime.BackColor = btnGold;
            Btn_SetShutdownTime.BackColor = btnGold;
            Btn_SetBuzzerSwitch.BackColor = btnGold;
            Btn_SetBackBrightness.BackColor = btnGold;
            Btn_SetBroadcastLanguages.BackColor = btnGold;
            // The last group restores the buttons for the 5730-range settings, overrun protection
            // and WNT type to btnGold.
            Btn_SetCapLearn.BackColor = btnGold;
            Btn_SetTempFaultProtect.BackColor = btnGold;
            Btn_SetOverrunProtect.BackColor = btnGold;
            Btn_SetSocCalibrate.BackColor = btnGold;
            Btn_SetWNTType.BackColor = btnGold;
        }

        /// <summary>
        /// This builds one line per parameter in the form "caption + spaceMark + entered value +
        /// CRLF" and hands the whole text to WriteParamToPackFile. The key on each line is the
        /// caption's current display text, and combo boxes export their displayed text, not their
        /// index. Line order is fixed by the order of the statements below.
        /// </summary>
        public void WriteParamToString()
        {
            // Lines are appended one by one with +=. With about fifty short lines this stays
            // small, and the full text exists only after the last line is added.
            string m_szString = string.Empty;

            // Combo boxes give their Text, the wording shown to the user, so the exported value
            // matches the visible choice rather than a numeric index.
            m_szString += label_InverterBrand.Text + spaceMark + cB_InverterBrand.Text + "\r\n";
            m_szString += label_RateCap.Text + spaceMark + tB_RateCap.Text + "\r\n";
            m_szString += label_ActCap.Text + spaceMark + tB_ActCap.Text + "\r\n";
            m_szString += label_ChgTotalAh.Text + spaceMark + tB_ChgTotalAh.Text + "\r\n";
            // The key for this line comes from the control named DisTotalAh, which has no "label_"
            // prefix, unlike its neighbours.
            m_szString += DisTotalAh.Text + spaceMark + tB_DisTotalAh.Text + "\r\n";
            // SOC uses a fixed "SOC" key instead of a caption.
            m_szString += "SOC" + spaceMark + tB_SOC.Text + "\r\n";
            // The three BMU channels share one caption, with a "01"/"02"/"03" suffix added to tell
            // the lines apart, e.g. caption "Cells" gives "Cells01".
            m_szString += label_SampleVoltNum.Text + "01" + spaceMark + tB_SampleVoltNum1.Text + "\r\n";
            // The same caption is reused with the "02" and "03" suffixes. Renaming that caption
            // changes all three keys at once.
            m_szString += label_SampleVoltNum.Text + "02" + spaceMark + tB_SampleVoltNum2.Text + "\r\n"; 
            m_szString += label_SampleVoltNum.Text + "03" + spaceMark + tB_SampleVoltNum3.Text + "\r\n";
            
                     
            // Temperature counts use the same caption-plus-"01/02/03" keys as the voltage counts,
            // e.g. "Temp01", "Temp02", "Temp03" for the caption "Temp".
            m_szString += label_SampleTempNum.Text + "01" + spaceMark + tB_SampleTempNum1.Text + "\r\n";
            m_szString += label_SampleTempNum.Text + "02" + spaceMark + tB_SampleTempNum2.Text + "\r\n";
            m_szString += label_SampleTempNum.Text + "03" + spaceMark + tB_SampleTempNum3.Text + "\r\n";
            m_szString += label_SN_Number.Text + spaceMark + tB_SN_Number.Text + "\r\n";
            m_szString += label_HeatStartTemp.Text + spaceMark + tB_HeatStartTemp.Text + "\r\n";
            m_szString += label_HeatEndTemp.Text + spaceMark + tB_HeatEndTemp.Text + "\r\n";
            // The limit current value is read from tb_LimitCurrent, with a lowercase "tb", which
            // is the field name as declared.
            m_szString += label_LimitCurrent.Text + spaceMark + tb_LimitCurrent.Text + "\r\n";
            m_szString += label_CanResControl.Text + spaceMark + cB_CanResControl.Text + "\r\n";
            m_szString += label_485ResControl.Text + spaceMark + cB_485ResControl.Text + "\r\n";
            m_szString += label_InverterProtocol.Text + spaceMark + cB_InverterProtocol.Text + "\r\n";
            m_szString += label_CapFading.Text + spaceMark + tB_CapFading.Text + "\r\n";
            m_szString += label_SampleResistor.Text + spaceMark + tB_SampleResistor.Text + "\r\n";
            m_szString += label_WaveCurrent.Text + spaceMark + tB_WaveCurrent.Text + "\r\n";
            // Sleep time is exported as the combo box's text, so the file holds the visible entry
            // and not a number of seconds.
            m_szString += label_SleepTime.Text + spaceMark + cB_SleepTime.Text + "\r\n";
            m_szString += label_BatteryType.Text + spaceMark + cB_BatteryType.Text + "\r\n";
            m_szString += label_KeyLogic.Text + spaceMark + cB_KeyControl.Text + "\r\n";
            m_szString += label_BuzzerAlarm.Text + spaceMark + cB_BuzzerAlarm.Text + "\r\n";
            m_szString += label_BatteryCode.Text + spaceMark + tB_BatteryCode.Text + "\r\n";
            m_szString += label_BatteryIP.Text + spaceMark + tB_BatteryIP.Text + "\r\n";
            // Keys are whatever the caption labels show when this runs, so changing a caption's
            // text changes the key written for that parameter.
            m_szString += label_BoardNo.Text + spaceMark + tB_BoardNo.Text + "\r\n";
            m_szString += label_Cadc.Text + spaceMark + cB_Cadc.Text + "\r\n";
            m_szString += label_SCProtect.Text + spaceMark + cB_SCProtect.Text + "\r\n";
            m_szString += label_SubHVersion.Text + spaceMark + tB_SubHVersion.Text + "\r\n";
            m_szString += label_SelfConsumption.Text + spaceMark + tB_SelfConsumption.Text + "\r\n";
            m_szString += label_FanStartTemp.Text + spaceMark + tB_FanStartTemp.Text + "\r\n";
            m_szString += label_LimitModule.Text + spaceMark + cB_LimitModule.Text + "\r\n";
            m_szString += label_ActiveBalanceModule.Text + spaceMark + cB_ActiveBalanceModule.Text + "\r\n";
            m_szString += label_ParallelModule.Text + spaceMark + cB_ParallelModule.Text + "\r\n";
            m_szString += label_TCprotocol.Text + spaceMark + cB_TCprotocol.Text + "\r\n";
            m_szString += label_TTprotocol.Text + spaceMark + cB_TTprotocol.Text + "\r\n";
            m_szString += label_OneLineComm.Text + spaceMark + cB_OneLineComm.Text + "\r\n";
            m_szString += label_GolfCar.Text + spaceMark + cB_GolfCar.Text + "\r\n";
            // The production date is exported as three lines whose keys join the date caption and
            // the part caption with "-", one line each for year, month and day.
            m_szString += label_BattaryPDate.Text + "-" + label_BattaryPDateYear.Text + spaceMark + tB_BattaryPDateYear.Text + "\r\n";
            m_szString += label_BattaryPDate.Text + "-" + label_BattaryPDateMonth.Text + spaceMark + tB_BattaryPDateMonth.Text + "\r\n";
            m_szString += label_BattaryPDate.Text + "-" + label_BattaryPDateDay.Text + spaceMark + tB_BattaryPDateDay.Text + "\r\n";
            // The 5730-range settings and overrun protection are exported as combo text, in the
            // same order in which they are listed here.
            m_szString += label_CapLearn.Text + spaceMark + cB_CapLearn.Text + "\r\n";
            m_szString += label_TempFaultProtect.Text + spaceMark + cB_TempFaultProtect.Text + "\r\n";
            m_szString += label_OverrunProtect.Text + spaceMark + cB_OverrunProtect.Text + "\r\n";
            m_szString += label_SocCalibrate.Text + spaceMark + cB_SocCalibrate.Text + "\r\n";
            // WNT type is the last line and still ends with CRLF, so the finished text always ends
            // with a line break.
            m_szString += label_WNTType.Text + spaceMark + cB_WNTType.Text + "\r\n";
            
            // This is the method's only output. The text is passed in one piece after every line
            // has been built.
            PCMaster.Common.FileDialog.WriteParamToPackFile(m_szString);
        }
      
    }
}
