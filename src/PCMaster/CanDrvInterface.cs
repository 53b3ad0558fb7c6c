/*
 * Decodes the payloads of received CAN frames into shared static fields on SerialUpgrade and
 * UpgradeProtrol, then notifies a window by posting a numbered message to UpgradeProtrol.m_hwnd
 * through Win32API.PostMessage. Each Parse method takes one CANMSG, logs the time and the payload
 * in hex, and reads fixed byte positions of msg.Data, so a payload shorter than the highest index
 * a method reads throws IndexOutOfRangeException. Multi-frame text values use Data[0] as a part
 * number: each part fills its own static field, and only the last part joins them and posts the
 * message. Parse0x1839 builds one history event record from a numbered frame sequence, keeps a
 * running byte checksum that its 0x12 frame checks, and ends the read on an 0xFF frame.
 * PostMessage only queues the message, so the window reads the static fields when it handles it,
 * not when it is posted.
 */
using System;

namespace PCMaster
{
    /// <summary>
    /// 接口卡信息
    /// </summary>
    public partial class CanDrvInterface
    {
        /// <summary>
        /// Builds a serial code from five numbered parts. Data[0] selects the part and Data[1..7]
        /// supply its characters, each byte cast to the char with the same code (0 to 255), so zero
        /// bytes stay in the string as U+0000. Parts 1 to 4 carry 7 characters each and part 5
        /// carries 2, so m_strSNcode is 30 characters long. Any part number outside 1..5 is ignored
        /// without a log beyond the payload dump.
        /// </summary>
        public void Parse0x1833(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1833 " + BitConverter.ToString(msg.Data));
            // The part fields keep their values between calls. Parts 1 to 4 must arrive before
            // part 5, because part 5 joins whatever the fields hold at that moment, which includes
            // text from an earlier read if a part was skipped.
            if (msg.Data[0] == 1)
            {
                SerialUpgrade.m_strSNcode1 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 2)
            {
                SerialUpgrade.m_strSNcode2 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 3)
            {
                SerialUpgrade.m_strSNcode3 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 4)
            {
                SerialUpgrade.m_strSNcode4 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 5)
            {
                // The last part uses only Data[1] and Data[2]; Data[3..7] are not read.
                SerialUpgrade.m_strSNcode5 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString();
                SerialUpgrade.m_strSNcode = SerialUpgrade.m_strSNcode1 +
                                            SerialUpgrade.m_strSNcode2 +
                                            SerialUpgrade.m_strSNcode3 +
                                            SerialUpgrade.m_strSNcode4 +
                                            SerialUpgrade.m_strSNcode5;
                // Posted only after the joined code is stored, so the handler sees the full 30
                // characters; both message parameters are 0.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1193, 0, 0);
            }
        }

        /// <summary>
        /// Stores nothing and passes the first payload byte to the window as wParam of message
        /// 1194, with lParam 0.
        /// </summary>
        public void Parse0x1834(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1834 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1194, (int)(msg.Data[0]), 0);
        }

