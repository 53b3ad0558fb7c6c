/*
 * Turns clicks on the product form into reads and writes on the device, over whichever link
 * FrmMain.CommStus selects. On CAN it sends frames through CAN_SendMsgFunc. On Modbus RTU it
 * queues requests on m_FatherFrm.FrmCommSet.Serialport: 0x03 block reads, 0x06 single-register
 * writes and 0x10 multi-register writes. Each write handler first turns its button gold, then
 * switches it to the failed colour when the input is rejected or no usable link is active. Every
 * send also waits on m_FatherFrm.IsUpgradeStepNull(). Requests reuse the shared getItem0x03,
 * setItem0x06 and setItem0x10 fields, which are filled and enqueued in one step, and each is
 * tagged with an E_REAL_SEARCH_STEP value. The 4G module and LCD settings have no CAN path at all.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static PCMaster.CConstValue;

namespace PCMaster
{
    public partial class FrmProduct : Form
    {
        // CAN id bases of the board-number / channel frames (0x18YY0080 for BMS_TYPE_01, 0x16YY0080 for BMS_TYPE_02).
        private const uint ID_BMS_TO_LAN = 0x18000080u;
        /// <summary>
        /// Picked instead of ID_BMS_TO_LAN when FrmMain.m_bmsType is BMS_TYPE_02. The board-setup
        /// handlers OR a signal code into whichever base applies, and any other BMS type sends
        /// nothing there.
        /// </summary>
        private const uint ID_BMS_TO_LAN_11 = 0x16000080u;

        #region CAN reads (as CAN_ClickEventMsg0x1707)
        /// <summary>
        /// Clears the label first, so it stays blank until a reply refills it. The request is a
        /// frame with no payload on canId, sent only on the CAN link with no upgrade step running.
        /// On Modbus the label is just emptied and nothing is sent.
        /// </summary>
        private void CAN_ReadMsg(Label lbl, uint canId)
        {
            lbl.Text = "";
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT && m_FatherFrm.IsUpgradeStepNull())
            {
                CAN_SendMsgFunc(canId, null, 0);
            }
        }

        /// <summary>
        /// The read ids are fixed, and the write handlers for the same combo boxes use other ids.
        /// For example, cB_CapLearn is read on 0x16630080 but written on 0x16620080 by
        /// Btn_SetCapLearn_Click.
        /// </summary>
        private void CAN_ClickEventMsg0x1663() { CAN_ReadMsg(lbl_CapLearn, 0x16630080); }          //读容量学习
        private void CAN_ClickEventMsg0x1665() { CAN_ReadMsg(lbl_TempFaultProtect, 0x16650080); }  //读温度故障保护
        private void CAN_ClickEventMsg0x1668() { CAN_ReadMsg(lbl_SocCalibrate, 0x16680080); }      //读OCV-SOC校准
        private void CAN_ClickEventMsg0x171F() { CAN_ReadMsg(lbl_OverrunProtect, 0x171F0080); }    //读超越保护

        private void CAN_ClickEventMsg0x18F2()//读接口板类型
        {
            // BMS_TYPE_02 reads from 0x16F20080. Every other type, not only BMS_TYPE_01, reads
            // from 0x18F20080.
            CAN_ReadMsg(lbl_WNTType, FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 ? 0x16F20080u : 0x18F20080u);
        }
        #endregion

        #region Serial block reads
        /// <summary>
        /// byteLen counts bytes, so it is twice the register count. The 230 bytes at 0x251 cover
        /// 115 registers, and the 2-byte port read at 0x2C3 is a single register. The read is
        /// queued only on the RS485 link with no upgrade step running; otherwise the click does
        /// nothing.
        /// </summary>
        private void Serial_ReadMsg(ushort regAddr, ushort byteLen, E_REAL_SEARCH_STEP step)
        {
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT && m_FatherFrm.IsUpgradeStepNull())
            {
                // getItem0x03 is one shared field, overwritten on every call just before it is
                // enqueued.
                getItem0x03.RegAddr = regAddr;
                getItem0x03.len = byteLen;
                getItem0x03.step = step;
                m_FatherFrm.FrmCommSet.Serialport.queueGet0x03.Enqueue(getItem0x03);
            }
        }

        // 4G module block 0x251..0x2C3 (115 registers)
        private void Serial_ClickEventMsg0x251To0x2C3() { Serial_ReadMsg(0x251, 230, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251to0x2C3_ACK); }
        // LCD block 0x380..0x385 (6 registers)
        private void Serial_ClickEventMsg0x380To0x385() { Serial_ReadMsg(0x380, 12, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380to0x385_ACK); }
        #endregion

        #region Combo-box settings (as Btn_SetLimitModule_Click)
        /// <summary>Sends a 1..2-byte big-endian value: CAN on canId, Modbus 0x06 on reg.</summary>
        private void SetParamValue(Button btn, int value, byte canLen, uint canId, ushort reg, E_REAL_SEARCH_STEP step)
        {
            ShowSetParamerResetTip();
            btn.BackColor = btnGold;
            // A negative value means nothing usable was chosen, for example SelectedIndex -1 when
            // the combo box has no selection. The button is marked failed before anything is sent.
            if (value < 0)
            {
                btn.BackColor = btnFailedColor;
                return;
            }
            // The buffer holds 8 bytes but only canLen of them go out. With canLen 2 the value is
            // split big-endian, so 0x0030 becomes 00 30. With any other length only the low byte
            // is kept.
            byte[] buff = new byte[8];
            if (canLen == 2)
            {
                buff[0] = (byte)(value >> 8);
                buff[1] = (byte)value;
            }
            else
            {
                buff[0] = (byte)value;
            }
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    CAN_SendMsgFunc(canId, buff, canLen);
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    // On Modbus the full 16-bit value is written whatever canLen is.
                    setItem0x06.RegAddr = reg;
                    setItem0x06.u16Val = (ushort)value;
                    setItem0x06.step = step;
                    m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                // Any link other than CAN or RS485 marks the button failed. On CAN or RS485 with
                // an upgrade step running, the button simply stays gold and nothing is sent.
                btn.BackColor = btnFailedColor;
            }
        }

        private void Btn_SetCapLearn_Click(object sender, EventArgs e)
        {
            // The combo-box index is sent as the raw value, one byte on CAN (index 1 goes out as
            // 01) and the same number written to register 0x20F on Modbus.
            SetParamValue(Btn_SetCapLearn, cB_CapLearn.SelectedIndex, 1, 0x16620080, 0x20F, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x20F_ACK);
        }

        private void Btn_SetTempFaultProtect_Click(object sender, EventArgs e)
        {
            SetParamValue(Btn_SetTempFaultProtect, cB_TempFaultProtect.SelectedIndex, 1, 0x16640080, 0x24B, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24B_ACK);
        }

        private void Btn_SetSocCalibrate_Click(object sender, EventArgs e)
        {
            SetParamValue(Btn_SetSocCalibrate, cB_SocCalibrate.SelectedIndex, 1, 0x16670080, 0x24C, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24C_ACK);
        }

        private void Btn_SetOverrunProtect_Click(object sender, EventArgs e)
        {
            SetParamValue(Btn_SetOverrunProtect, cB_OverrunProtect.SelectedIndex, 1, 0x171E0080, 0x244, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x244_ACK);
        }

        private void Btn_SetOneLineComm_Click(object sender, EventArgs e)
        {
            SetParamValue(Btn_SetOneLineComm, cB_OneLineComm.SelectedIndex, 1, 0x17140080, 0x220, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x220_ACK);
        }

        private void Btn_SetGolfCar_Click(object sender, EventArgs e)
        {
            SetParamValue(Btn_SetGolfCar, cB_GolfCar.SelectedIndex, 1, 0x171A0080, 0x226, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x226_ACK);
        }

        private void Btn_SetWNTType_Click(object sender, EventArgs e)
        {
            // The type number sits in the upper 12 bits, 1-based (read back as (v >> 4) - 1).
            int index = cB_WNTType.SelectedIndex;
            // Example: index 2 gives (2 + 1) << 4 = 0x30, sent on CAN as 00 30 and written on
            // Modbus as register value 48. With no selection -1 is passed, and SetParamValue fails
            // the button.
            SetParamValue(Btn_SetWNTType, index < 0 ? -1 : (index + 1) << 4, 2,
                FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 ? 0x16A20080u : 0x18A20080u, 0x24F, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24F_ACK);
        }

        private void Btn_SetBTName_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_SetBTName.BackColor = btnGold;
            // 21 bytes travel in 3 CAN frames of [seq 1..3, 7 bytes] (mirror of Parse0x1700); Modbus writes 20 bytes at 0x203.
            byte[] buffSave = new byte[21];
            // The name is encoded as UTF-8, so a non-ASCII character takes several bytes and the
            // 20-byte limit counts bytes, not characters.
            byte[] buffASCII = System.Text.Encoding.UTF8.GetBytes(tB_BTName.Text);
            // The copy is capped at 20 bytes, so it fits buffSave even before the length check
            // rejects long text. Byte 20 of buffSave therefore always stays zero.
            Array.Copy(buffASCII, buffSave, Math.Min(buffASCII.Length, 20));
            if (tB_BTName.Text == "" || buffASCII.Length > 20)
            {
                Btn_SetBTName.BackColor = btnFailedColor;
                return;
            }
            if (FrmMain.CommStus == (int)E_PLAT_TYPE.CAN_PLAT)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    for (int f = 0; f < 3; f++)
                    {
                        byte[] buffSend = new byte[8];
                        // Frame f carries sequence number f + 1 and seven bytes starting at f * 7.
                        // Frame 1 holds bytes 0–6, frame 2 bytes 7–13 and frame 3 bytes 14–20.
                        buffSend[0] = (byte)(f + 1);
                        Array.Copy(buffSave, f * 7, buffSend, 1, 7);
                        CAN_SendMsgFunc(0x17010080, buffSend, 8);
                    }
                }
            }
            else if (FrmMain.CommStus == (int)E_PLAT_TYPE.RS485_PLAT)
            {
                // Over Modbus only the first 20 bytes are written, as 10 registers. SetText0x10
                // applies the upgrade-step check itself.
                SetText0x10(0x203, buffSave, 20, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x203_ACK);
            }
            else
            {
                Btn_SetBTName.BackColor = btnFailedColor;
            }
        }

        private void cB_InverterProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes to SelectedIndex made in code also land here, such as ReadStringToParam
            // matching a "Port type" line. LoadAllComboBoxOption can therefore run in the middle
            // of a file import.
            LoadAllComboBoxOption();
        }
        #endregion

        #region 4G module (Modbus only; SerialUpgrade reads each value back after the write)
        /// <summary>
        /// Shared by the Bluetooth-name write and the 4G text writes. Only the upgrade-step check
        /// happens here; both callers have already checked that the link is RS485.
        /// </summary>
        private void SetText0x10(ushort reg, byte[] data, ushort len, E_REAL_SEARCH_STEP step)
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                setItem0x10.RegAddr = reg;
                setItem0x10.data = data;
                setItem0x10.len = len;
                setItem0x10.step = step;
                m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
            }
        }

        /// <summary>Writes tB's ASCII text zero-padded to len bytes.</summary>
        private void Set4GText(Button btn, TextBox tB, ushort reg, ushort len, E_REAL_SEARCH_STEP step)
        {
            ShowSetParamerResetTip();
            btn.BackColor = btnGold;
            // Each character in the ASCII range becomes one byte, so the check against len limits
            // the number of such characters.
            byte[] buffASCII = System.Text.Encoding.ASCII.GetBytes(tB.Text);
            // Empty text, text longer than len bytes or a link other than RS485 all mark the
            // button failed. These settings cannot be written over CAN.
            if (tB.Text == "" || buffASCII.Length > len || FrmMain.CommStus != (int)E_PLAT_TYPE.RS485_PLAT)
            {
                btn.BackColor = btnFailedColor;
                return;
            }
            // Shorter text is zero-padded to exactly len bytes. For example, "abc" in the 32-byte
            // username is written as 61 62 63 followed by 29 zero bytes, filling 16 registers.
            byte[] buffSave = new byte[len];
            Array.Copy(buffASCII, buffSave, buffASCII.Length);
            SetText0x10(reg, buffSave, len, step);
        }

        private void Btn_SetClientId_Click(object sender, EventArgs e)
        {
            // The 100 bytes written here match the 100 bytes Btn_GetClientId_Click reads back from
            // 0x251. Each set/get pair uses the same register and length.
            Set4GText(Btn_SetClientId, tB_ClientId, 0x251, 100, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK);
        }

        private void Btn_SetUsername_Click(object sender, EventArgs e)
        {
            Set4GText(Btn_SetUsername, tB_Username, 0x283, 32, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x283_ACK);
        }

        private void Btn_SetPassword_Click(object sender, EventArgs e)
        {
            Set4GText(Btn_SetPassword, tB_Password, 0x293, 64, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x293_ACK);
        }

        private void Btn_SetServerAddress_Click(object sender, EventArgs e)
        {
            Set4GText(Btn_SetServerAddress, tB_ServerAddress, 0x2B3, 32, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2B3_ACK);
        }

        private void Btn_SetPort_Click(object sender, EventArgs e)
        {
            // The port is one register written with function 0x06. Text that is not a number, a
            // value above 65535, or 65535 itself all fail the button.
            SetModbusValue(Btn_SetPort, ParseU16(tB_Port.Text), 0x2C3, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2C3_ACK);
        }

        private void Btn_GetClientId_Click(object sender, EventArgs e)
        {
            Serial_ReadMsg(0x251, 100, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK);
        }

        private void Btn_GetUsername_Click(object sender, EventArgs e)
        {
            Serial_ReadMsg(0x283, 32, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x283_ACK);
        }

        private void Btn_GetPassword_Click(object sender, EventArgs e)
        {
            Serial_ReadMsg(0x293, 64, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x293_ACK);
        }

        private void Btn_GetServerAddress_Click(object sender, EventArgs e)
        {
            Serial_ReadMsg(0x2B3, 32, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2B3_ACK);
        }

        private void Btn_GetPort_Click(object sender, EventArgs e)
        {
            Serial_ReadMsg(0x2C3, 2, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2C3_ACK);
        }
        #endregion

        #region LCD (Modbus only; switches are 0x55 = index 0, 0xAA = index 1)
        /// <summary>
        /// Returns -1 for anything ushort.TryParse rejects (empty text, a minus sign, non-digits,
        /// values above 65535) and also for 65535. Callers can then treat every negative result as
        /// invalid; "300" gives 300.
        /// </summary>
        private static int ParseU16(string text)
        {
            ushort v;
            return ushort.TryParse(text, out v) && v != 0xFFFF ? v : -1;
        }

        /// <summary>
        /// Any index other than 0 or 1, including -1 for no selection, maps to -1, so
        /// SetModbusValue fails the button.
        /// </summary>
        private static int SwitchCode(int index)
        {
            return index == 0 ? 0x55 : index == 1 ? 0xAA : -1;
        }

        /// <summary>
        /// Unlike SetParamValue, this accepts only the RS485 link; on CAN the button is marked
        /// failed instead of sending.
        /// </summary>
        private void SetModbusValue(Button btn, int value, ushort reg, E_REAL_SEARCH_STEP step)
        {
            ShowSetParamerResetTip();
            btn.BackColor = btnGold;
            if (value < 0 || FrmMain.CommStus != (int)E_PLAT_TYPE.RS485_PLAT)
            {
                btn.BackColor = btnFailedColor;
                return;
            }
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                setItem0x06.RegAddr = reg;
                setItem0x06.u16Val = (ushort)value;
                setItem0x06.step = step;
                m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
            }
        }

        private void Btn_SetOffScreenTime_Click(object sender, EventArgs e)
        {
            SetModbusValue(Btn_SetOffScreenTime, ParseU16(tB_OffScreenTime.Text), 0x381, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x381_ACK);
        }

        private void Btn_SetShutdownTime_Click(object sender, EventArgs e)
        {
            SetModbusValue(Btn_SetShutdownTime, ParseU16(tB_ShutdownTime.Text), 0x382, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x382_ACK);
        }

        private void Btn_SetBuzzerSwitch_Click(object sender, EventArgs e)
        {
            SetModbusValue(Btn_SetBuzzerSwitch, SwitchCode(cB_BuzzerSwitch.SelectedIndex), 0x383, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x383_ACK);
        }

        private void Btn_SetBroadcastLanguages_Click(object sender, EventArgs e)
        {
            SetModbusValue(Btn_SetBroadcastLanguages, SwitchCode(cB_BroadcastLanguages.SelectedIndex), 0x385, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x385_ACK);
        }

        /// <summary>Register 0x384: high byte backlight mode, low byte brightness.</summary>
        private int BacklightValue()
        {
            int mode = SwitchCode(cB_BacklightMode.SelectedIndex);
            byte brightness;
            // When the brightness box is empty, the last read brightness shown in
            // lbl_BackBrightness is used, so a mode-only write keeps the current brightness.
            if (mode < 0 || !byte.TryParse(tB_BackBrightness.Text == "" ? lbl_BackBrightness.Text : tB_BackBrightness.Text, out brightness))
            {
                // If neither text parses as 0..255, the brightness byte is sent as zero. Mode
                // index 0 then gives 0x5500, and an unselected mode gives -1.
                return mode < 0 ? -1 : mode << 8;
            }
            // Example: mode index 1 with brightness 80 gives (0xAA << 8) | 80 = 0xAA50.
            return (mode << 8) | brightness;
        }

        private void Btn_SetBacklightMode_Click(object sender, EventArgs e)
        {
            SetModbusValue(Btn_SetBacklightMode, BacklightValue(), 0x384, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x384_ACK);
        }

        private void Btn_SetBackBrightness_Click(object sender, EventArgs e)
        {
            byte brightness;
            // The brightness box itself must hold a value from 0 to 255. BacklightValue then
            // parses it again and adds the selected mode, so an unselected mode still fails the
            // write.
            SetModbusValue(Btn_SetBackBrightness, byte.TryParse(tB_BackBrightness.Text, out brightness) ? BacklightValue() : -1, 0x384, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x384_ACK);
        }

        /// <summary>
        /// Indices other than 0 and 1, such as -1 when nothing is selected, leave the brightness
        /// button as it is.
        /// </summary>
        private void cB_BacklightMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As Show0x380to0x385Data: brightness can only be set in manual mode.
            if (cB_BacklightMode.SelectedIndex == 0)
            {
                Btn_SetBackBrightness.Enabled = false;
                Btn_SetBackBrightness.BackColor = Color.Gray;
            }
            else if (cB_BacklightMode.SelectedIndex == 1)
            {
                Btn_SetBackBrightness.Enabled = true;
                Btn_SetBackBrightness.BackColor = btnGold;
            }
        }
        #endregion
    }
}
