/*
 * Handles the set buttons for under-voltage, over-current and delay protection parameters, and the
 * replies that come back for them. Each click handler reads one text box, parses and scales the
 * number, and checks it against a fixed range. It then either marks its button red or sends the
 * value to the device. FrmMain.m_bmsType picks the CAN message layout, and FrmMain.CommStus picks
 * between sending on CAN at once (2) and queueing a Modbus RTU single-register write (1). Each
 * Show0x18xxData method passes its reply to ShowSetDataAck with the matching button and, on CAN,
 * calls the matching SendMessage_ method. All Modbus writes reuse the setItem0x06 field, which is
 * filled just before each enqueue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static System.Windows.Forms.DataFormats;
using static System.Windows.Forms.LinkLabel;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        #region
        /// <summary>
        /// Sets the first cell under-voltage threshold. Nothing is sent when the text box is empty
        /// or when m_FatherFrm.IsUpgradeStepNull() returns false. The number is sent without
        /// scaling and must be from 1200 up to, but not including, 5000. For example, "3650" goes
        /// out as 3650, and "3650.8" also goes out as 3650 because the casts to uint and ushort
        /// drop the fraction.
        /// </summary>
        private void Btn_Set_UV1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_CellUV_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                // double.TryParse with no format arguments uses the current culture, so which
                // decimal and thousands separators are accepted depends on the machine's regional
                // settings.
                success = double.TryParse(tB_CellUV_OneValue.Text, out mValue);
                if (success)
                {
                    // The default colour comes back only after a parse that succeeds; a parsed
                    // value that then fails the range check still turns the button red below.
                    Btn_Set_UV1.BackColor = btnDefaultColor;
                }
                else
                {
                    // -1 is below the lower bound of every range check in these handlers, so text
                    // that does not parse always ends in the red-button branch.
                    mValue = -1;
                }

                // Both ends are fixed: 1199 and 5000 are rejected, while 1200 and 4999 are
                // accepted.
                if (mValue < 1200|| mValue >= 5000)
                {
                    Btn_Set_UV1.BackColor = Color.Red;
                }
                else
                {
                    // BMS_TYPE_01 gives each parameter its own CAN ID. In this file the IDs count
                    // up by 0x00010000, from 0x18680080 here to 0x18760080 for the second
                    // discharge over-current value.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        // CommStus 2 sends on CAN at once and 1 queues a Modbus write. Any other
                        // value sends nothing, although the button colour has already been
                        // updated.
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18680080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Modbus function 0x06 writes one 16-bit register. The shared
                            // setItem0x06 gets the register address, the value and the ACK step
                            // named for the same register before it is queued for the serial port.
                            setItem0x06.RegAddr = 0x0134;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x134_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // BMS_TYPE_02 uses one CAN ID per parameter group and tells the
                            // parameters apart by alarm level and alarm type. The cell
                            // under-voltage group uses 0x16820080, and this button sends level 1
                            // with ProtectValue.
                            SendCanData_SpecialProtectParam(0x16820080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0134;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x134_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_UV2 sends as 0x18690080 on
        /// BMS_TYPE_01. mWParam goes to ShowSetDataAck with that button. SendMessage_UV2 follows
        /// only when CommStus is 2, so on the Modbus path only the button update runs.
        /// </summary>
        public void Show0x1869Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_UV2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_UV2();
            }
        }

        /// <summary>
        /// Sets the second cell under-voltage threshold, with the same unscaled 1200 to 4999 window
        /// as Btn_Set_UV1_Click. It differs in its targets (CAN 0x18690080, or level 2 in group
        /// 0x16820080, and Modbus register 0x0135). It also writes 1 to FrmMain.actionSourcePage,
        /// which only this handler does among those shown.
        /// </summary>
        private void Btn_Set_UV2_Click(object sender, EventArgs e)
        {
            // The page marker is written before the empty-text and upgrade checks, so it is set
            // even when the click ends up sending nothing.
            FrmMain.actionSourcePage = 1;
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_CellUV_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_CellUV_TwoValue.Text, out mValue);
                if (success)
                {
                    Btn_Set_UV2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                // Levels 1 and 2 are each checked only against this fixed window, not against each
                // other.
                if (mValue < 1200|| mValue >= 5000)
                {
                    Btn_Set_UV2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18690080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x0135 directly follows level 1's 0x0134, and the ACK step
                            // is the one named for the same address.
                            setItem0x06.RegAddr = 0x0135;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x135_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // This uses the same group ID as the level-1 frame on BMS_TYPE_02;
                            // eAlarmLevel.Lv2 is the only field that tells the two apart.
                            SendCanData_SpecialProtectParam(0x16820080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0135;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x135_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_UVR2 sends as 0x186A0080, updating
        /// that button and, on CAN, calling SendMessage_UVR2.
        /// </summary>
        public void Show0x186AData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_UVR2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_UVR2();
            }
        }

        /// <summary>
        /// Sets the level-2 cell under-voltage release value, using the same unscaled 1200 to 4999
        /// window. On BMS_TYPE_02 it shares level 2 and group 0x16820080 with Btn_Set_UV2_Click and
        /// differs only by alarm type. On Modbus it writes register 0x0136.
        /// </summary>
        private void Btn_Set_UVR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_CellUV_TwoRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_CellUV_TwoRestoreValue.Text, out mValue);
                if (success)
                {
                    Btn_Set_UVR2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                // Example: "3400" passes and is sent as 3400, while "5200" turns the button red.
                if (mValue < 1200|| mValue >= 5000)
                {
                    Btn_Set_UVR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x186A0080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0136;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x136_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ReleaseValue, rather than ProtectValue, marks this frame as the
                            // release point within the same level-2 entry.
                            SendCanData_SpecialProtectParam(0x16820080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0136;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x136_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_UVT2 sends as 0x186B0080, updating
        /// that button and, on CAN, calling SendMessage_UVT2.
        /// </summary>
        public void Show0x186BData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_UVT2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_UVT2();
            }
        }

        /// <summary>
        /// Sets the level-2 cell under-voltage delay, sent without scaling. The accepted range is
        /// 100 to 0xffff inclusive, which is the largest value a 16-bit register holds, so the
        /// ushort cast always receives a value that fits.
        /// </summary>
        private void Btn_Set_UVT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_CellUV_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_CellUV_TwoTime.Text, out mValue);
                if (success)
                {
                    Btn_Set_UVT2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                // Example: "2500" is sent as 2500, while "99" and "65536" both turn the button
                // red. "65535.5" is also rejected because it is above 0xffff.
                if (mValue < 100 || mValue > 0xffff)
                {
                    Btn_Set_UVT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x186B0080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0137;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x137_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ProtectDelay tells the delay apart from the level-2 threshold and
                            // release frames that share this group ID and level.
                            SendCanData_SpecialProtectParam(0x16820080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0137;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x137_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_TUV1 sends as 0x186C0080, updating
        /// that button and, on CAN, calling SendMessage_TUV1.
        /// </summary>
        public void Show0x186CData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TUV1);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TUV1();
            }
        }

        /// <summary>
        /// Sets the first total under-voltage threshold. The text is multiplied by 10 before
        /// sending, which keeps one decimal place: "48.5" becomes 485. Only negative results are
        /// rejected, so unlike the cell handlers this one has no upper bound.
        /// </summary>
        private void Btn_Set_TUV1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_SumUV_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_SumUV_OneValue.Text, out mValue);
                if (success)
                {
                    // Scaling happens before the range check, so the check applies to the scaled
                    // value. For example, "0.05" becomes 0.5, passes, and is sent as 0 after the
                    // casts.
                    mValue = mValue * 10;
                    Btn_Set_TUV1.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                // Both the -1 parse-failure value and any typed negative number, such as "-2"
                // scaled to -20, end up here.
                if (mValue < 0)
                {
                    Btn_Set_TUV1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x186C0080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Modbus registers for the total under-voltage group run from 0x013C
                            // to 0x013F, separate from the cell group's 0x0134 to 0x0137.
                            setItem0x06.RegAddr = 0x013C;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // On BMS_TYPE_02 the total under-voltage group uses CAN ID 0x16830080,
                            // and this button sends level 1 with ProtectValue.
                            SendCanData_SpecialProtectParam(0x16830080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x013C;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_TUV2 sends as 0x186D0080, updating
        /// that button and, on CAN, calling SendMessage_TUV2.
        /// </summary>
        public void Show0x186DData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TUV2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TUV2();
            }
        }

        /// <summary>
        /// Sets the second total under-voltage threshold with the same ×10 scaling and
        /// negative-only check as level 1. It goes to level 2 of group 0x16830080 or to register
        /// 0x013D.
        /// </summary>
        private void Btn_Set_TUV2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_SumUV_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_SumUV_TwoValue.Text, out mValue);
                if (success)
                {
                    // Example: "44" becomes 440.
                    mValue = mValue * 10;
                    Btn_Set_TUV2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                if (mValue < 0)
                {
                    Btn_Set_TUV2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x186D0080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x013D;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x16830080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x013D;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_TUVR2 sends as 0x186E0080, updating
        /// that button and, on CAN, calling SendMessage_TUVR2.
        /// </summary>
        public void Show0x186EData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TUVR2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TUVR2();
            }
        }

        /// <summary>
        /// Sets the level-2 total under-voltage release value, scaled by 10 like the thresholds:
        /// "46.2" becomes 462. It goes to group 0x16830080 as Lv2 with ReleaseValue, or to register
        /// 0x013E.
        /// </summary>
        private void Btn_Set_TUVR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_SumUV_TwoRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_SumUV_TwoRestoreValue.Text, out mValue);
                if (success)
                {
                    mValue = mValue * 10;
                    Btn_Set_TUVR2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                if (mValue < 0)
                {
                    Btn_Set_TUVR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x186E0080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x013E;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Only the alarm type separates this frame from Btn_Set_TUV2_Click's
                            // frame on BMS_TYPE_02.
                            SendCanData_SpecialProtectParam(0x16830080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x013E;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_TUVT2 sends as 0x186F0080, updating
        /// that button and, on CAN, calling SendMessage_TUVT2.
        /// </summary>
        public void Show0x186FData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TUVT2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TUVT2();
            }
        }

        /// <summary>
        /// Sets the level-2 total under-voltage delay. Unlike the total-voltage thresholds, it is
        /// not scaled and uses the same 100 to 65535 window as the cell delay. It goes to group
        /// 0x16830080 as Lv2 with ProtectDelay, or to register 0x013F.
        /// </summary>
        private void Btn_Set_TUVT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_SumUV_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_SumUV_TwoTime.Text, out mValue);
                if (success)
                {
                    Btn_Set_TUVT2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                if (mValue < 100 || mValue > 0xffff)
                {
                    Btn_Set_TUVT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x186F0080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x013F;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x16830080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x013F;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_OCC1 sends as 0x18700080, updating
        /// that button and, on CAN, calling SendMessage_OCC1.
        /// </summary>
        public void Show0x1870Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCC1);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCC1();
            }
        }

        /// <summary>
        /// Sets the first charge over-current threshold. The value is encoded as 30000 minus ten
        /// times the input, so larger inputs give smaller numbers: "50" becomes 30000 - 500 =
        /// 29500. Accepted results run from 0 to 29999, so inputs above 0 and up to 3000 pass. "0"
        /// gives 30000 and is rejected, while "3000" gives 0 and is accepted.
        /// </summary>
        private void Btn_Set_OCC1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_ChgOC_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_ChgOC_OneValue.Text, out mValue);
                if (success)
                {
                    // A negative input gives a result above 30000 and fails the upper bound. A
                    // fraction such as "12.34" gives 29876.6 and is sent as 29876.
                    mValue = 30000 - mValue * 10;
                    Btn_Set_OCC1.BackColor = btnDefaultColor;
                }
                else
                {
                    // When parsing fails, -1 is assigned directly instead of going through the
                    // formula, so the failure is caught by the lower bound.
                    mValue = -1;
                }

                if (mValue < 0 || mValue >= 30000)
                {
                    Btn_Set_OCC1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18700080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0140;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x140_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // On BMS_TYPE_02 the charge over-current group uses CAN ID 0x16840080,
                            // and this button sends level 1 with ProtectValue.
                            SendCanData_SpecialProtectParam(0x16840080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0140;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x140_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_OCC2 sends as 0x18710080, updating
        /// that button and, on CAN, calling SendMessage_OCC2.
        /// </summary>
        public void Show0x1871Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCC2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCC2();
            }
        }

        /// <summary>
        /// Sets the second charge over-current threshold with the same 30000-minus encoding and 0
        /// to 29999 window as level 1. It goes to level 2 of group 0x16840080 or to register
        /// 0x0141.
        /// </summary>
        private void Btn_Set_OCC2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_ChgOC_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_ChgOC_TwoValue.Text, out mValue);
                if (success)
                {
                    // Example: "80" becomes 30000 - 800 = 29200.
                    mValue = 30000 - mValue * 10;
                    Btn_Set_OCC2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                if (mValue < 0 || mValue >= 30000)
                {
                    Btn_Set_OCC2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18710080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0141;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x141_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x16840080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0141;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x141_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_OCCT2 sends as 0x18720080, updating
        /// that button and, on CAN, calling SendMessage_OCCT2.
        /// </summary>
        public void Show0x1872Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCCT2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCCT2();
            }
        }

        /// <summary>
        /// Sets the level-2 charge over-current delay, sent without scaling. The lower bound here
        /// is 10 rather than the 100 used by the under-voltage delays, so the window is 10 to
        /// 65535.
        /// </summary>
        private void Btn_Set_OCCT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_ChgOC_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_ChgOC_TwoTime.Text, out mValue);
                if (success)
                {
                    Btn_Set_OCCT2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                // Example: "10" passes and is sent as 10, while "9.9" turns the button red.
                if (mValue < 10 || mValue > 0xffff)
                {
                    Btn_Set_OCCT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18720080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0142;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x142_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x16840080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0142;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x142_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_OCC3 sends as 0x18730080, updating
        /// that button and, on CAN, calling SendMessage_OCC3.
        /// </summary>
        public void Show0x1873Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCC3);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCC3();
            }
        }

        /// <summary>
        /// Sets the third charge over-current threshold with the same 30000-minus encoding. The
        /// charge over-current handlers are the only ones here that use a third level,
        /// eAlarmLevel.Lv3, and it is written to register 0x0143.
        /// </summary>
        private void Btn_Set_OCC3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_ChgOC_ThreeValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_ChgOC_ThreeValue.Text, out mValue);
                if (success)
                {
                    // Example: "150" becomes 30000 - 1500 = 28500.
                    mValue = 30000 - mValue * 10;
                    Btn_Set_OCC3.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                if (mValue < 0 || mValue >= 30000)
                {
                    Btn_Set_OCC3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18730080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0143;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x143_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x16840080, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0143;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x143_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_OCCT3 sends as 0x18740080, updating
        /// that button and, on CAN, calling SendMessage_OCCT3.
        /// </summary>
        public void Show0x1874Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCCT3);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCCT3();
            }
        }

        /// <summary>
        /// Sets the level-3 charge over-current delay, with the same unscaled 10 to 65535 window as
        /// the level-2 delay. It goes to group 0x16840080 as Lv3 with ProtectDelay, or to register
        /// 0x0144.
        /// </summary>
        private void Btn_Set_OCCT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_ChgOC_ThreeTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_ChgOC_ThreeTime.Text, out mValue);
                if (success)
                {
                    Btn_Set_OCCT3.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                if (mValue < 10 || mValue > 0xffff)
                {
                    Btn_Set_OCCT3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18740080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0144;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x144_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x16840080, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0144;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x144_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_OCD1 sends as 0x18750080, updating
        /// that button and, on CAN, calling SendMessage_OCD1.
        /// </summary>
        public void Show0x1875Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCD1);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCD1();
            }
        }

        /// <summary>
        /// Sets the first discharge over-current threshold. The encoding mirrors the charge side,
        /// going upward from 30000: "100" becomes 30000 + 1000 = 31000. Accepted results run from
        /// 30001 to 60000, so inputs above 0 and up to 3000 pass, and "0" gives exactly 30000 and
        /// is rejected.
        /// </summary>
        private void Btn_Set_OCD1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_DisOC_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_DisOC_OneValue.Text, out mValue);
                if (success)
                {
                    // The largest accepted result, 60000, still fits the ushort written on the
                    // Modbus path.
                    mValue = 30000 + mValue * 10;
                    Btn_Set_OCD1.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                // The -1 from a failed parse is far below 30000. A negative input is also
                // rejected: "-5" gives 29950.
                if (mValue <= 30000 || mValue > 60000)
                {
                    Btn_Set_OCD1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18750080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0145;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x145_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // On BMS_TYPE_02 the discharge over-current group uses CAN ID
                            // 0x16850080, and this button sends level 1 with ProtectValue.
                            SendCanData_SpecialProtectParam(0x16850080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0145;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x145_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the result for the parameter that Btn_Set_OCD2 sends as 0x18760080, updating
        /// that button and, on CAN, calling SendMessage_OCD2.
        /// </summary>
        public void Show0x1876Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCD2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCD2();
            }
        }

        /// <summary>
        /// Sets the second discharge over-current threshold with the same 30000-plus encoding and
        /// 30001 to 60000 window as level 1. It goes to level 2 of group 0x16850080 or to register
        /// 0x0146.
        /// </summary>
        private void Btn_Set_OCD2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip(); //点击按钮先恢复
            if (tB_DisOC_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double mValue;
                bool success;
                success = double.TryParse(tB_DisOC_TwoValue.Text, out mValue);
                if (success)
                {
                    // Example: "250" becomes 30000 + 2500 = 32500.
                    mValue = 30000 + mValue * 10;
                    Btn_Set_OCD2.BackColor = btnDefaultColor;
                }
                else
                {
                    mValue = -1;
                }

                if (mValue <= 30000 || mValue > 60000)
                {
                    Btn_Set_OCD2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18760080, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0146;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x146_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_SpecialProtectParam(0x16850080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)mValue);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0146;
                            setItem0x06.u16Val = (ushort)mValue;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x146_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the reply for frame 0x1877 to ShowSetDataAck with Btn_Set_OCDT2 and, on CAN,
        /// calls SendMessage_OCDT2.
        /// </summary>
        public void Show0x1877Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCDT2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCDT2();
            }
        }
        #endregion
    }
}
