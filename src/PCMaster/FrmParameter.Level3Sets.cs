/*
 * Click handlers for the level-3 cell and pack undervoltage, charge and discharge temperature,
 * voltage-difference and temperature-difference settings, each following one sequence. Each shows
 * the reset tip and skips on an empty box or a set upgrade step. It then parses and converts the
 * text and range-checks it. For BMS_TYPE_02 it then sends the value through
 * SendCanData_SpecialProtectParam or queues a Modbus 0x06 write. All rows of one alarm share a CAN
 * ID and differ by eAlarmType, while each row has its own register and matching ACK step. Every
 * handler refills the shared setItem0x06 field before enqueueing it.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Timers;
using System.Windows.Forms;
using System.Resources;
using static System.Collections.Specialized.BitVector32;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Sets the level-3 cell undervoltage release value, sent unscaled within 1200..5000. Typed
        /// 3000 goes out as 3000 on CAN or to register 0x1C7 over RTU, while typed 1000 parses but
        /// turns the button red.
        /// </summary>
        private void Btn_Set_UVR3_Click(object sender, EventArgs e)
        {
            // The tip is shown before any check, so it appears even when the box is empty, an
            // upgrade is running, or the value is rejected.
            ShowSetParamerResetTip();
            // An empty box, or a non-null upgrade step, exits silently: nothing is sent and the
            // button keeps its previous colour.
            if (this.tB_CellUV_ThreeRestoreValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                // Past the outer test, every click leaves the button either at its default colour
                // or red. That colour matches the latest text, because both the parse result and
                // the range check decide it.
                double num;
                // A failed parse leaves num at -1, which is below every lower bound, so bad text
                // always takes the red branch. The default colour is restored only after a
                // successful parse, and a parsed value that is out of range is painted red
                // straight after.
                if (double.TryParse(this.tB_CellUV_ThreeRestoreValue.Text, out num))
                {
                    this.Btn_Set_UVR3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // The bounds apply to the value that is sent, in device units. Here the text is
                // used unscaled, so the cell release value must be between 1200 and 5000.
                if (num < 1200.0 || num > 5000.0)
                {
                    this.Btn_Set_UVR3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    // If CommStus is neither CAN nor RTU, a value that passed the check is not
                    // sent anywhere and the button stays at its default colour.
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Cell undervoltage shares one CAN ID for its protect, delay and release
                        // values, and eAlarmType tells them apart. The cast drops any fraction, so
                        // 2800.9 is sent as 2800.
                        this.SendCanData_SpecialProtectParam(0x16820080U, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // RegAddr and the step name must name the same register, because 455
                        // decimal is 0x1C7. If one is changed without the other, the write and the
                        // acknowledgement it waits for no longer match.
                        this.setItem0x06.RegAddr = 0x01C7;
                        // Values inside 1200..5000 fit in 16 bits, so this cast only drops the
                        // fraction.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C7_ACK;
                        // The item is queued rather than written directly, so the serial-port side
                        // sends it later and this handler does not wait for the ACK.
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 cell undervoltage delay. It uses the same CAN ID as the release handler
        /// above and the next register, 0x1C8, and takes the typed number as it is.
        /// </summary>
        private void Btn_Set_UVT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_CellUV_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                // A box holding only spaces is not empty, so it reaches this parse, fails, and
                // ends red instead of being skipped.
                if (double.TryParse(this.tB_CellUV_ThreeTime.Text, out num))
                {
                    this.Btn_Set_UVT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    // -1 is below the delay minimum of 100, so unparseable text is rejected here
                    // as well.
                    num = -1.0;
                }
                // Delays are raw and unscaled, limited to 100..65535. The upper bound is the
                // ushort maximum, so the RTU cast cannot wrap.
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_UVT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // eAlarmType.ProtectDelay is all that separates this from the release
                        // value that Btn_Set_UVR3 sends on the same ID.
                        this.SendCanData_SpecialProtectParam(0x16820080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 456 = 0x1C8.
                        this.setItem0x06.RegAddr = 0x01C8;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C8_ACK;
                        // Each click queues one more write, so two quick clicks queue two writes
                        // of register 0x1C8.
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 pack undervoltage protect value. The entry has one decimal of
        /// resolution and is sent in tenths, so typed 52.3 goes out as 523 on CAN and to register
        /// 0x1CC over RTU.
        /// </summary>
        private void Btn_Set_TUV3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_SumUV_ThreeValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                // Parsing follows the current culture, so whether "52.3" or "52,3" is read as a
                // decimal depends on system settings.
                if (double.TryParse(this.tB_SumUV_ThreeValue.Text, out num))
                {
                    // The pack voltage is scaled by ten before the range check, so 48.5 becomes
                    // 485. The accepted input is 1.0..500.0, not the 10..5000 written in the
                    // check.
                    num *= 10.0;
                    this.Btn_Set_TUV3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    // -1 is not scaled, so a failed parse stays below the minimum of 10 even
                    // though successful parses are multiplied by ten.
                    num = -1.0;
                }
                // These bounds are in tenths. Entering 0.5 gives 5, which is rejected.
                if (num < 10.0 || num > 5000.0)
                {
                    this.Btn_Set_TUV3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    // Both transports send the scaled value, not the typed text, so CAN and RTU
                    // carry the same 523 for an entry of 52.3.
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Total undervoltage uses its own CAN ID, shared by its protect, release
                        // and delay values.
                        this.SendCanData_SpecialProtectParam(0x16830080U, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 460 = 0x1CC.
                        this.setItem0x06.RegAddr = 0x01CC;
                        // The fraction is dropped after scaling, so 48.57 becomes 485.7 and is
                        // sent as 485.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CC_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Release value of the pack undervoltage alarm. It follows the ×10 and 10..5000 rules of
        /// Btn_Set_TUV3, uses the same CAN ID, and writes register 0x1CD, one above the protect
        /// register.
        /// </summary>
        private void Btn_Set_TUVR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_SumUV_ThreeRestoreValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_SumUV_ThreeRestoreValue.Text, out num))
                {
                    // The release value is scaled the same way as the protect value (×10), so both
                    // stay in the same units on the device.
                    num *= 10.0;
                    this.Btn_Set_TUVR3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // After scaling, 0.9 becomes 9 and is rejected, while 1.0 becomes 10 and passes.
                // 500.05 becomes about 5000.5 and is rejected, even though its truncated value
                // would fit.
                if (num < 10.0 || num > 5000.0)
                {
                    this.Btn_Set_TUVR3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // ReleaseValue marks this as the release threshold rather than the protect
                        // value sent on the same ID.
                        this.SendCanData_SpecialProtectParam(0x16830080U, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 461 = 0x1CD.
                        this.setItem0x06.RegAddr = 0x01CD;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CD_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Pack undervoltage delay, sent raw in 100..65535 with no scaling, unlike the two voltage
        /// rows of the same alarm.
        /// </summary>
        private void Btn_Set_TUVT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_SumUV_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_SumUV_ThreeTime.Text, out num))
                {
                    this.Btn_Set_TUVT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_TUVT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Same CAN ID as the two pack voltage rows; eAlarmType.ProtectDelay tells
                        // the device which of the three this is.
                        this.SendCanData_SpecialProtectParam(0x16830080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 462 = 0x1CE.
                        this.setItem0x06.RegAddr = 0x01CE;
                        this.setItem0x06.u16Val = (ushort)num;
                        // Step and RegAddr both name 0x1CE, the last register of the 0x1CC..0x1CE
                        // group.
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CE_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 charge over-temperature protect value. Together with the delay and
        /// release handlers below, it uses CAN ID 0x16860080 and registers 0x1CF..0x1D1.
        /// </summary>
        private void Btn_Set_OTC3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_ChgOT_ThreeValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_ChgOT_ThreeValue.Text, out num))
                {
                    // Temperatures are sent with a +40 offset, so -20 °C goes out as 20 and 85 °C
                    // as 125. The 0..165 check therefore accepts -40..125 °C as entered.
                    num += 40.0;
                    this.Btn_Set_OTC3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    // A typed -41 also ends at -1, but only after the offset, so it is rejected
                    // the same way as unparseable text.
                    num = -1.0;
                }
                // A parse failure still falls out at -1 even with the offset, because the offset
                // is only added on success.
                if (num < 0.0 || num > 165.0)
                {
                    this.Btn_Set_OTC3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Charge over-temperature uses one CAN ID for its protect, release and
                        // delay values.
                        this.SendCanData_SpecialProtectParam(0x16860080U, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 463 = 0x1CF. In this block the release register (464) sits between the
                        // value and the delay (465), unlike the button order.
                        this.setItem0x06.RegAddr = 0x01CF;
                        // A typed 125 is 165 here and fits the 16-bit register without change.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CF_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Charge over-temperature delay, sent raw in 100..65535 with no +40 offset.
        /// </summary>
        private void Btn_Set_OTCT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_ChgOT_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_ChgOT_ThreeTime.Text, out num))
                {
                    this.Btn_Set_OTCT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_OTCT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // The register is the third of the group (0x1D1), but the CAN message
                        // differs from the other two only by eAlarmType.ProtectDelay.
                        this.SendCanData_SpecialProtectParam(0x16860080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 465 = 0x1D1, the delay register, one above the release register.
                        this.setItem0x06.RegAddr = 0x01D1;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D1_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Release value of charge over-temperature. It is written to register 0x1D0 with the same
        /// +40 offset and 0..165 check as Btn_Set_OTC3.
        /// </summary>
        private void Btn_Set_OTCR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_ChgOT_ThreeRestoreValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_ChgOT_ThreeRestoreValue.Text, out num))
                {
                    // The release value needs the same +40 offset as the protect value, otherwise
                    // the device compares values 40 apart.
                    num += 40.0;
                    this.Btn_Set_OTCR3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // Typed 80 becomes 120 and is accepted, while typed 126 becomes 166 and is
                // rejected.
                if (num < 0.0 || num > 165.0)
                {
                    this.Btn_Set_OTCR3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // ReleaseValue on the shared 0x16860080 ID separates this from the protect
                        // value.
                        this.SendCanData_SpecialProtectParam(0x16860080U, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 464 = 0x1D0.
                        this.setItem0x06.RegAddr = 0x01D0;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D0_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 charge under-temperature protect value, on CAN ID 0x16880080 and
        /// register 0x1D2. The value, release and delay occupy 0x1D2..0x1D4.
        /// </summary>
        private void Btn_Set_UTC3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_ChgUT_ThreeValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                // These fields use float rather than double. The range check and the +40 offset
                // behave the same, only with lower precision.
                float num;
                if (float.TryParse(this.tB_ChgUT_ThreeValue.Text, out num))
                {
                    // Same +40 offset: -10 °C is sent as 30.
                    num += 40f;
                    this.Btn_Set_UTC3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    // -1f lies below the 0 bound, just as -1.0 does in the double handlers, so a
                    // failed parse is rejected.
                    num = -1f;
                }
                if (num < 0f || num > 165f)
                {
                    this.Btn_Set_UTC3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Charge under-temperature uses one CAN ID for its protect, release and
                        // delay values.
                        this.SendCanData_SpecialProtectParam(0x16880080U, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 466 = 0x1D2. Release is 467 and delay is 468.
                        this.setItem0x06.RegAddr = 0x01D2;
                        // The float is truncated toward zero, so typed -10.5 becomes 29.5 and is
                        // written as 29.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D2_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Charge under-temperature delay. It is parsed as double, unlike the two temperature rows
        /// of this alarm, and sent raw in 100..65535.
        /// </summary>
        private void Btn_Set_UTCT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_ChgUT_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_ChgUT_ThreeTime.Text, out num))
                {
                    this.Btn_Set_UTCT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // The bounds are inclusive, so 100 and 65535 are sent, while 99.9 and 65535.1 are
                // rejected.
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_UTCT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        //这里是特殊保护参数。
                        this.SendCanData_SpecialProtectParam(0x16880080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 468 = 0x1D4.
                        this.setItem0x06.RegAddr = 0x01D4;
                        // Within the accepted range the cast only removes the fraction, so 250.8
                        // is written as 250.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D4_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Charge under-temperature release value, with a float parse, +40 offset and 0..165 check.
        /// It uses register 0x1D3, between the protect and delay registers.
        /// </summary>
        private void Btn_Set_UTCR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_ChgUT_ThreeRestoreValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                float num;
                if (float.TryParse(this.tB_ChgUT_ThreeRestoreValue.Text, out num))
                {
                    // The release value keeps the same offset as the protect value.
                    num += 40f;
                    this.Btn_Set_UTCR3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1f;
                }
                // Typed -40 becomes 0 and is the lowest accepted entry, while typed -40.5 becomes
                // -0.5 and is rejected.
                if (num < 0f || num > 165f)
                {
                    this.Btn_Set_UTCR3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Same CAN ID as Btn_Set_UTC3 and Btn_Set_UTCT3; only the ReleaseValue
                        // type differs.
                        this.SendCanData_SpecialProtectParam(0x16880080U, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 467 = 0x1D3.
                        this.setItem0x06.RegAddr = 0x01D3;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D3_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 discharge over-temperature protect value, on CAN ID 0x16870080 and
        /// registers 0x1D5..0x1D7.
        /// </summary>
        private void Btn_Set_OTD3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DisOT_ThreeValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DisOT_ThreeValue.Text, out num))
                {
                    // Discharge over-temperature also uses the +40 offset, with entered values
                    // from -40 to 125 °C.
                    num += 40.0;
                    this.Btn_Set_OTD3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // Typed 125 gives 165, the largest accepted value, while typed 125.5 gives 165.5
                // and turns the button red.
                if (num < 0.0 || num > 165.0)
                {
                    this.Btn_Set_OTD3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Discharge over-temperature uses one CAN ID for its protect, release and
                        // delay values.
                        this.SendCanData_SpecialProtectParam(0x16870080U, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 469 = 0x1D5. Release is 470 and delay is 471.
                        this.setItem0x06.RegAddr = 0x01D5;
                        // The register receives the offset value, not the typed temperature, so
                        // typed 60 is written as 100.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D5_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Discharge over-temperature delay, sent raw in 100..65535 to register 0x1D7, which
        /// follows the release register 0x1D6.
        /// </summary>
        private void Btn_Set_OTDT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DisOT_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DisOT_ThreeTime.Text, out num))
                {
                    this.Btn_Set_OTDT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_OTDT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // ProtectDelay on 0x16870080 separates this from the protect and release
                        // values of the same alarm.
                        this.SendCanData_SpecialProtectParam(0x16870080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 471 = 0x1D7.
                        this.setItem0x06.RegAddr = 0x01D7;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D7_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Discharge over-temperature release value, with the +40 offset, written to register
        /// 0x1D6.
        /// </summary>
        private void Btn_Set_OTDR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DisOT_ThreeRestoreValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DisOT_ThreeRestoreValue.Text, out num))
                {
                    // The offset matches the protect value above.
                    num += 40.0;
                    this.Btn_Set_OTDR3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // Typed 45 becomes 85 and passes. An empty box never reaches this check, because
                // the outer test skips it.
                if (num < 0.0 || num > 165.0)
                {
                    this.Btn_Set_OTDR3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        this.SendCanData_SpecialProtectParam(0x16870080U, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 470 = 0x1D6.
                        this.setItem0x06.RegAddr = 0x01D6;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D6_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 discharge under-temperature protect value. It is parsed as float and
        /// uses CAN ID 0x16890080 and registers 0x1D8..0x1DA.
        /// </summary>
        private void Btn_Set_UTD3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DisUT_ThreeValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                float num;
                if (float.TryParse(this.tB_DisUT_ThreeValue.Text, out num))
                {
                    // Discharge under-temperature uses the same +40 offset, so -30 °C is sent as
                    // 10.
                    num += 40f;
                    this.Btn_Set_UTD3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1f;
                }
                // Typed -40 gives 0 and passes, while typed -45 gives -5 and is painted red.
                if (num < 0f || num > 165f)
                {
                    this.Btn_Set_UTD3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Discharge under-temperature uses one CAN ID for its protect, release and
                        // delay values.
                        this.SendCanData_SpecialProtectParam(0x16890080U, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 472 = 0x1D8. Release is 473 and delay is 474.
                        this.setItem0x06.RegAddr = 0x01D8;
                        // Within 0..165 the float fits the register once truncated, so typed -30.7
                        // becomes about 9.3 and is written as 9.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D8_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Discharge under-temperature delay, sent raw in 100..65535 to register 0x1DA.
        /// </summary>
        private void Btn_Set_UTDT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DisUT_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DisUT_ThreeTime.Text, out num))
                {
                    this.Btn_Set_UTDT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_UTDT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Same CAN ID as the discharge under-temperature value and release;
                        // ProtectDelay tells them apart.
                        this.SendCanData_SpecialProtectParam(0x16890080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 474 = 0x1DA.
                        this.setItem0x06.RegAddr = 0x01DA;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DA_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Discharge under-temperature release value. It uses the float parse and +40 offset of
        /// Btn_Set_UTD3 and register 0x1D9.
        /// </summary>
        private void Btn_Set_UTDR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DisUT_ThreeRestoreValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                float num;
                if (float.TryParse(this.tB_DisUT_ThreeRestoreValue.Text, out num))
                {
                    // Typed 0 becomes 40, and typed 125 becomes 165, the top of the accepted
                    // range.
                    num += 40f;
                    this.Btn_Set_UTDR3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1f;
                }
                if (num < 0f || num > 165f)
                {
                    this.Btn_Set_UTDR3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        this.SendCanData_SpecialProtectParam(0x16890080U, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 473 = 0x1D9.
                        this.setItem0x06.RegAddr = 0x01D9;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D9_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 voltage-difference protect value, on CAN ID 0x168A0080 and registers
        /// 0x1DB..0x1DD.
        /// </summary>
        private void Btn_Set_DiffV3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DiffV_ThreeValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DiffV_ThreeValue.Text, out num))
                {
                    this.Btn_Set_DiffV3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // The voltage difference is sent unscaled, with no offset, and may be zero.
                if (num < 0.0 || num > 5000.0)
                {
                    // A failed parse turns red here because -1 is below the minimum of 0, while a
                    // typed 0 is accepted and sent as 0.
                    this.Btn_Set_DiffV3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Voltage difference uses one CAN ID for its protect, release and delay
                        // values.
                        this.SendCanData_SpecialProtectParam(0x168A0080U, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 475 = 0x1DB. Release is 476 and delay is 477.
                        this.setItem0x06.RegAddr = 0x01DB;
                        // Typed 30.9 is written as 30, and values up to 5000 fit the 16-bit
                        // register.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DB_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }
        /// <summary>
        /// Voltage-difference delay, sent raw in 100..65535 to register 0x1DD.
        /// </summary>
        private void Btn_Set_DiffVT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DiffV_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DiffV_ThreeTime.Text, out num))
                {
                    this.Btn_Set_DiffVT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // Unlike the 0..5000 value rows of this alarm, the delay cannot be below 100.
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_DiffVT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {   //pack压差保护
                        this.SendCanData_SpecialProtectParam(0x168A0080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 477 = 0x1DD.
                        this.setItem0x06.RegAddr = 0x01DD;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DD_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Voltage-difference release value, written to register 0x1DC between the protect register
        /// (0x1DB) and the delay register (0x1DD).
        /// </summary>
        private void Btn_Set_DiffVR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DiffV_ThreeRestoreValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DiffV_ThreeRestoreValue.Text, out num))
                {
                    this.Btn_Set_DiffVR3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                // The release value uses the same unscaled 0..5000 range as the protect value.
                if (num < 0.0 || num > 5000.0)
                {
                    this.Btn_Set_DiffVR3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // ReleaseValue separates this from the protect value sent on the same
                        // 0x168A0080 ID.
                        this.SendCanData_SpecialProtectParam(0x168A0080U, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 476 = 0x1DC.
                        this.setItem0x06.RegAddr = 0x01DC;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DC_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the level-3 temperature-difference protect value, on CAN ID 0x168B0080 and register
        /// 0x1DE. Its release row is handled by Btn_Set_DiffTR3 through SetLevel3Param.
        /// </summary>
        private void Btn_Set_DiffT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DiffT_ThreeValue.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DiffT_ThreeValue.Text, out num))
                {
                    this.Btn_Set_DiffT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    // -1 stays below the 0 bound, so bad text is rejected without any offset
                    // involved.
                    num = -1.0;
                }
                // The temperature difference takes no +40 offset, unlike the absolute
                // temperatures, so 0..165 is accepted as entered.
                if (num < 0.0 || num > 165.0)
                {
                    this.Btn_Set_DiffT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Temperature difference uses one CAN ID for its protect and delay values.
                        this.SendCanData_SpecialProtectParam(0x168B0080U, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 478 = 0x1DE.
                        this.setItem0x06.RegAddr = 0x01DE;
                        // Typed 15 is written as 15, since this row has neither scale nor offset.
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DE_ACK;
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }

        /// <summary>
        /// Temperature-difference delay, sent raw in 100..65535 to register 0x1E0.
        /// </summary>
        private void Btn_Set_DiffTT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (this.tB_DiffT_ThreeTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull())
            {
                double num;
                if (double.TryParse(this.tB_DiffT_ThreeTime.Text, out num))
                {
                    this.Btn_Set_DiffTT3.BackColor = this.btnDefaultColor;
                }
                else
                {
                    num = -1.0;
                }
                if (num < 100.0 || num > 65535.0)
                {
                    this.Btn_Set_DiffTT3.BackColor = Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == (int)E_COMM_PORT.CAN)
                    {
                        // Same ID as Btn_Set_DiffT3 and Btn_Set_DiffTR3; ProtectDelay tells them
                        // apart.
                        this.SendCanData_SpecialProtectParam(0x168B0080U, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)num);
                    }
                    else if (FrmMain.CommStus == (int)E_COMM_PORT.RTU)
                    {
                        // 480 = 0x1E0. This register is two above the protect value, matching the
                        // other delay registers.
                        this.setItem0x06.RegAddr = 0x01E0;
                        this.setItem0x06.u16Val = (ushort)num;
                        this.setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E0_ACK;
                        // Like every handler here, this one returns once the item is queued and
                        // does not change the button colour after that.
                        this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(this.setItem0x06);
                    }
                }
            }
        }
    }
}
