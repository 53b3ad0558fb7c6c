/*
 * Turns text-box entries for low-temperature, delay and cell voltage-difference thresholds into
 * device writes, and turns the device's acknowledgements back into button feedback. Each click
 * handler parses and range-checks its box, adds 40 to temperatures, and then routes the value by
 * FrmMain.m_bmsType and FrmMain.CommStus. With status 2 it sends a CAN frame; with status 1 it
 * fills the shared setItem0x06 and enqueues it on the serial port's 0x06 write queue. Each
 * Show0x18xxData method picks the button to acknowledge, fixed for BMS type 01 or decoded from
 * mLParam's level and kind nibbles, and replies when the status is 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Writes the level-2 charge low-temperature threshold. Of the handlers here, only this one
        /// sets FrmMain.actionSourcePage, to 1, before anything else runs. The reset tip is shown
        /// on every click, but nothing is sent when the box is empty or while
        /// m_FatherFrm.IsUpgradeStepNull() returns false.
        /// </summary>
        private void Btn_Set_UTC2_Click(object sender, EventArgs e)
        {
            FrmMain.actionSourcePage = 1;
            ShowSetParamerResetTip();
            if (tB_ChgUT_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                // The entry is in degrees Celsius, and 40 is added so the device receives a
                // non-negative offset value: -20 becomes 20 and 0 becomes 40. The default button
                // color is restored only when parsing succeeds.
                if (float.TryParse(tB_ChgUT_TwoValue.Text, out float setValue))
                {
                    setValue += 40;
                    Btn_Set_UTC2.BackColor = btnDefaultColor;
                }
                else
                {
                    // A parse failure becomes -1 so that the range check below rejects it and
                    // paints the button red. No separate error path is needed.
                    setValue = -1;
                }
                // 温度范围: 0 ~ +165℃ -> -40 ~ +125℃
                if (setValue < 0 || setValue >= 165)
                {
                    // The upper bound is exclusive in this handler. -40 °C gives 0 and is
                    // accepted, but 125 °C gives 165 and is rejected, so accepted entries run from
                    // -40 up to just below 125.
                    Btn_Set_UTC2.BackColor = Color.Red;
                }
                else
                {
                    // The BMS type selects the frame format and FrmMain.CommStus selects the link.
                    // Any other type, or a status other than 1 or 2, leaves the value unsent, with
                    // the button color as set above.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // For type 01 the value goes out in frame 0x18830080. The cast
                            // truncates any fraction, so 12.7 °C, offset to 52.7, is sent as 52.
                            SendCanData_ProcSignal(0x18830080, 2, (uint)(setValue));//二级发起  充电欠温2
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Status 1 writes holding register 0x014F through the Modbus
                            // single-register write queue. setItem0x06 is one shared field, so its
                            // address, value and step must all be assigned here before it is
                            // enqueued; otherwise leftovers from the last handler that used it
                            // would go out.
                            setItem0x06.RegAddr = 0x014F;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 sends a generic protect-parameter frame, 0x16880080, tagged
                            // with level 2 and ProtectValue. The recovery and delay handlers below
                            // reuse this same ID and tell themselves apart only by their level and
                            // kind tags.
                            SendCanData_SpecialProtectParam(0x16880080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // On status 1, type 02 writes the same register 0x014F with the same
                            // step as type 01, so only the CAN path differs between BMS types.
                            setItem0x06.RegAddr = 0x014F;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Shows the device's answer by passing mWParam unchanged to ShowSetDataAck along with the
        /// chosen button. For type 01 the button is fixed as Btn_Set_UTCR2, whose handler sends
        /// frame 0x18840080 for that type. Every other BMS type, not only type 02, goes to the
        /// nibble decode that picks among the charge-current buttons.
        /// </summary>
        public void Show0x1884Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTCR2);
                // A reply goes back only when FrmMain.CommStus is 2. With status 1, only the
                // button feedback is shown.
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTCR2();
                }
            }
            else
            {
                // The mask drops everything above the low byte before the shift. So mLParam 0x0123
                // gives level 2 and kind 3, exactly as 0x0023 does.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                // Level 1 answers only kind 1. Any other kind at level 1, and any level outside 1
                // to 3, is ignored with no feedback and no reply.
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCC1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_OCC1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    // Levels 2 and 3 in this method handle kinds 1 and 2 only, so a kind-3 answer
                    // falls through silently here.
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCC2);//充电电流保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCC2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCCT2);//充电电流延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCCT2(); //发送回应答

                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCC3);//充电电流保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCC3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCCT3);//充电电流延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCCT3(); //发送回应答

                    }
                }
            }
        }

        /// <summary>
        /// Writes the level-2 charge low-temperature recovery value. It uses the same parse, +40
        /// offset and exclusive 165 bound as Btn_Set_UTC2_Click, but targets register 0x0150 and,
        /// for type 02, the ReleaseValue tag. It does not touch FrmMain.actionSourcePage.
        /// </summary>
        private void Btn_Set_UTCR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_ChgUT_TwoRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                // For example, 5 °C becomes 45 before sending, and -40 °C becomes 0, the lowest
                // accepted value.
                if (float.TryParse(tB_ChgUT_TwoRestoreValue.Text, out float setValue))
                {
                    setValue += 40;
                    Btn_Set_UTCR2.BackColor = btnDefaultColor;
                }
                else
                {
                    setValue = -1;
                }
                // 温度范围: 0 ~ +165℃ -> -40 ~ +125℃
                if (setValue < 0 || setValue >= 165)
                {
                    // As with the threshold write, the bound is exclusive: accepted entries run
                    // from -40 up to just below 125 °C, and unparsable text arrives here as -1.
                    Btn_Set_UTCR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 uses frame 0x18840080, and the type 01 branch of
                            // Show0x1884Data acknowledges this same button.
                            SendCanData_ProcSignal(0x18840080, 2, (uint)(setValue));//二级发起
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0150, one above the level-2 threshold register, with its
                            // matching step.
                            setItem0x06.RegAddr = 0x0150;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x150_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Uses the same frame ID and level as the level-2 threshold write.
                            // Only the ReleaseValue tag distinguishes the recovery value.
                            SendCanData_SpecialProtectParam(0x16880080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0150;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x150_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For type 01 this acknowledges Btn_Set_UTCT2, whose handler sends 0x18850080. Other types
        /// decode to the discharge-current buttons, using the same level and kind layout as
        /// Show0x1884Data, including its lack of a kind-3 case.
        /// </summary>
        public void Show0x1885Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTCT2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTCT2();
                }
            }
            else
            {
                // For example, mLParam 0x0012 gives level 1 and kind 2. Level 1 handles only kind
                // 1, so that answer produces nothing.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCD1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_OCD1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCD2);//放电电流保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCD2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCDT2);//放电电流延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCDT2(); //发送回应答

                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCD3);//放电电流保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCD3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OCDT3);//放电电流延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OCDT3(); //发送回应答

                    }
                }
            }
        }

        /// <summary>
        /// Writes the level-2 charge low-temperature delay as a plain unsigned integer, with no
        /// offset.
        /// </summary>
        private void Btn_Set_UTCT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_ChgUT_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                // The return value is ignored; on failure uint.TryParse leaves setValue at 0. Text
                // such as "-5", "150.5" or anything above the uint range fails to parse, ends at
                // 0, and is rejected by the check below.
                uint.TryParse(tB_ChgUT_TwoTime.Text, out uint setValue);
                // Unlike the temperature handlers, the default color is restored before the range
                // check, whether or not parsing succeeded. A rejected value turns the button red
                // right after.
                Btn_Set_UTCT2.BackColor = btnDefaultColor;
                //[100,65535] 延时时间
                if (setValue < 100 || setValue > 65535)
                {
                    // Accepted delays are 100 to 65535 inclusive. Since the top equals the ushort
                    // maximum, the later cast for the register write cannot wrap: 65535 is stored
                    // as 65535.
                    Btn_Set_UTCT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // setValue is already a uint, so it goes out in frame 0x18850080
                            // without a cast.
                            SendCanData_ProcSignal(0x18850080, 2, setValue);//二级发起
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0151 holds the delay, following the threshold and
                            // recovery registers 0x014F and 0x0150.
                            setItem0x06.RegAddr = 0x0151;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x151_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 2 with the ProtectDelay tag on the shared 0x16880080 frame.
                            SendCanData_SpecialProtectParam(0x16880080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, setValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0151;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x151_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For type 01 this acknowledges Btn_Set_UTD1, whose handler sends 0x18860080. Other types
        /// decode to the charge high-temperature buttons, where levels 2 and 3 accept kinds 1 to 3.
        /// </summary>
        public void Show0x1886Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTD1);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTD1();
                }
            }
            else
            {
                // Same nibble split: mLParam 0x0033 selects level 3, kind 3, the level-3 recovery
                // button.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTC1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_OTC1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTC2);//充电高温保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTC2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTCT2);//充电高温延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTCT2(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        // Kind 3 exists at levels 2 and 3 here, unlike the current-protection
                        // decodes above.
                        ShowSetDataAck(mWParam, Btn_Set_OTCR2);//充电高温恢复保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTCR2(); //发送回应答
                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTC3);//充电高温保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTC3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTCT3);//充电高温延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTCT3(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTCR3);//充电高温恢复保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTCR3(); //发送回应答
                    }
                }
            }
        }


        /// <summary>
        /// Writes the level-1 discharge low-temperature threshold, using the same +40 offset as the
        /// charge handlers.
        /// </summary>
        private void Btn_Set_UTD1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_DisUT_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                // A successful parse restores the default color; for example, -10 °C becomes 30.
                if (float.TryParse(tB_DisUT_OneValue.Text, out float setValue))
                {
                    setValue += 40;
                    Btn_Set_UTD1.BackColor = btnDefaultColor;
                }
                else
                {
                    setValue = -1;
                }
                // 温度范围: 0 ~ +165℃ -> -40 ~ +125℃
                if (setValue < 0 || setValue > 165)
                {
                    // The upper bound is inclusive in this handler: 125 °C gives 165 and is
                    // accepted, so entries run from -40 to 125 inclusive. An entry of 125.5 gives
                    // 165.5 and is rejected.
                    Btn_Set_UTD1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 frame 0x18860080. Show0x1886Data's type 01 branch and
                            // Show0x1889Data's level-1 kind-1 decode both acknowledge this button.
                            SendCanData_ProcSignal(0x18860080, 2, (uint)(setValue));//二级发起 放电欠温1
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0156 with its matching step, written the same way for
                            // both BMS types.
                            setItem0x06.RegAddr = 0x0156;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x156_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 uses the discharge frame 0x16890080 tagged level 1,
                            // ProtectValue. The level-2 discharge handlers below share this ID.
                            SendCanData_SpecialProtectParam(0x16890080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0156;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x156_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For type 01 this acknowledges Btn_Set_UTD2, whose handler sends 0x18870080. Other types
        /// decode to the discharge high-temperature buttons, where levels 2 and 3 accept kinds 1 to
        /// 3.
        /// </summary>
        public void Show0x1887Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTD2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTD2();
                }
            }
            else
            {
                // Only the low byte of mLParam matters: 0x0021 picks level 2, kind 1, which is
                // Btn_Set_OTD2.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTD1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_OTD1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTD2);//放电高温保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTD2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTDT2);//放电高温延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTDT2(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTDR2);//放电高温恢复保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTDR2(); //发送回应答
                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTD3);//放电高温保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTD3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTDT3);//放电高温延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTDT3(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_OTDR3);//放电高温恢复保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_OTDR3(); //发送回应答
                    }
                }
            }
        }

        /// <summary>
        /// Writes the level-2 discharge low-temperature threshold. It follows the same steps as
        /// Btn_Set_UTD1_Click, differing in frame, register and level tag.
        /// </summary>
        private void Btn_Set_UTD2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_DisUT_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                // Text such as "abc" fails to parse, becomes -1, and leaves the button red.
                if (float.TryParse(tB_DisUT_TwoValue.Text, out float setValue))
                {
                    setValue += 40;
                    Btn_Set_UTD2.BackColor = btnDefaultColor;
                }
                else
                {
                    setValue = -1;
                }
                // 温度范围: 0 ~ +165℃ -> -40 ~ +125℃
                if (setValue < 0 || setValue > 165)
                {
                    // Inclusive bound as in Btn_Set_UTD1_Click, so entries from -40 to 125 °C are
                    // sent.
                    Btn_Set_UTD2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 frame 0x18870080; the type 01 branch of Show0x1887Data
                            // acknowledges this button.
                            SendCanData_ProcSignal(0x18870080, 2, (uint)(setValue));//二级发起
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0157 with its matching step.
                            setItem0x06.RegAddr = 0x0157;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x157_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Same 0x16890080 frame as the level-1 write. Only the Lv2 tag
                            // separates the two.
                            SendCanData_SpecialProtectParam(0x16890080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0157;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x157_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For types other than 01, this decode acknowledges the charge low-temperature buttons. At
        /// level 2, kinds 1, 2 and 3 select Btn_Set_UTC2, Btn_Set_UTCT2 and Btn_Set_UTCR2, whose
        /// handlers send the ProtectValue, ProtectDelay and ReleaseValue tags respectively. For
        /// type 01 the fixed button is Btn_Set_UTDR2, whose handler sends 0x18880080.
        /// </summary>
        public void Show0x1888Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTDR2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTDR2();
                }
            }
            else
            {
                // For example, mLParam 0x0023 gives level 2 and kind 3 and acknowledges
                // Btn_Set_UTCR2, the recovery write.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        // Level 1 acknowledges Btn_Set_UTC1; no level-1 write for this group is
                        // sent from the handlers here.
                        ShowSetDataAck(mWParam, Btn_Set_UTC1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_UTC1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTC2);//充电低温保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTC2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTCT2);//充电低温延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTCT2(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTCR2);//充电低温恢复保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTCR2(); //发送回应答
                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTC3);//充电低温保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTC3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTCT3);//充电低温延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTCT3(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTCR3);//充电低温恢复保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTCR3(); //发送回应答
                    }
                }
            }
        }


        /// <summary>
        /// Writes the level-2 discharge low-temperature recovery value, with the +40 offset and the
        /// inclusive 165 bound.
        /// </summary>
        private void Btn_Set_UTDR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_DisUT_TwoRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                if (float.TryParse(tB_DisUT_TwoRestoreValue.Text, out float setValue))
                {
                    // For example, 0 °C becomes 40; a blank box never reaches this point.
                    setValue += 40;
                    Btn_Set_UTDR2.BackColor = btnDefaultColor;
                }
                else
                {
                    setValue = -1;
                }
                // 温度范围: 0 ~ +165℃ -> -40 ~ +125℃
                if (setValue < 0 || setValue > 165)
                {
                    // Unparsable text or an entry outside -40 to 125 °C ends here with a red
                    // button and nothing sent.
                    Btn_Set_UTDR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 frame 0x18880080; Show0x1888Data's type 01 branch
                            // acknowledges this button.
                            SendCanData_ProcSignal(0x18880080, 2, (uint)(setValue));//二级发起
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0158 with its matching step.
                            setItem0x06.RegAddr = 0x0158;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x158_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // The ReleaseValue tag on 0x16890080 at level 2. For other types,
                            // Show0x1889Data's level-2 kind-3 decode acknowledges this button.
                            SendCanData_SpecialProtectParam(0x16890080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0158;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x158_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For type 01 this acknowledges Btn_Set_UTDT2, whose handler sends 0x18890080. Other types
        /// decode the discharge low-temperature group. Level 1 kind 1 selects Btn_Set_UTD1, and
        /// level 2 kinds 1 to 3 select the UTD2, UTDT2 and UTDR2 buttons, matching the level and
        /// tag each handler sends on 0x16890080.
        /// </summary>
        public void Show0x1889Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTDT2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTDT2();
                }
            }
            else
            {
                // For example, mLParam 0x0032 gives level 3 and kind 2, which selects
                // Btn_Set_UTDT3.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTD1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_UTD1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTD2);//放电低温保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTD2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTDT2);//放电低温延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTDT2(); //发送回应答
                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTDR2);//放电低温恢复保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTDR2(); //发送回应答
                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTD3);//放电低温保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTD3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTDT3);//放电低温延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTDT3(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_UTDR3);//放电低温恢复保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_UTDR3(); //发送回应答
                    }
                }
            }
        }
        /// <summary>
        /// Writes the level-2 discharge low-temperature delay. It parses as double, so fractional
        /// text is accepted, which Btn_Set_UTCT2_Click does not allow.
        /// </summary>
        private void Btn_Set_UTDT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_DisUT_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                // The default color returns only on a successful parse. The casts below truncate,
                // so "150.9" is sent as 150.
                if (double.TryParse(tB_DisUT_TwoTime.Text, out double setValue))
                {
                    Btn_Set_UTDT2.BackColor = btnDefaultColor;
                }
                else
                {
                    // A parse failure becomes -1, which fails the lower bound below.
                    setValue = -1;
                }
                // 时间范围: 100 ~ 65535
                if (setValue < 100 || setValue > 65535)
                {
                    // Accepted delays are 100 to 65535 inclusive. 65535.5 is rejected because it
                    // exceeds 65535, so the ushort cast never sees a value above its range.
                    Btn_Set_UTDT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 frame 0x18890080, with the fraction dropped by the uint
                            // cast.
                            SendCanData_ProcSignal(0x18890080, 2, (uint)(setValue));//二级发起
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0159 with its matching step.
                            setItem0x06.RegAddr = 0x0159;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x159_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ProtectDelay tag at level 2 on 0x16890080.
                            SendCanData_SpecialProtectParam(0x16890080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0159;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x159_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For type 01, and for level 1 kind 1 on other types, this acknowledges Btn_Set_DiffV1.
        /// Levels 2 and 3 decode to the voltage-difference threshold, delay and recovery buttons,
        /// with kinds 1 to 3.
        /// </summary>
        public void Show0x188AData(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffV1);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffV1();
                }
            }
            else
            {
                // Same split: 0x0012 gives level 1, kind 2, which level 1 ignores.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffV1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_DiffV1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffV2);//压差保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffV2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffVT2);//压差延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffVT2(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffVR2);//压差恢复保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffVR2(); //发送回应答
                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffV3);//压差保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffV3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffVT3);//压差延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffVT3(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffVR3);//压差恢复保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffVR3(); //发送回应答
                    }
                }
            }
        }

        /// <summary>
        /// Writes the level-1 voltage-difference threshold in millivolts. The value is sent as
        /// entered, with no offset, unlike the temperature handlers.
        /// </summary>
        private void Btn_Set_DiffV1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_DiffV_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                // The double parse accepts fractions; the default color returns only on success.
                if (double.TryParse(tB_DiffV_OneValue.Text, out double setValue))
                {
                    Btn_Set_DiffV1.BackColor = btnDefaultColor;
                }
                else
                {
                    // A parse failure becomes -1, which fails the lower bound.
                    setValue = -1;
                }
                // 电压范围: 0mV ~ 5000mV
                if (setValue < 0 || setValue > 5000)
                {
                    // 0 to 5000 mV inclusive are accepted; for example, 2500.6 passes and the
                    // casts send 2500.
                    Btn_Set_DiffV1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 frame 0x188A0080; Show0x188AData's type 01 branch
                            // acknowledges this button.
                            SendCanData_ProcSignal(0x188A0080, 2, (uint)(setValue));//二级发起
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x015A with its matching step.
                            setItem0x06.RegAddr = 0x015A;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 uses frame 0x168A0080 tagged level 1, ProtectValue. The
                            // level-2 voltage-difference write shares this ID.
                            SendCanData_SpecialProtectParam(0x168A0080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x015A;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For type 01 this acknowledges Btn_Set_DiffV2, whose handler sends 0x188B0080. Other
        /// types decode to the temperature-difference buttons, with level 1 kind 1 and levels 2 and
        /// 3 kinds 1 to 3.
        /// </summary>
        public void Show0x188BData(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffV2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffV2();
                }
            }
            else
            {
                // 0x0031 gives level 3, kind 1, which selects Btn_Set_DiffT3.
                byte bmsFaultLevle = (byte)((mLParam & 0xff) >> 4);
                byte bmsFaultType = (byte)(mLParam & 0x0f);
                if (bmsFaultLevle == 1)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffT1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_DiffT1();
                    }
                }
                else if (bmsFaultLevle == 2)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffT2);//温差保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffT2();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffTT2);//温差延时保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffTT2(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffTR2);//温差恢复保护2反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffTR2(); //发送回应答
                    }
                }
                else if (bmsFaultLevle == 3)
                {
                    if (bmsFaultType == 1)//Range
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffT3);//温差保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffT3();
                    }
                    else if (bmsFaultType == 2)//延时
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffTT3);//温差延时保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffTT3(); //发送回应答

                    }
                    else if (bmsFaultType == 3)//恢复
                    {
                        ShowSetDataAck(mWParam, Btn_Set_DiffTR3);//温差恢复保护3反馈
                        if (2 == FrmMain.CommStus)//USB
                            SendMessage_DiffTR3(); //发送回应答
                    }
                }
            }
        }

        /// <summary>
        /// Writes the level-2 voltage-difference threshold. It uses the same parse and 0 to 5000 mV
        /// range as Btn_Set_DiffV1_Click, with its own frame, register and level tag.
        /// </summary>
        private void Btn_Set_DiffV2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_DiffV_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                if (double.TryParse(tB_DiffV_TwoValue.Text, out double setValue))
                {
                    Btn_Set_DiffV2.BackColor = btnDefaultColor;
                }
                else
                {
                    // Unparsable text becomes -1 and the button turns red below.
                    setValue = -1;
                }
                // 电压范围: 0mV ~ 5000mV
                if (setValue < 0 || setValue > 5000)
                {
                    // Values outside 0 to 5000 mV end here with nothing sent.
                    Btn_Set_DiffV2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 frame 0x188B0080; Show0x188BData's type 01 branch
                            // acknowledges this button.
                            SendCanData_ProcSignal(0x188B0080, 2, (uint)(setValue));//二级发起
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x015B, next after the level-1 register 0x015A.
                            setItem0x06.RegAddr = 0x015B;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 2 on the same 0x168A0080 frame used by the level-1 write.
                            SendCanData_SpecialProtectParam(0x168A0080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)(setValue));
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x015B;
                            setItem0x06.u16Val = (ushort)(setValue);
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }
    }
}
