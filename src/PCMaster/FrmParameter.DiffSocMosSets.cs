/*
 * Handles one group of battery-management parameters on this form: differential voltage and
 * temperature thresholds, low-SOC limits and MOS high-temperature limits. Each Btn_..._Click
 * handler reads a text box, parses and scales the value, and checks its range. It then either
 * sends the value by CAN (CommStus 2) or queues a Modbus RTU register write on the serial port
 * (CommStus 1), choosing the CAN encoding by FrmMain.m_bmsType. The matching Show0x....Data method
 * runs on the device's acknowledgment, marks the Set button through ShowSetDataAck and, on CAN,
 * calls a SendMessage_ method. All handlers share the setItem0x06 field and FrmMain's static mode
 * flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Acknowledgment handler for CAN ID 0x188C. For BMS_TYPE_01 the ID is the one
        /// Btn_Set_DiffVR2_Click sends, so it always acknowledges that button. For any other type,
        /// the low byte of mLParam says which setting the same ID acknowledges. mWParam is passed
        /// unchanged to ShowSetDataAck, which decides how the button shows the result.
        /// </summary>
        public void Show0x188CData(ushort mWParam, ushort mLParam)
        {
            // m_bmsType is a static on FrmMain, so every form reads the same selection. It decides
            // both how acknowledgments are decoded here and which CAN encoding the click handlers
            // use.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffVR2);
                // The follow-up SendMessage_ call is made only on the CAN link; on Modbus
                // (CommStus 1) only the button state changes. Every acknowledgment branch in this
                // file follows this rule.
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffVR2();
                }
            }
            else
            {
                // Split the low byte: the high nibble is the group and the low nibble the
                // sub-item, and bits above 0xFF are dropped. Example: mLParam 0x0023 gives group
                // 2, subGroup 3, which selects Btn_Set_SocLowR2 below. Combinations not listed
                // fall through and do nothing.
                byte group    = (byte)((mLParam & 0xF0) >> 4);
                byte subGroup = (byte)( mLParam & 0x0F);
                // Group 1 maps only subGroup 1. Groups 2 and 3 map subGroups 1, 2 and 3 to the
                // plain, T and R buttons carrying that group's number.
                if (group == 0x01)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_SocLow1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_SocLow1();
                    }
                }
                else if(group == 0x02)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_SocLow2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_SocLow2();
                    }
                    else if (subGroup == 0x02)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_SocLowT2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_SocLowT2();
                    }
                    else if (subGroup == 0x03)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_SocLowR2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_SocLowR2();
                    }
                }
                else if(group == 0x03)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_SocLow3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_SocLow3();
                    }
                    else if (subGroup == 0x02)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_SocLowT3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_SocLowT3();
                    }
                    else if (subGroup == 0x03)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_SocLowR3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_SocLowR3();
                    }
                }
              
            }
        }

        /// <summary>
        /// Sends the DiffVR2 value typed in tB_DiffV_TwoRestoreValue. Nothing happens if the box is
        /// empty or m_FatherFrm.IsUpgradeStepNull() returns false. The accepted range is 0 to 5000
        /// in the units typed, with no scaling. A fractional entry is truncated by the casts, so
        /// 1200.9 is sent as 1200.
        /// </summary>
        private void Btn_Set_DiffVR2_Click(object sender, EventArgs e)
        {
            // Called before any check, so it runs even when the entry is empty, rejected or
            // blocked by the upgrade-step test.
            ShowSetParamerResetTip();
            // The IsUpgradeStepNull test gates every send in this file, so no parameter write is
            // issued unless the parent form reports true.
            if ("" != tB_DiffV_TwoRestoreValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                // A successful parse first restores the default color, so only a later range
                // failure leaves the button red.
                bool isDouble = Double.TryParse(tB_DiffV_TwoRestoreValue.Text, out dTmp);
                if (isDouble)
                {
                    Btn_Set_DiffVR2.BackColor = btnDefaultColor;
                }
                else
                {
                    // -1 is a marker below every lower bound used in this file (0, 1 or 100). An
                    // unparsable entry therefore always takes the red branch.
                    dTmp = -1;
                }
                // An out-of-range value only turns the button red; nothing is sent and the text
                // box keeps its content.
                if (dTmp < 0 || dTmp > 5000)
                {
                    Btn_Set_DiffVR2.BackColor = Color.Red;
                }
                else
                {
                    // The value is sent only when the BMS type is 01 or 02 and CommStus is 1 or 2.
                    // Any other combination passes validation yet sends nothing.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 01 uses one CAN ID per setting: 0x188C0080 here, matching the
                            // 0x188C that Show0x188CData acknowledges. The second argument is 0x02
                            // and the value goes as uint.
                            SendCanData_ProcSignal(0x188C0080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Serial path: fill the shared setItem0x06 with register 0x015C, the
                            // 16-bit value and the ack step the serial side should expect, then
                            // enqueue it. The handler returns right after enqueueing and awaits no
                            // reply here.
                            setItem0x06.RegAddr = 0x015C;
                            // For the checked range of 0 to 5000, the value fits in 16 bits, so
                            // the cast only drops any fraction.
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    
                    }
                    else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 groups settings under a shared CAN ID and tells them apart
                            // by alarm level and alarm type. 0x168A0080 carries both DiffVR2 (Lv2,
                            // ReleaseValue) and DiffVT2 (Lv2, ProtectDelay).
                            SendCanData_SpecialProtectParam(0x168A0080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // The Modbus register and ack step are the same for both BMS types;
                            // only the CAN encoding differs between them.
                            setItem0x06.RegAddr = 0x015C;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x188D: DiffVT2 for BMS_TYPE_01. For other types, the MOS
        /// high-temperature buttons are chosen by the nibbles of mLParam, decoded as in
        /// Show0x188CData; for example, 0x0032 selects Btn_Set_MosTHighT3.
        /// </summary>
        public void Show0x188DData(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffVT2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffVT2();
                }
            }
            else
            {
                // Same nibble split as the 0x188C handler: group 1 maps only subGroup 1, and
                // groups 2 and 3 map subGroups 1 to 3.
                byte group = (byte)((mLParam & 0xF0) >> 4);
                byte subGroup = (byte)(mLParam & 0x0F);
                if (group == 0x01)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_MosTHigh1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_MosTHigh1();
                    }
                }
                else if (group == 0x02)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_MosTHigh2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_MosTHigh2();
                    }
                    else if (subGroup == 0x02)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_MosTHighT2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_MosTHighT2();
                    }
                    else if (subGroup == 0x03)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_MosTHighR2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_MosTHighR2();
                    }
                }
                else if (group == 0x03)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_MosTHigh3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_MosTHigh3();
                    }
                    else if (subGroup == 0x02)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_MosTHighT3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_MosTHighT3();
                    }
                    else if (subGroup == 0x03)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_MosTHighR3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_MosTHighR3();
                    }
                }

            }
        }

        /// <summary>
        /// Sends the DiffVT2 time from tB_DiffV_TwoTime, unscaled. An entry of 99, or unparsable
        /// text, turns the button red and sends nothing.
        /// </summary>
        private void Btn_Set_DiffVT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_DiffV_TwoTime.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_DiffV_TwoTime.Text, out dTmp);
                if (isDouble)
                {
                    Btn_Set_DiffVT2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                // The lower bound is 100, and the upper bound 65535 is the largest ushort, so the
                // value written to the 16-bit register is never cut.
                if (dTmp < 100 || dTmp > 65535)
                {
                    Btn_Set_DiffVT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // CAN ID 0x188D0080 pairs with Show0x188DData for type 01.
                            SendCanData_ProcSignal(0x188D0080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x015D follows the 0x015C used for DiffVR2. The registers
                            // in this file run consecutively from 0x015C to 0x0167 in handler
                            // order.
                            setItem0x06.RegAddr = 0x015D;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Same ID 0x168A0080 as DiffVR2; ProtectDelay instead of ReleaseValue
                            // tells the time setting apart.
                            SendCanData_SpecialProtectParam(0x168A0080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x015D;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x188E: DiffT1 for BMS_TYPE_01. For other types, the ambient
        /// high-temperature buttons are chosen by group and subGroup.
        /// </summary>
        public void Show0x188EData(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffT1);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffT1();
                }
            }
            else
            {
                // Example: mLParam 0x0011 selects Btn_Set_AmbientTHigh1, 0x0021 selects
                // Btn_Set_AmbientTHigh2 and 0x0033 selects Btn_Set_AmbientTHighR3.
                byte group = (byte)((mLParam & 0xF0) >> 4);
                byte subGroup = (byte)(mLParam & 0x0F);
                if (group == 0x01)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_AmbientTHigh1);
                        if (2 == FrmMain.CommStus)
                            SendMessage_AmTHigh1();
                    }
                }
                else if (group == 0x02)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_AmbientTHigh2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_AmTHigh2();
                    }
                    else if (subGroup == 0x02)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_AmbientTHighT2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_AmTHighT2();
                    }
                    else if (subGroup == 0x03)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_AmbientTHighR2);
                        if (2 == FrmMain.CommStus)
                            SendMessage_AmTHighR2();
                    }
                }
                else if (group == 0x03)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_AmbientTHigh3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_AmTHigh3();
                    }
                    else if (subGroup == 0x02)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_AmbientTHighT3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_AmTHighT3();
                    }
                    else if (subGroup == 0x03)
                    {
                        ShowSetDataAck(mWParam, Btn_Set_AmbientTHighR3);
                        if (2 == FrmMain.CommStus)
                            SendMessage_AmTHighR3();
                    }
                }

            }
        }

        /// <summary>
        /// Sends the DiffT1 value from tB_DiffT_OneValue. Only a lower bound of 1 is checked here,
        /// so 0, negative entries and unparsable text are rejected. No scaling is applied before
        /// the casts.
        /// </summary>
        private void Btn_Set_DiffT1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_DiffT_OneValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_DiffT_OneValue.Text, out dTmp);
                if (isDouble)
                {
                    Btn_Set_DiffT1.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                // The -1 from a failed parse is below 1 and lands here too.
                if (dTmp < 1)
                {
                    Btn_Set_DiffT1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x188E0080 pairs with Show0x188EData for type 01.
                            SendCanData_ProcSignal(0x188E0080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x015E, with the ack step named after the same address.
                            setItem0x06.RegAddr = 0x015E;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }

                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x168B0080 carries four settings in this file: DiffT1 (Lv1,
                            // ProtectValue), DiffT2 (Lv2, ProtectValue), DiffTR2 (Lv2,
                            // ReleaseValue) and DiffTT2 (Lv2, ProtectDelay).
                            SendCanData_SpecialProtectParam(0x168B0080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x015E;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x188F: DiffT2 for BMS_TYPE_01. For other types, only low byte
        /// 0x11 is handled: it acknowledges Btn_0x189EData and, on CAN, calls SendMessage0x18EE.
        /// Every other value is ignored.
        /// </summary>
        public void Show0x188FData(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffT2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffT2();
                }
            }
            else
            {
                byte group = (byte)((mLParam & 0xF0) >> 4);
                byte subGroup = (byte)(mLParam & 0x0F);
                if (group == 0x01)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_0x189EData);

                        if (2 == FrmMain.CommStus)
                            SendMessage0x18EE();
                    }
                }
            }
        }

        /// <summary>
        /// Sends DiffT2 from tB_DiffT_TwoValue. Validation matches the DiffT1 handler: at least 1,
        /// with no scaling.
        /// </summary>
        private void Btn_Set_DiffT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_DiffT_TwoValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_DiffT_TwoValue.Text, out dTmp);
                if (isDouble)
                {
                    Btn_Set_DiffT2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 1)
                {
                    Btn_Set_DiffT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x188F0080 pairs with Show0x188FData for type 01.
                            SendCanData_ProcSignal(0x188F0080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x015F.
                            setItem0x06.RegAddr = 0x015F;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }

                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Differs from the DiffT1 encoding only in alarm level Lv2.
                            SendCanData_SpecialProtectParam(0x168B0080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x015F;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1890: DiffTR2 for BMS_TYPE_01. For other types, only low
        /// byte 0x11 is handled: it acknowledges Btn_0x189FData and calls SendMessage0x18EF on CAN.
        /// </summary>
        public void Show0x1890Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffTR2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffTR2();
                }
            }
            else
            {
                byte group = (byte)((mLParam & 0xF0) >> 4);
                byte subGroup = (byte)(mLParam & 0x0F);

                if (group == 0x01)
                {
                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_0x189FData);

                        if (2 == FrmMain.CommStus)
                            SendMessage0x18EF();
                    }
                }
            }
        }

        /// <summary>
        /// Sends DiffTR2 from tB_DiffT_TwoRestoreValue with the same at-least-1 check, to register
        /// 0x0160.
        /// </summary>
        private void Btn_Set_DiffTR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_DiffT_TwoRestoreValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_DiffT_TwoRestoreValue.Text, out dTmp);
                if (isDouble)
                {
                    Btn_Set_DiffTR2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 1)
                {
                    Btn_Set_DiffTR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x18900080 pairs with Show0x1890Data for type 01.
                            SendCanData_ProcSignal(0x18900080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0160;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x160_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Release value of the 0x168B0080 group.
                            SendCanData_SpecialProtectParam(0x168B0080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0160;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x160_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1891: DiffTT2 for BMS_TYPE_01. For other types, group 1 maps
        /// subGroup 1 to Btn_0x18A0Data and SendMessage0x18F0, and subGroup 2 to Btn_0x18A1Data and
        /// SendMessage0x18F1.
        /// </summary>
        public void Show0x1891Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_DiffTT2);
                if (FrmMain.CommStus == 2)
                {
                    SendMessage_DiffTT2();
                }
            }
            else
            {
                byte group = (byte)((mLParam & 0xF0) >> 4);
                byte subGroup = (byte)(mLParam & 0x0F);

                if (group == 0x01)
                {

                    if (subGroup == 0x01)
                    {
                        ShowSetDataAck(mWParam, Btn_0x18A0Data);

                        if (2 == FrmMain.CommStus)
                            SendMessage0x18F0();
                    }

                    // A separate if rather than else-if; since subGroup holds a single value, at
                    // most one of the two branches runs.
                    if (subGroup == 0x02)
                    {
                        ShowSetDataAck(mWParam, Btn_0x18A1Data);

                        if (2 == FrmMain.CommStus)
                            SendMessage0x18F1();
                    }
                }

            }
        }

        /// <summary>
        /// Sends DiffTT2 from tB_DiffT_TwoTime, using the same 100 to 65535 time range as DiffVT2,
        /// to register 0x0161.
        /// </summary>
        private void Btn_Set_DiffTT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_DiffT_TwoTime.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_DiffT_TwoTime.Text, out dTmp);
                if (isDouble)
                {
                    Btn_Set_DiffTT2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 100 || dTmp > 65535)
                {
                    Btn_Set_DiffTT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x18910080 pairs with Show0x1891Data for type 01.
                            SendCanData_ProcSignal(0x18910080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0161;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x161_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Delay entry of the 0x168B0080 group.
                            SendCanData_SpecialProtectParam(0x168B0080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0161;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x161_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1892. Unlike the handlers above, it takes no mLParam and
        /// does not check the BMS type, so it always targets Btn_Set_SocLow1. For non-01 types the
        /// same button is also reached through Show0x188CData with group 1, subGroup 1.
        /// </summary>
        public void Show0x1892Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_SocLow1);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_SocLow1();
            }

        }

        /// <summary>
        /// Sends SocLow1 from tB_SocLowOne. The entry is multiplied by 10, so the device value is
        /// in tenths: 35.5 becomes 355, and entries of 0 to 100 map to 0 to 1000. Extra decimals
        /// are truncated, so 35.57 gives 355.7 and is sent as 355.
        /// </summary>
        private void Btn_Set_SocLow1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SocLowOne.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_SocLowOne.Text, out dTmp);
                if (isDouble)
                {
                    // Scaling happens before the range test, so the limits below are in tenths. It
                    // is skipped on a failed parse, so the -1 marker stays -1.
                    dTmp = dTmp * 10;
                    Btn_Set_SocLow1.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 0 || dTmp > 1000)
                {
                    Btn_Set_SocLow1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x18920080 pairs with Show0x1892Data.
                            SendCanData_ProcSignal(0x18920080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0162 receives the scaled value, not the typed one.
                            setItem0x06.RegAddr = 0x0162;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x162_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }

                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 carries the SOC-low settings on 0x168C0080: SocLow1 (Lv1,
                            // ProtectValue), SocLow2 (Lv2, ProtectValue), SocLowR2 (Lv2,
                            // ReleaseValue) and SocLowT2 (Lv2, ProtectDelay).
                            SendCanData_SpecialProtectParam(0x168C0080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0162;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x162_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1893; it always targets Btn_Set_SocLow2, whatever the BMS
        /// type.
        /// </summary>
        public void Show0x1893Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_SocLow2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_SocLow2();
            }
        }

        /// <summary>
        /// Sends SocLow2 from tB_SocLowTwo, scaled by 10 as for SocLow1, to register 0x0163.
        /// </summary>
        private void Btn_Set_SocLow2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SocLowTwo.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_SocLowTwo.Text, out dTmp);
                if (isDouble)
                {
                    dTmp = dTmp * 10;
                    Btn_Set_SocLow2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 0 || dTmp > 1000)
                {
                    Btn_Set_SocLow2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x18930080 pairs with Show0x1893Data.
                            SendCanData_ProcSignal(0x18930080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0163;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x163_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }

                    }
                    else if ( FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x168C0080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0163;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x163_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1894; it always targets Btn_Set_SocLowR2.
        /// </summary>
        public void Show0x1894Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_SocLowR2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_SocLowR2();
            }
        }

        /// <summary>
        /// Sends SocLowR2 from tB_SocLowTwoRestore with the same ×10 scaling and 0 to 1000 range,
        /// so 40 is sent as 400, to register 0x0164.
        /// </summary>
        private void Btn_Set_SocLowR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SocLowTwoRestore.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_SocLowTwoRestore.Text, out dTmp);
                if (isDouble)
                {
                    dTmp = dTmp * 10;
                    Btn_Set_SocLowR2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 0 || dTmp > 1000)
                {
                    Btn_Set_SocLowR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18940080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0164;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x164_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }

                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x168C0080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0164;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x164_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1895; it always targets Btn_Set_SocLowT2. IDs 0x1894 and
        /// 0x1895 follow the click handlers' order (R2, then T2), while the subGroup numbering in
        /// Show0x188CData puts T2 before R2.
        /// </summary>
        public void Show0x1895Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_SocLowT2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_SocLowT2();
            }
        }

        /// <summary>
        /// Sends SocLowT2 from tB_SocLowTwoTime. Unlike the other SOC entries, this one is not
        /// scaled and uses the 100 to 65535 time range, to register 0x0165.
        /// </summary>
        private void Btn_Set_SocLowT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SocLowTwoTime.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_SocLowTwoTime.Text, out dTmp);
                if (isDouble)
                {
                    Btn_Set_SocLowT2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 100 || dTmp > 65535)
                {
                    Btn_Set_SocLowT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18950080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0165;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x165_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }

                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x168C0080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0165;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x165_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1896; it always targets Btn_Set_MosTHigh1.
        /// </summary>
        public void Show0x1896Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_MosTHigh1);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_MosTHigh1();
            }
        }

        /// <summary>
        /// Sends MosTHigh1 from tB_MosTempHighOne. The entry is offset by +40 before the range
        /// check, so a stored range of 0 to 165 allows entries from -40 to 125. For example, 85 is
        /// sent as 125, and -45 gives -5 and is rejected.
        /// </summary>
        private void Btn_Set_MosTHigh1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_MosTempHighOne.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_MosTempHighOne.Text, out dTmp);
                if (isDouble)
                {
                    // The offset is applied only on a successful parse, so the -1 failure marker
                    // is never shifted into range (it would otherwise become 39).
                    dTmp += 40;
                    Btn_Set_MosTHigh1.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                // 165 is the offset value for an entry of 125; 0 is the offset value for -40.
                if (dTmp < 0 || dTmp > 165)
                {
                    Btn_Set_MosTHigh1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // 0x18960080 pairs with Show0x1896Data; register 0x0166 on the serial
                            // path.
                            SendCanData_ProcSignal(0x18960080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0166;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x166_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 carries MOS high-temperature settings on 0x168D0080. This
                            // one is Lv1, ProtectValue; MosTHigh2 uses Lv2.
                            SendCanData_SpecialProtectParam(0x168D0080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0166;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x166_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1897; it always targets Btn_Set_MosTHigh2.
        /// </summary>
        public void Show0x1897Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_MosTHigh2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_MosTHigh2();
            }
        }

        /// <summary>
        /// Sends MosTHigh2 from tB_MosTempHighTwo, with the same +40 offset and 0 to 165 range as
        /// MosTHigh1, to register 0x0167.
        /// </summary>
        private void Btn_Set_MosTHigh2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_MosTempHighTwo.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double dTmp;
                bool isDouble = Double.TryParse(tB_MosTempHighTwo.Text, out dTmp);
                if (isDouble)
                {
                    dTmp += 40;
                    Btn_Set_MosTHigh2.BackColor = btnDefaultColor;
                }
                else
                {
                    dTmp = -1;
                }
                if (dTmp < 0 || dTmp > 165)
                {
                    Btn_Set_MosTHigh2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18970080, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0167;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x167_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x168D0080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 0x02, (uint)dTmp);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0167;
                            setItem0x06.u16Val = (ushort)dTmp;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x167_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Acknowledgment for CAN ID 0x1898; it always targets Btn_Set_MosTHighR2. It only updates
        /// the button and, on CAN, calls SendMessage_MosTHighR2.
        /// </summary>
        public void Show0x1898Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_MosTHighR2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_MosTHighR2();
            }

        }
    }
}
