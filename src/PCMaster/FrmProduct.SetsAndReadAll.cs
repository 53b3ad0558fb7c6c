/*
 * Sends product parameter writes and reads to a battery management board over one of two links,
 * chosen by FrmMain.CommStus: value 2 sends CAN frames through CAN_SendMsgFunc, and value 1 queues
 * Modbus register writes on the serial port's queueSet0x06 or queueSet0x10. Each setter handler
 * validates one text box or combo box, marks its button gold and sends the value. Bad input, or
 * any other link state, turns the button to btnFailedColor. Each reader clears its label and, on
 * CAN only, sends an empty request. ReadAllProductData fires the readers in paced batches, and
 * Btn_ReadAll_Click wraps it with clearing, refreshing and copying results into the text boxes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmProduct : Form
    {
        /// <summary>
        /// Writes the capacity-fading value. The text is parsed as a number, multiplied by 10 and
        /// sent as one byte, so one decimal place is kept: "12.5" becomes 125, while "25.6" becomes
        /// 256 and is rejected by the range check.
        /// </summary>
        private void Btn_0x1826Data_Click(object sender, EventArgs e)
        {
            // ShowSetParamerResetTip runs before any validation, so it is shown even when the
            // input is later rejected.
            ShowSetParamerResetTip();
            // Gold marks the write as started. This method sets no success color, so the button
            // stays gold whether the write is sent or skipped.
            Btn_0x1826Data.BackColor = btnGold;
            byte[] buff = new byte[8];
            double i;

            // double.TryParse uses the current culture, so the decimal separator it accepts
            // depends on the machine's regional settings.
            if (double.TryParse(tB_CapFading.Text, out i))
            {
                // Digits beyond one decimal are dropped by the byte cast: "1.23" gives 12.3 and
                // then byte 12.
                i *= 10;
                buff[0] = (byte)i;
            }
            else
            {
                // A parse failure is mapped to -1 so that the single range check below rejects it
                // along with negative input.
                i = -1;
            }
            // buff[0] is already set at this point, but a rejected value returns before buff is
            // sent anywhere.
            if (i < 0 || i > 255)
            {
                Btn_0x1826Data.BackColor = btnFailedColor;
                return;
            }
            // CommStus 2 selects the CAN link. Both link branches return, so the failure color at
            // the end is reached only for other link states.
            if (FrmMain.CommStus == 2)
            {
                // Empty text already fails the parse above. While IsUpgradeStepNull reports false,
                // the send is skipped and the button is not marked failed.
                if (tB_CapFading.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    // The two BMS types use the same identifier apart from the top byte, 0x18 for
                    // BMS_TYPE_01 and 0x16 for BMS_TYPE_02. Any other type sends nothing.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        // With length 1, only buff[0] of the 8-byte buffer goes out.
                        CAN_SendMsgFunc(0x18260080, buff, 1);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16260080, buff, 1);
                    }
                }
                return;
            }
            // CommStus 1 selects the serial Modbus link, where the value is written as one 16-bit
            // register.
            if (FrmMain.CommStus == 1)
            {
                if (tB_CapFading.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    // setItem0x06 is a field shared by every single-register setter in this file.
                    // It is refilled and enqueued on each click, and its step value names the same
                    // register as RegAddr.
                    setItem0x06.RegAddr = 0x118;
                    // The ushort cast truncates the same scaled value that went into buff[0], so
                    // both links carry the same number for input in range.
                    setItem0x06.u16Val = (ushort)i;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x118_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
                return;
            }
            // Any CommStus other than 1 or 2 means there is no usable link.
            Btn_0x1826Data.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Requests the capacity-fading value back. The label is cleared first so a stale value is
        /// not shown, then an empty CAN frame (null data, length 0) is sent with the identifier one
        /// above the setter's.
        /// </summary>
        private void CAN_ClickEventMsg0x1827()
        {
            lbl_CapFading.Text = "";
            // There is no serial branch, so in other link states only the label is cleared.
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18270080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16270080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as Btn_0x1826Data_Click for the limit-current value: scaled by
        /// 10 into one byte, sent with the CAN identifier 0x1828 family or written to Modbus
        /// register 0x11D.
        /// </summary>
        private void Btn_0x1828Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1828Data.BackColor = btnGold;
            byte[] buff = new byte[8];
            double i;
            if (double.TryParse(tb_LimitCurrent.Text, out i))
            {
                i *= 10;
                buff[0] = (byte)i;
            }
            else
            {
                i = -1;
            }
            // For example, "3.5" passes as 35, while "30" becomes 300 and fails.
            if (i < 0 || i > 255)
            {
                Btn_0x1828Data.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (tb_LimitCurrent.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18280080, buff, 1);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16280080, buff, 1);
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (tb_LimitCurrent.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x11D;
                    setItem0x06.u16Val = (ushort)i;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11D_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
                return;
            }
            Btn_0x1828Data.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the limit-current value, one identifier above its setter.
        /// </summary>
        private void CAN_ClickEventMsg0x1829()
        {
            lbl_LimitCurrent.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18290080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16290080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the selected index of cB_CanResControl as a one-byte value. The index itself is
        /// the value, so reordering the combo box items changes what is sent.
        /// </summary>
        private void Btn_0x183FData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x183FData.BackColor = btnGold;
            byte[] buff = new byte[8];
            // SelectedIndex is -1 when nothing is selected, and the check below rejects that
            // before any send.
            double i = cB_CanResControl.SelectedIndex;
            buff[0] = (byte)i;
            // Only the lower bound is checked here. Both links then carry buff[0], the index as a
            // byte.
            if (i < 0)
            {
                Btn_0x183FData.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (cB_CanResControl.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x183F0080, buff, 1);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x163F0080, buff, 1);
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (cB_CanResControl.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x170;
                    // The register value is taken from buff[0], the same byte the CAN path sends,
                    // not from the double.
                    setItem0x06.u16Val = buff[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x170_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
                return;
            }
            Btn_0x183FData.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the CanResControl setting, one identifier above its setter.
        /// </summary>
        private void CAN_ClickEventMsg0x1840()
        {
            lbl_CanResControl.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18400080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16400080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same combo-box pattern as Btn_0x183FData_Click for cB_485ResControl, with
        /// Modbus register 0x171.
        /// </summary>
        private void Btn_0x1841Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1841Data.BackColor = btnGold;
            byte[] buff = new byte[8];
            double i = cB_485ResControl.SelectedIndex;
            buff[0] = (byte)i;
            if (i < 0)
            {
                Btn_0x1841Data.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (cB_485ResControl.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18410080, buff, 1);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16410080, buff, 1);
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (cB_485ResControl.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x171;
                    setItem0x06.u16Val = buff[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x171_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
                return;
            }
            Btn_0x1841Data.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the 485ResControl setting.
        /// </summary>
        private void CAN_ClickEventMsg0x1842()
        {
            lbl_485ResControl.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18420080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16420080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the serial number. Its ASCII bytes are padded with zeros to 30, two bytes from
        /// Common.FileDialog.ToModbus are added on the CAN path, and the result is split into
        /// 8-byte CAN frames or queued as one multi-register Modbus write.
        /// </summary>
        private void Btn_0x1832Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1832Data.BackColor = btnGold;
            byte[] buffSave = new byte[35];
            byte[] buffSend = new byte[8];
            byte[] buffASCII = System.Text.Encoding.ASCII.GetBytes(tB_SN_Number.Text);
            // Only the first 30 characters are copied, so longer text is cut. Bytes 30 to 34 keep
            // the zeros from new byte[35].
            for (int i = 0; i < 30; i++)
            {
                if (i < tB_SN_Number.Text.Length)
                {
                    buffSave[i] = buffASCII[i];
                }
                else
                {
                    buffSave[i] = 0x00;
                }
            }
            // At least 14 characters are required, and an empty box fails here too.
            if (tB_SN_Number.Text.Length < 14)
            {
                Btn_0x1832Data.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (tB_SN_Number.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    byte[] buffBak = new byte[2];
                    // ToModbus is given the first 30 bytes. Its two result bytes are stored
                    // swapped, index 1 at position 30 and index 0 at position 31, which leaves 32
                    // to 34 zero.
                    buffBak = Common.FileDialog.ToModbus(buffSave, 30);
                    buffSave[30] = buffBak[1];
                    buffSave[31] = buffBak[0];
                    // Packs the 35 bytes into five frames. Byte 0 of each frame is a frame number
                    // counting from 1, and bytes 1 to 7 are payload. For example, j=13 lands in
                    // buffSend[7], and since 13 % 7 == 6 the frame is sent with buffSend[0] =
                    // 13/7+1 = 2.
                    for (int j = 0; j < buffSave.Length; j++)
                    {
                        // buffSend is reused for every frame, but each frame overwrites all seven
                        // payload bytes before it is sent. Because 35 is a multiple of 7, no
                        // partial frame is left unsent.
                        buffSend[1 + j % 7] = buffSave[j];
                        if (j % 7 == 6)
                        {
                            buffSend[0] = (byte)(j / 7 + 1);
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CAN_SendMsgFunc(0x18320080, buffSend, 8);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CAN_SendMsgFunc(0x16320080, buffSend, 8);
                            }
                        }
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                // ToModbus runs only on the CAN path, so in this serial write bytes 30 and 31 of
                // buffSave are still zero. setItem0x10 is a field shared with the other text
                // setters.
                if (tB_SN_Number.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x10.RegAddr = 0x18D;
                    setItem0x10.data = buffSave;
                    setItem0x10.len = 28;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18D_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
                return;
            }
            Btn_0x1832Data.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the serial number.
        /// </summary>
        private void CAN_ClickEventMsg0x1833()
        {
            lbl_SN_Number.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18330080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16330080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the battery code with the same framing as Btn_0x1832Data_Click, but over all 35
        /// bytes with no appended bytes. It needs at least 7 characters and writes to Modbus
        /// register 0x19B on the serial link.
        /// </summary>
        private void Btn_0x1834Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1834Data.BackColor = btnGold;
            byte[] buffSave = new byte[35];
            byte[] buffSend = new byte[8];
            byte[] buffASCII = System.Text.Encoding.ASCII.GetBytes(tB_BatteryCode.Text);
            // Up to 35 characters are kept, and the rest of the buffer stays zero.
            for (int i = 0; i < 35; i++)
            {
                if (i < tB_BatteryCode.Text.Length)
                {
                    buffSave[i] = buffASCII[i];
                }
                else
                {
                    buffSave[i] = 0x00;
                }
            }
            if (tB_BatteryCode.Text.Length < 7)
            {
                Btn_0x1834Data.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (tB_BatteryCode.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    // 35 bytes give frames numbered 1 to 5.
                    for (int i = 0; i < 35; i++)
                    {
                        buffSend[1 + i % 7] = buffSave[i];
                        if (i % 7 == 6)
                        {
                            buffSend[0] = (byte)(i / 7 + 1);
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CAN_SendMsgFunc(0x18340080, buffSend, 8);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CAN_SendMsgFunc(0x16340080, buffSend, 8);
                            }
                        }
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (tB_BatteryCode.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x10.RegAddr = 0x19B;
                    setItem0x10.data = buffSave;
                    setItem0x10.len = 32;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19B_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
                return;
            }
            Btn_0x1834Data.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the battery code.
        /// </summary>
        private void CAN_ClickEventMsg0x1835()
        {
            lbl_BatteryCode.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18350080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16350080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the tB_BatteryIP text the same way with a 49-byte buffer: up to 48 characters and
        /// at least 7, sent as seven CAN frames or written to register 0x1AB.
        /// </summary>
        private void Btn_0x1836Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1836Data.BackColor = btnGold;
            byte[] buffSave = new byte[49];
            byte[] buffSend = new byte[8];
            byte[] buffASCII = System.Text.Encoding.ASCII.GetBytes(tB_BatteryIP.Text);
            // Byte 48 is never filled from the text, so it always goes out as zero in the last
            // frame.
            for (int i = 0; i < 48; i++)
            {
                if (i < tB_BatteryIP.Text.Length)
                {
                    buffSave[i] = buffASCII[i];
                }
                else
                {
                    buffSave[i] = 0x00;
                }
            }
            if (tB_BatteryIP.Text.Length < 7)
            {
                Btn_0x1836Data.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (tB_BatteryIP.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    // i = 48 is the last index with i % 7 == 6, so frame 7 (48/7+1) is sent, and
                    // 49 bytes fill exactly seven frames.
                    for (int i = 0; i < 49; i++)
                    {
                        buffSend[1 + i % 7] = buffSave[i];
                        if (i % 7 == 6)
                        {
                            buffSend[0] = (byte)(i / 7 + 1);
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CAN_SendMsgFunc(0x18360080, buffSend, 8);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CAN_SendMsgFunc(0x16360080, buffSend, 8);
                            }
                        }
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (tB_BatteryIP.Text != "" && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x10.RegAddr = 0x1AB;
                    setItem0x10.data = buffSave;
                    setItem0x10.len = 48;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AB_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
                return;
            }
            Btn_0x1836Data.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the battery IP text.
        /// </summary>
        private void CAN_ClickEventMsg0x1837()
        {
            lbl_BatteryIP.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18370080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16370080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Combo-box setter for the buzzer alarm, with register 0x172 on the serial link.
        /// </summary>
        private void Btn_0x1843Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1843Data.BackColor = btnGold;
            byte[] buff = new byte[8];
            double i = cB_BuzzerAlarm.SelectedIndex;
            buff[0] = (byte)i;
            if (i < 0)
            {
                Btn_0x1843Data.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (cB_BuzzerAlarm.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18430080, buff, 1);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16430080, buff, 1);
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (cB_BuzzerAlarm.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x172;
                    setItem0x06.u16Val = buff[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x172_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
                return;
            }
            Btn_0x1843Data.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the buzzer alarm.
        /// </summary>
        private void CAN_ClickEventMsg0x1844()
        {
            lbl_BuzzerAlarm.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x18440080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x16440080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Reader for the Cadc option. Its setter, Btn_SetCadc_Click, uses the identifier one
        /// lower.
        /// </summary>
        private void CAN_ClickEventMsg0x184B()
        {
            lbl_Cadc.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x184B0080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x164B0080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Combo-box setter for the Cadc option, with register 0x176 on the serial link.
        /// </summary>
        private void Btn_SetCadc_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetCadc.BackColor = btnGold;
            byte[] buff = new byte[8];
            double i = cB_Cadc.SelectedIndex;
            buff[0] = (byte)i;
            if (i < 0)
            {
                Btn_SetCadc.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (cB_Cadc.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x184A0080, buff, 1);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x164A0080, buff, 1);
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (cB_Cadc.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x176;
                    setItem0x06.u16Val = buff[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x176_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
                return;
            }
            Btn_SetCadc.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reader for the SCProtect option, paired with Btn_SetSCProtect_Click.
        /// </summary>
        private void CAN_ClickEventMsg0x184F()
        {
            lbl_SCProtect.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x184F0080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x164F0080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Reader for lbl_BTName. Unlike the other readers, both BMS types send the same
        /// identifier, 0x17000080.
        /// </summary>
        private void CAN_ClickEventMsg0x1700()
        {
            lbl_BTName.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x17000080, null, 0);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x17000080, null, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Combo-box setter for the SCProtect option, with register 0x177 on the serial link.
        /// </summary>
        private void Btn_SetSCProtect_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetSCProtect.BackColor = btnGold;
            byte[] buff = new byte[8];
            double i = cB_SCProtect.SelectedIndex;
            buff[0] = (byte)i;
            if (i < 0)
            {
                Btn_SetSCProtect.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == 2)
            {
                if (cB_SCProtect.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        CAN_SendMsgFunc(0x184E0080, buff, 1);
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        CAN_SendMsgFunc(0x164E0080, buff, 1);
                    }
                }
                return;
            }
            if (FrmMain.CommStus == 1)
            {
                if (cB_SCProtect.SelectedIndex >= 0 && m_FatherFrm.IsUpgradeStepNull())
                {
                    setItem0x06.RegAddr = 0x177;
                    setItem0x06.u16Val = buff[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x177_ACK;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
                return;
            }
            Btn_SetSCProtect.BackColor = btnFailedColor;
            return;
        }

        /// <summary>
        /// Reads back every product parameter. On CAN the requests go out in batches of four to
        /// eight, with 100 ms pauses between them and one 150 ms pause. These pauses run on the UI
        /// thread, so Thread.Sleep blocks the form, and Application.DoEvents lets queued window
        /// messages run at the start, middle and end.
        /// </summary>
        private void ReadAllProductData()
        {
            Application.DoEvents();
            if (FrmMain.CommStus == 2)
            {
                //第一批次
                CAN_ClickEventMsg0x1801();
                CAN_ClickEventMsg0x1803();
                CAN_ClickEventMsg0x1805();
                CAN_ClickEventMsg0x1807();

                Thread.Sleep(100);
                CAN_ClickEventMsg0x1809();
                CAN_ClickEventMsg0x180B();
                CAN_ClickEventMsg0x180D();
                CAN_ClickEventMsg0x180F();

                Thread.Sleep(100);
                CAN_ClickEventMsg0x1811();
                CAN_ClickEventMsg0x1815();
                CAN_ClickEventMsg0x1817();
                CAN_ClickEventMsg0x1819();
                CAN_ClickEventMsg0x181D();

                Thread.Sleep(100);
                CAN_ClickEventMsg0x1821();
                CAN_ClickEventMsg0x1823();
                CAN_ClickEventMsg0x1825();
                CAN_ClickEventMsg0x1827();

                Thread.Sleep(100);
                Application.DoEvents();
                CAN_ClickEventMsg0x1829();
                CAN_ClickEventMsg0x1833();
                CAN_ClickEventMsg0x1835();
                CAN_ClickEventMsg0x1837();
                CAN_ClickEventMsg0x1840();
                CAN_ClickEventMsg0x1842();

                Thread.Sleep(100);
                CAN_ClickEventMsg0x1844();
                CAN_ClickEventMsg0x184B();
                CAN_ClickEventMsg0x184F();
                CAN_ClickEventMsg0x1854();
                CAN_ClickEventMsg0x185D();

                Thread.Sleep(100);
                CAN_ClickEventMsg0x1857();
                CAN_ClickEventMsg0x185B();
                CAN_ClickEventMsg0x1700();
                CAN_ClickEventMsg0x1707();
                CAN_ClickEventMsg0x1709();
                CAN_ClickEventMsg0x170D();
                CAN_ClickEventMsg0x170F();
                CAN_ClickEventMsg0x1713();

                Thread.Sleep(150);
                CAN_ClickEventMsg0x1715();
                CAN_ClickEventMsg0x171B();
                CAN_ClickEventMsg0x1663();
                CAN_ClickEventMsg0x1665();
                CAN_ClickEventMsg0x1668();
                CAN_ClickEventMsg0x171F();

                Thread.Sleep(100);
                CAN_ClickEventMsg0x18F2();
                Application.DoEvents();
            }
            // Serial link: two register-range reads with a 100 ms pause between them, with no
            // per-item readers.
            if (FrmMain.CommStus == 1)
            {
                Serial_ClickEventMsg0x251To0x2C3();
                Thread.Sleep(100);
                Serial_ClickEventMsg0x380To0x385();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Refreshes all product values. A non-null sender means a real click and clears
        /// setDefaultParam. A call with a null sender keeps the current value, so a caller that set
        /// it true skips both the clearing and the copy into text boxes.
        /// </summary>
        public void Btn_ReadAll_Click(object sender, EventArgs e)
        {
            if(sender != null) m_FatherFrm.setDefaultParam = false;
            // ClearProductSetData(1) runs before the reads so old values are removed first.
            if (!m_FatherFrm.setDefaultParam) ClearProductSetData(1);
            RefreshLblValue();
            if (FrmMain.CommStus == 2)
            {
                ReadAllProductData();
                // On CAN the copy into text boxes runs once, right after the last request batch
                // has been sent.
                if (!m_FatherFrm.setDefaultParam) CopyParameter2Textbox();
            }
            else
            {
                // Every state other than 2 takes this branch, including 1. With no link,
                // ReadAllProductData sends nothing, but the copy task still runs.
                ReadAllProductData();
                // The copy runs 20 times at 500 ms intervals, about 10 seconds, on a background
                // task so the UI thread is not blocked. Invoke moves each copy onto the UI thread,
                // which owns the text boxes.
                System.Threading.Tasks.Task task1 = new System.Threading.Tasks.Task(() =>
                {
                    for (int j = 0; j < 20; j++)
                    {   //要延时
                        Thread.Sleep(500);
                        this.Invoke(new Action(() =>
                        {
                            // setDefaultParam is checked again on every pass, so setting it true
                            // during those 10 seconds stops further copies.
                            if (!m_FatherFrm.setDefaultParam)
                            {
                                CopyParameter2Textbox();
                            }
                        }));
                    }
                });
                task1.Start();
            }
        }
    }
}
