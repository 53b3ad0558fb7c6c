/*
 * Validates and sends protection-parameter settings from the parameter form, and handles the
 * device's acknowledgements of those settings. Each Btn_Set_*_Click handler reads one text box and
 * converts the number to its raw encoding: temperatures get +40, the third discharge-current value
 * becomes 30000 + value × 10, and delays are sent as typed. It then range-checks the result and
 * paints its button red if the value is rejected. Accepted values are sent by a route chosen from
 * the static FrmMain.m_bmsType and FrmMain.CommStus. With CommStus 2 the value goes out through a
 * SendCanData_* call; with CommStus 1 it becomes a register write queued on the serial port's
 * queueSet0x06 through the shared setItem0x06 field. The Show0x18xxData methods pass the
 * acknowledgement word to ShowSetDataAck with the matching button and, on CommStus 2, call the
 * matching SendMessage_* method; four of them also decode a parameter/level byte for BMS types
 * other than BMS_TYPE_01.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        #region 放电过流保护二

        /// <summary>
        /// Sends the delay for the second discharge-overcurrent protection level. The text is
        /// parsed as an unsigned integer and must lie in 10..65535.
        /// </summary>
        private void Btn_Set_OCDT2_Click(object sender, EventArgs e)
        {
            // Called before the input checks, so it runs even when the box is empty or an upgrade
            // step is in progress.
            ShowSetParamerResetTip();

            // An empty box or a pending upgrade step skips everything, including the colour reset,
            // so the button keeps whatever colour it had before.
            if (tB_DisOC_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                uint currentSecond = 0;
                // A failed parse (letters, a decimal point, a negative number, or a value above
                // uint.MaxValue) leaves currentSecond at 0. The range check below rejects 0, so
                // bad text ends as a red button rather than an exception.
                uint.TryParse(tB_DisOC_TwoTime.Text, out currentSecond);
                // The colour is reset first, so an earlier red mark clears once a valid value is
                // entered; the red below overrides it for out-of-range input.
                Btn_Set_OCDT2.BackColor = btnDefaultColor;
                // The upper bound 65535 is the largest value the (ushort) cast in the register
                // path can hold. Example: "5" is rejected and turns the button red, while "300" is
                // sent as 300.
                if ((currentSecond < 10) || (currentSecond > 65535))
                {
                    Btn_Set_OCDT2.BackColor = Color.Red;
                }
                else
                {
                    // Only the two known BMS types send anything. For any other m_bmsType the
                    // value passes validation but is dropped, and the button stays at its default
                    // colour.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        // CommStus 2 sends the value at once through SendCanData_ProcSignal, and
                        // CommStus 1 queues a register write instead. Any other status sends
                        // nothing.
                        if (FrmMain.CommStus == 2)
                        {
                            // The identifier differs per parameter (0x1877…, 0x1878…, 0x1879… and
                            // so on), while 0x02 is passed by every setter in this file.
                            SendCanData_ProcSignal(0x18770080, 0x02, currentSecond);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // All three fields of the shared setItem0x06 are assigned before
                            // enqueueing. The same field is reused by every handler, so a field
                            // left unassigned would carry a register address or step from an
                            // earlier write.
                            setItem0x06.RegAddr = 0x147;
                            // currentSecond is at most 65535 here, so the ushort cast keeps the
                            // exact value.
                            setItem0x06.u16Val = (ushort)currentSecond;
                            // The step value names the same register as RegAddr; when a register
                            // changes, both must be changed together.
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x147_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // BMS_TYPE_02 uses one identifier per protection group (0x16850080 for
                            // this discharge-overcurrent group) and selects the parameter by alarm
                            // level and type: here level 2, ProtectDelay.
                            SendCanData_SpecialProtectParam(0x16850080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 0x02, currentSecond);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // The register path is identical for both BMS types; only the CommStus
                            // 2 path differs between them.
                            setItem0x06.RegAddr = 0x147;
                            setItem0x06.u16Val = (ushort)currentSecond;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x147_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        #endregion

        #region 放电过流保护三

        /// <summary>
        /// Handles the acknowledgement for the third discharge-overcurrent value. mWParam goes to
        /// ShowSetDataAck with Btn_Set_OCD3, and SendMessage_OCD3 is called only while CommStus is
        /// 2.
        /// </summary>
        public void Show0x1878Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCD3);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCD3();
            }
        }

        /// <summary>
        /// Sends the third discharge-overcurrent value. The typed number is encoded as 30000 +
        /// value × 10 and must land in (30000, 60000], so accepted input is above 0 and at most
        /// 3000.
        /// </summary>
        private void Btn_Set_OCD3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_DisOC_ThreeValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double fOCcurrent = 0;
                if (double.TryParse(tB_DisOC_ThreeValue.Text, out fOCcurrent))
                {
                    // Example: "12.5" becomes 30125, and "3000" becomes 60000, the largest
                    // accepted. "0" becomes 30000 and is rejected by the strict lower bound;
                    // negative input always falls below 30000.
                    fOCcurrent = 30000 + fOCcurrent * 10;
                    // Unlike the integer setters, this handler resets the colour only after a
                    // successful parse. A failed parse keeps -1, which the check below turns red.
                    Btn_Set_OCD3.BackColor = btnDefaultColor;
                }
                else
                {
                    // -1 is below every lower bound in this file, so it acts as a reject marker
                    // for unparsable text.
                    fOCcurrent = -1;
                }

                // The bounds are asymmetric: 30000 itself is rejected, but 60000 is accepted.
                if ((fOCcurrent <= 30000) || (fOCcurrent > 60000))
                {
                    Btn_Set_OCD3.BackColor = Color.Red;
                }
                else
                {
                    // Dispatch follows the same order as in the delay setters: BMS type first,
                    // then communication status.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // (uint) truncates toward zero, so extra decimals are dropped: "12.34"
                            // gives 30123.4, and 30123 is sent.
                            SendCanData_ProcSignal(0x18780080, 0x02, (uint)fOCcurrent);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x148;
                            // Accepted values are at most 60000 and fit in a ushort, so this cast
                            // keeps the whole integer part.
                            setItem0x06.u16Val = (ushort)fOCcurrent;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x148_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // BMS_TYPE_02 sends level 3 with type ProtectValue under the same
                            // 0x16850080 identifier used for the second-level delay.
                            SendCanData_SpecialProtectParam(0x16850080, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 0x02, (uint)fOCcurrent);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x148;
                            setItem0x06.u16Val = (ushort)fOCcurrent;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x148_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        #endregion

        #region 放电过流三保护延时时间

        /// <summary>
        /// Acknowledgement handler for the third discharge-overcurrent delay. It follows the same
        /// pattern as Show0x1878Data, using Btn_Set_OCDT3 and SendMessage_OCDT3.
        /// </summary>
        public void Show0x1879Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OCDT3);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OCDT3();
            }
        }

        /// <summary>
        /// Sends the third discharge-overcurrent delay. It uses the same integer parsing and
        /// 10..65535 range as Btn_Set_OCDT2_Click, with its own identifier 0x18790080 and register
        /// 0x149.
        /// </summary>
        private void Btn_Set_OCDT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_DisOC_ThreeTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                uint currentSecond = 0;
                // Unparsable text leaves 0 and is rejected by the lower bound of 10.
                uint.TryParse(tB_DisOC_ThreeTime.Text, out currentSecond);
                Btn_Set_OCDT3.BackColor = btnDefaultColor;
                // Same 10..65535 bound as the second-level delay.
                if ((currentSecond < 10) || (currentSecond > 65535))
                {
                    Btn_Set_OCDT3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // The value is already known to fit 16 bits, though this path passes
                            // it as a uint.
                            SendCanData_ProcSignal(0x18790080, 0x02, currentSecond);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x149;
                            setItem0x06.u16Val = (ushort)currentSecond;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x149_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 3 with ProtectDelay under 0x16850080 distinguishes this delay
                            // from the level 2 delay sent by Btn_Set_OCDT2_Click.
                            SendCanData_SpecialProtectParam(0x16850080, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 0x02, currentSecond);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x149;
                            setItem0x06.u16Val = (ushort)currentSecond;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x149_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        #endregion

        #region 充电温度过温一和其平

        /// <summary>
        /// Acknowledgement handler for the first charge over-temperature value. It marks
        /// Btn_Set_OTC1 and, on CommStus 2, calls SendMessage_OTC1.
        /// </summary>
        public void Show0x187AData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OTC1);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OTC1();
            }
        }

        /// <summary>
        /// Sends the first charge over-temperature value. The typed temperature is offset by +40
        /// and the result must be 0..165 inclusive, so input from -40 to 125 is accepted.
        /// </summary>
        private void Btn_Set_OTC1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_ChgOT_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double fOTTemperature = 0;
                if (double.TryParse(tB_ChgOT_OneValue.Text, out fOTTemperature))
                {
                    // Example: "45" becomes 85, "-40" becomes 0 (the lowest accepted) and "125"
                    // becomes 165 (the highest). "-41" becomes -1 and is rejected.
                    fOTTemperature += 40;
                    Btn_Set_OTC1.BackColor = btnDefaultColor;
                }
                else
                {
                    fOTTemperature = -1;
                }

                // An accepted value is never negative, so the (uint) and (ushort) casts below
                // cannot wrap around.
                if ((fOTTemperature < 0) || (fOTTemperature > 165))
                {
                    Btn_Set_OTC1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Fractions are truncated by the cast: "45.7" gives 85.7, and 85 is
                            // sent.
                            SendCanData_ProcSignal(0x187A0080, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14A;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Charge over-temperature parameters share identifier 0x16860080;
                            // level 1 with ProtectValue selects this first value.
                            SendCanData_SpecialProtectParam(0x16860080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14A;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        #endregion

        #region 充电温度过温二保护值和其平

        /// <summary>
        /// Acknowledgement handler for the second charge over-temperature value, using Btn_Set_OTC2
        /// and SendMessage_OTC2.
        /// </summary>
        public void Show0x187BData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OTC2);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OTC2();
            }
        }

        /// <summary>
        /// Sends the second charge over-temperature value with the same +40 offset and 0..165 check
        /// as Btn_Set_OTC1_Click, to identifier 0x187B0080 or register 0x14B.
        /// </summary>
        private void Btn_Set_OTC2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_ChgOT_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double fOTTemperature = 0;
                if (double.TryParse(tB_ChgOT_TwoValue.Text, out fOTTemperature))
                {
                    fOTTemperature += 40;
                    Btn_Set_OTC2.BackColor = btnDefaultColor;
                }
                else
                {
                    fOTTemperature = -1;
                }

                // Because the check is applied after the offset, a rejected value always means the
                // typed temperature was outside -40..125 or was not a number.
                if ((fOTTemperature < 0) || (fOTTemperature > 165))
                {
                    Btn_Set_OTC2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x187B0080, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14B;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 2 with ProtectValue under 0x16860080. The restore value and
                            // the delay of the same level use ReleaseValue and ProtectDelay
                            // instead.
                            SendCanData_SpecialProtectParam(0x16860080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14B;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }

                }
            }
        }

        #endregion

        #region 充电温度过温二保护恢复值和其平

        /// <summary>
        /// Acknowledgement handler for the second charge over-temperature restore value, using
        /// Btn_Set_OTCR2 and SendMessage_OTCR2.
        /// </summary>
        public void Show0x187CData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OTCR2);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OTCR2();
            }
        }

        /// <summary>
        /// Sends the restore value of the second charge over-temperature level, with the same +40
        /// offset and 0..165 range. It is validated alone, with no comparison against the
        /// protection value set by Btn_Set_OTC2_Click.
        /// </summary>
        private void Btn_Set_OTCR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_ChgOT_TwoRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double fOTTemperature = 0;
                if (double.TryParse(tB_ChgOT_TwoRestoreValue.Text, out fOTTemperature))
                {
                    fOTTemperature += 40;
                    Btn_Set_OTCR2.BackColor = btnDefaultColor;
                }
                else
                {
                    fOTTemperature = -1;
                }

                if ((fOTTemperature < 0) || (fOTTemperature > 165))
                {
                    Btn_Set_OTCR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x187C0080, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14C;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ReleaseValue at level 2 under 0x16860080 marks this as the restore
                            // value rather than the protection value.
                            SendCanData_SpecialProtectParam(0x16860080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14C;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        #endregion

        #region 充电过温二延时时间

        /// <summary>
        /// Acknowledgement handler for the second charge over-temperature delay, using
        /// Btn_Set_OTCT2 and SendMessage_OTCT2.
        /// </summary>
        public void Show0x187DData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OTCT2);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OTCT2();
            }
        }

        /// <summary>
        /// Sends the second charge over-temperature delay. Unlike the discharge-overcurrent delays,
        /// the text is parsed as a double, gets no offset and must be 100..65535.
        /// </summary>
        private void Btn_Set_OTCT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_ChgOT_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double delay = 0;
                // Decimals are accepted here: "150.9" passes the range check and is sent as 150
                // after the cast, while "99.9" is rejected.
                if (double.TryParse(tB_ChgOT_TwoTime.Text, out delay))
                {
                    Btn_Set_OTCT2.BackColor = btnDefaultColor;
                }
                else
                {
                    delay = -1;
                }

                // A failed parse becomes -1 and falls under the lower bound of 100.
                if ((delay < 100) || (delay > 65535))
                {
                    Btn_Set_OTCT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // The double is truncated to an integer by the cast before sending.
                            SendCanData_ProcSignal(0x187D0080, 0x02, (uint)delay);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14D;
                            setItem0x06.u16Val = (ushort)delay;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 2 with ProtectDelay under 0x16860080.
                            SendCanData_SpecialProtectParam(0x16860080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 0x02, (uint)delay);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14D;
                            setItem0x06.u16Val = (ushort)delay;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        #endregion

        #region 放电温度过温一和其平

        /// <summary>
        /// Acknowledgement handler for the first discharge over-temperature value, using
        /// Btn_Set_OTD1 and SendMessage_OTD1.
        /// </summary>
        public void Show0x187EData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OTD1);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OTD1();
            }
        }

        /// <summary>
        /// Sends the first discharge over-temperature value with the +40 offset and 0..165 range
        /// shared by the over-temperature setters, so input from -40 to 125 is accepted.
        /// </summary>
        private void Btn_Set_OTD1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_DisOT_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double fOTTemperature = 0;
                if (double.TryParse(tB_DisOT_OneValue.Text, out fOTTemperature))
                {
                    fOTTemperature += 40;
                    Btn_Set_OTD1.BackColor = btnDefaultColor;
                }
                else
                {
                    fOTTemperature = -1;
                }

                // Example: "130" becomes 170 and the button turns red; "-40.5" becomes -0.5 and is
                // also rejected.
                if ((fOTTemperature < 0) || (fOTTemperature > 165))
                {
                    Btn_Set_OTD1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x187E0080, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x152 does not follow 0x14D in sequence; 0x14E is used by
                            // Btn_Set_UTC1_Click.
                            setItem0x06.RegAddr = 0x152;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x152_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Discharge over-temperature parameters share identifier 0x16870080;
                            // level 1 with ProtectValue selects this one.
                            SendCanData_SpecialProtectParam(0x16870080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x152;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x152_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        #endregion

        #region 放电温度过温二保护值和其平

        /// <summary>
        /// Acknowledgement handler for the second discharge over-temperature value, using
        /// Btn_Set_OTD2 and SendMessage_OTD2.
        /// </summary>
        public void Show0x187FData(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OTD2);

            if (FrmMain.CommStus == 2)
            {
                SendMessage_OTD2();
            }
        }

        /// <summary>
        /// Sends the second discharge over-temperature value with the usual +40 offset and 0..165
        /// range.
        /// </summary>
        private void Btn_Set_OTD2_Click(object sender, EventArgs e)
        {
            // Of the handlers shown, only this one sets FrmMain.actionSourcePage, and it does so
            // first. The value is therefore 1 even when the input is later rejected or the click
            // is ignored.
            FrmMain.actionSourcePage = 1;
            ShowSetParamerResetTip();

            if (tB_DisOT_TwoValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double fOTTemperature = 0;
                if (double.TryParse(tB_DisOT_TwoValue.Text, out fOTTemperature))
                {
                    fOTTemperature += 40;
                    Btn_Set_OTD2.BackColor = btnDefaultColor;
                }
                else
                {
                    fOTTemperature = -1;
                }

                if ((fOTTemperature < 0) || (fOTTemperature > 165))
                {
                    Btn_Set_OTD2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x187F0080, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x153;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x153_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 2 with ProtectValue under 0x16870080.
                            SendCanData_SpecialProtectParam(0x16870080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x153;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x153_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        #endregion

        #region 放电温度过温二保护恢复值和其平

        /// <summary>
        /// Acknowledgement handler with two meanings. For BMS_TYPE_01 it confirms the second
        /// discharge over-temperature restore value. For any other BMS type, the low byte of
        /// mLParam selects one of seven Btn_Set_OV* buttons: the high nibble is the parameter
        /// number 1..3 and the low nibble the level 1..3.
        /// </summary>
        public void Show0x1880Data(ushort mWParam, ushort mLParam)
        {
            // The else branch covers every type other than BMS_TYPE_01, not only BMS_TYPE_02.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_OTDR2);

                if (FrmMain.CommStus == 2)
                {
                    SendMessage_OTDR2();
                }
            }
            else
            {
                // Example: mLParam 0x0123 masks to 0x23, giving param 2 and level 3, so
                // Btn_Set_OVR2 is acknowledged; bits above the low byte are ignored.
                byte param = (byte)((mLParam & 0xFF) >> 4);
                byte level = (byte)(mLParam & 0x0F);
                // Only the listed combinations act, and there is no default case. Param 1 accepts
                // level 1 only, and any other param or level leaves the form unchanged without
                // calling ShowSetDataAck.
                switch (param)
                {
                    case 1:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_OV1);
                                // As in the BMS_TYPE_01 branch, the follow-up SendMessage_* call
                                // is made only while CommStus is 2.
                                if (FrmMain.CommStus == 2)
                                    SendMessage_OV1();
                            }
                        }
                        break;
                    case 2:
                        {
                            // For params 2 and 3, level 1 maps to the Btn_Set_OVn button, level 2
                            // to OVTn and level 3 to OVRn.
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_OV2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_OV2();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_OVT2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_OVT2();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_OVR2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_OVR2();
                            }
                        }
                        break;
                    case 3:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_OV3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_OV3();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_OVT3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_OVT3();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_OVR3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_OVR3();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the second discharge over-temperature restore value, encoded with +40 and checked
        /// against 0..165.
        /// </summary>
        private void Btn_Set_OTDR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_DisOT_TwoRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double fOTTemperature = 0;
                if (double.TryParse(tB_DisOT_TwoRestoreValue.Text, out fOTTemperature))
                {
                    fOTTemperature += 40;
                    Btn_Set_OTDR2.BackColor = btnDefaultColor;
                }
                else
                {
                    fOTTemperature = -1;
                }

                if ((fOTTemperature < 0) || (fOTTemperature > 165))
                {
                    Btn_Set_OTDR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18800080, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x154;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x154_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 2 with ReleaseValue under 0x16870080.
                            SendCanData_SpecialProtectParam(0x16870080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 0x02, (uint)fOTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x154;
                            setItem0x06.u16Val = (ushort)fOTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x154_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        #endregion

        #region 放电过温二延时时间

        /// <summary>
        /// Same two roles as Show0x1880Data. BMS_TYPE_01 confirms the second discharge
        /// over-temperature delay, while other BMS types decode param and level from the low byte
        /// of mLParam into the Btn_Set_TOV* buttons.
        /// </summary>
        public void Show0x1881Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_OTDT2);

                if (FrmMain.CommStus == 2)
                {
                    SendMessage_OTDT2();
                }
            }
            else
            {
                // Example: mLParam 0x0012 gives param 1 and level 2. Param 1 handles level 1 only,
                // so this acknowledgement is ignored.
                byte param = (byte)((mLParam & 0xFF) >> 4);
                byte level = (byte)(mLParam & 0x0F);
                switch (param)
                {
                    case 1:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TOV1);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TOV1();
                            }
                        }
                        break;
                    case 2:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TOV2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TOV2();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TOVT2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TOVT2();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TOVR2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TOVR2();
                            }
                        }
                        break;
                    // Param 3 follows the same level-to-button mapping as param 2: 1 to TOV3, 2 to
                    // TOVT3 and 3 to TOVR3.
                    case 3:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TOV3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TOV3();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TOVT3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TOVT3();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TOVR3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TOVR3();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the second discharge over-temperature delay. It is parsed as a double with no
        /// offset, must be 100..65535, and is truncated to an integer when sent.
        /// </summary>
        private void Btn_Set_OTDT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_DisOT_TwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                double delay = 0;
                if (double.TryParse(tB_DisOT_TwoTime.Text, out delay))
                {
                    Btn_Set_OTDT2.BackColor = btnDefaultColor;
                }
                else
                {
                    delay = -1;
                }

                if ((delay < 100) || (delay > 65535))
                {
                    Btn_Set_OTDT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18810080, 0x02, (uint)delay);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x155;
                            setItem0x06.u16Val = (ushort)delay;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x155_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Level 2 with ProtectDelay under 0x16870080.
                            SendCanData_SpecialProtectParam(0x16870080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 0x02, (uint)delay);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x155;
                            setItem0x06.u16Val = (ushort)delay;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x155_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        #endregion

        #region 充电温度低温一和其平

        /// <summary>
        /// Same two roles again. BMS_TYPE_01 confirms the first charge low-temperature value, while
        /// other types route param and level from the low byte of mLParam to the Btn_Set_UV*
        /// buttons.
        /// </summary>
        public void Show0x1882Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTC1);

                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTC1();
                }
            }
            else
            {
                // Example: a low byte of 0x31 gives param 3 and level 1, which acknowledges
                // Btn_Set_UV3.
                byte param = (byte)((mLParam & 0xFF) >> 4);
                byte level = (byte)(mLParam & 0x0F);
                switch (param)
                {
                    case 1:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_UV1);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_UV1();
                            }
                        }
                        break;
                    case 2:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_UV2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_UV2();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_UVT2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_UVT2();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_UVR2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_UVR2();
                            }
                        }
                        break;
                    case 3:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_UV3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_UV3();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_UVT3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_UVT3();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_UVR3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_UVR3();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the first charge low-temperature value. It parses as float rather than double and
        /// uses a strict upper bound, so the offset value must be at least 0 and below 165.
        /// </summary>
        private void Btn_Set_UTC1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();

            if (tB_ChgUT_OneValue.Text != "" && m_FatherFrm.IsUpgradeStepNull())
            {
                float fUTTemperature = 0;
                if (float.TryParse(tB_ChgUT_OneValue.Text, out fUTTemperature))
                {
                    fUTTemperature += 40;
                    Btn_Set_UTC1.BackColor = btnDefaultColor;
                }
                else
                {
                    fUTTemperature = -1;
                }

                // Example: "-40" gives 0 and is accepted, and "124.9" gives about 164.9 and sends
                // 164. "125" gives 165 and is rejected here, although the over-temperature setters
                // accept it.
                if ((fUTTemperature < 0) || (fUTTemperature >= 165))
                {
                    Btn_Set_UTC1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18820080, 0x02, (uint)fUTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14E;
                            setItem0x06.u16Val = (ushort)fUTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Charge low-temperature parameters use identifier 0x16880080; level 1
                            // with ProtectValue selects this value.
                            SendCanData_SpecialProtectParam(0x16880080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 0x02, (uint)fUTTemperature);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x14E;
                            setItem0x06.u16Val = (ushort)fUTTemperature;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        #endregion

        #region 充电温度低温二和其平

        /// <summary>
        /// Last of the two-role handlers. BMS_TYPE_01 confirms the second charge low-temperature
        /// value, while other types route param and level from the low byte of mLParam to the
        /// Btn_Set_TUV* buttons.
        /// </summary>
        public void Show0x1883Data(ushort mWParam, ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ShowSetDataAck(mWParam, Btn_Set_UTC2);

                if (FrmMain.CommStus == 2)
                {
                    SendMessage_UTC2();
                }
            }
            else
            {
                // Example: a low byte of 0x22 gives param 2 and level 2, which acknowledges
                // Btn_Set_TUVT2. Param 0, or a level of 4 or more, matches nothing.
                byte param = (byte)((mLParam & 0xFF) >> 4);
                byte level = (byte)(mLParam & 0x0F);
                switch (param)
                {
                    case 1:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TUV1);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TUV1();
                            }
                        }
                        break;
                    case 2:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TUV2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TUV2();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TUVT2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TUVT2();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TUVR2);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TUVR2();
                            }
                        }
                        break;
                    case 3:
                        {
                            if (level == 1)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TUV3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TUV3();
                            }
                            else if (level == 2)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TUVT3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TUVT3();
                            }
                            else if (level == 3)
                            {
                                ShowSetDataAck(mWParam, Btn_Set_TUVR3);
                                if (FrmMain.CommStus == 2)
                                    SendMessage_TUVR3();
                            }
                        }
                        break;
                }
            }
        }

        #endregion
    }
}
