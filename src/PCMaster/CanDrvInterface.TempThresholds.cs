/*
 * Decodes alarm-threshold reply frames into display strings for the settings view. Each Parse
 * method logs the raw payload and reads a big-endian 16-bit value from the frame. It then applies
 * the offset or scale its field needs: a -40 shift, tenths, thousandths, or a 30000 bias. The text
 * goes into a static field on SerialUpgrade, and a message numbered 1325 to 1350 is posted to the
 * handle in UpgradeProtrol.m_hwnd. Most methods read FrmMain.m_bmsType on every call to pick one
 * of two payload layouts, and some write the same static field as another method, so the last
 * frame received wins.
 */
using System;

namespace PCMaster
{
    /// <summary>
    /// 升级工具硬件接口类
    /// </summary>
    public partial class CanDrvInterface
    {
        /// <summary>
        /// Decodes one threshold reply and stores it as display text in a SerialUpgrade static
        /// field, then posts a refresh message to the main window. The same layout rules apply to
        /// every parser below: big-endian values, the Data[0] gate and nibble selectors on
        /// BMS_TYPE_02, and one message number per frame ID.
        /// </summary>
        public void Parse0x18B7(CANMSG msg)
        {
            // Each parser logs a timestamp and the raw payload as dash-separated hex bytes before
            // decoding. The log line is written even when the frame is later ignored, so it shows
            // which frames arrived.
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B7 " + BitConverter.ToString(msg.Data));
            // The starting zero is never shown. Every branch that stores valTmp assigns it first,
            // and when m_bmsType matches neither type the method returns after the log line with
            // valTmp unused.
            ushort valTmp = 0;
            // The frame layout depends on the BMS type selected in the main form. A type that is
            // neither 01 nor 02 leaves the frame undecoded and posts nothing.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                // In BMS_TYPE_01 the value is big-endian in Data[0] (high) and Data[1] (low). The
                // largest sum is 65535, which always fits ushort, so this conversion never throws.
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // The value is stored unscaled, so Data 0x01 0xF4 is shown as "500". Bytes after
                // Data[1] are ignored in this layout, and a payload shorter than two bytes throws
                // IndexOutOfRangeException before any field is written.
                SerialUpgrade.m_strOverSumVoltTwoTime = valTmp.ToString();

                // BMS_TYPE_01 posts wParam 0 because each of its frame IDs carries a single fixed
                // field. The message number identifies the field on its own: each parser uses its
                // own number, from 1325 for 0x18B7 upward.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1325, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // In BMS_TYPE_02 frames, Data[0] must be 1 or the whole frame is dropped: no field
                // is written and no window message is posted. A frame that passes needs at least
                // five data bytes, because Data[3] and Data[4] are read; a shorter array throws
                // IndexOutOfRangeException.
                if (1 == msg.Data[0])
                {
                    // In BMS_TYPE_02 the value is big-endian in Data[3] (high) and Data[4] (low).
                    // For example, 0x01 0x2C gives 300. The sum is at most 65535, so ToUInt16
                    // cannot overflow.
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    // Data[2] packs two selectors. The high nibble is the alarm level and the low
                    // nibble is the item type. For example, 0x21 gives level 2 and type 1. Both
                    // are cast straight to the enums without range checks, so an unknown nibble
                    // simply matches no branch below.
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    // Only levels Lv1, Lv2 and Lv3 have branches. Lv1 handles just ProtectValue,
                    // so a level-1 delay or release frame passes the gate, changes no field, and
                    // still posts the message below.
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Temperatures carry a +40 offset so that sub-zero limits fit an
                            // unsigned field. Raw 65 becomes 25 and raw 10 becomes -30. The
                            // subtraction runs in int, so negative results are kept rather than
                            // wrapping.
                            SerialUpgrade.m_strOverDisChgTOne = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        // Levels 2 and 3 accept all three item types and store each in its own
                        // field. A full set for one level therefore takes three frames with the
                        // same ID, each with a different low nibble in Data[2].
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // The offset is the same as at level 1. Raw 0 is the lowest possible
                            // value and shows as "-40"; raw 40 shows as "0".
                            SerialUpgrade.m_strOverDisChgTtwo = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            // Delays are stored as the raw count with no offset or scaling, unlike
                            // the temperature value and release fields beside them.
                            SerialUpgrade.m_strOverDisChgTtwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            // The release value is shifted by the same 40 as the protect value, so
                            // both fields end up in the same units on screen.
                            SerialUpgrade.m_strOverDisChgTtwoRestore = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        // Level 3 mirrors level 2 field for field. Only the target fields differ.
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDisChgTthree = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverDisChgTthreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDisChgTthreeRestore = (valTmp - 40).ToString();
                        }
                    }

