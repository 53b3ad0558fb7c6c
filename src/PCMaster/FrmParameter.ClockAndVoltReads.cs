/*
 * Reads and writes a battery protection board's clock and its voltage, current and temperature
 * protection parameters for the parameter form, over CAN (FrmMain.CommStus 2) or a serial Modbus
 * path (CommStus 1). SendMessage_* methods blank one label and queue a read request whose CAN ID
 * and payload depend on FrmMain.m_bmsType. The matching Show0x18xx methods later copy values
 * already held in SerialUpgrade's static string fields onto labels. For BMS_TYPE_01 each frame ID
 * maps to one label and the Show methods ignore their argument; for other types one ID per
 * category is read and a packed bunch/parameter byte picks the label. ShowModbus_0x100Data and
 * ShowModbus_0x178Data replay the Show methods across bunch/parameter pairs, and Show0x181BData
 * compares the board clock with the PC clock and may push the PC time back. The send and click
 * handlers do nothing unless m_FatherFrm.IsUpgradeStepNull() is true; Send0x181ACanFrm leaves that
 * check to its caller.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using PCMaster.Properties;
namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Shows a restart reminder after a parameter write. Any FrmMain.m_lang other than exactly
        /// "en-US", null included, falls to the Chinese branch, which carries the same message and
        /// a Chinese caption.
        /// </summary>
        private void ShowSetParamerResetTip()
        {
            string message, caption;
            if (FrmMain.m_lang == "en-US")
            {
                message = "Please restart the BMS after setting parameter successfully";
                caption = "Tip";
            }
            else
            {
                message = "成功设置参数后请重启保护板";
                caption = "提示";
            }
            FrmMain.ZMessageBox.ShowMessage(caption, message);
        }

        /// <summary>
        /// Refreshes the RTC label from SerialUpgrade.m_Rtc. When the DefaultAutoSyncTime setting
        /// is 1 and the board clock differs from the PC clock by more than five seconds, it also
        /// pushes the PC time to the board. ShowModbus_0x100Data calls this first on both of its
        /// paths.
        /// </summary>
        public void Show0x181BData()
        {
            // Send0x181ACanFrm sends the year as year minus 2000 in one byte. A PC year outside
            // 2000..2099 only raises this warning; the method still goes on to compare the clocks
            // and may still sync.
            if ((DateTime.Now.Year > 2099) || (DateTime.Now.Year < 2000))
            {
                string message;
                if (FrmMain.m_lang == "en-US")
                {
                    message = "Please check the computer date to prevent RTC calibration failure";
                }
                else
                {
                    message = "请检查电脑日期以防RTC校准失败";
                }
                MessageBox.Show(message);
            }
            DateTime dateTime = new DateTime();
            dateTime = DateTime.Now;
            // diff is PC time minus board time, so a positive value means the board is behind.
            // Example: PC at 12:00:07 and board at 12:00:00 gives +7 s, outside the ±5 s window,
            // so a sync follows when the setting is 1. An exact 5 s or −5 s difference does not
            // sync, because both tests are strict.
            TimeSpan diff = dateTime.Subtract(SerialUpgrade.m_Rtc);
            // CommStus 2 is the CAN path, which leads through Btn_0x181AData_Click to
            // Send0x181ACanFrm. Every other value takes the else branch, but the click handler
            // itself only acts on 1 or 2.
            if (FrmMain.CommStus == 2)
            {
                if (((diff.TotalSeconds > 5) || (diff.TotalSeconds < -5)) && (PCMaster.Properties.Settings.Default.DefaultAutoSyncTime == 1))
                {
                    // Reuses the button handler with a placeholder sender, so the automatic sync
                    // goes through the same upgrade-step check as a manual click.
                    Btn_0x181AData_Click(new object(), new EventArgs());
                }
            }
            else
            {
                // On the non-CAN path a sync is considered only while
                // SerialUpgrade.m_strPlatformVer is set. It is skipped for one exact platform
                // string and for any string containing the second marker.
                if (SerialUpgrade.m_strPlatformVer != null)
                {
                    if ((SerialUpgrade.m_strPlatformVer != "BMS-GD230-303E") && (!SerialUpgrade.m_strPlatformVer.Contains("DL_TLSR")))
                    {
                        if (((diff.TotalSeconds > 5) || (diff.TotalSeconds < -5)) && (PCMaster.Properties.Settings.Default.DefaultAutoSyncTime == 1))
                        {
                            // The version is cleared before the sync. Later calls therefore skip
                            // this branch until m_strPlatformVer is non-null again, so a board
                            // whose clock stays off does not get a new sync on every refresh.
                            SerialUpgrade.m_strPlatformVer = null;
                            Btn_0x181AData_Click(new object(), new EventArgs());
                        }
                    }
                }
            }
            // This runs whether or not a sync happened. The label shows the board time last stored
            // in SerialUpgrade.m_Rtc, not the PC time that may just have been sent.
            lbl_RTC.Text = SerialUpgrade.m_Rtc.ToString();
        }

        /// <summary>
        /// Asks the board for its clock over CAN. Only BMS_TYPE_01 and BMS_TYPE_02 are handled;
        /// nothing is sent on the serial path or while an upgrade step is active.
        /// </summary>
        private void SendMessage0x181B()
        {
            if ((FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                || (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02))
            {
                if (FrmMain.CommStus == 2)
                {
                    if (m_FatherFrm.IsUpgradeStepNull())
                    {
                        // The label is blanked before the request so no stale time stays on screen
                        // while the reply is awaited; Show0x181BData writes it again from
                        // SerialUpgrade.m_Rtc.
                        lbl_RTC.Text = "";
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                        {
                            // The read request carries no data (null, length 0). The two board
                            // types differ only in the ID prefix, 0x181B here and 0x161B below.
                            SendCanData(0x181B0080u, null, 0);
                        }
                        else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                        {
                            SendCanData(0x161B0080u, null, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the 6-byte set-clock payload from the PC time, in the order year, month, day,
        /// hour, minute, second, and queues it on the CAN device's send buffer. The raw ID goes
        /// through GetCanID before queuing. A BMS type other than 01 or 02 queues nothing.
        /// </summary>
        private void Send0x181ACanFrm()
        {
            byte[] SendData = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // The payload carries the time one second ahead of the moment it is built. AddSeconds
            // carries into the larger fields: a PC clock at hh:14:59 yields minute byte 15 and
            // second byte 0, and the hour, day, month or year roll over the same way when needed.
            DateTime sendTime = DateTime.Now.AddSeconds(1);

            // The year is sent as an offset from 2000, e.g. 2045 becomes 45. Each cast to byte
            // keeps only the low eight bits in C#'s default unchecked context, so any value that
            // does not fit in 0..255 is wrapped rather than rejected.
            SendData[0] = (byte)(sendTime.Year - 2000);
            SendData[1] = (byte)sendTime.Month;
            SendData[2] = (byte)sendTime.Day;
            SendData[3] = (byte)sendTime.Hour;
            SendData[4] = (byte)sendTime.Minute;
            SendData[5] = (byte)sendTime.Second;
            // Both board types get the same six bytes; only the base ID (0x181A vs 0x161A)
            // differs.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                m_FatherFrm.FrmCommSet.m_CanCommSetFrm.
                    m_canDev.AddFrameToSendBuff(m_FatherFrm.FrmCommSet.m_CanCommSetFrm.
                    m_canDev.GetCanID(0x181A0080u), SendData, 6);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                m_FatherFrm.FrmCommSet.m_CanCommSetFrm.
                    m_canDev.AddFrameToSendBuff(m_FatherFrm.FrmCommSet.m_CanCommSetFrm.
                    m_canDev.GetCanID(0x161A0080u), SendData, 6);
            }
        }

        /// <summary>
        /// Manual set-clock handler, also invoked by Show0x181BData with a placeholder sender. On
        /// CAN (CommStus 2) it queues the time frame directly. On serial (CommStus 1) it first
        /// clears the real-time polling step through SetRealSearchStepNull, waits 500 ms, and then
        /// sends the serial frame. Any other CommStus value does nothing, and both paths need
        /// IsUpgradeStepNull() to be true.
        /// </summary>
        private void Btn_0x181AData_Click(object sender, EventArgs e)
        {
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    Send0x181ACanFrm();
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    // The order is as written: polling is stopped first, then the pause, then the
                    // frame. Thread.Sleep blocks the calling thread; for a button click that is
                    // the UI thread, so the form stops responding for half a second.
                    m_FatherFrm.SetRealSearchStepNull();
                    System.Threading.Thread.Sleep(500);
                    m_FatherFrm.FrmCommSet.Serialport.Send0x123ModbusFrm();
                }
            }
        }

        /// <summary>
        /// Repaints the parameter labels from SerialUpgrade fields. For BMS_TYPE_01 each Show
        /// method is called once with 0, because their type-01 branches ignore the argument; the
        /// 0x18C2..0x18F1 methods take no argument at all. For any other type the clock is shown,
        /// and then the 18 parameterised Show methods are replayed for bunches 1 and 2 and
        /// parameters 1 to 4, giving 8 codes × 18 calls.
        /// </summary>
        public void ShowModbus_0x100Data()
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                Show0x181BData();
                Show0x18B0Data(0);
                Show0x18B1Data(0);
                Show0x18B2Data(0);
                Show0x18B3Data(0);
                Show0x18B4Data(0);
                Show0x18B5Data(0);
                Show0x18B6Data(0);
                Show0x18B7Data(0);
                Show0x18B8Data(0);
                Show0x18B9Data(0);
                Show0x18BAData(0);
                Show0x18BBData(0);
                Show0x18BCData(0);
                Show0x18BDData(0);
                Show0x18BEData(0);
                Show0x18BFData(0);
                Show0x18C0Data(0);
                Show0x18C1Data(0);
                Show0x18C2Data();
                Show0x18C3Data();
                Show0x18C4Data();
                Show0x18C5Data();
                Show0x18C6Data();
                Show0x18C7Data();
                Show0x18C8Data();
                Show0x18C9Data();
                Show0x18CAData();
                Show0x18CBData();
                Show0x18CCData();
                Show0x18CDData();
                Show0x18CEData();
                Show0x18CFData();
                Show0x18D0Data();
                Show0x18D1Data();
                Show0x18D2Data();
                Show0x18D3Data();
                Show0x18D4Data();
                Show0x18D5Data();
                Show0x18D6Data();
                Show0x18D7Data();
                Show0x18D8Data();
                Show0x18D9Data();
                Show0x18DAData();
                Show0x18DBData();
                Show0x18DCData();
                Show0x18DDData();
                Show0x18DEData();
                Show0x18DFData();
                Show0x18E0Data();
                Show0x18E1Data();
                Show0x18E2Data();
                Show0x18E3Data();
                Show0x18E4Data();
                Show0x18E5Data();
                Show0x18E6Data();
                Show0x18E7Data();
                Show0x18E8Data();
                Show0x18E9Data();
                Show0x18EAData();
                Show0x18EBData();
                Show0x18ECData();
                Show0x18EDData();
                Show0x18EEData();
                Show0x18EFData();
                Show0x18F0Data();
                Show0x18F1Data();
            }
            else
            {
                Show0x181BData();
                for (int bunch = 1; bunch <= 2; bunch++)
                {
                    for (int parameter = 1; parameter <= 4; parameter++)
                    {
                        // Packs the bunch into the high nibble and the parameter into the low
                        // nibble. Example: bunch 2, parameter 3 gives (2 << 4) + 3 = 0x23 = 35,
                        // which each Show method splits back into 2 and 3. In Show0x18B0Data
                        // through Show0x18B9Data, bunch 1 matches only parameter 1, and parameter
                        // 4 matches no branch, so those calls leave the labels as they are.
                        UInt16 pLParam = (UInt16)((bunch << 4) + parameter);
                        Show0x18B0Data(pLParam);
                        Show0x18B1Data(pLParam);
                        Show0x18B2Data(pLParam);
                        Show0x18B3Data(pLParam);
                        Show0x18B4Data(pLParam);
                        Show0x18B5Data(pLParam);
                        Show0x18B6Data(pLParam);
                        Show0x18B7Data(pLParam);
                        Show0x18B8Data(pLParam);
                        Show0x18B9Data(pLParam);
                        Show0x18BAData(pLParam);
                        Show0x18BBData(pLParam);
                        Show0x18BCData(pLParam);
                        Show0x18BDData(pLParam);
                        Show0x18BEData(pLParam);
                        Show0x18BFData(pLParam);
                        Show0x18C0Data(pLParam);
                        Show0x18C1Data(pLParam);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same replay as the non-type-01 path of ShowModbus_0x100Data, but only for bunch
        /// 3 and only when the type is exactly BMS_TYPE_02. The outer loop runs once, and the clock
        /// label is not touched here.
        /// </summary>
        public void ShowModbus_0x178Data()
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                for (int bunch = 3; bunch <= 3; bunch++)
                {
                    for (int parameter = 1; parameter <= 4; parameter++)
                    {
                        UInt16 pLParam = (UInt16)((bunch << 4) + parameter);
                        Show0x18B0Data(pLParam);
                        Show0x18B1Data(pLParam);
                        Show0x18B2Data(pLParam);
                        Show0x18B3Data(pLParam);
                        Show0x18B4Data(pLParam);
                        Show0x18B5Data(pLParam);
                        Show0x18B6Data(pLParam);
                        Show0x18B7Data(pLParam);
                        Show0x18B8Data(pLParam);
                        Show0x18B9Data(pLParam);
                        Show0x18BAData(pLParam);
                        Show0x18BBData(pLParam);
                        Show0x18BCData(pLParam);
                        Show0x18BDData(pLParam);
                        Show0x18BEData(pLParam);
                        Show0x18BFData(pLParam);
                        Show0x18C0Data(pLParam);
                        Show0x18C1Data(pLParam);
                    }
                }
            }
        }


        /**电芯过压参数相关
         * **/
        public void Show0x18B0Data(UInt16 mLParam)
        {
            // For BMS_TYPE_01 the argument is ignored and the first-level cell over-voltage label
            // is always filled. For any other type mLParam selects one cell over-voltage label;
            // each call writes at most one label.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_OneValue.Text = SerialUpgrade.m_strOverVoltOne;
            }
            else
            {
                // Only the low byte of mLParam is used: bits 4-7 give the bunch and bits 0-3 the
                // parameter. Example: 0x132 gives bunch 3, parameter 2, because the 0x100 bit is
                // masked away.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                // Bunch 1 has only a value (parameter 1). Bunches 2 and 3 add a time (parameter 2)
                // and a restore value (parameter 3). Any other bunch or parameter, 0 and 4
                // included, changes nothing.
                if (Bunch == 1)
                {
                    if (Parameter == 1)//一级过压
                    {
                        lbl_CellOV_OneValue.Text = SerialUpgrade.m_strOverVoltOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_CellOV_TwoValue.Text = SerialUpgrade.m_strOverVoltTwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_CellOV_TwoTime.Text = SerialUpgrade.m_strOverVoltTwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_CellOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverVoltTwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_CellOV_ThreeValue.Text = SerialUpgrade.m_strOverVoltThree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_CellOV_ThreeTime.Text = SerialUpgrade.m_strOverVoltThreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_CellOV_ThreeRestoreValue.Text = SerialUpgrade.m_strOverVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Re-reads the first-level cell over-voltage threshold. When the upgrade check passes, the
        /// label is cleared even if nothing is sent afterwards (not on CAN, or an unlisted BMS
        /// type). It stays blank until Show0x18B0Data writes it.
        /// </summary>
        private void SendMessage_OV1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                // Type 01 sends this zero value with length 4 on its own ID per parameter. Type 02
                // replaces it with a code and sends length 3 on an ID shared by the whole
                // category.
                UInt32 CAN_Send_Data = 0;
                lbl_CellOV_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B00080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The low byte 0x11 uses the same nibble layout that Show0x18B0Data
                        // decodes: bunch 1, parameter 1, the pair that fills lbl_CellOV_OneValue.
                        // The upper part 0xFF02 is the same in every type-02 request in this
                        // class.
                        CAN_Send_Data = 0xFF0211;
                        SendCanData_ProcSignal(0x16B00080u, 3, CAN_Send_Data);
                    }
                }
            }
        }

        /// <summary>
        /// The same frame number shows different quantities depending on the type. BMS_TYPE_01 gets
        /// the second-level cell over-voltage value. Other types get the pack (sum) over-voltage
        /// labels, with the same bunch and parameter layout as Show0x18B0Data.
        /// </summary>
        public void Show0x18B1Data(UInt16 mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_TwoValue.Text = SerialUpgrade.m_strOverVoltTwo;
            }
            else
            {
                // Same decoding as Show0x18B0Data: high nibble of the low byte is the bunch, low
                // nibble is the parameter.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_SumOV_OneValue.Text = SerialUpgrade.m_strOverSumVoltOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_SumOV_TwoValue.Text = SerialUpgrade.m_strOverSumVoltTwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_SumOV_TwoTime.Text = SerialUpgrade.m_strOverSumVoltTwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_SumOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverSumVoltTwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_SumOV_ThreeValue.Text = SerialUpgrade.m_strOverSumVoltThree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_SumOV_ThreeTime.Text = SerialUpgrade.m_strOverSumVoltThreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_SumOV_ThreeRestoreValue.Text = SerialUpgrade.m_strOverSumVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Type 01 asks on its own ID 0x18B10080. Type 02 stays on the cell over-voltage ID
        /// 0x16B00080 and changes only the code.
        /// </summary>
        private void SendMessage_OV2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_CellOV_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B10080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x21 decodes as bunch 2, parameter 1, which Show0x18B0Data maps to
                        // lbl_CellOV_TwoValue, the label cleared above.
                        CAN_Send_Data = 0xFF0221;
                        SendCanData_ProcSignal(0x16B00080u, 3, CAN_Send_Data);
                    }
                }
            }
        }

        /// <summary>
        /// BMS_TYPE_01 uses this frame for the second-level cell over-voltage restore value. Other
        /// types get the cell under-voltage labels, with the usual value, time and restore layout.
        /// </summary>
        public void Show0x18B2Data(UInt16 mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverVoltTwoRestore;
            }
            else
            {
                // Bunch 1 only has parameter 1. Codes outside bunches 1-3 or parameters 1-3 leave
                // every label unchanged.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_CellUV_OneValue.Text = SerialUpgrade.m_strLessVoltOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_CellUV_TwoValue.Text = SerialUpgrade.m_strLessVoltTwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_CellUV_TwoTime.Text = SerialUpgrade.m_strLessVoltTwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_CellUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessVoltTwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_CellUV_ThreeValue.Text = SerialUpgrade.m_strLessVoltThree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_CellUV_ThreeTime.Text = SerialUpgrade.m_strLessVoltThreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_CellUV_ThreeRestoreValue.Text = SerialUpgrade.m_strLessVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Re-reads the second-level cell over-voltage restore value. On type 01 that is its own
        /// frame, 0x18B2, whose type-01 branch in Show0x18B2Data fills this label.
        /// </summary>
        private void SendMessage_OVR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_CellOV_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B20080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x23 is bunch 2, parameter 3, the restore slot in Show0x18B0Data.
                        CAN_Send_Data = 0xFF0223;
                        SendCanData_ProcSignal(0x16B00080u, 3, CAN_Send_Data);
                    }
                }
            }
        }

        /// <summary>
        /// BMS_TYPE_01 uses this frame for the second-level cell over-voltage time. Other types get
        /// the pack under-voltage labels.
        /// </summary>
        public void Show0x18B3Data(UInt16 mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_TwoTime.Text = SerialUpgrade.m_strOverVoltTwoTime;
            }
            else
            {
                // Decoded the same way as the other Show methods; for example 0x22 lands on
                // lbl_SumUV_TwoTime.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_SumUV_OneValue.Text = SerialUpgrade.m_strLessSumVoltOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_SumUV_TwoValue.Text = SerialUpgrade.m_strLessSumVoltTwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_SumUV_TwoTime.Text = SerialUpgrade.m_strLessSumVoltTwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_SumUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessSumVoltTwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_SumUV_ThreeValue.Text = SerialUpgrade.m_strLessSumVoltThree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_SumUV_ThreeTime.Text = SerialUpgrade.m_strLessSumVoltThreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_SumUV_ThreeRestoreValue.Text = SerialUpgrade.m_strLessSumVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// On type 01 the time is frame 0x18B3 and the restore value is 0x18B2. On type 02 the time
        /// is parameter 2 and the restore value is parameter 3, so the two numberings do not line
        /// up.
        /// </summary>
        private void SendMessage_OVT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_CellOV_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B30080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x22 is bunch 2, parameter 2, the time slot that Show0x18B0Data maps to
                        // lbl_CellOV_TwoTime.
                        CAN_Send_Data = 0xFF0222;
                        SendCanData_ProcSignal(0x16B00080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// Third-level requests exist only for BMS_TYPE_02. On type 01 the label is still cleared
        /// but nothing is sent.
        /// </summary>
        private void SendMessage_OV3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_CellOV_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x31 is bunch 3, parameter 1, mapped by Show0x18B0Data to
                        // lbl_CellOV_ThreeValue.
                        CAN_Send_Data = 0xFF0231;
                        SendCanData_ProcSignal(0x16B00080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// Third-level cell over-voltage restore value; type 02 only. 0x33 decodes as bunch 3,
        /// parameter 3.
        /// </summary>
        private void SendMessage_OVR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_CellOV_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        CAN_Send_Data = 0xFF0233;
                        SendCanData_ProcSignal(0x16B00080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// Third-level cell over-voltage time; type 02 only. 0x32 decodes as bunch 3, parameter 2.
        /// </summary>
        private void SendMessage_OVT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_CellOV_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        CAN_Send_Data = 0xFF0232;
                        SendCanData_ProcSignal(0x16B00080u, 3, CAN_Send_Data);
                    }
                }
            }
        }


        /**充电过流参数相关
         * **/
        public void Show0x18B4Data(UInt16 mLParam)
        {
            // BMS_TYPE_01 uses this frame for the first-level pack over-voltage value. Other types
            // get the charge over-current labels. Current categories have no restore slot, so in
            // bunches 2 and 3 only parameters 1 and 2 match; parameter 3 changes nothing.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_OneValue.Text = SerialUpgrade.m_strOverSumVoltOne;
            }
            else
            {
                // Same nibble split as the other Show methods.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgOC_OneValue.Text = SerialUpgrade.m_strOverChgCurOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgOC_TwoValue.Text = SerialUpgrade.m_strOverChgCurTwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_ChgOC_TwoTime.Text = SerialUpgrade.m_strOverChgCurTwoTime;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgOC_ThreeValue.Text = SerialUpgrade.m_strOverChgCurThree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_ChgOC_ThreeTime.Text = SerialUpgrade.m_strOverChgCurThreeTime;
                    }
                }
            }
        }
        /// <summary>
        /// Re-reads the first-level pack over-voltage value. Type 01 uses its own ID 0x18B40080,
        /// whose type-01 branch in Show0x18B4Data fills this label. Type 02 switches to the
        /// category ID 0x16B10080.
        /// </summary>
        private void SendMessage_TOV1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_SumOV_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B40080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Every type-02 pack over-voltage request shares 0x16B10080 and differs
                        // only in the low code byte. Here 0x11 is bunch 1, parameter 1, which
                        // Show0x18B1Data maps to lbl_SumOV_OneValue.
                        CAN_Send_Data = 0xFF0211;
                        SendCanData_ProcSignal(0x16B10080u, 3, CAN_Send_Data);
                    }
                }
            }
        }



        /**放电过流参数相关
         * **/
        public void Show0x18B5Data(UInt16 mLParam)
        {
            // BMS_TYPE_01 uses this frame for the second-level pack over-voltage value. Other
            // types get the discharge over-current labels, which have the same two-parameter shape
            // as Show0x18B4Data.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_TwoValue.Text = SerialUpgrade.m_strOverSumVoltTwo;
            }
            else
            {
                // Bunch 1 parameter 1 is the first-level value. Bunches 2 and 3 take parameter 1
                // for the value and parameter 2 for the time.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisOC_OneValue.Text = SerialUpgrade.m_strOverDisChgCurOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisOC_TwoValue.Text = SerialUpgrade.m_strOverDisChgCurTwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_DisOC_TwoTime.Text = SerialUpgrade.m_strOverDisChgCurTwoTime;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisOC_ThreeValue.Text = SerialUpgrade.m_strOverDisChgCurThree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_DisOC_ThreeTime.Text = SerialUpgrade.m_strOverDisChgCurThreeTime;
                    }
                }
            }
        }
        /// <summary>
        /// Second-level pack over-voltage value: frame 0x18B5 on type 01, and code 0x21 on the pack
        /// ID on type 02.
        /// </summary>
        private void SendMessage_TOV2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_SumOV_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B50080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x21 is bunch 2, parameter 1, which Show0x18B1Data maps to
                        // lbl_SumOV_TwoValue.
                        CAN_Send_Data = 0xFF0221;
                        SendCanData_ProcSignal(0x16B10080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// BMS_TYPE_01 uses this frame for the second-level pack over-voltage restore value. Other
        /// types get the charge over-temperature labels, which have value, time and restore slots
        /// like the voltage categories.
        /// </summary>
        public void Show0x18B6Data(UInt16 mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverSumVoltTwoRestore;
            }
            else
            {
                // Same nibble split; for example 0x33 selects lbl_ChgOT_ThreeRestoreValue.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgOT_OneValue.Text = SerialUpgrade.m_strOverChgTOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgOT_TwoValue.Text = SerialUpgrade.m_strOverChgTtwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_ChgOT_TwoTime.Text = SerialUpgrade.m_strOverChgTtwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_ChgOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverChgTtwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgOT_ThreeValue.Text = SerialUpgrade.m_strOverChgTthree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_ChgOT_ThreeTime.Text = SerialUpgrade.m_strOverChgTthreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_ChgOT_ThreeRestoreValue.Text = SerialUpgrade.m_strOverChgTthreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Second-level pack over-voltage restore value: frame 0x18B6 on type 01, and code 0x23
        /// (bunch 2, parameter 3) on type 02.
        /// </summary>
        private void SendMessage_TOVR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_SumOV_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B60080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Show0x18B1Data maps bunch 2, parameter 3 to lbl_SumOV_TwoRestoreValue,
                        // the label cleared above.
                        CAN_Send_Data = 0xFF0223;
                        SendCanData_ProcSignal(0x16B10080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// BMS_TYPE_01 uses this frame for the second-level pack over-voltage time. Other types get
        /// the discharge over-temperature labels, with value, time and restore slots.
        /// </summary>
        public void Show0x18B7Data(UInt16 mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_TwoTime.Text = SerialUpgrade.m_strOverSumVoltTwoTime;
            }
            else
            {
                // Same decoding; a bunch of 0 or above 3 falls through every branch.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisOT_OneValue.Text = SerialUpgrade.m_strOverDisChgTOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisOT_TwoValue.Text = SerialUpgrade.m_strOverDisChgTtwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_DisOT_TwoTime.Text = SerialUpgrade.m_strOverDisChgTtwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_DisOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverDisChgTtwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisOT_ThreeValue.Text = SerialUpgrade.m_strOverDisChgTthree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_DisOT_ThreeTime.Text = SerialUpgrade.m_strOverDisChgTthreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_DisOT_ThreeRestoreValue.Text = SerialUpgrade.m_strOverDisChgTthreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Second-level pack over-voltage time: frame 0x18B7 on type 01, and code 0x22 (bunch 2,
        /// parameter 2) on type 02.
        /// </summary>
        private void SendMessage_TOVT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_SumOV_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B70080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // Show0x18B1Data maps bunch 2, parameter 2 to lbl_SumOV_TwoTime.
                        CAN_Send_Data = 0xFF0222;
                        SendCanData_ProcSignal(0x16B10080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// Third-level pack over-voltage value; type 02 only. On type 01 the label is cleared and
        /// nothing is sent.
        /// </summary>
        private void SendMessage_TOV3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_SumOV_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x31 is bunch 3, parameter 1, which Show0x18B1Data maps to
                        // lbl_SumOV_ThreeValue.
                        CAN_Send_Data = 0xFF0231;
                        SendCanData_ProcSignal(0x16B10080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// Third-level pack over-voltage restore value; type 02 only. Code 0x33 is bunch 3,
        /// parameter 3.
        /// </summary>
        private void SendMessage_TOVR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_SumOV_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        CAN_Send_Data = 0xFF0233;
                        SendCanData_ProcSignal(0x16B10080u, 3, CAN_Send_Data);
                    }
                }
            }
        }
        /// <summary>
        /// Third-level pack over-voltage time; type 02 only. Code 0x32 is bunch 3, parameter 2.
        /// </summary>
        private void SendMessage_TOVT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_SumOV_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        CAN_Send_Data = 0xFF0232;
                        SendCanData_ProcSignal(0x16B10080u, 3, CAN_Send_Data);
                    }
                }
            }
        }


        /// <summary>
        /// BMS_TYPE_01 uses this frame for the first-level cell under-voltage value. Other types
        /// get the charge under-temperature labels, with value, time and restore slots.
        /// </summary>
        public void Show0x18B8Data(UInt16 mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellUV_OneValue.Text = SerialUpgrade.m_strLessVoltOne;
            }
            else
            {
                // Same nibble split as the other Show methods.
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgUT_OneValue.Text = SerialUpgrade.m_strLessChgTOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgUT_TwoValue.Text = SerialUpgrade.m_strLessChgTtwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_ChgUT_TwoTime.Text = SerialUpgrade.m_strLessChgTtwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_ChgUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessChgTtwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_ChgUT_ThreeValue.Text = SerialUpgrade.m_strLessChgTthree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_ChgUT_ThreeTime.Text = SerialUpgrade.m_strLessChgTthreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_ChgUT_ThreeRestoreValue.Text = SerialUpgrade.m_strLessChgTthreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Re-reads the first-level cell under-voltage value. Type 01 uses frame 0x18B8. Type 02
        /// uses the cell under-voltage ID 0x16B20080.
        /// </summary>
        private void SendMessage_UV1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                UInt32 CAN_Send_Data = 0;
                lbl_CellUV_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        SendCanData_ProcSignal(0x18B80080u, 4, CAN_Send_Data);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x11 is bunch 1, parameter 1, which Show0x18B2Data maps to
                        // lbl_CellUV_OneValue.
                        CAN_Send_Data = 0xFF0211;
                        SendCanData_ProcSignal(0x16B20080u, 3, CAN_Send_Data);
                    }
                }
            }
        }



        /// <summary>
        /// BMS_TYPE_01 uses this frame for the second-level cell under-voltage value. Other types
        /// get the discharge under-temperature labels, decoded like the rest.
        /// </summary>
        public void Show0x18B9Data(UInt16 mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellUV_TwoValue.Text = SerialUpgrade.m_strLessVoltTwo;
            }
            else
            {
                Byte Bunch = (Byte)((mLParam & 0xff) >> 4);
                Byte Parameter = (Byte)(mLParam & 0x0f);
                // Bunch 1 reacts only to parameter 1. Bunches 2 and 3 react to parameters 1 to 3,
                // and anything else leaves the labels unchanged.
                if (Bunch == 1)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisUT_OneValue.Text = SerialUpgrade.m_strLessDisChgTOne;
                    }
                }
                else if (Bunch == 2)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisUT_TwoValue.Text = SerialUpgrade.m_strLessDisChgTtwo;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_DisUT_TwoTime.Text = SerialUpgrade.m_strLessDisChgTtwoTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_DisUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessDisChgTtwoRestore;
                    }
                }
                else if (Bunch == 3)
                {
                    if (Parameter == 1)
                    {
                        lbl_DisUT_ThreeValue.Text = SerialUpgrade.m_strLessDisChgTthree;
                    }
                    else if (Parameter == 2)
                    {
                        lbl_DisUT_ThreeTime.Text = SerialUpgrade.m_strLessDisChgTthreeTime;
                    }
                    else if (Parameter == 3)
                    {
                        lbl_DisUT_ThreeRestoreValue.Text = SerialUpgrade.m_strLessDisChgTthreeRestore;
                    }
                }
            }
        }
    }
}
