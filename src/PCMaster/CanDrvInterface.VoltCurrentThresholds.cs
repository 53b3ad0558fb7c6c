/*
 * Turns incoming CAN frames with IDs 0x1888 through 0x18B6 into Windows messages for the window
 * whose handle is held in UpgradeProtrol.m_hwnd, with one handler per ID. Each handler writes a
 * time-stamped hex dump of the frame to the console. Any message it posts is numbered 1278 plus
 * the ID's offset from 0x1888, so 0x1888 maps to 1278 and 0x18B6 to 1324. Handlers up to 0x18AF
 * pass raw payload bytes straight through as the message parameters. Handlers from 0x18B0 on
 * decode a 16-bit setting according to FrmMain.m_bmsType and store it as text in a static
 * SerialUpgrade field before posting. PostMessage only queues the message, so the window handles
 * it later on the thread that owns it.
 */
using System;

namespace PCMaster
{
    public partial class CanDrvInterface
    {
        #region BMS_MCU->PC
        /// <summary>
        /// Forwards the frame's first and third payload bytes unchanged as the two message
        /// parameters, and the second byte is not passed on. The frame must hold at least three
        /// bytes or the indexing throws. The nine handlers after it, through 0x1891, have the same
        /// shape with consecutive message numbers.
        /// </summary>
        public void Parse0x1888(CANMSG msg)
        {
            // BitConverter.ToString renders the payload as dash-separated hex pairs, so bytes 01,
            // 00, 0A print as "01-00-0A" after the time-of-day prefix.
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString()+"============= parse 0x1888 " + BitConverter.ToString(msg.Data));
            // PostMessage returns without waiting for the window, so this handler finishes before
            // the bytes are used. Message number 1278 is what tells the window the bytes came from
            // ID 0x1888.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1278, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x1889(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1889 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1279, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x188A(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x188A " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1280, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x188B(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x188B " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1281, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x188C(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x188C " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1282, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x188D(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x188D " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1283, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x188E(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x188E " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1284, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x188F(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x188F " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1285, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x1890(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1890 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1286, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x1891(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1891 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1287, msg.Data[0], msg.Data[2]);
        }
        /// <summary>
        /// From here through 0x189F only the first payload byte is forwarded, and the second
        /// parameter is fixed at 0. A one-byte payload is therefore enough for these handlers.
        /// </summary>
        public void Parse0x1892(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1892 " + BitConverter.ToString(msg.Data));
            // 1288 is 1278 plus 10, the offset of 0x1892 from 0x1888, so the one-message-per-ID
            // numbering continues across the switch to single-byte parameters.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1288, msg.Data[0], 0);
        }
        public void Parse0x1893(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1893" + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1289, msg.Data[0], 0);
        }
        public void Parse0x1894(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1894 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1290, msg.Data[0], 0);
        }
        public void Parse0x1895(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1895 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1291, msg.Data[0], 0);
        }
        public void Parse0x1896(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1896 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1292, msg.Data[0], 0);
        }
        public void Parse0x1897(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1897 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1293, msg.Data[0], 0);
        }
        public void Parse0x1898(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1898 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1294, msg.Data[0], 0);
        }
        public void Parse0x1899(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1899 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1295, msg.Data[0], 0);
        }
        public void Parse0x189A(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x189A " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1296, msg.Data[0], 0);
        }
        public void Parse0x189B(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x189B " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1297, msg.Data[0], 0);
        }
        public void Parse0x189C(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x189C " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1298, msg.Data[0], 0);
        }
        public void Parse0x189D(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x189D " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1299, msg.Data[0], 0);
        }

        /// <summary>
        /// 0x189E maps to 1300 because 0x189E minus 0x1888 is 0x16, that is 22.
        /// </summary>
        public void Parse0x189E(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x189E " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1300, msg.Data[0], 0);
        }
        public void Parse0x189F(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x189F " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1301, msg.Data[0], 0);
        }
        /// <summary>
        /// 0x18A0 and 0x18A1 go back to forwarding both the first and third bytes, like 0x1888 to
        /// 0x1891, so they again need at least three payload bytes.
        /// </summary>
        public void Parse0x18A0(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A0 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1302, msg.Data[0], msg.Data[2]);
        }
        public void Parse0x18A1(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x16A1 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1303, msg.Data[0], msg.Data[2]);
        }
        /// <summary>
        /// From 0x18A2 through 0x18AF the handlers again pass only the first byte, with a zero
        /// second parameter.
        /// </summary>
        public void Parse0x18A2(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A2 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1304, msg.Data[0], 0);
        }
        public void Parse0x18A3(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A3 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1305, msg.Data[0], 0);
        }
        public void Parse0x18A4(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A4 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1306, msg.Data[0], 0);
        }
        public void Parse0x18A5(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A5 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1307, msg.Data[0], 0);
        }
        public void Parse0x18A6(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A6 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1308, msg.Data[0], 0);
        }
        public void Parse0x18A7(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A7 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1309, msg.Data[0], 0);
        }
        public void Parse0x18A8(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A8 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1310, msg.Data[0], 0);
        }
        public void Parse0x18A9(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18A9 " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1311, msg.Data[0], 0);
        }
        public void Parse0x18AA(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18AA " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1312, msg.Data[0], 0);
        }
        public void Parse0x18AB(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18AB " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1313, msg.Data[0], 0);
        }
        public void Parse0x18AC(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18AC " + BitConverter.ToString(msg.Data));
            // This handler posts 1314, following the one-per-ID numbering of the frames around it.
            // The window can tell this frame from 0x18A0 by message number alone.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1314, msg.Data[0], 0);
        }
        public void Parse0x18AD(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18AD " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1315, msg.Data[0], 0);
        }
        public void Parse0x18AE(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18AE " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1316, msg.Data[0], 0);
        }
        /// <summary>
        /// 0x18AF is the last pass-through handler. From 0x18B0 on, each handler decodes the
        /// payload itself and stores the result before posting.
        /// </summary>
        public void Parse0x18AF(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18AF " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1317, msg.Data[0], 0);
        }
        /// <summary>
        /// For BMS type 01 the payload is one big-endian value in bytes 0 and 1, stored in
        /// m_strOverVoltOne. For type 02 the frame is handled only when byte 0 is 0x01; byte 2 then
        /// picks the level and kind of setting, and bytes 3 and 4 carry the value. If m_bmsType
        /// matches neither type, nothing is stored and no message is posted.
        /// </summary>
        public void Parse0x18B0(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B0 " + BitConverter.ToString(msg.Data));
            UInt16 ival1 = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                // The high byte comes first, so bytes 0x0E, 0x10 give (14 << 8) + 16 = 3600. The
                // sum is at most 65535, so Convert.ToUInt16 cannot overflow here.
                ival1 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                // The string is written before the post so the window finds the new text when it
                // handles 1318.
                SerialUpgrade.m_strOverVoltOne = ival1.ToString();
                // A type-01 frame carries one fixed setting per ID, so the first parameter is 0
                // and the message number alone tells the window which field changed.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1318, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // Byte 0 is the only condition checked. Any other value in byte 0 means the frame
                // is dropped after the log line, with nothing stored or posted.
                if (msg.Data[0] == 0x01)
                {
                    // This is the same big-endian assembly as the type-01 path, moved to bytes 3
                    // and 4, so type-02 frames need at least five payload bytes.
                    ival1 = Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    // Byte 2 splits into nibbles. For 0x23, 0x23 / 16 = 2 gives the level and 0x23
                    // % 16 = 3 gives the setting kind, and each is cast to its enum by numeric
                    // value.
                    eAlarmLevel bNo = (eAlarmLevel)(byte)((msg.Data[2] / 16));
                    eAlarmType type = (eAlarmType)(byte)((msg.Data[2] % 16));
                    // Level 1 has only a protect value here. A delay or release entry at level 1
                    // matches nothing, yet the message below is still posted.
                    if (bNo == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverVoltOne = ival1.ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv2)
                    {
                        // Levels 2 and 3 each keep a protect value, a delay and a release value,
                        // all stored as raw numbers with no scaling in this handler.
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverVoltTwo = ival1.ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverVoltTwoTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strOverVoltTwoRestore = ival1.ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverVoltThree = ival1.ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverVoltThreeTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strOverVoltThreeRestore = ival1.ToString();
                        }
                    }
                    // The whole of byte 2 goes out as the first parameter, so the window can split
                    // it the same way to learn which level and kind were stored. The post happens
                    // for every type-02 frame with 0x01 in byte 0, even when no field matched.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1318, msg.Data[2], 0);
                }
            }
        }
        /// <summary>
        /// Same frame layout as 0x18B0, but the BMS types fill different fields. Type 01 stores
        /// m_strOverVoltTwo, the same field 0x18B0 fills for a type-02 level-2 protect value, while
        /// type 02 fills the m_strOverSumVolt* fields.
        /// </summary>
        public void Parse0x18B1(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B1 " + BitConverter.ToString(msg.Data));
            UInt16 ival1 = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ival1 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strOverVoltTwo = ival1.ToString();
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1319, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (msg.Data[0] == 0x01)
                {
                    ival1 = Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel bNo = (eAlarmLevel)(byte)((msg.Data[2] / 16));
                    eAlarmType type = (eAlarmType)(byte)((msg.Data[2] % 16));
                    if (bNo == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            // These values arrive in tenths, so raw 5765 becomes 576.5f and then
                            // "576.5". Dividing by 10f rather than 10 keeps the fraction that
                            // integer division would drop. float.ToString uses the current
                            // culture, so the decimal separator may be a comma.
                            SerialUpgrade.m_strOverSumVoltOne = ((float)(ival1 / 10f)).ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv2)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverSumVoltTwo = ((float)(ival1 / (float)10)).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            // Delays are stored raw, without the divide by ten applied to the
                            // values around them.
                            SerialUpgrade.m_strOverSumVoltTwoTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strOverSumVoltTwoRestore = ((float)(ival1 / (float)10)).ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverSumVoltThree = ((float)(ival1 / (float)10)).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverSumVoltThreeTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strOverSumVoltThreeRestore = ((float)(ival1 / (float)10)).ToString();
                        }
                    }
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1319, msg.Data[2], 0);
                }
            }
        }
        /// <summary>
        /// Under type 02 this mirrors 0x18B0's decoding for the m_strLessVolt* fields. Under type
        /// 01 it fills m_strOverVoltTwoRestore and posts 1320 with a zero first parameter.
        /// </summary>
        public void Parse0x18B2(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B2 " + BitConverter.ToString(msg.Data));
            UInt16 ival1 = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ival1 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strOverVoltTwoRestore = ival1.ToString();
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1320, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (msg.Data[0] == 0x01)
                {
                    ival1 = Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel bNo = (eAlarmLevel)(byte)((msg.Data[2] / 16));
                    eAlarmType type = (eAlarmType)(byte)((msg.Data[2] % 16));
                    if (bNo == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessVoltOne = ival1.ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv2)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessVoltTwo = ival1.ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strLessVoltTwoTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strLessVoltTwoRestore = ival1.ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessVoltThree = ival1.ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strLessVoltThreeTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strLessVoltThreeRestore = ival1.ToString();
                        }
                    }
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1320, msg.Data[2], 0);
                }
            }
        }
        /// <summary>
        /// Under type 01 this ID fills m_strOverVoltTwoTime. Under type 02 it fills the
        /// m_strLessSumVolt* fields, whose values but not delays are scaled by a tenth, as in
        /// 0x18B1.
        /// </summary>
        public void Parse0x18B3(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B3 " + BitConverter.ToString(msg.Data));
            UInt16 ival1 = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ival1 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strOverVoltTwoTime = ival1.ToString();
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1321, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (msg.Data[0] == 0x01)
                {
                    ival1 = Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel bNo = (eAlarmLevel)(byte)((msg.Data[2] / 16));
                    eAlarmType type = (eAlarmType)(byte)((msg.Data[2] % 16));
                    if (bNo == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessSumVoltOne = ((float)(ival1 / (float)10)).ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv2)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessSumVoltTwo = ((float)(ival1 / (float)10)).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strLessSumVoltTwoTime = ival1.ToString();

                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strLessSumVoltTwoRestore = ((float)(ival1 / (float)10)).ToString();

                        }
                    }
                    else if (bNo == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessSumVoltThree = ((float)(ival1 / (float)10)).ToString();

                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strLessSumVoltThreeTime = ival1.ToString();

                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strLessSumVoltThreeRestore = ((float)(ival1 / (float)10)).ToString();

                        }
                    }
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1321, msg.Data[2], 0);
                }
            }
        }
        /// <summary>
        /// Type 01 stores a tenth-scaled value in m_strOverSumVoltOne. Type 02 stores current
        /// settings offset around 30000 and handles only protect values and delays, so a
        /// release-value entry stores nothing but still posts 1322.
        /// </summary>
        public void Parse0x18B4(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B4 " + BitConverter.ToString(msg.Data));
            UInt16 ival1 = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                // Unlike 0x18B0 to 0x18B3, whose type-01 values are stored raw, this type-01 value
                // is divided by ten.
                ival1 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strOverSumVoltOne = ((float)(ival1 / 10f)).ToString();
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1322, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (msg.Data[0] == 0x01)
                {
                    ival1 = Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel bNo = (eAlarmLevel)(byte)((msg.Data[2] / 16));
                    eAlarmType type = (eAlarmType)(byte)((msg.Data[2] % 16));
                    if (bNo == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            // Charge current is 30000 minus the raw value, in tenths, so raw 29000
                            // gives (30000 - 29000) / 10 = 100. The ushort is widened to int
                            // before subtracting, so raw 30500 gives -50 rather than wrapping.
                            SerialUpgrade.m_strOverChgCurOne = ((float)((30000 - ival1) / (float)10)).ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv2)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverChgCurTwo = ((float)((30000 - ival1) / (float)10)).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            // The delay skips the 30000 offset and the scaling, so raw 500 is
                            // stored as "500".
                            SerialUpgrade.m_strOverChgCurTwoTime = ival1.ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverChgCurThree = ((float)((30000 - ival1) / (float)10)).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverChgCurThreeTime = ival1.ToString();
                        }
                    }
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1322, msg.Data[2], 0);
                }
            }
        }
        /// <summary>
        /// Type 01 fills m_strOverSumVoltTwo in tenths. Type 02 fills the m_strOverDisChgCur*
        /// fields, with the 30000 offset applied the other way round from 0x18B4.
        /// </summary>
        public void Parse0x18B5(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B5 " + BitConverter.ToString(msg.Data));
            UInt16 ival1 = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ival1 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strOverSumVoltTwo = ((float)(ival1 / 10f)).ToString();
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1323, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (msg.Data[0] == 0x01)
                {
                    ival1 = Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel bNo = (eAlarmLevel)(byte)((msg.Data[2] / 16));
                    eAlarmType type = (eAlarmType)(byte)((msg.Data[2] % 16));
                    if (bNo == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            // Discharge current is the raw value minus 30000, in tenths, so raw
                            // 31500 gives 1500 / 10 = 150 and raw 30000 gives 0. Raw values below
                            // 30000 give negative results.
                            SerialUpgrade.m_strOverDisChgCurOne = ((float)((ival1 - 30000) / (float)10)).ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv2)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverDisChgCurTwo = ((float)((ival1 - 30000) / (float)10)).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverDisChgCurTwoTime = ival1.ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverDisChgCurThree = ((float)((ival1 - 30000) / (float)10)).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverDisChgCurThreeTime = ival1.ToString();
                        }
                    }
                    // As with 0x18B4, this post is made for any type-02 frame marked 0x01,
                    // including release-value entries that stored nothing.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1323, msg.Data[2], 0);
                }
            }
        }
        /// <summary>
        /// Type 01 fills m_strOverSumVoltTwoRestore in tenths. Type 02 fills the m_strOverChgT*
        /// fields, whose protect and release values carry a fixed offset of 40 while delays do not.
        /// </summary>
        public void Parse0x18B6(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18B6 " + BitConverter.ToString(msg.Data));
            UInt16 ival1 = 0;
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                ival1 = Convert.ToUInt16((msg.Data[0] << 8) + msg.Data[1]);
                SerialUpgrade.m_strOverSumVoltTwoRestore = ((float)(ival1 / 10f)).ToString();
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1324, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (msg.Data[0] == 0x01)
                {
                    ival1 = Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]);
                    eAlarmLevel bNo = (eAlarmLevel)(byte)((msg.Data[2] / 16));
                    eAlarmType type = (eAlarmType)(byte)((msg.Data[2] % 16));
                    if (bNo == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            // The subtraction is done in int, so raw 95 becomes "55" and raw 0
                            // becomes "-40". There is no division, so the results are whole
                            // numbers.
                            SerialUpgrade.m_strOverChgTOne = (ival1 - 40).ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv2)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverChgTtwo = (ival1 - 40).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverChgTtwoTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strOverChgTtwoRestore = (ival1 - 40).ToString();
                        }
                    }
                    else if (bNo == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strOverChgTthree = (ival1 - 40).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strOverChgTthreeTime = ival1.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strOverChgTthreeRestore = (ival1 - 40).ToString();
                        }
                    }
                    // Byte 2 is passed so the window can tell which of the seven m_strOverChgT*
                    // fields, if any, was just written.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1324, msg.Data[2], 0);
                }
            }
        }
        #endregion
    }
}
