/*
 * Handles the Set buttons for several level-3 protection rows and the four SOC calibration points,
 * and stores the auto-sync checkbox. Each Set click passes its button, text box and the row's
 * numbers to SetLevel3Param or SetSocCalibParam. The helper parses the text, converts it to the
 * device value and range-checks it. It then paints the button red, or hands the value to the CAN
 * sender or to the serial port's 0x06 write queue. Both helpers fill the form's single setItem0x06
 * field again before each enqueue, and both do nothing while an upgrade step is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Level-3 row of BMS_TYPE_02, as Btn_Set_DiffT3_Click: value = text * scale + offset, range-checked
        /// (red if out of range), then CAN SpecialProtectParam or a Modbus 0x06 write of reg.
        /// </summary>
        private void SetLevel3Param(Button btn, TextBox tb, double scale, double offset, double min, double max,
            uint canId, eAlarmType type, ushort reg, E_REAL_SEARCH_STEP step)
        {
            ShowSetParamerResetTip();
            if (tb.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                // Parsing follows the current culture, so the decimal separator the user must type
                // depends on system settings. A box holding only spaces is not empty, so it passes
                // the test above, fails here and ends red.
                if (double.TryParse(tb.Text, out num))
                {
                    // Scale is applied before offset, and both before the range check, so min and
                    // max are in device units. SocLow3 turns 25.5 into 255 and checks it against
                    // 0..1000; MosTHigh3 turns 85 into 125 and checks it against 0..165.
                    num = num * scale + offset;
                    btn.BackColor = this.btnDefaultColor;
                }
                else
                {
                    // -1 is below every min passed by the handlers in this file (0 or 100), so
                    // unparseable text is always rejected.
                    num = -1.0;
                }
                if (num < min || num > max)
                {
                    btn.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    // The BMS type and port are tested only after the range check. For any other
                    // type or port, an accepted value leaves the button at its default colour and
                    // nothing is sent.
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // The cast truncates toward zero, so 25.57 with scale 10 becomes 255.7 and
                        // is sent as 255.
                        this.SendCanData_SpecialProtectParam(canId, eAlarmLevel.Lv3, type, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // All three members are overwritten because every handler on the form
                        // reuses the same setItem0x06 field. reg and step come from the same
                        // caller and must name the same register.
                        this.setItem0x06.RegAddr = reg;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = step;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        private void Btn_Set_DiffTR3_Click(object sender, EventArgs e)
        {
            // Release value of the temperature-difference row, unscaled 0..165 with no +40 offset.
            // It shares CAN ID 0x168B0080 with Btn_Set_DiffT3 and Btn_Set_DiffTT3, and its
            // register 0x1DF sits between their 0x1DE and 0x1E0.
            SetLevel3Param(Btn_Set_DiffTR3, tB_DiffT_ThreeRestoreValue, 1, 0, 0, 165, 0x168B0080U, eAlarmType.ReleaseValue, 0x1DF, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DF_ACK);
        }

        private void Btn_Set_SocLow3_Click(object sender, EventArgs e)
        {
            // SOC limits are scaled by ten, so an entry of 0..100 maps to 0..1000. This row's
            // protect, release and delay registers are 0x1E1..0x1E3.
            SetLevel3Param(Btn_Set_SocLow3, tB_SocLowThree, 10, 0, 0, 1000, 0x168C0080U, eAlarmType.ProtectValue, 0x1E1, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E1_ACK);
        }

        private void Btn_Set_SocLowR3_Click(object sender, EventArgs e)
        {
            SetLevel3Param(Btn_Set_SocLowR3, tB_SocLowThreeRestore, 10, 0, 0, 1000, 0x168C0080U, eAlarmType.ReleaseValue, 0x1E2, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E2_ACK);
        }

        private void Btn_Set_SocLowT3_Click(object sender, EventArgs e)
        {
            // Delay rows pass scale 1, offset 0 and 100..65535, so 99 is painted red and 1500.9 is
            // sent as 1500.
            SetLevel3Param(Btn_Set_SocLowT3, tB_SocLowThreeTime, 1, 0, 100, 65535, 0x168C0080U, eAlarmType.ProtectDelay, 0x1E3, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E3_ACK);
        }

        private void Btn_Set_MosTHigh3_Click(object sender, EventArgs e)
        {
            // Temperature rows pass offset 40 with bounds 0..165, so entries of -40..125 are
            // accepted; -41 becomes -1 and is rejected.
            SetLevel3Param(Btn_Set_MosTHigh3, tB_MosTempHighThree, 1, 40, 0, 165, 0x168D0080U, eAlarmType.ProtectValue, 0x1E4, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E4_ACK);
        }

        private void Btn_Set_MosTHighR3_Click(object sender, EventArgs e)
        {
            SetLevel3Param(Btn_Set_MosTHighR3, tB_MosTempHighThreeRestore, 1, 40, 0, 165, 0x168D0080U, eAlarmType.ReleaseValue, 0x1E5, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E5_ACK);
        }

        private void Btn_Set_MosTHighT3_Click(object sender, EventArgs e)
        {
            SetLevel3Param(Btn_Set_MosTHighT3, tB_MosTempHighThreeTime, 1, 0, 100, 65535, 0x168D0080U, eAlarmType.ProtectDelay, 0x1E6, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E6_ACK);
        }

        private void Btn_Set_AmbientTHigh3_Click(object sender, EventArgs e)
        {
            SetLevel3Param(Btn_Set_AmbientTHigh3, tB_BoardTempHighThree, 1, 40, 0, 165, 0x168E0080U, eAlarmType.ProtectValue, 0x1E7, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E7_ACK);
        }

        private void Btn_Set_AmbientTHighR3_Click(object sender, EventArgs e)
        {
            SetLevel3Param(Btn_Set_AmbientTHighR3, tB_BoardTempHighThreeRestore, 1, 40, 0, 165, 0x168E0080U, eAlarmType.ReleaseValue, 0x1E8, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E8_ACK);
        }

        private void Btn_Set_AmbientTHighT3_Click(object sender, EventArgs e)
        {
            SetLevel3Param(Btn_Set_AmbientTHighT3, tB_BoardTempHighThreeTime, 1, 0, 100, 65535, 0x168E0080U, eAlarmType.ProtectDelay, 0x1E9, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E9_ACK);
        }

        /// <summary>
        /// SOC calibration point (type 1..4 = SOC0 voltage, SOC0 time, SOC100 voltage, SOC100 time), unscaled u16.
        /// CAN: 0x171C0080 [type, hi, lo]; Modbus: 0x227..0x22A. Both acks come back as message 1564 (SendMessage0x171D).
        /// </summary>
        private void SetSocCalibParam(Button btn, TextBox tb, byte type, E_REAL_SEARCH_STEP step)
        {
            ShowSetParamerResetTip();
            if (tb.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(tb.Text, out num))
                {
                    btn.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // The value is not scaled, and the bounds are inclusive: 65534 is accepted and
                // 65535 is rejected.
                if (num < 0 || num > 65534)
                {
                    btn.BackColor = Color.Red;
                }
                else if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                {
                    // Unlike SetLevel3Param there is no BMS type check, so a valid calibration
                    // value is sent whenever the port is CAN or RTU.
                    SendCanData_SocCalibSignal(0x171C0080u, type, (uint)num);
                }
                else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                {
                    // The register is derived from type, so type 1 gives 0x227 and type 4 gives
                    // 0x22A. The step each caller passes must name that same register.
                    this.setItem0x06.RegAddr = (ushort)(0x226 + type);
                    this.setItem0x06.u16Val = (ushort)num;
                    this.setItem0x06.step = step;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                }
            }
        }

        private void Btn_Soc0Volt_Click(object sender, EventArgs e)
        {
            SetSocCalibParam(Btn_Soc0Volt, tB_Soc0Volt, 1, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x227_ACK);
        }

        private void Btn_Soc0Time_Click(object sender, EventArgs e)
        {
            SetSocCalibParam(Btn_Soc0Time, tB_Soc0Time, 2, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x228_ACK);
        }

        private void Btn_Soc100Volt_Click(object sender, EventArgs e)
        {
            SetSocCalibParam(Btn_Soc100Volt, tB_Soc100Volt, 3, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x229_ACK);
        }

        private void Btn_Soc100Time_Click(object sender, EventArgs e)
        {
            SetSocCalibParam(Btn_Soc100Time, tB_Soc100Time, 4, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22A_ACK);
        }

        private void ckB_AutoSync_CheckedChanged(object sender, EventArgs e)
        {
            // The state is stored as 1 or 0 and saved at once, so it carries into the next run
            // without waiting for the form to close.
            Properties.Settings.Default.DefaultAutoSyncTime = ckB_AutoSync.Checked ? 1 : 0;
            Properties.Settings.Default.Save();
        }

        // Section titles: clicking a title does nothing.
        private void label_ParamTip01_Click(object sender, EventArgs e) { }
        private void label_ParamTip02_Click(object sender, EventArgs e) { }
        private void label_ParamTip03_Click(object sender, EventArgs e) { }
        private void label_ParamTip04_Click(object sender, EventArgs e) { }
        private void label_ParamTip05_Click(object sender, EventArgs e) { }
        private void label_ParamTip06_Click(object sender, EventArgs e) { }
        private void label_ParamTip07_Click(object sender, EventArgs e) { }
        private void label_ParamTip08_Click(object sender, EventArgs e) { }
        private void label_ParamTip09_Click(object sender, EventArgs e) { }
        private void label_ParamTip10_Click(object sender, EventArgs e) { }
        private void label_ParamTip11_Click(object sender, EventArgs e) { }
        private void label_ParamTip12_Click(object sender, EventArgs e) { }
        private void label_ParamTip13_Click(object sender, EventArgs e) { }
        private void label_ParamTip14_Click(object sender, EventArgs e) { }
        private void label_ParamTip15_Click(object sender, EventArgs e) { }
        private void label_ParamTip16_Click(object sender, EventArgs e) { }
        private void label_ParamTip17_Click(object sender, EventArgs e) { }
    }
}