        /// <summary>
        /// Builds a battery code from five numbered parts in Data[0], each carrying 7 characters
        /// from Data[1..7] cast byte to char, so m_strBatCode is 35 characters long. As with the
        /// serial code, parts 1 to 4 must come before part 5, which joins the current part fields
        /// and notifies the window.
        /// </summary>
        public void Parse0x1835(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1835 " + BitConverter.ToString(msg.Data));
            if (msg.Data[0] == 1)
            {
                SerialUpgrade.m_strBatCode1 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 2)
            {
                SerialUpgrade.m_strBatCode2 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 3)
            {
                SerialUpgrade.m_strBatCode3 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 4)
            {
                SerialUpgrade.m_strBatCode4 = ((Char)(msg.Data[1])).ToString()
                                           + ((Char)(msg.Data[2])).ToString()
                                           + ((Char)(msg.Data[3])).ToString()
                                           + ((Char)(msg.Data[4])).ToString()
                                           + ((Char)(msg.Data[5])).ToString()
                                           + ((Char)(msg.Data[6])).ToString()
                                           + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 5)
            {
                SerialUpgrade.m_strBatCode5 = ((Char)(msg.Data[1])).ToString()
                                            + ((Char)(msg.Data[2])).ToString()
                                            + ((Char)(msg.Data[3])).ToString()
                                            + ((Char)(msg.Data[4])).ToString()
                                            + ((Char)(msg.Data[5])).ToString()
                                            + ((Char)(msg.Data[6])).ToString()
                                            + ((Char)(msg.Data[7])).ToString();
                // All five parts are full 7-character parts here, unlike the serial code, whose
                // last part has 2 characters.
                SerialUpgrade.m_strBatCode = SerialUpgrade.m_strBatCode1 +
                                            SerialUpgrade.m_strBatCode2 +
                                            SerialUpgrade.m_strBatCode3 +
                                            SerialUpgrade.m_strBatCode4 +
                                            SerialUpgrade.m_strBatCode5;
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1195, 0, 0);
            }
        }

        /// <summary>
        /// Passes Data[0] as wParam of message 1196 and stores nothing.
        /// </summary>
        public void Parse0x1836(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1836 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1196, (int)(msg.Data[0]), 0);
        }

        /// <summary>
        /// Builds the IP text from seven numbered parts. Parts 1 to 6 carry 7 characters from
        /// Data[1..7] and part 7 carries 6 from Data[1..6], so m_IP is 48 characters long. Part 7
        /// must come last because it joins the part fields and posts message 1197.
        /// </summary>
        public void Parse0x1837(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1837 " + BitConverter.ToString(msg.Data));
            if (msg.Data[0] == 1)
            {
                SerialUpgrade.m_IP1 = ((Char)(msg.Data[1])).ToString()
                                    + ((Char)(msg.Data[2])).ToString()
                                    + ((Char)(msg.Data[3])).ToString()
                                    + ((Char)(msg.Data[4])).ToString()
                                    + ((Char)(msg.Data[5])).ToString()
                                    + ((Char)(msg.Data[6])).ToString()
                                    + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 2)
            {
                SerialUpgrade.m_IP2 = ((Char)(msg.Data[1])).ToString()
                                    + ((Char)(msg.Data[2])).ToString()
                                    + ((Char)(msg.Data[3])).ToString()
                                    + ((Char)(msg.Data[4])).ToString()
                                    + ((Char)(msg.Data[5])).ToString()
                                    + ((Char)(msg.Data[6])).ToString()
                                    + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 3)
            {
                SerialUpgrade.m_IP3 = ((Char)(msg.Data[1])).ToString()
                                    + ((Char)(msg.Data[2])).ToString()
                                    + ((Char)(msg.Data[3])).ToString()
                                    + ((Char)(msg.Data[4])).ToString()
                                    + ((Char)(msg.Data[5])).ToString()
                                    + ((Char)(msg.Data[6])).ToString()
                                    + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 4)
            {
                SerialUpgrade.m_IP4 = ((Char)(msg.Data[1])).ToString()
                                    + ((Char)(msg.Data[2])).ToString()
                                    + ((Char)(msg.Data[3])).ToString()
                                    + ((Char)(msg.Data[4])).ToString()
                                    + ((Char)(msg.Data[5])).ToString()
                                    + ((Char)(msg.Data[6])).ToString()
                                    + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 5)
            {
                SerialUpgrade.m_IP5 = ((Char)(msg.Data[1])).ToString()
                                    + ((Char)(msg.Data[2])).ToString()
                                    + ((Char)(msg.Data[3])).ToString()
                                    + ((Char)(msg.Data[4])).ToString()
                                    + ((Char)(msg.Data[5])).ToString()
                                    + ((Char)(msg.Data[6])).ToString()
                                    + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 6)
            {
                SerialUpgrade.m_IP6 = ((Char)(msg.Data[1])).ToString()
                                   + ((Char)(msg.Data[2])).ToString()
                                   + ((Char)(msg.Data[3])).ToString()
                                   + ((Char)(msg.Data[4])).ToString()
                                   + ((Char)(msg.Data[5])).ToString()
                                   + ((Char)(msg.Data[6])).ToString()
                                   + ((Char)(msg.Data[7])).ToString();
            }
            else if (msg.Data[0] == 7)
            {
                // Data[7] of part 7 is not read, which is why this part is one character shorter.
                SerialUpgrade.m_IP7 = ((Char)(msg.Data[1])).ToString()
                                   + ((Char)(msg.Data[2])).ToString()
                                   + ((Char)(msg.Data[3])).ToString()
                                   + ((Char)(msg.Data[4])).ToString()
                                   + ((Char)(msg.Data[5])).ToString()
                                   + ((Char)(msg.Data[6])).ToString();
                SerialUpgrade.m_IP = SerialUpgrade.m_IP1 +
                                    SerialUpgrade.m_IP2 +
                                    SerialUpgrade.m_IP3 +
                                    SerialUpgrade.m_IP4 +
                                    SerialUpgrade.m_IP5 +
                                    SerialUpgrade.m_IP6 +
                                    SerialUpgrade.m_IP7;

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1197, 0, 0);
            }
        }

        /// <summary>
        /// The payload is only logged; message 1198 carries no value in either parameter.
        /// </summary>
        public void Parse0x1838(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1838 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1198, 0, 0);
        }

        /// <summary>
        /// Decodes one frame of a history event record. Data[0] is the frame index and Data[1..7]
        /// carry the fields. Every frame from 0x00 to 0x11 adds its seven data bytes to
        /// m_s1839Data.crc_sum, 0x12 checks that sum, and 0xFF marks the end of the read. Several
        /// fields are split across two frames, so frames of one record must be handled in index
        /// order.
        /// </summary>
        public void Parse0x1839(CANMSG msg)
        {
            string dataStr = BitConverter.ToString(msg.Data);
            // Unlike the other handlers, this one logs every frame with its message id in hex, not
            // only the payload.
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " CAN Rec ---- Id: " + Convert.ToString(msg.MsgID, 16) + " ,Data: " + dataStr);

            // Indices not listed fall through to default and add nothing to the checksum.
            switch (msg.Data[0])
            {
                case 0x00:
                    {
                        // Frame 0 assigns the sum instead of adding to it, which restarts the
                        // checksum for a new record; bytes from any frame handled before it are
                        // dropped from the sum.
                        UpgradeProtrol.m_s1839Data.crc_sum = msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1839 " + BitConverter.ToString(msg.Data));
			 //日志功能该用2000年后，所以数据的年份基础要改为2000
			 UpgradeProtrol.m_s1839Data.err_time = Convert.ToString((int)msg.Data[0x01]+2000) + "/" + Convert.ToString(msg.Data[0x02]) + "/" + Convert.ToString(msg.Data[0x03]) + " " + Convert.ToString(msg.Data[0x04]) + ":" + Convert.ToString(msg.Data[0x05]) + ":" + Convert.ToString(msg.Data[0x06]);       //数据的年份基础
                        // err_time was built from Data[1..6], with 2000 added to the year byte and
                        // no zero padding, so a minute byte of 7 prints as 7. err_id starts as
                        // just the low byte; frame 1 may add high bits.
                        UpgradeProtrol.m_s1839Data.err_id = msg.Data[0x07];
                        break;
                    }

                case 0x01:
                    {
                        // Adds this frame's bytes to the running checksum; each later data frame
                        // does the same.
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // BMS_TYPE_02 时故障码需要加上高位
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                        {
                            // For this BMS type, the high nibble of Data[1] becomes bits 8 to 11
                            // of err_id: Data[1] = 0x31 adds 0x300, so an err_id of 0x25 from
                            // frame 0 becomes 0x325. This relies on frame 0 having set err_id
                            // first.
                            UpgradeProtrol.m_s1839Data.err_id += Convert.ToUInt16((msg.Data[0x01] >> 4) << 8);
                        }
                        // The low nibble of the same byte gives the error state: 0 is off, 1 is
                        // on, and any other value leaves the state empty. With 0x31 the low nibble
                        // is 1, so the state is on.
                        if (msg.Data[0x01] % 16 == 0)
                        {
                           UpgradeProtrol.m_s1839Data.err_state = MultiLanguage.error_state_off;
                        }
                        else if (msg.Data[0x01] % 16 == 1)
                        {
                            UpgradeProtrol.m_s1839Data.err_state = MultiLanguage.error_state_on;
                        }
                        else
                        {
                            UpgradeProtrol.m_s1839Data.err_state = string.Empty;
                        }
                        // Big-endian 16-bit value in tenths: bytes 0x01 0xF4 give 500, stored as
                        // 50.0.
                        UpgradeProtrol.m_s1839Data.sum_volt = Convert.ToUInt16((msg.Data[0x02] << 8) + msg.Data[0x03]) / 10.0F;
                        // The raw 16-bit value is offset by 30000 and cast to long before
                        // subtracting, so the result can be negative: raw 30150 gives 15.0 and raw
                        // 29900 gives -10.0.
                        UpgradeProtrol.m_s1839Data.sys_curr = ((long)(Convert.ToUInt16((msg.Data[0x04] << 8) + msg.Data[0x05])) - 30000) / 10.0F;
                        // State of charge is also in tenths: raw 655 gives 65.5.
                        UpgradeProtrol.m_s1839Data.soc = Convert.ToUInt16((msg.Data[0x06] << 8) + msg.Data[0x07]) / 10.0F;
                        break;
                    }

                case 0x02:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // Bit 0 of Data[1] is the charge MOS state and bit 1 is the discharge MOS
                        // state; the other bits are not read.
                        if ((msg.Data[0x01] & 0x01) == 0x01)
                        {
                            UpgradeProtrol.m_s1839Data.chg_mos_state = "ON";
                        }
                        else
                        {
                            UpgradeProtrol.m_s1839Data.chg_mos_state = "OFF";
                        }

                        if ((msg.Data[0x01] & 0x02) == 0x02)
                        {
                            UpgradeProtrol.m_s1839Data.dischg_mos_state = "ON";
                        }
                        else
                        {
                            UpgradeProtrol.m_s1839Data.dischg_mos_state = "OFF";
                        }

                        // Cell voltages are big-endian values in thousandths: 0x0C 0xE4 is 3300,
                        // stored as 3.3. The cell numbers in Data[4] and Data[7] are stored as raw
                        // bytes.
                        UpgradeProtrol.m_s1839Data.max_cell_v = Convert.ToUInt16((msg.Data[0x02] << 8) + msg.Data[0x03]) / 1000.0F;
                        UpgradeProtrol.m_s1839Data.max_cell_v_no = msg.Data[0x04];
                        UpgradeProtrol.m_s1839Data.min_cell_v = Convert.ToUInt16((msg.Data[0x05] << 8) + msg.Data[0x06]) / 1000.0F;
                        UpgradeProtrol.m_s1839Data.min_cell_v_no = msg.Data[0x07];
                        break;
                    }

                case 0x03:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // Temperatures are sent with an offset of 40, so a byte of 65 means 25 and
                        // a byte of 0 means -40.
                        UpgradeProtrol.m_s1839Data.max_t = msg.Data[0x01] - 40;
                        UpgradeProtrol.m_s1839Data.max_t_no = msg.Data[0x02];
                        UpgradeProtrol.m_s1839Data.min_t = msg.Data[0x03] - 40;
                        UpgradeProtrol.m_s1839Data.min_t_no = msg.Data[0x04];
                        UpgradeProtrol.m_s1839Data.err_code = msg.Data[0x05];
                        // The first errorVolt entry comes from the last two bytes of this frame.
                        UpgradeProtrol.errorVolt[0] = Convert.ToUInt16((msg.Data[0x06] << 8) + msg.Data[0x07]) / 1000.0F;
                        break;
                    }

                case 0x04:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // From frame 4 to frame 0x0C the errorVolt values are packed back to back
                        // as big-endian pairs. A value whose high byte falls on Data[7] of one
                        // frame gets its low byte from Data[1] of the next frame.
                        UpgradeProtrol.errorVolt[1] = Convert.ToUInt16((msg.Data[0x01] << 8) + msg.Data[0x02]) / 1000.0F;
                        UpgradeProtrol.errorVolt[2] = Convert.ToUInt16((msg.Data[0x03] << 8) + msg.Data[0x04]) / 1000.0F;
                        UpgradeProtrol.errorVolt[3] = Convert.ToUInt16((msg.Data[0x05] << 8) + msg.Data[0x06]) / 1000.0F;
                        // Only the high byte is available here: a high byte of 0x0C stores
                        // 3072/1000 = 3.072 until frame 5 adds the low byte.
                        UpgradeProtrol.errorVolt[4] = Convert.ToUInt16((msg.Data[0x07] << 8)) / 1000.0F;
                        break;
                    }

                case 0x05:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // Adds the low byte left over from frame 4: with 0x0C there and 0xE4 here,
                        // 3.072 + 0.228 gives 3.3. Frame 4 must be handled first, or the addition
                        // lands on a stale value.
                        UpgradeProtrol.errorVolt[4] += Convert.ToUInt16(msg.Data[0x01]) / 1000.0F;
                        UpgradeProtrol.errorVolt[5] = Convert.ToUInt16((msg.Data[0x02] << 8) + msg.Data[0x03]) / 1000.0F;
                        UpgradeProtrol.errorVolt[6] = Convert.ToUInt16((msg.Data[0x04] << 8) + msg.Data[0x05]) / 1000.0F;
                        UpgradeProtrol.errorVolt[7] = Convert.ToUInt16((msg.Data[0x06] << 8) + msg.Data[0x07]) / 1000.0F;
                        break;
                    }

                case 0x06:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        UpgradeProtrol.errorVolt[8] = Convert.ToUInt16((msg.Data[0x01] << 8) + msg.Data[0x02]) / 1000.0F;
                        UpgradeProtrol.errorVolt[9] = Convert.ToUInt16((msg.Data[0x03] << 8) + msg.Data[0x04]) / 1000.0F;
                        UpgradeProtrol.errorVolt[10] = Convert.ToUInt16((msg.Data[0x05] << 8) + msg.Data[0x06]) / 1000.0F;
                        // Same split as in frame 4: entry 11 gets its high byte here and its low
                        // byte from frame 7.
                        UpgradeProtrol.errorVolt[11] = Convert.ToUInt16((msg.Data[0x07] << 8)) / 1000.0F;
                        break;
                    }

                case 0x07:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // Completes entry 11 with the low byte, so frame 6 must come before this
                        // frame.
                        UpgradeProtrol.errorVolt[11] += Convert.ToUInt16(msg.Data[0x01]) / 1000.0F;
                        UpgradeProtrol.errorVolt[12] = Convert.ToUInt16((msg.Data[0x02] << 8) + msg.Data[0x03]) / 1000.0F;
                        UpgradeProtrol.errorVolt[13] = Convert.ToUInt16((msg.Data[0x04] << 8) + msg.Data[0x05]) / 1000.0F;
                        UpgradeProtrol.errorVolt[14] = Convert.ToUInt16((msg.Data[0x06] << 8) + msg.Data[0x07]) / 1000.0F;
                        break;
                    }

                case 0x08:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        UpgradeProtrol.errorVolt[15] = Convert.ToUInt16((msg.Data[0x01] << 8) + msg.Data[0x02]) / 1000.0F;
                        UpgradeProtrol.errorVolt[16] = Convert.ToUInt16((msg.Data[0x03] << 8) + msg.Data[0x04]) / 1000.0F;
                        UpgradeProtrol.errorVolt[17] = Convert.ToUInt16((msg.Data[0x05] << 8) + msg.Data[0x06]) / 1000.0F;
                        // Entry 18 is split the same way and is finished by frame 9.
                        UpgradeProtrol.errorVolt[18] = Convert.ToUInt16((msg.Data[0x07] << 8)) / 1000.0F;
                        break;
                    }

                case 0x09:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // Completes entry 18. The last two values in this frame go to the slots
                        // indexed by the named constants VCI_USBCAN_E_U and VCI_USBCAN_2E_U.
                        UpgradeProtrol.errorVolt[18] += Convert.ToUInt16(msg.Data[0x01]) / 1000.0F;
                        UpgradeProtrol.errorVolt[19] = Convert.ToUInt16((msg.Data[0x02] << 8) + msg.Data[0x03]) / 1000.0F;
                        UpgradeProtrol.errorVolt[VCI_USBCAN_E_U] = Convert.ToUInt16((msg.Data[0x04] << 8) + msg.Data[0x05]) / 1000.0F;
                        UpgradeProtrol.errorVolt[VCI_USBCAN_2E_U] = Convert.ToUInt16((msg.Data[0x06] << 8) + msg.Data[0x07]) / 1000.0F;
                        break;
                    }

                case 0x0A:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        UpgradeProtrol.errorVolt[22] = Convert.ToUInt16((msg.Data[0x01] << 8) + msg.Data[0x02]) / 1000.0F;
                        UpgradeProtrol.errorVolt[23] = Convert.ToUInt16((msg.Data[0x03] << 8) + msg.Data[0x04]) / 1000.0F;
                        UpgradeProtrol.errorVolt[24] = Convert.ToUInt16((msg.Data[0x05] << 8) + msg.Data[0x06]) / 1000.0F;
                        // Entry 25 gets its high byte here and is finished by frame 0x0B.
                        UpgradeProtrol.errorVolt[25] = Convert.ToUInt16((msg.Data[0x07] << 8)) / 1000.0F;
                        break;
                    }

                case 0x0B:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // Completes entry 25 from Data[1], so frame 0x0A must come before this
                        // frame.
                        UpgradeProtrol.errorVolt[25] += Convert.ToUInt16(msg.Data[0x01]) / 1000.0F;
                        UpgradeProtrol.errorVolt[26] = Convert.ToUInt16((msg.Data[0x02] << 8) + msg.Data[0x03]) / 1000.0F;
                        UpgradeProtrol.errorVolt[27] = Convert.ToUInt16((msg.Data[0x04] << 8) + msg.Data[0x05]) / 1000.0F;
                        UpgradeProtrol.errorVolt[28] = Convert.ToUInt16((msg.Data[0x06] << 8) + msg.Data[0x07]) / 1000.0F;
                        break;
                    }

                case 0x0C:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        UpgradeProtrol.errorVolt[29] = Convert.ToUInt16((msg.Data[0x01] << 8) + msg.Data[0x02]) / 1000.0F;
                        UpgradeProtrol.errorVolt[30] = Convert.ToUInt16((msg.Data[0x03] << 8) + msg.Data[0x04]) / 1000.0F;
                        UpgradeProtrol.errorVolt[31] = Convert.ToUInt16((msg.Data[0x05] << 8) + msg.Data[0x06]) / 1000.0F;
                        // After three more voltages, Data[7] starts the temperature array, offset
                        // by 40 and held as a signed 16-bit value, so a byte of 0 gives -40.
                        UpgradeProtrol.errorTemp[0] = Convert.ToInt16(msg.Data[0x07] - 40);
                        break;
                    }

                case 0x0D:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // The remaining temperatures, the MOS and board temperatures use the same
                        // offset of 40.
                        UpgradeProtrol.errorTemp[1] = Convert.ToInt16(msg.Data[0x01] - 40);
                        UpgradeProtrol.errorTemp[2] = Convert.ToInt16(msg.Data[0x02] - 40);
                        UpgradeProtrol.errorTemp[3] = Convert.ToInt16(msg.Data[0x03] - 40);
                        UpgradeProtrol.m_s1839Data.mos_t = msg.Data[0x04] - 40;
                        UpgradeProtrol.m_s1839Data.board_t = msg.Data[0x05] - 40;
                        // State of health is a big-endian value in tenths: raw 1000 gives 100.0.
                        UpgradeProtrol.m_s1839Data.soh = Convert.ToUInt16((msg.Data[0x06] << 8) + msg.Data[0x07]) / 10.0F;
                        break;
                    }

                case 0x0E:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // The parameter address is a big-endian 16-bit value from Data[1..2].
                        UpgradeProtrol.m_s1839Data.parameter_address = Convert.ToUInt16((msg.Data[0x01] << 8) + msg.Data[0x02]);
                        // The parameter value is a big-endian 32-bit value from Data[3..6]: bytes
                        // 00 00 01 F4 give 500.
                        UpgradeProtrol.m_s1839Data.parameter_value = Convert.ToUInt32((uint)(msg.Data[0x03] << 24) + (msg.Data[0x04] << 16) + (msg.Data[0x05] << 8) + msg.Data[0x06]);
                        // parameter_result first holds only the top byte of a value whose other
                        // three bytes arrive in frame 0x0F.
                        UpgradeProtrol.m_s1839Data.parameter_result = msg.Data[0x07];
                        break;
                    }

                case 0x0F:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        // Shifts the byte kept from frame 0x0E into the top 8 bits and appends
                        // Data[1..3]: a kept 0x01 with bytes 02 03 04 gives 0x01020304. Only the
                        // low byte of the previous result is kept, so frame 0x0E must come
                        // directly before this frame. Data[4..7] only count toward the checksum.
                        UpgradeProtrol.m_s1839Data.parameter_result = Convert.ToUInt32((uint)((byte)UpgradeProtrol.m_s1839Data.parameter_result << 24) + (msg.Data[0x01] << 16) + (msg.Data[0x02] << 8) + msg.Data[0x03]);
                        break;
                    }

                case 0x10:
                    {
                        // Frames 0x10 and 0x11 carry no decoded fields; their bytes only count
                        // toward the checksum.
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        break;
                    }

                case 0x11:
                    {
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01] + msg.Data[0x02] + msg.Data[0x03] + msg.Data[0x04] + msg.Data[0x05] + msg.Data[0x06] + msg.Data[0x07];
                        break;
                    }

                case 0x12:
                    {
                        // Only Data[1] is added here, because Data[2] holds the expected checksum.
                        UpgradeProtrol.m_s1839Data.crc_sum += msg.Data[0x01];
                        // Only the low 8 bits of the running sum are compared: a total of 0x1234
                        // matches an expected byte of 0x34.
                        if ((byte)UpgradeProtrol.m_s1839Data.crc_sum == msg.Data[0x02])
                        {
                            // On a match the record is flagged for saving, and both the read
                            // timeout and the checksum failure count restart from 0.
                            UpgradeProtrol.m_s1839Data.save_enable = 0x01;
                            UpgradeProtrol.m_s1839Data.read_timeout = 0;
                            UpgradeProtrol.m_s1839Data.checkSumCnt = 0;
                            Console.WriteLine(string.Format("==================>历史事件接收成功{0}", UpgradeProtrol.m_s1839Data.row_cnt));
                        }
                        else
                        {
                            // On a mismatch nothing is flagged for saving and the failure count
                            // grows by one, so repeated failures can be counted elsewhere.
                            UpgradeProtrol.m_s1839Data.checkSumCnt++;
                            Console.WriteLine(string.Format("==================>校验和错误===》历史事件接收失败{0}", UpgradeProtrol.m_s1839Data.row_cnt));
                        }
                        // The sum is cleared on both paths, so the next record starts from 0 even
                        // if its frame 0 is missing.
                        UpgradeProtrol.m_s1839Data.crc_sum = 0;
                        break;
                    }

                case 0xFF:
                    {
                        // 接收完成
                        UpgradeProtrol.m_s1839Data.read_end = 0x01;
                        // read_end is set before the search moves on to the SEARCH_ID_CAN_0x400
                        // step, so code that reacts to the step change sees the read as finished.
                        m_frmCanCommSet.SetRealSearchStep(E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400);
                        break;
                    }
                // Unknown frame indices are ignored and leave the checksum unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Passes Data[0] as wParam of message 1202 without storing it.
        /// </summary>
        public void Parse0x183C(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x183C " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1202, (int)(msg.Data[0]), 0);
        }

        /// <summary>
        /// Passes Data[0] as wParam of message 1205 without storing it.
        /// </summary>
        public void Parse0x183F(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x183F " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1205, (int)(msg.Data[0]), 0);
        }

        public void Parse0x1840(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1840 " + BitConverter.ToString(msg.Data));

            // The byte is stored before the message is posted, so the handler for message 1206
            // reads it from m_strCanRes rather than from the message parameters.
            SerialUpgrade.m_strCanRes = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1206, 0, 0);
        }

        /// <summary>
        /// Passes Data[0] as wParam of message 1207 without storing it.
        /// </summary>
        public void Parse0x1841(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1841 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1207, (int)msg.Data[0], 0);
        }

        public void Parse0x1842(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1842 " + BitConverter.ToString(msg.Data));

            // Stored first for the same reason: message 1208 carries no value, and its handler
            // reads m_str485Res.
            SerialUpgrade.m_str485Res = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1208, 0, 0);
        }

        /// <summary>
        /// Passes Data[0] as wParam of message 1209 without storing it.
        /// </summary>
        public void Parse0x1843(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1843 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1209, (int)msg.Data[0], 0);
        }

        public void Parse0x1844(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1844 " + BitConverter.ToString(msg.Data));

            // The alarm byte is stored before message 1210 is posted; the message itself carries
            // 0.
            SerialUpgrade.m_strBuzzerAlarm = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1210, 0, 0);
        }

        /// <summary>
        /// Passes Data[0] as wParam of message 1211 without storing it.
        /// </summary>
        public void Parse0x1845(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1845 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1211, (int)msg.Data[0], 0);
        }

        public void Parse0x1846(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1846 " + BitConverter.ToString(msg.Data));

            // The switch byte is both stored and sent as wParam, so the handler can use either
            // source.
            SerialUpgrade.m_strBalSwitch = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1212, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// Builds a software version from two numbered parts of 7 characters each, Data[1..7] cast
        /// byte to char, giving 14 characters. Part 1 must come before part 2, which joins both
        /// fields and posts message 1213. Other part numbers are ignored.
        /// </summary>
        public void Parse0x1847(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1847 " + BitConverter.ToString(msg.Data));

            if (msg.Data[0] == 1)
            {
                SerialUpgrade.m_strBalanceSwVer1 = ((char)msg.Data[1]).ToString() +
                                                   ((char)msg.Data[2]).ToString() +
                                                   ((char)msg.Data[3]).ToString() +
                                                   ((char)msg.Data[4]).ToString() +
                                                   ((char)msg.Data[5]).ToString() +
                                                   ((char)msg.Data[6]).ToString() +
                                                   ((char)msg.Data[7]).ToString();
            }
            else if (msg.Data[0] == 2)
            {
                SerialUpgrade.m_strBalanceSwVer2 = ((char)msg.Data[1]).ToString() +
                                                   ((char)msg.Data[2]).ToString() +
                                                   ((char)msg.Data[3]).ToString() +
                                                   ((char)msg.Data[4]).ToString() +
                                                   ((char)msg.Data[5]).ToString() +
                                                   ((char)msg.Data[6]).ToString() +
                                                   ((char)msg.Data[7]).ToString();
                // Joins whatever part 1 holds at this moment, which may be text from an earlier
                // read if part 1 was not received.
                SerialUpgrade.m_strBalanceSwVer = SerialUpgrade.m_strBalanceSwVer1 + SerialUpgrade.m_strBalanceSwVer2;
                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1847");
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1213, 0, 0);
            }
        }

        public void Parse0x1848(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1848 " + BitConverter.ToString(msg.Data));

            // A big-endian 16-bit value from Data[0..1]: bytes 0x01 0x2C give 300. Data[2..7] are
            // not read.
            SerialUpgrade.m_strRev2 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1214, 0, 0);
        }

        public void Parse0x1849(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1849 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1215, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// Passes Data[0] as wParam of message 1216 without storing it.
        /// </summary>
        public void Parse0x184A(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x184A " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1216, (int)msg.Data[0], 0);
        }

        public void Parse0x184B(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x184B " + BitConverter.ToString(msg.Data));

            // The byte is stored before message 1217 is posted with 0 in both parameters, so the
            // handler reads m_strCadc.
            SerialUpgrade.m_strCadc = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1217, 0, 0);
        }
    }
}
