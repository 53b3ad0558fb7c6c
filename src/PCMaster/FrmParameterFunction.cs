/*
 * Builds and queues the parameter read and write requests of the parameter form, and copies the
 * values that come back into its labels. Read requests take the same route each time: they are
 * sent only while m_FatherFrm.IsUpgradeStepNull() holds, the target label is blanked first, and
 * the frame layout follows FrmMain.m_bmsType; CommStus 2 selects CAN. Button handlers validate the
 * text box, then send either a CAN frame (CommStus 2) or a queued setItem0x06 register write to
 * the serial port (CommStus 1). The Show0x18xxData and Show0x18xxData(mWParam) methods read
 * SerialUpgrade strings or acknowledge a set, and the acknowledge handlers chain straight into the
 * matching read-back request. Every CAN frame ends up in SendCanData, which maps the id through
 * GetCanID and adds it to the CAN device's send buffer.
 */
using System;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Reads back one MOS temperature parameter. A frame goes out only for BMS_TYPE_02 with
        /// CommStus 2; the BMS_TYPE_01 branch sends nothing.
        /// </summary>
        private void SendMessage_MosTHigh3()
        {
            // Nothing is sent, and the label is left alone, while an upgrade step is active. This
            // keeps parameter traffic out of the upgrade sequence.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                // The value starts at 0 and is only replaced on the branch that actually sends.
                uint u32Val = 0u;
                // The old value is blanked so the label stays empty until fresh data is written
                // back into it.
                lbl_MosTempHighThree.Text = "";
                // The BMS type is checked before the link state, so each BMS type can lay out its
                // request differently.
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    // A value of 2 for CommStus is the CAN link; only that link sends read
                    // requests in this method.
                    if (FrmMain.CommStus == 2)
                    {
                        // Several reads share one CAN id, and this three-byte selector tells them
                        // apart. The sibling methods use 0xFF0232 and 0xFF0233 on the same id.
                        u32Val = 0xFF0231u;
                        // With len 3, SendCanData_ProcSignal writes the selector big-endian:
                        // 0xFF0231 becomes the bytes 0xFF, 0x02, 0x31, and the frame is three
                        // bytes long.
                        SendCanData_ProcSignal(0x16BD0080u, 3, u32Val);
                    }
                }
            }
        }

        /// <summary>
        /// This is the same request as SendMessage_MosTHigh3 on id 0x16BD0080, but with selector
        /// 0xFF0233, and it blanks the restore label instead.
        /// </summary>
        private void SendMessage_MosTHighR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_MosTempHighThreeRestore.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0233u;
                        SendCanData_ProcSignal(0x16BD0080u, 3, u32Val);
                    }
                }
            }
        }

        /// <summary>
        /// This is the same request again on id 0x16BD0080, with selector 0xFF0232, and it blanks
        /// the time label.
        /// </summary>
        private void SendMessage_MosTHighT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_MosTempHighThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0232u;
                        SendCanData_ProcSignal(0x16BD0080u, 3, u32Val);
                    }
                }
            }
        }

        /*主板0x18EA*/
        public void Show0x18EAData()
        {
            // Shows whatever string SerialUpgrade currently holds for this value. The string is
            // not parsed or checked here.
            lbl_BoardTempHighOne.Text = SerialUpgrade.m_strOverBoardTOne;
        }

        /// <summary>
        /// Reads the first board temperature parameter. BMS_TYPE_01 uses its own id with a
        /// four-byte payload, while BMS_TYPE_02 uses the shared id 0x16BE0080 with a selector.
        /// </summary>
        private void SendMessage_AmTHigh1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                // The label is cleared before the request so that Show0x18EAData is the only thing
                // that fills it again.
                lbl_BoardTempHighOne.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // u32Val is still 0 on this branch, so len 4 produces four zero payload
                        // bytes. The CAN id alone says which value is requested.
                        SendCanData_ProcSignal(0x18EA0080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Same layout as the MOS reads: bytes 0xFF, 0x02, 0x11, but on id
                        // 0x16BE0080.
                        u32Val = 0xFF0211u;
                        SendCanData_ProcSignal(0x16BE0080u, 3, u32Val);    //主板一级温度
                    }
                }
            }
        }

        /*主板0x18EB*/
        public void Show0x18EBData()
        {
            lbl_BoardTempHighTwo.Text = SerialUpgrade.m_strOverBoardTtwo;
        }

        /// <summary>
        /// Follows the SendMessage_AmTHigh1 pattern with id 0x18EB0080 for BMS_TYPE_01 and selector
        /// 0xFF0221 for BMS_TYPE_02.
        /// </summary>
        private void SendMessage_AmTHigh2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_BoardTempHighTwo.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18EB0080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0221u;
                        SendCanData_ProcSignal(0x16BE0080u, 3, u32Val);    //主板二级温度
                    }
                }
            }
        }

        /*主板0x18EC*/
        public void Show0x18ECData()
        {
            // This method fills the label that SendMessage_AmTHighR2 clears.
            lbl_BoardTempHighTwoRestore.Text = SerialUpgrade.m_strOverBoardTtwoRestore;
        }

        /// <summary>
        /// Follows the same pattern with id 0x18EC0080 for BMS_TYPE_01, or selector 0xFF0223 on
        /// 0x16BE0080 for BMS_TYPE_02.
        /// </summary>
        private void SendMessage_AmTHighR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_BoardTempHighTwoRestore.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18EC0080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0223u;
                        SendCanData_ProcSignal(0x16BE0080u, 3, u32Val);    //主板二级温度恢复
                    }
                }
            }
        }

        //主板0x18ED
        public void Show0x18EDData()
        {
            lbl_BoardTempHighTwoTime.Text = SerialUpgrade.m_strOverBoardTtwoTime;
        }

        /// <summary>
        /// Follows the same pattern with id 0x18ED0080 for BMS_TYPE_01, or selector 0xFF0222 on
        /// 0x16BE0080 for BMS_TYPE_02.
        /// </summary>
        private void SendMessage_AmTHighT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_BoardTempHighTwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18ED0080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0222u;
                        SendCanData_ProcSignal(0x16BE0080u, 3, u32Val);    //主板二级温度时间
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same selector as SendMessage_MosTHigh3 (0xFF0231), but on id 0x16BE0080 rather
        /// than 0x16BD0080. Only BMS_TYPE_02 on CAN sends anything.
        /// </summary>
        private void SendMessage_AmTHigh3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_BoardTempHighThree.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0231u;
                        SendCanData_ProcSignal(0x16BE0080u, 3, u32Val);
                    }
                }
            }
        }

        /// <summary>
        /// Board counterpart of SendMessage_MosTHighR3, sending selector 0xFF0233 on id 0x16BE0080.
        /// </summary>
        private void SendMessage_AmTHighR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_BoardTempHighThreeRestore.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0233u;
                        SendCanData_ProcSignal(0x16BE0080u, 3, u32Val);
                    }
                }
            }
        }

        /// <summary>
        /// Board counterpart of SendMessage_MosTHighT3, sending selector 0xFF0232 on id 0x16BE0080.
        /// </summary>
        private void SendMessage_AmTHighT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0u;
                lbl_BoardTempHighThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0232u;
                        SendCanData_ProcSignal(0x16BE0080u, 3, u32Val);
                    }
                }
            }
        }

        // 开启均衡电压
        public void Show0x18EEData()
        {
            // Fills the label that SendMessage0x18EE clears.
            lbl_BalanceStartV.Text = SerialUpgrade.m_strBalOpenVolt;
        }

        /// <summary>
        /// BMS_TYPE_01 reads on id 0x18EE0080. BMS_TYPE_02 reuses the selector 0xFF0211 but on id
        /// 0x16BF0080, so the id is what separates it from the board-temperature read.
        /// </summary>
        private void SendMessage0x18EE()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0;
                lbl_BalanceStartV.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Four zero bytes are sent, as in the other BMS_TYPE_01 reads.
                        SendCanData_ProcSignal(0x18EE0080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0211u;
                        // The selector bytes are 0xFF, 0x02, 0x11 on id 0x16BF0080.
                        SendCanData_ProcSignal(0x16BF0080u, 3, u32Val);
                    }
                }
            }
        }

        // 开启均衡压差
        public void Show0x18EFData()
        {
            // Fills the label that SendMessage0x18EF clears.
            lbl_BalanceStartDiffV.Text = SerialUpgrade.m_strBalOpenDiffV;
        }

        //开启均衡压差
        private void SendMessage0x18EF()
        {
            // As with the other reads, nothing happens during an upgrade step.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0;
                lbl_BalanceStartDiffV.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18EF0080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0211u;
                        // Same selector 0xFF0211, but on id 0x16C00080.
                        SendCanData_ProcSignal(0x16C00080u, 3, u32Val);
                    }
                }
            }
        }

        /*软件短路电流*/
        public void Show0x18F0Data()
        {
            // The same string goes both to this form and to m_EngineeringFrm, so the two views
            // show the same value.
            lbl_ShortCurrValue.Text = SerialUpgrade.m_strShortCirCurr;
            // m_EngineeringFrm is used without a null check, so it must be set before this method
            // runs.
            m_EngineeringFrm.Setlbl_ShortCurrValue(SerialUpgrade.m_strShortCirCurr);
        }

        //软件短路电流
        private void SendMessage0x18F0()
        {
            // Only this form's label is blanked here. The engineering form's label keeps its value
            // until Show0x18F0Data updates it.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint u32Val = 0;
                lbl_ShortCurrValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18F00080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        u32Val = 0xFF0211u;
                        // Id 0x16C10080 is shared with SendMessage0x18F1, which sends selector
                        // 0xFF0212 where this one sends 0xFF0211.
                        SendCanData_ProcSignal(0x16C10080u, 3, u32Val);
                    }
                }
            }
        }

        //电池SOC电压点0配置发送0x171D
        public void SetSocVoltBtnBackColor(int flag, int type)   //type 0x01:0xSOC电压点0 0x02:SOC电压点0持续 0x03:0xSOC电压点100 0x04:SOC电压点100持续
        {
            // A flag of 1 paints the chosen button btnOkColor and any other flag paints it red. A
            // type outside 0x01 to 0x04 changes no button.
            if (type == 0x01)
            {
                if (1 == flag)
                {
                    Btn_Soc0Volt.BackColor = btnOkColor;
                }
                else
                {
                    Btn_Soc0Volt.BackColor = System.Drawing.Color.Red;
                }
            }
            else if (type == 0x02)
            {
                if (1 == flag)
                {
                    Btn_Soc0Time.BackColor = btnOkColor;
                }
                else
                {
                    Btn_Soc0Time.BackColor = System.Drawing.Color.Red;
                }
            }
            else if (type == 0x03)
            {
                if (1 == flag)
                {
                    Btn_Soc100Volt.BackColor = btnOkColor;
                }
                else
                {
                    Btn_Soc100Volt.BackColor = System.Drawing.Color.Red;
                }
            }
            else if (type == 0x04)
            {
                if (1 == flag)
                {
                    Btn_Soc100Time.BackColor = btnOkColor;
                }
                else
                {
                    Btn_Soc100Time.BackColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Only BMS_TYPE_02 over CAN sends this frame. The button colour is still updated on other
        /// BMS types and links, as long as no upgrade step is active.
        /// </summary>
        public void SendMessage0x171D(ushort flag, ushort type) //type 0x01:0xSOC电压点0 0x02:SOC电压点0持续 0x03:0xSOC电压点100 0x04:SOC电压点100持续
        {
            // The buffer is allocated before the upgrade check, and none of its bytes are written
            // before it is sent.
            byte[] data = new byte[8];
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                // flag and type are only used for the button colour; they are not placed in the
                // frame.
                SetSocVoltBtnBackColor(flag, type);
                uint u32Val = 0;
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The frame is sent as a full eight bytes on id 0x171D0080, going directly
                        // through SendCanData.
                        SendCanData(0x171D0080u, data, 8);
                    }
                }
            }
        }
        public void Show0x171DData()
        {
            // The four SOC voltage and time strings from SerialUpgrade are copied across together,
            // one per label.
            lbl_Soc0Volt.Text = SerialUpgrade.m_strSoc0Volt;
            lbl_Soc0Time.Text = SerialUpgrade.m_strSoc0Time;
            lbl_Soc100Volt.Text = SerialUpgrade.m_strSoc100Volt;
            lbl_Soc100Time.Text = SerialUpgrade.m_strSoc100Time;
        }

        /*软件短路时间*/
        public void Show0x18F1Data()
        {
            // As with Show0x18F0Data, the value is mirrored to m_EngineeringFrm.
            lbl_ShortCurrTime.Text = SerialUpgrade.m_strShortCirTime;
            m_EngineeringFrm.Setlbl_ShortCurrTime(SerialUpgrade.m_strShortCirTime);
        }

        //软件短路时间
        private void SendMessage0x18F1()
        {
            // BMS_TYPE_01 reads on its own id 0x18F10080, while BMS_TYPE_02 shares id 0x16C10080
            // with the short-circuit current read.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint  u32Val = 0;
                lbl_ShortCurrTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18F10080u, 4, u32Val);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The selector bytes are 0xFF, 0x02, 0x12. The last byte is what separates
                        // this read from SendMessage0x18F0.
                        u32Val = 0xFF0212u;
                        SendCanData_ProcSignal(0x16C10080u, 3, u32Val);
                    }
                }
            }
        }

        /*提示用户配置成功*/
        public void Show0x181AData(ushort mWParam)
        {
            // mWParam is passed on unchanged, and ShowSetDataAck decides how Btn_0x181AData shows
            // the result.
            ShowSetDataAck(mWParam, Btn_0x181AData);
        }

        /////////////////////////////
        // 在 0x1860 测试ID回复包后 配置这几个发送包

        // 单体OV一级保护
        public void Show0x1860Data(ushort mWParam)
        {
            // The set button is marked first, then the value is requested again on CAN so the form
            // shows what the device now holds.
            ShowSetDataAck(mWParam, Btn_Set_OV1);
            // On the serial link (CommStus 1) no read-back request is sent from here.
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OV1();
            }
        }

        /// <summary>
        /// This is the single exit point for CAN frames in this file. The id passes through
        /// GetCanID before the frame is added to the send buffer, so callers give the id in the
        /// form used throughout this file.
        /// </summary>
        private void SendCanData(uint CanId, byte[] Buf, byte len)
        {
            // The whole chain from m_FatherFrm to m_canDev is dereferenced on every call, so the
            // CAN settings form must exist before any frame is sent.
            m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(CanId), Buf, len);
        }

        /// <summary>
        /// Always sends eight bytes: type in byte 0, then the low 16 bits of u32Val big-endian. For
        /// example, 0x1234 gives the bytes type, 0x12, 0x34. Higher bits are dropped.
        /// </summary>
        private void SendCanData_SocCalibSignal(uint CanId, byte type, uint u32Val)
        {
            byte[] Buf = new byte[8];
            Buf[0] = type;
            // Shifting by 8 and casting keeps bits 8 to 15; the next line keeps bits 0 to 7.
            Buf[1] = (byte)(u32Val >> 8);
            Buf[2] = (byte)u32Val;
            SendCanData(CanId, Buf, 8);
        }

        /// <summary>
        /// Packs the low len bytes of u32Val big-endian at the start of an eight-byte buffer. The
        /// frame length is len, not 8.
        /// </summary>
        private void SendCanData_ProcSignal(uint CanId, byte len, uint u32Val)
        {
            byte[] Buf = new byte[8];
            // Any len other than 1 to 4 leaves the buffer zeroed, and len is still passed on as
            // the frame length.
            if (1 == len)
            {
                Buf[0] = (byte)u32Val;
            }
            else if (2 == len)
            {
                Buf[0] = (byte)(u32Val >> 8);
                Buf[1] = (byte)u32Val;
            }
            else if (3 == len)
            {
                // Example for len 3 with u32Val 0xFF0231: bytes 0xFF, 0x02, 0x31. Byte 0x00 from
                // bits 24 to 31 is not sent.
                Buf[0] = (byte)(u32Val >> 16);
                Buf[1] = (byte)(u32Val >> 8);
                Buf[2] = (byte)u32Val;
            }
            else if (4 == len)
            {
                Buf[0] = (byte)(u32Val >> 24);
                Buf[1] = (byte)(u32Val >> 16);
                Buf[2] = (byte)(u32Val >> 8);
                Buf[3] = (byte)u32Val;
            }
            // len sets the data length, so a one-byte read goes out as a one-byte frame, not eight
            // bytes.
            SendCanData(CanId, Buf, len);
        }

        /// <summary>
        /// Frame layout for BMS_TYPE_02 protection settings: 0xFF, then len, then a combined level
        /// and type byte, then the value big-endian in len bytes. The frame length is len + 3.
        /// </summary>
        private void SendCanData_SpecialProtectParam(uint CanId, eAlarmLevel lv, eAlarmType type, byte len, uint u32Val)
        {
            byte[] Buf = new byte[8];
            // The constant 0xFF in byte 0 matches the first selector byte used by the read
            // requests.
            Buf[0] = 0xff;
            Buf[1] = len;
            // The level goes in the high four bits and the type in the low four. This layout only
            // holds while both enum values stay below 16; otherwise they overlap or overflow the
            // byte.
            Buf[2] = (byte)(((byte)lv) * 16 + ((byte)type));
            // Example with len 2 and u32Val 4200 (0x1068): Buf[3] = 0x10, Buf[4] = 0x68, and the
            // frame is five bytes long.
            if (1 == len)
            {
                Buf[3] = (byte)(u32Val);
            }
            else if (2 == len)
            {
                Buf[3] = (byte)(u32Val >> 8);
                Buf[4] = (byte)(u32Val);
            }
            else if (3 == len)
            {
                Buf[3] = (byte)(u32Val >> 16);
                Buf[4] = (byte)(u32Val >> 8);
                Buf[5] = (byte)(u32Val);
            }
            else if (4 == len)
            {
                Buf[3] = (byte)(u32Val >> 24);
                Buf[4] = (byte)(u32Val >> 16);
                Buf[5] = (byte)(u32Val >> 8);
                Buf[6] = (byte)(u32Val);
            }
            // Three header bytes plus the value bytes. For len 2 this gives five bytes.
            SendCanData(CanId, Buf, (byte)(len + 3));
        }

        /// <summary>
        /// Sets the level-one cell overvoltage. The entered value is sent unscaled and must lie
        /// strictly between 1200 and 5000.
        /// </summary>
        private void Btn_Set_OV1_Click(object sender, EventArgs e)
        {
            // The reset tip is shown on every click, even when the text box is empty or an upgrade
            // is running.
            ShowSetParamerResetTip();
            // An empty box or an active upgrade step ends the click without changing the button
            // colour.
            if ("" != tB_CellOV_OneValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                // Text that does not parse becomes -1 so the range check below rejects it and
                // turns the button red.
                if (!double.TryParse(tB_CellOV_OneValue.Text, out u16Val))
                {
                    u16Val = -1;
                }
                // The button returns to the default colour before validation, so an earlier red or
                // OK colour is cleared.
                Btn_Set_OV1.BackColor = btnDefaultColor;
                // Both ends are exclusive: 1200 and 5000 are rejected, while 1201 and 4999 are
                // accepted.
                if ((u16Val >= 5000) || (u16Val <= 1200))
                {
                    Btn_Set_OV1.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Casting to UInt16 truncates any fraction, so 3650.7 is sent as 3650, in
                        // two big-endian bytes on id 0x18600080.
                        SendCanData_ProcSignal(0x18600080u, 2, (UInt16)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        // On the serial link the value is written to register 0x0130, and the step
                        // records which acknowledgement to expect. BMS_TYPE_01 and BMS_TYPE_02 use
                        // the same register.
                        setItem0x06.RegAddr = 0x0130;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK;
                        // The request is queued, not written straight away. The shared setItem0x06
                        // field is filled and then enqueued.
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // For BMS_TYPE_02 all cell overvoltage settings share id 0x16800080. The
                        // level and type byte says which setting this is.
                        SendCanData_SpecialProtectParam(0x16800080u, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0130;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*电芯OV2 预警电压*/
        public void Show0x1861Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OV2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OV2();
            }
        }

        /// <summary>
        /// Same flow as Btn_Set_OV1_Click and the same 1200 to 5000 range, using CAN id 0x18610080,
        /// register 0x0131, and Lv2 ProtectValue.
        /// </summary>
        private void Btn_Set_OV2_Click(object sender, EventArgs e)
        {
            // This is the only handler here that sets the static FrmMain.actionSourcePage before
            // validating.
            FrmMain.actionSourcePage = 1;
            ShowSetParamerResetTip();
            if ("" != tB_CellOV_TwoValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                if (!double.TryParse(tB_CellOV_TwoValue.Text, out u16Val))
                {
                    u16Val = -1;
                }
                Btn_Set_OV2.BackColor = btnDefaultColor;
                if ((u16Val >= 5000) || (u16Val <= 1200))
                {
                    Btn_Set_OV2.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18610080u, 2, (UInt16)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0131;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x131_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Lv2 with ProtectValue on the shared cell id separates this setting from
                        // the level-one setting, which uses Lv1.
                        SendCanData_SpecialProtectParam(0x16800080u, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0131;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x131_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*电芯OVUR2 预警电压回复*/
        public void Show0x1862Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OVR2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OVR2();
            }
        }

        /// <summary>
        /// Sets the cell overvoltage release value with the same 1200 to 5000 check, using id
        /// 0x18620080, register 0x0132, and Lv2 ReleaseValue.
        /// </summary>
        private void Btn_Set_OVR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_CellOV_TwoRestoreValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                if (!double.TryParse(tB_CellOV_TwoRestoreValue.Text, out u16Val))
                {
                    u16Val = -1;
                }
                Btn_Set_OVR2.BackColor = btnDefaultColor;
                if ((u16Val >= 5000) || (u16Val <= 1200))
                {
                    Btn_Set_OVR2.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18620080u, 2, (UInt16)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0132;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x132_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Shares level Lv2 with OV2; only the type ReleaseValue separates the two
                        // settings.
                        SendCanData_SpecialProtectParam(0x16800080u, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0132;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x132_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*单体OV2 预警时间*/
        public void Show0x1863Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_OVT2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_OVT2();
            }
        }

        /// <summary>
        /// Sets the cell overvoltage delay, using id 0x18630080, register 0x0133, and Lv2
        /// ProtectDelay.
        /// </summary>
        private void Btn_Set_OVT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_CellOV_TwoTime.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                if (!double.TryParse(tB_CellOV_TwoTime.Text, out u16Val))
                {
                    u16Val = -1;
                }
                Btn_Set_OVT2.BackColor = btnDefaultColor;
                // Unlike the voltage checks, the delay range includes both ends: 100 through
                // 65535, the full UInt16 span above 99. A parse failure (-1) is rejected.
                if ((u16Val < 100) || (u16Val > 65535))
                {
                    Btn_Set_OVT2.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18630080u, 2, (UInt16)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0133;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x133_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Lv2 with ProtectDelay on the shared cell id separates the delay from the
                        // value and release settings.
                        SendCanData_SpecialProtectParam(0x16800080u, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0133;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x133_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*电池总压OV1 保护电压*/
        public void Show0x1864Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TOV1);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TOV1();
            }
        }

        /// <summary>
        /// Sets the level-one total voltage. The text is scaled by 10 before sending, so an entry
        /// of 55.2 becomes 552.
        /// </summary>
        private void Btn_Set_TOV1_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SumOV_OneValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                // Scaling happens only after a successful parse, so a parse failure stays at -1
                // and is caught below.
                if (double.TryParse(tB_SumOV_OneValue.Text, out u16Val))
                {
                    u16Val *= 10;
                }
                else
                {
                    u16Val = -1;
                }

                Btn_Set_TOV1.BackColor = btnDefaultColor;
                // The only check here is for a negative value; zero and large values pass.
                if (u16Val < 0)
                {
                    Btn_Set_TOV1.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // With len 2 only the low 16 bits are sent, so the CAN payload matches the
                        // UInt16 written on the serial link for values up to 65535.
                        SendCanData_ProcSignal(0x18640080u, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0138;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x138_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Total voltage settings for BMS_TYPE_02 use id 0x16810080 with the same
                        // level and type byte scheme as the cell settings.
                        SendCanData_SpecialProtectParam(0x16810080u, eAlarmLevel.Lv1, eAlarmType.ProtectValue, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0138;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x138_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*电池总压OV2 预警电压*/
        public void Show0x1865Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TOV2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TOV2();
            }
        }

        /// <summary>
        /// Same scaled-by-10 flow as Btn_Set_TOV1_Click, using id 0x18650080, register 0x0139, and
        /// Lv2 ProtectValue on 0x16810080.
        /// </summary>
        private void Btn_Set_TOV2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SumOV_TwoValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                if (double.TryParse(tB_SumOV_TwoValue.Text, out u16Val))
                {
                    u16Val *= 10;
                }
                else
                {
                    u16Val = -1;
                }

                Btn_Set_TOV2.BackColor = btnDefaultColor;
                if (u16Val < 0)
                {
                    Btn_Set_TOV2.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18650080u, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0139;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x139_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_SpecialProtectParam(0x16810080u, eAlarmLevel.Lv2, eAlarmType.ProtectValue, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x0139;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x139_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*电池总压OV2 预警电压回复*/
        public void Show0x1866Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TOVR2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TOVR2();
            }
        }

        /// <summary>
        /// Sets the total voltage release value, scaled by 10, using id 0x18660080, register
        /// 0x013A, and Lv2 ReleaseValue.
        /// </summary>
        private void Btn_Set_TOVR2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SumOV_TwoRestoreValue.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                if (double.TryParse(tB_SumOV_TwoRestoreValue.Text, out u16Val))
                {
                    // Here the button returns to the default colour only when the parse succeeds.
                    // A failed parse goes straight to red below.
                    u16Val *= 10;
                    Btn_Set_TOVR2.BackColor = btnDefaultColor;
                }
                else
                {
                    u16Val = -1;
                }
                // Anything at zero or above is accepted, such as an entry of 0, which sends 0.
                if (u16Val < 0)
                {
                    Btn_Set_TOVR2.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18660080u, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x013A;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13A_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_SpecialProtectParam(0x16810080u, eAlarmLevel.Lv2, eAlarmType.ReleaseValue, 2, (uint)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x013A;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13A_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*电池总压OV2 预警时间*/
        public void Show0x1867Data(ushort mWParam)
        {
            ShowSetDataAck(mWParam, Btn_Set_TOVT2);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_TOVT2();
            }
        }

        /// <summary>
        /// Sets the total voltage delay, unscaled, with the same 100 to 65535 check as the cell
        /// delay: id 0x18670080, register 0x013B, and Lv2 ProtectDelay.
        /// </summary>
        private void Btn_Set_TOVT2_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            if ("" != tB_SumOV_TwoTime.Text && m_FatherFrm.IsUpgradeStepNull())
            {
                double u16Val;
                // The default colour is restored only on a successful parse. An accepted value
                // keeps that colour when the frame is queued.
                if (double.TryParse(tB_SumOV_TwoTime.Text, out u16Val))
                {
                    Btn_Set_TOVT2.BackColor = btnDefaultColor;
                }
                else
                {
                    u16Val = -1;
                }
                // Both ends are included, and -1 from a failed parse falls below 100.
                if (u16Val < 100 || u16Val > 65535)
                {
                    Btn_Set_TOVT2.BackColor = System.Drawing.Color.Red;
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18670080u, 2, (UInt16)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x013B;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13B_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The range check already limits the value to 65535, so casting to UInt16
                        // before widening does not change it.
                        SendCanData_SpecialProtectParam(0x16810080u, eAlarmLevel.Lv2, eAlarmType.ProtectDelay, 2, (UInt16)u16Val);
                    }
                    else if (FrmMain.CommStus == 1)
                    {
                        setItem0x06.RegAddr = 0x013B;
                        setItem0x06.u16Val = (UInt16)u16Val;
                        setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13B_ACK;
                        m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                    }
                }
            }
        }

        /*电芯UV1 保护电压*/
        public void Show0x1868Data(ushort mWParam)
        {
            // Like the other acknowledge handlers, this marks the set result and then asks for the
            // value again over CAN through SendMessage_UV1.
            ShowSetDataAck(mWParam, Btn_Set_UV1);
            if (FrmMain.CommStus == 2)
            {
                SendMessage_UV1();
            }
        }

    }
}