                    // wParam carries the raw level/type byte so the window can tell which field
                    // changed. Any level/type pair reaches this post, even one that matched no
                    // branch and so updated nothing. PostMessage is asynchronous: the window reads
                    // the static strings later, on its own thread.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1325, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as Parse0x18B7 but posts message 1326. The BMS_TYPE_01 branch
        /// stores an unscaled 16-bit value, and the BMS_TYPE_02 branch fills the m_strLessChgT
        /// fields with the -40 offset and raw delays.
        /// </summary>
        public void Parse0x18B8(CanDrvInterface.CANMSG msg)
        {
            // BitConverter.ToString throws ArgumentNullException for a null array. A frame with no
            // Data array therefore fails at the log line of every parser here, before any decoding
            // or posting.
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B8 " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            // m_bmsType is read fresh on every call, so a change of the selected type in the main
            // form applies from the next frame on. No decoded field is reset when the type
            // changes.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // Data 0x0C 0x80 gives 3200, stored as "3200" with no scaling.
                SerialUpgrade.m_strLessVoltOne = valTmp.ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1326, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    // As in Parse0x18B7, Data[2] = 0x23 selects level 2 and item 3. The value
                    // comes from Data[3] and Data[4], and Data[1] is never read in this layout.
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Raw 0 gives "-40" and raw 40 gives "0".
                            SerialUpgrade.m_strLessChgTOne = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strLessChgTtwo = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strLessChgTtwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strLessChgTtwoRestore = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strLessChgTthree = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strLessChgTthreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strLessChgTthreeRestore = (valTmp - 40).ToString();
                        }
                    }

