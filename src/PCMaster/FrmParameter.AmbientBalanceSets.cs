/*
 * Handles the Set buttons for a group of temperature, balance, short-circuit and level-three
 * protection settings, and shows the acknowledgements that come back for them. Each Set handler
 * reads one text box, applies a fixed offset or scale, checks a fixed range and turns its button
 * red when the check fails. A value that passes goes out as a CAN frame when FrmMain.CommStus is
 * 2, or is queued as a register write on the serial port's queueSet0x06 when it is 1.
 * FrmMain.m_bmsType picks which CAN frame is used. The Show0x18xxData methods report an ack word
 * on the same button and, on CAN only, call a follow-up send. No handler sends while
 * IsUpgradeStepNull returns false, and all of them fill the shared setItem0x06 field before
 * queuing it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Sends the value in tB_MosTempHighTwoRestore. 40 is added before the range check, so the
        /// accepted input is -40 to 125, and entering 60 sends 100. Register 0x168 is written on
        /// the serial link for both BMS types; only the CAN frame depends on the type.
        /// </summary>
        private void Btn_Set_MosTHighR2_Click(object sender, EventArgs e)
        {
            // This runs before any check, so it fires even when the box is empty or the value is
            // later rejected.
            ShowSetParamerResetTip();
            // An empty box or an active upgrade step ends the click here. The button colour is
            // left as it was, because neither branch below runs.
            if (tB_MosTempHighTwoRestore.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                // A failed parse becomes -1, which lies below every lower bound in this file and
                // so always ends in red. A good parse first restores the default colour, so a red
                // left by an earlier rejection clears.
                if (Double.TryParse(tB_MosTempHighTwoRestore.Text, out value))
                {
                    // The offset is applied before the bounds, so the window 0..165 checks the
                    // shifted value. An entry of -40 becomes 0 and passes; 126 becomes 166 and is
                    // rejected.
                    value += 40;
                    Btn_Set_MosTHighR2.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // When the value is rejected, nothing is sent or queued, and the red stays until a
                // later parse succeeds.
                if (value < 0 || value > 165)
                {
                    Btn_Set_MosTHighR2.BackColor = Color.Red;
                }
                else
                {
                    // If m_bmsType is neither of the two handled types, a valid value passes the
                    // check and is then silently not sent.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        // CommStus 2 selects CAN and 1 selects the serial queue. Any other status
                        // sends nothing.
                        if (FrmMain.CommStus == 2)
                        {
                            // The (uint) cast truncates any fraction, so an entry of 25.7 becomes
                            // 65.7 and goes out as 65.
                            SendCanData_ProcSignal(0x18980080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // The address is the one the ack step name carries. Address and step
                            // must be changed together.
                            setItem0x06.RegAddr = 0x0168;
                            // The range check keeps the value within 0..165, so this UInt16 cast
                            // cannot wrap.
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x168_ACK;
                            // setItem0x06 is a form field that every handler here overwrites
                            // (address, value and ack step) just before it enqueues.
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // For type 02, 0x168D0080 is also the id used by the delay handler
                            // below. The level and kind arguments (Lv2, ReleaseValue) tell the two
                            // settings apart.
                            SendCanData_SpecialProtectParam(0x168D0080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // The serial write is the same as in the type-01 branch, because
                            // register and ack step do not depend on the BMS type.
                            setItem0x06.RegAddr = 0x0168;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x168_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports mWParam through ShowSetDataAck on Btn_Set_MosTHighT2, the button that
        /// Btn_Set_MosTHighT2_Click colours and whose type-01 CAN id, 0x18990080, carries the same
        /// 0x1899 as this method's name. On the serial link only the ack is shown.
        /// </summary>
        public void Show0x1899Data(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_MosTHighT2);
            if (FrmMain.CommStus == 2)
                SendMessage_MosTHighT2();
        }
        /// <summary>
        /// Sends tB_MosTempHighTwoTime without any offset or scaling. The window is 100..65535, so
        /// 99 and 70000 both turn the button red, and the top bound keeps the UInt16 casts below
        /// from wrapping.
        /// </summary>
        private void Btn_Set_MosTHighT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_MosTempHighTwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_MosTempHighTwoTime.Text, out value))
                {
                    Btn_Set_MosTHighT2.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // A failed parse, stored as -1, falls under 100 and is marked red like any other
                // out-of-range value.
                if (value < 100 || value > 65535)
                {
                    Btn_Set_MosTHighT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // A fractional entry is truncated by the cast, so 250.9 is sent as
                            // 250.
                            SendCanData_ProcSignal(0x18990080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0169;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x169_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // This is the same CAN id as the restore handler above. Lv2 with
                            // ProtectDelay selects the delay field of that group instead of its
                            // release value.
                            SendCanData_SpecialProtectParam(0x168D0080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x0169;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x169_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reports the ack on Btn_Set_AmbientTHigh1, whose type-01 CAN id is 0x189A0080. The
        /// follow-up SendMessage_AmTHigh1 happens only when CommStus is 2.
        /// </summary>
        public void Show0x189AData(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_AmbientTHigh1);
            if (FrmMain.CommStus == 2)
                SendMessage_AmTHigh1();
        }

        /// <summary>
        /// Sends tB_BoardTempHighOne with the same +40 offset and 0..165 window as the other
        /// temperature handlers, so -40 to 125 are accepted; entering 85 sends 125.
        /// </summary>
        private void Btn_Set_AmbientTHigh1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_BoardTempHighOne.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_BoardTempHighOne.Text, out value))
                {
                    value += 40;
                    Btn_Set_AmbientTHigh1.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                if (value < 0 || value > 165)
                {
                    Btn_Set_AmbientTHigh1.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x189A0080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Registers 0x168 to 0x16F follow one another, one per handler in this
                            // file: the two MOS settings, the four board-temperature settings,
                            // then the short-circuit value and time.
                            setItem0x06.RegAddr = 0x016A;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // For type 02, the four board-temperature settings share id
                            // 0x168E0080. This one is Lv1 ProtectValue; the next three handlers
                            // use Lv2 with ProtectValue, ReleaseValue and ProtectDelay.
                            SendCanData_SpecialProtectParam(0x168E0080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016A;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Reports the ack on Btn_Set_AmbientTHigh2, which Btn_Set_AmbientTHigh2_Click sends with
        /// CAN id 0x189B0080 for type 01.
        /// </summary>
        public void Show0x189BData(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_AmbientTHigh2);
            if (FrmMain.CommStus == 2)
                SendMessage_AmTHigh2();
        }

        /// <summary>
        /// This is the second board-temperature value, with the same offset and window as the
        /// handler above.
        /// </summary>
        private void Btn_Set_AmbientTHigh2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_BoardTempHighTwo.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_BoardTempHighTwo.Text, out value))
                {
                    // Example: 70 becomes 110, which lies inside 0..165 and is sent. -45 becomes
                    // -5 and is rejected.
                    value += 40;
                    Btn_Set_AmbientTHigh2.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                if (value < 0 || value > 165)
                {
                    Btn_Set_AmbientTHigh2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x189B0080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016B;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Lv2 ProtectValue on the shared 0x168E0080 id; the only difference
                            // from the previous handler's frame is the level.
                            SendCanData_SpecialProtectParam(0x168E0080, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016B;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the ack on Btn_Set_AmbientTHighR2; the follow-up send happens on CAN only.
        /// </summary>
        public void Show0x189CData(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_AmbientTHighR2);
            if (FrmMain.CommStus == 2)
                SendMessage_AmTHighR2();
        }

        /// <summary>
        /// This is the restore counterpart of the second board-temperature value. It is offset by
        /// 40 and checked against 0..165, so the accepted input is again -40 to 125.
        /// </summary>
        private void Btn_Set_AmbientTHighR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_BoardTempHighTwoRestore.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_BoardTempHighTwoRestore.Text, out value))
                {
                    value += 40;
                    Btn_Set_AmbientTHighR2.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                if (value < 0 || value > 165)
                {
                    Btn_Set_AmbientTHighR2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x189C0080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016C;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ReleaseValue at Lv2 within the 0x168E0080 group.
                            SendCanData_SpecialProtectParam(0x168E0080, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016C;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16C_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the ack on Btn_Set_AmbientTHighT2, whose type-01 CAN id is 0x189D0080.
        /// </summary>
        public void Show0x189DData(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_AmbientTHighT2);
            if (FrmMain.CommStus == 2)
                SendMessage_AmTHighT2();
        }

        /// <summary>
        /// This is the delay of the board-temperature group. The entry is sent unchanged, apart
        /// from the truncating cast.
        /// </summary>
        private void Btn_Set_AmbientTHighT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_BoardTempHighTwoTime.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_BoardTempHighTwoTime.Text, out value))
                {
                    Btn_Set_AmbientTHighT2.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // Same 100..65535 window as the MOS delay handler, so the UInt16 cast below cannot
                // wrap.
                if (value < 100 || value > 65535)
                {
                    Btn_Set_AmbientTHighT2.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x189D0080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016D;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Lv2 ProtectDelay completes the four settings carried on 0x168E0080.
                            SendCanData_SpecialProtectParam(0x168E0080, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016D;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16D_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the ack for the write made by Btn_0x189EData_Click on that same button. On CAN
        /// the follow-up call is SendMessage0x18EE.
        /// </summary>
        public void Show0x189EData(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_0x189EData);
            if (FrmMain.CommStus == 2)
                SendMessage0x18EE();
        }

        /// <summary>
        /// Sends tB_BalanceStartV multiplied by 1000 and rounded, so inputs from 1.0 to 5.0 pass.
        /// Example: 3.4567 becomes 3456.7, rounds to 3457 and is sent as 3457.
        /// </summary>
        private void Btn_0x189EData_Click(object sender, EventArgs e)
        {
            // actionSourcePage is set before the empty-box and upgrade checks, so it changes even
            // when the click sends nothing.
            FrmMain.actionSourcePage = 1;
            ShowSetParamerResetTip();
            if (tB_BalanceStartV.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_BalanceStartV.Text, out value))
                {
                    // Math.Round without a mode rounds an exact .5 to the even neighbour. Because
                    // of the rounding, the (uint) cast below always receives a whole number.
                    value = Math.Round(value * 1000);
                    Btn_0x189EData.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // The bounds apply after scaling: 0.999 becomes 999 and is rejected, while 5.0
                // becomes 5000 and passes.
                if (value < 1000 || value > 5000)
                {
                    Btn_0x189EData.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x189E0080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // The balance settings use registers 0x11A and 0x11B, apart from the
                            // 0x168..0x16F block used by most handlers here.
                            setItem0x06.RegAddr = 0x011A;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 uses its own id, 0x168F0080, for this value, sent as Lv1
                            // ProtectValue.
                            SendCanData_SpecialProtectParam(0x168F0080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x011A;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11A_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the ack on Btn_0x189FData. On CAN the follow-up call is SendMessage0x18EF.
        /// </summary>
        public void Show0x189FData(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_0x189FData);
            if (FrmMain.CommStus == 2)
                SendMessage0x18EF();
        }

        /// <summary>
        /// Sends tB_BalanceStartDiffV multiplied by 1000 but not rounded, so the cast truncates.
        /// For example, 0.0308 scales to about 30.8 and is sent as 30. The accepted input runs from
        /// 0.001 to 5.0.
        /// </summary>
        private void Btn_0x189FData_Click(object sender, EventArgs e)
        {
            // As in the start-voltage handler, this is set before any check.
            FrmMain.actionSourcePage = 1;
            ShowSetParamerResetTip();
            if (tB_BalanceStartDiffV.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_BalanceStartDiffV.Text, out value))
                {
                    value *= 1000;
                    Btn_0x189FData.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // The lower bound of 1 rejects zero and any entry that scales to less than 1.
                if (value < 1 || value > 5000)
                {
                    Btn_0x189FData.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x189F0080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x011B;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 sends this value on id 0x16900080 as Lv1 ProtectValue.
                            SendCanData_SpecialProtectParam(0x16900080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x011B;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11B_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the ack on Btn_0x18A0Data. On CAN the follow-up call is SendMessage0x18F0.
        /// </summary>
        public void Show0x18A0Data(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_0x18A0Data);
            if (FrmMain.CommStus == 2)
                SendMessage0x18F0();
        }

        /// <summary>
        /// Sends tB_ShortCurrValue unscaled, within 100..5000; an entry of 2500.6 goes out as 2500.
        /// </summary>
        private void Btn_0x18A0Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_ShortCurrValue.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_ShortCurrValue.Text, out value))
                {
                    Btn_0x18A0Data.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                if (value < 100 || value > 5000)
                {
                    Btn_0x18A0Data.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18A00080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // The same register 0x16E and ack step are used for both BMS types.
                            setItem0x06.RegAddr = 0x016E;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // For type 02, this value and the time from the next handler share
                            // 0x16910080, told apart as Lv1 ProtectValue and Lv1 ProtectDelay.
                            SendCanData_SpecialProtectParam(0x16910080, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016E;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16E_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the ack on Btn_0x18A1Data. On CAN the follow-up call is SendMessage0x18F1.
        /// </summary>
        public void Show0x18A1Data(UInt16 mWParam)
        {
            ShowSetDataAck(mWParam, Btn_0x18A1Data);
            if (FrmMain.CommStus == 2)
                SendMessage0x18F1();
        }

        /// <summary>
        /// Sends tB_ShortCurrTime unscaled. Unlike the other time handlers, its lower bound is 0,
        /// so zero is accepted, while a failed parse (-1) is still rejected.
        /// </summary>
        private void Btn_0x18A1Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_ShortCurrTime.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_ShortCurrTime.Text, out value))
                {
                    Btn_0x18A1Data.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // Values from 0 to 65535 span the full UInt16 range, so the casts below cannot
                // wrap.
                if (value < 0 || value > 65535)
                {
                    Btn_0x18A1Data.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            SendCanData_ProcSignal(0x18A10080, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016F;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Lv1 ProtectDelay on the 0x16910080 id shared with the short-circuit
                            // value.
                            SendCanData_SpecialProtectParam(0x16910080, eAlarmLevel.Lv1, eAlarmType.ProtectDelay, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x016F;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16F_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Touches nothing on this form; it hands off to FrmMain's static ShowSetGuideForm.
        /// </summary>
        private void Btn_DefaultPar_Click(object sender, EventArgs e)
        {
            FrmMain.ShowSetGuideForm();
        }

        /// <summary>
        /// Acts only when m_bmsType is BMS_TYPE_02. For any other type, a valid entry still
        /// restores the default button colour, but nothing is sent or queued. The input is unscaled
        /// and must lie in 1200..5000.
        /// </summary>
        private void Btn_Set_OV3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_CellOV_ThreeValue.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_CellOV_ThreeValue.Text, out value))
                {
                    Btn_Set_OV3.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // A failed parse (-1) and any value below 1200 are rejected alike.
                if (value < 1200 || value > 5000)
                {
                    Btn_Set_OV3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Type 02 id 0x16800080 carries the three Lv3 settings of this block.
                            // This handler and the next two tell them apart as ProtectValue,
                            // ReleaseValue and ProtectDelay.
                            SendCanData_SpecialProtectParam(0x16800080, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // The address matches the ack step. Registers 0x1C3..0x1C5 hold
                            // value, release and delay.
                            setItem0x06.RegAddr = 0x01C3;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C3_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Release value for the same Lv3 group. It uses the same unscaled 1200..5000 window and
        /// the same type-02-only rule as the handler above.
        /// </summary>
        private void Btn_Set_OVR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_CellOV_ThreeRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_CellOV_ThreeRestoreValue.Text, out value))
                {
                    Btn_Set_OVR3.BackColor = btnDefaultColor;
                }
                else
                    value = -1;
                if (value < 1200 || value > 5000)
                {
                    Btn_Set_OVR3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ReleaseValue at Lv3 on the 0x16800080 id.
                            SendCanData_SpecialProtectParam(0x16800080, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // This is the second of the three consecutive registers that start at
                            // 0x1C3.
                            setItem0x06.RegAddr = 0x01C4;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C4_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Delay for the same Lv3 group. The entry is sent unchanged within 100..65535, so the
        /// UInt16 cast cannot wrap.
        /// </summary>
        private void Btn_Set_OVT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_CellOV_ThreeTime.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_CellOV_ThreeTime.Text, out value))
                {
                    Btn_Set_OVT3.BackColor = btnDefaultColor;
                }
                else
                    value = -1;
                if (value < 100 || value > 65535)
                {
                    Btn_Set_OVT3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ProtectDelay completes the three settings sent on 0x16800080.
                            SendCanData_SpecialProtectParam(0x16800080, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x01C5;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C5_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sends tB_SumOV_ThreeValue for type 02 only. The entry is multiplied by 10, so 54.5
        /// becomes 545, and inputs from 1.0 to 500.0 pass the 10..5000 window.
        /// </summary>
        private void Btn_Set_TOV3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_SumOV_ThreeValue.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_SumOV_ThreeValue.Text, out value))
                {
                    // There is no rounding; the cast below truncates, so 12.34 becomes 123.4 and
                    // is sent as 123.
                    value = value * 10;
                    Btn_Set_TOV3.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                if (value < 10 || value > 5000)
                {
                    Btn_Set_TOV3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Id 0x16810080 groups this value with the release and delay handlers
                            // below, which use the same Lv3 level.
                            SendCanData_SpecialProtectParam(0x16810080, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Registers 0x1C9 to 0x1CB hold this group's value, release and delay,
                            // in the order of these three handlers.
                            setItem0x06.RegAddr = 0x01C9;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C9_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Release value of the 0x16810080 group. The entry is multiplied by 10 like the value
        /// handler, so both are compared on the same scale.
        /// </summary>
        private void Btn_Set_TOVR3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_SumOV_ThreeRestoreValue.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_SumOV_ThreeRestoreValue.Text, out value))
                {
                    // Example: 48.0 becomes 480, which lies inside 10..5000 and is sent as 480.
                    value = value * 10;
                    Btn_Set_TOVR3.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                if (value < 10 || value > 5000)
                {
                    Btn_Set_TOVR3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ReleaseValue at Lv3 on 0x16810080.
                            SendCanData_SpecialProtectParam(0x16810080, eAlarmLevel.Lv3, eAlarmType.ReleaseValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x01CA;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CA_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Delay of the 0x16810080 group. It is sent unscaled within 100..65535, for type 02 only.
        /// </summary>
        private void Btn_Set_TOVT3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_SumOV_ThreeTime.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_SumOV_ThreeTime.Text, out value))
                {
                    Btn_Set_TOVT3.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                if (value < 100 || value > 65535)
                {
                    Btn_Set_TOVT3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // ProtectDelay at Lv3 completes the three settings on 0x16810080.
                            SendCanData_SpecialProtectParam(0x16810080, eAlarmLevel.Lv3, eAlarmType.ProtectDelay, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            setItem0x06.RegAddr = 0x01CB;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CB_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends tB_CellUV_ThreeValue for type 02 only. It is unscaled and must lie in 1200..5000,
        /// like the other Lv3 cell value, and is sent on its own id, 0x16820080.
        /// </summary>
        private void Btn_Set_UV3_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if (tB_CellUV_ThreeValue.Text != "" && m_FatherFrm.IsUpgradeStepNull() == true)
            {
                Double value;
                if (Double.TryParse(tB_CellUV_ThreeValue.Text, out value))
                {
                    Btn_Set_UV3.BackColor = btnDefaultColor;
                }
                else
                    value = -1;

                // Below 1200, above 5000 or unparsable (-1) all end in red, and nothing is sent.
                if (value < 1200 || value > 5000)
                {
                    Btn_Set_UV3.BackColor = Color.Red;
                }
                else
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        if (FrmMain.CommStus == 2)
                        {
                            // Lv3 ProtectValue on 0x16820080, the only setting this file sends on
                            // that id.
                            SendCanData_SpecialProtectParam(0x16820080, eAlarmLevel.Lv3, eAlarmType.ProtectValue, 2, (uint)value);
                        }
                        else if (FrmMain.CommStus == 1)
                        {
                            // Register 0x1C6 sits between the cell over-voltage block and
                            // the pack over-voltage block.
                            setItem0x06.RegAddr = 0x01C6;
                            setItem0x06.u16Val = (UInt16)value;
                            setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C6_ACK;
                            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                        }
                    }
                }
            }
        }
    }
}