                    // wParam is the whole Data[2] byte, not the decoded enums. For Data[2] = 0x32
                    // the window receives 50, which packs high nibble 3 and low nibble 2.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1326, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as Parse0x18B8 with message 1327. BMS_TYPE_01 stores a raw value
        /// into m_strLessVoltTwo. BMS_TYPE_02 fills the m_strLessDisChgT fields with values offset
        /// by 40 and raw delays.
        /// </summary>
        public void Parse0x18B9(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B9 " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strLessVoltTwo = valTmp.ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1327, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // A frame whose Data[0] is anything but 1 (for example 0 or 2) returns here
                // silently. Every m_strLessDisChgT field keeps its previous text.
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Data[3] and Data[4] of 0x00 0x32 give raw 50, shown as "10".
                            SerialUpgrade.m_strLessDisChgTOne = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strLessDisChgTtwo = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strLessDisChgTtwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strLessDisChgTtwoRestore = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strLessDisChgTthree = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strLessDisChgTthreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strLessDisChgTthreeRestore = (valTmp - 40).ToString();
                        }
                    }

                    // The window gets 1327 with the selector byte even if no field above changed,
                    // so a repost does not mean a value was updated.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1327, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1328. BMS_TYPE_01 stores a raw value into
        /// m_strLessVoltTwoRestore, and BMS_TYPE_02 fills the m_strOverDiffV fields with every item
        /// kept raw.
        /// </summary>
        public void Parse0x18BA(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18BA " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strLessVoltTwoRestore = valTmp.ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1328, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    // No offset follows, so raw 0 shows as "0" rather than "-40". The full range 0
                    // to 65535 passes through unchanged.
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Cell-difference values here are stored raw, without the -40 offset
                            // used by the temperature parsers. The ProtectValue and ReleaseValue
                            // fields are therefore on the same raw scale.
                            SerialUpgrade.m_strOverDiffVOne = valTmp.ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffVTwo = valTmp.ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffVTwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffVTwoRestore = valTmp.ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffVThree = valTmp.ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffVThreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffVThreeRestore = valTmp.ToString();
                        }
                    }

                    // The post uses 1328 for every level and item in this frame.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1328, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1329. BMS_TYPE_01 stores a raw value into
        /// m_strLessVoltTwoTime, and BMS_TYPE_02 fills the m_strOverDiffT fields, all without
        /// offset or scaling.
        /// </summary>
        public void Parse0x18BB(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18BB " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // Kept raw like the other BMS_TYPE_01 fields at this end of the range, so Data
                // 0x00 0x0A shows "10".
                SerialUpgrade.m_strLessVoltTwoTime = valTmp.ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1329, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Temperature-difference values are stored raw with no -40 offset,
                            // because a difference has no sub-zero range to shift.
                            SerialUpgrade.m_strOverDiffTOne = valTmp.ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Raw 15 is shown as "15" here, while the same raw value in a
                            // Parse0x18B7 field would show as "-25".
                            SerialUpgrade.m_strOverDiffTtwo = valTmp.ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffTtwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffTtwoRestore = valTmp.ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffTthree = valTmp.ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffTthreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverDiffTthreeRestore = valTmp.ToString();
                        }
                    }

                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1329, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1330. Value fields in both layouts are divided by ten:
        /// BMS_TYPE_01 fills m_strLessSumVoltOne, and BMS_TYPE_02 fills the m_strLessSoc fields
        /// while keeping delays raw.
        /// </summary>
        public void Parse0x18BC(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18BC " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // The value is in tenths. Raw 523 is shown as 52.3. The float-to-string conversion
                // uses the current culture, so the decimal separator may be a comma.
                SerialUpgrade.m_strLessSumVoltOne = (valTmp / 10.0F).ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1330, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    // Dividing by 10.0F makes the result a float, so raw 5 shows "0.5" and raw
                    // 1000 shows "100". Whole results print without a decimal part.
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // SOC limits are in tenths of a percent. Raw 805 becomes 80.5, while
                            // the matching delay stays a raw count.
                            SerialUpgrade.m_strLessSocOne = (valTmp / 10.0F).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strLessSocTwo = (valTmp / 10.0F).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            // The delay is the only field in this frame not divided by ten. Raw 30
                            // stays "30".
                            SerialUpgrade.m_strLessSocTwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            // The release value uses the same tenths scale as the protect value,
                            // so raw 900 gives "90".
                            SerialUpgrade.m_strLessSocTwoRestore = (valTmp / 10.0F).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strLessSocThree = (valTmp / 10.0F).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strLessSocThreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strLessSocThreeRestore = (valTmp / 10.0F).ToString();
                        }
                    }

                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1330, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1331. BMS_TYPE_01 stores a tenths value into
        /// m_strLessSumVoltTwo. BMS_TYPE_02 fills the m_strOverMosT fields with the -40 offset and
        /// raw delays.
        /// </summary>
        public void Parse0x18BD(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18BD " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // Raw 480 shows "48" and raw 481 shows "48.1".
                SerialUpgrade.m_strLessSumVoltTwo = (valTmp / 10.0F).ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1331, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Raw 125 gives "85".
                            SerialUpgrade.m_strOverMosTOne = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverMosTtwo = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverMosTtwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverMosTtwoRestore = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverMosTthree = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverMosTthreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverMosTthreeRestore = (valTmp - 40).ToString();
                        }
                    }

                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1331, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1332. BMS_TYPE_01 stores a tenths value into
        /// m_strLessSumVoltTwoRestore. BMS_TYPE_02 fills the m_strOverBoardT fields with the -40
        /// offset and raw delays.
        /// </summary>
        public void Parse0x18BE(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18BE " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // Uses the same tenths scale as Parse0x18BD, so raw 500 shows "50".
                SerialUpgrade.m_strLessSumVoltTwoRestore = (valTmp / 10.0F).ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1332, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Raw 110 gives "70".
                            SerialUpgrade.m_strOverBoardTOne = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv2 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverBoardTtwo = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverBoardTtwoTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverBoardTtwoRestore = (valTmp - 40).ToString();
                        }
                    }
                    else if (eAlarmLevel.Lv3 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            SerialUpgrade.m_strOverBoardTthree = (valTmp - 40).ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            SerialUpgrade.m_strOverBoardTthreeTime = valTmp.ToString();
                        }
                        else if (eAlarmType.ReleaseValue == alarmType)
                        {
                            SerialUpgrade.m_strOverBoardTthreeRestore = (valTmp - 40).ToString();
                        }
                    }

                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1332, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1333. BMS_TYPE_01 stores a raw value into
        /// m_strLessSumVoltTwoTime. BMS_TYPE_02 stores a single balancing voltage, and every other
        /// level and item in that layout only posts the message.
        /// </summary>
        public void Parse0x18BF(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18BF " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // Unlike the tenths-scaled values in Parse0x18BD and Parse0x18BE, this value is
                // kept raw.
                SerialUpgrade.m_strLessSumVoltTwoTime = valTmp.ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1333, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // The balancing voltage is in thousandths. Raw 3450 becomes 3.45. Only
                            // level 1 with type ProtectValue is stored for this frame.
                            SerialUpgrade.m_strBalOpenVolt = (valTmp / 1000.0F).ToString();
                        }
                    }

                    // Any Data[2] other than a level-1 protect-value selector posts wParam here
                    // without changing a field.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1333, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1334. BMS_TYPE_01 stores a charge current with the
        /// 30000 bias into m_strOverChgCurOne. BMS_TYPE_02 stores only the level-1 balancing
        /// difference into m_strBalOpenDiffV.
        /// </summary>
        public void Parse0x18C0(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C0 " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // Charge current is encoded as 30000 minus the current in tenths. Raw 29000 gives
                // (30000 - 29000) / 10 = 100. The arithmetic is int, so raw values above 30000
                // give a negative result.
                SerialUpgrade.m_strOverChgCurOne = ((30000 - valTmp) / 10.0F).ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1334, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // The balancing cell-difference is in thousandths. Raw 30 becomes
                            // 0.03.
                            SerialUpgrade.m_strBalOpenDiffV = (valTmp / 1000.0F).ToString();
                        }
                    }

                    // As in the other BMS_TYPE_02 branches, this post happens for every selector
                    // that passes the Data[0] gate.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1334, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1335. BMS_TYPE_01 stores a charge current with the same
        /// 30000 bias into m_strOverChgCurTwo. BMS_TYPE_02 stores the short-circuit current and
        /// delay raw, for level 1 only.
        /// </summary>
        public void Parse0x18C1(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C1 " + BitConverter.ToString(msg.Data));

            ushort valTmp = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // The subtraction runs in int before the float division. Raw 30000 gives "0", raw
                // 29500 gives "50", and raw 31000 gives "-100".
                SerialUpgrade.m_strOverChgCurTwo = ((30000 - valTmp) / 10.0F).ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1335, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // Short-circuit current and its delay are stored raw, with no offset
                            // or scaling, and only for level 1.
                            SerialUpgrade.m_strShortCirCurr = valTmp.ToString();
                        }
                        else if (eAlarmType.ProtectDelay == alarmType)
                        {
                            // Level 1 here keeps both protect value and delay. The other level-1
                            // branches in this file keep only the protect value.
                            SerialUpgrade.m_strShortCirTime = valTmp.ToString();
                        }
                    }

                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1335, msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// Handles frames posted as message 1336 and stores the raw first two bytes into
        /// m_strOverChgCurTwoTime on every BMS type.
        /// </summary>
        public void Parse0x18C2(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C2 " + BitConverter.ToString(msg.Data));

            // This frame has no BMS type branch. The first two bytes are always decoded, whatever
            // the type and whatever Data[0] holds.
            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            // valTmp is a float holding a whole number, so ToString prints it without a decimal
            // point: raw 300 shows "300". Only two payload bytes are needed.
            SerialUpgrade.m_strOverChgCurTwoTime = valTmp.ToString();

            // This layout has no level/type byte, so wParam is always 0.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1336, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1337. It stores a charge current with the 30000 bias
        /// into m_strOverChgCurThree, with no BMS type branch and no Data[0] gate.
        /// </summary>
        public void Parse0x18C3(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C3 " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            // The offset runs the opposite way from discharge current. Raw 28500 gives (30000 -
            // 28500) / 10 = 150.
            valTmp = (30000 - valTmp) / 10.0F;
            // Raw 30000 stores "0". Raw above 30000 stores a negative number, because valTmp is a
            // float and does not wrap.
            SerialUpgrade.m_strOverChgCurThree = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1337, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1338 and stores the raw delay into
        /// m_strOverChgCurThreeTime.
        /// </summary>
        public void Parse0x18C4(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C4 " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            SerialUpgrade.m_strOverChgCurThreeTime = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1338, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1339 and stores a discharge current with the 30000 bias
        /// into m_strOverDisChgCurOne.
        /// </summary>
        public void Parse0x18C5(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C5 " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            // Discharge current is encoded as 30000 plus the current in tenths. Raw 31000 gives
            // (31000 - 30000) / 10 = 100, and raw below 30000 gives a negative value.
            valTmp = (valTmp - 30000) / 10.0F;
            // Raw 30000 shows "0" and raw 32000 shows "200".
            SerialUpgrade.m_strOverDisChgCurOne = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1339, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1340 and stores a discharge current with the 30000 bias
        /// into m_strOverDisChgCurTwo.
        /// </summary>
        public void Parse0x18C6(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C6 " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            // The bias matches Parse0x18C5. The float subtraction means raw 29000 stores "-100"
            // instead of wrapping.
            valTmp = (valTmp - 30000) / 10.0F;
            SerialUpgrade.m_strOverDisChgCurTwo = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1340, 0, 0);
        }


        /// <summary>
        /// Handles frames posted as message 1341 and stores the raw delay into
        /// m_strOverDisChgCurTwoTime.
        /// </summary>
        public void Parse0x18C7(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C7 " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            SerialUpgrade.m_strOverDisChgCurTwoTime = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1341, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1342 and stores a discharge current with the 30000 bias
        /// into m_strOverDisChgCurThree.
        /// </summary>
        public void Parse0x18C8(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C8 " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            valTmp = (valTmp - 30000) / 10.0F;
            SerialUpgrade.m_strOverDisChgCurThree = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1342, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1343 and stores the raw delay into
        /// m_strOverDisChgCurThreeTime.
        /// </summary>
        public void Parse0x18C9(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18C9 " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            SerialUpgrade.m_strOverDisChgCurThreeTime = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1343, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1344. It stores the value less 40, narrowed through
        /// Int16, into m_strOverChgTOne on every BMS type.
        /// </summary>
        public void Parse0x18CA(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18CA " + BitConverter.ToString(msg.Data));

            // The -40 offset is applied in int before narrowing. Convert.ToInt16 throws
            // OverflowException when the raw value exceeds 32807 (32767 + 40), so the frame is
            // then not stored and no message is posted. Raw 65 becomes 25.
            float valTmp = System.Convert.ToInt16((msg.Data[0] << 8) + msg.Data[1] - 40);
            // Raw 0 stores "-40", the lowest value this conversion can give.
            SerialUpgrade.m_strOverChgTOne = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1344, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1345 and stores the value less 40 into
        /// m_strOverChgTtwo.
        /// </summary>
        public void Parse0x18CB(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18CB " + BitConverter.ToString(msg.Data));

            // This uses the Int16 path of Parse0x18CA. Data 0x80 0x28 (32808) throws
            // OverflowException here and leaves m_strOverChgTtwo unchanged.
            float valTmp = System.Convert.ToInt16((msg.Data[0] << 8) + msg.Data[1] - 40);
            SerialUpgrade.m_strOverChgTtwo = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1345, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1346 and stores the value less 40 into
        /// m_strOverChgTtwoRestore.
        /// </summary>
        public void Parse0x18CC(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18CC " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToInt16((msg.Data[0] << 8) + msg.Data[1] - 40);
            // The release value uses the same -40 as the protect value in Parse0x18CB, so raw 85
            // gives "45".
            SerialUpgrade.m_strOverChgTtwoRestore = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1346, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1347 and stores the raw delay into
        /// m_strOverChgTtwoTime.
        /// </summary>
        public void Parse0x18CD(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18CD " + BitConverter.ToString(msg.Data));

            // The delay is converted with ToUInt16 and no offset, unlike the temperature frames
            // around it, so it cannot go negative.
            float valTmp = System.Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
            SerialUpgrade.m_strOverChgTtwoTime = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1347, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1348. It stores the value less 40 into
        /// m_strOverDisChgTOne with no BMS type check.
        /// </summary>
        public void Parse0x18CE(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18CE " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToInt16((msg.Data[0] << 8) + msg.Data[1] - 40);
            // Parse0x18B7 writes this same static field for a BMS_TYPE_02 level-1 protect value,
            // taken from Data[3] and Data[4]. This method reads Data[0] and Data[1] on every BMS
            // type. Whichever frame arrives last sets the text.
            SerialUpgrade.m_strOverDisChgTOne = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1348, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1349 and stores the value less 40 into
        /// m_strOverDisChgTtwo.
        /// </summary>
        public void Parse0x18CF(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18CF " + BitConverter.ToString(msg.Data));

            float valTmp = System.Convert.ToInt16((msg.Data[0] << 8) + msg.Data[1] - 40);
            // Parse0x18B7 also writes m_strOverDisChgTtwo for a level-2 protect value, so the
            // later of the two frames overwrites the earlier.
            SerialUpgrade.m_strOverDisChgTtwo = valTmp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1349, 0, 0);
        }

        /// <summary>
        /// Handles frames posted as message 1350 for both BMS types, each layout writing a
        /// different field.
        /// </summary>
        public void Parse0x18D0(CanDrvInterface.CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D0 " + BitConverter.ToString(msg.Data));

            // On BMS_TYPE_01 this ID carries a discharge-temperature release value. On BMS_TYPE_02
            // the same ID carries the balancing stop voltage instead.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                // Same narrowing rule as the other Int16 temperatures: raw above 32807 throws
                // before anything is stored.
                float valTmp = System.Convert.ToInt16((msg.Data[0] << 8) + msg.Data[1] - 40);
                // Parse0x18B7 fills this same field for a BMS_TYPE_02 level-2 release value. Here
                // it is written only under BMS_TYPE_01.
                SerialUpgrade.m_strOverDisChgTtwoRestore = valTmp.ToString();

                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1350, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (1 == msg.Data[0])
                {
                    // A separate ushort local is declared in this block because the BMS_TYPE_01
                    // branch uses a float local of the same name. Each lives only inside its own
                    // braces.
                    ushort valTmp = 0;
                    valTmp = System.Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel alarmLevel = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType alarmType = (eAlarmType)(msg.Data[2] % 16);
                    if (eAlarmLevel.Lv1 == alarmLevel)
                    {
                        if (eAlarmType.ProtectValue == alarmType)
                        {
                            // The balancing stop voltage is in thousandths. Raw 3600 becomes 3.6.
                            SerialUpgrade.m_strBalStopVolt = (valTmp / 1000.0F).ToString();
                        }
                    }

                    // Both branches post 1350, and wParam is the only difference. BMS_TYPE_01
                    // sends 0, and BMS_TYPE_02 sends the Data[2] byte, which can itself be 0.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1350, msg.Data[2], 0);
                }
            }
        }
    }
}
