/*
 * Decodes CAN reply frames that carry battery-management thresholds, Bluetooth details, feature
 * switches and SOC calibration points, and hands each one to the window behind
 * UpgradeProtrol.m_hwnd. Most threshold handlers read Data[0..1] as a big-endian 16-bit value.
 * They then either subtract 40 (temperatures), divide by 10 or 1000, or keep the raw value, and
 * store the result as text in a static SerialUpgrade field. Every handler then posts a window
 * message whose id identifies the frame, so the UI reads the shared SerialUpgrade fields after the
 * post rather than receiving the value in the message. Switch and status handlers pass Data[0] as
 * the message's first parameter, and some also keep it in a SerialUpgrade field. The Bluetooth
 * name arrives in three numbered frames and is assembled in the shared b_btname buffer, which is
 * decoded only when frame 3 arrives.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class CanDrvInterface
    {
        #region 接收处理

        /// <summary>
        /// 解析0x18D1 总压低二级报警阈值 / MOS低温报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D1(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x16D1 " + BitConverter.ToString(msg.Data));
            // Holds the decoded 16-bit raw value; the BMS_TYPE_01 and BMS_TYPE_02 branches read it
            // from different byte positions.
            ushort temp = 0;

            // The payload layout depends on the BMS type selected in FrmMain. A frame received
            // while any other type is selected is logged and otherwise ignored.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                // High byte first: Data[0]=0x01, Data[1]=0xF4 gives 0x01F4 = 500. Two bytes always
                // fit a ushort, so this conversion cannot overflow.
                temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
                // Scaled by one tenth with float division, so 500 becomes "50" and 505 becomes
                // "50.5".
                SerialUpgrade.m_strLessSumVoltTwo = (temp / 10f).ToString();
                // BMS_TYPE_01 posts its own id with no parameters. The receiver must read
                // SerialUpgrade.m_strLessSumVoltTwo itself.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1331, 0, 0);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // BMS_TYPE_02 handles only frames whose first byte is 1. Any other first byte
                // skips both decoding and the post.
                if (1 == msg.Data[0])
                {
                    // In this layout the value sits in Data[3..4], because Data[2] carries the
                    // selector.
                    temp = Convert.ToUInt16(msg.Data[3] << 8 | msg.Data[4]);
                    // Data[2] packs two selectors: the high nibble is cast to eAlarmLevel and the
                    // low nibble to eAlarmType. For example, 0x21 gives level value 2 and type
                    // value 1.
                    eAlarmLevel level = (eAlarmLevel)(msg.Data[2] / 16);
                    eAlarmType type = (eAlarmType)(msg.Data[2] % 16);

                    if (level == eAlarmLevel.Lv1)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            // Temperatures are sent with a +40 offset, so raw 65 is stored as "25"
                            // and raw 0 as "-40". The int arithmetic allows negative results here.
                            SerialUpgrade.m_strLessMosTOne = (temp - 40).ToString();
                        }
                    }
                    else if (level == eAlarmLevel.Lv2)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessMosTtwo = (temp - 40).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            // Delay values are stored unshifted, unlike the temperature values
                            // beside them.
                            SerialUpgrade.m_strLessMosTtwoTime = temp.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strLessMosTtwoRestore = (temp - 40).ToString();
                        }
                    }
                    else if (level == eAlarmLevel.Lv3)
                    {
                        if (type == eAlarmType.ProtectValue)
                        {
                            SerialUpgrade.m_strLessMosTthree = (temp - 40).ToString();
                        }
                        else if (type == eAlarmType.ProtectDelay)
                        {
                            SerialUpgrade.m_strLessMosTthreeTime = temp.ToString();
                        }
                        else if (type == eAlarmType.ReleaseValue)
                        {
                            SerialUpgrade.m_strLessMosTthreeRestore = (temp - 40).ToString();
                        }
                    }

                    // Posted whenever Data[0] is 1, even when the level/type pair matched no
                    // branch. Data[2] is passed as the first parameter so the receiver can tell
                    // which field changed.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1351, (int)msg.Data[2], 0);
                }
            }
        }

        /// <summary>
        /// 解析0x18D2 充电低温二级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D2(CANMSG msg)
        {
            // Each handler first logs the time of day and the payload bytes in hyphenated hex, for
            // example "01-F4-00-…", to the console.
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D2 " + BitConverter.ToString(msg.Data));
            // Subtracts the +40 temperature offset before narrowing to Int16. Raw 25 gives -15.
            // Raw values above 32807 take the result past Int16.MaxValue, and Convert.ToInt16 then
            // throws OverflowException.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            // A whole-number float formats without a decimal part, so -15 is stored as "-15".
            SerialUpgrade.m_strLessChgTOne = temp.ToString();

            // In the 0x18xx handlers shown, the posted id equals 1142 plus the frame's low byte,
            // for example 0x18D2 → 1352 and 0x18F8 → 1390. BMS_TYPE_01 in Parse0x18D1 is the
            // exception, posting 1331.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1352, 0, 0);
        }

        /// <summary>
        /// 解析0x18D3 充电低温三级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D3(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D3 " + BitConverter.ToString(msg.Data));
            // Same offset decoding as 0x18D2, stored in the companion m_strLessChgTtwo field.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strLessChgTtwo = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1353, 0, 0);
        }

        /// <summary>
        /// 解析0x18D4 充电低温三级释放阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D4(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D4 " + BitConverter.ToString(msg.Data));
            // Release threshold, decoded with the same −40 offset as the alarm thresholds.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strLessChgTtwoRestore = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1354, 0, 0);
        }

        /// <summary>
        /// 解析0x18D5 充电低温三级时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D5(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D5 " + BitConverter.ToString(msg.Data));
            // Time values have no offset or scale. Any raw value from 0 to 65535 is stored as its
            // integer text.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strLessChgTtwoTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1355, 0, 0);
        }


        /// <summary>
        /// 解析0x18D6 放电低温二级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D6(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D6 " + BitConverter.ToString(msg.Data));
            // Discharge temperatures share the charge-temperature encoding: raw 40 is stored as
            // "0".
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strLessDisChgTOne = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1356, 0, 0);
        }

        /// <summary>
        /// 解析0x18D7 放电低温三级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D7(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D7 " + BitConverter.ToString(msg.Data));
            // Uses the same offset decoding as 0x18D6.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strLessDisChgTtwo = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1357, 0, 0);
        }

        /// <summary>
        /// 解析0x18D8 放电低温三级释放阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D8(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D8 " + BitConverter.ToString(msg.Data));
            // Uses the same offset decoding as the other temperature release thresholds.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strLessDisChgTtwoRestore = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1358, 0, 0);
        }

        /// <summary>
        /// 解析0x18D9 放电低温三级时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18D9(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18D9 " + BitConverter.ToString(msg.Data));
            // Delay values stay unscaled, like the other time thresholds.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strLessDisChgTtwoTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1359, 0, 0);
        }

        /// <summary>
        /// 解析0x18DA 极差二级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18DA(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18DA " + BitConverter.ToString(msg.Data));
            // Cell-voltage difference thresholds are stored as the raw integer, for example raw
            // 300 as "300", with no unit conversion here.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffVOne = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1360, 0, 0);
        }

        /// <summary>
        /// 解析0x18DB 极差三级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18DB(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18DB " + BitConverter.ToString(msg.Data));
            // Uses the same raw, unscaled decoding as 0x18DA.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffVTwo = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1361, 0, 0);
        }

        /// <summary>
        /// 解析0x18DC 极差三级释放阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18DC(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18DC " + BitConverter.ToString(msg.Data));
            // Uses the same raw decoding as the other difference thresholds.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffVTwoRestore = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1362, 0, 0);
        }

        /// <summary>
        /// 解析0x18DD 极差三级时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18DD(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18DD " + BitConverter.ToString(msg.Data));
            // Time value, stored raw.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffVTwoTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1363, 0, 0);
        }



        /// <summary>
        /// 解析0x18DE 温差二级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18DE(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18DE " + BitConverter.ToString(msg.Data));
            // Temperature-difference thresholds are stored raw with no −40 offset, unlike the
            // absolute temperature thresholds.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffTOne = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1364, 0, 0);
        }

        /// <summary>
        /// 解析0x18DF 温差三级报警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18DF(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18DF " + BitConverter.ToString(msg.Data));
            // Uses the same raw decoding as 0x18DE.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffTtwo = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1365, 0, 0);
        }

        /// <summary>
        /// 解析0x18E0 温差三级释放阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E0(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E0 " + BitConverter.ToString(msg.Data));
            // Uses the same raw decoding as the other temperature-difference values.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffTtwoRestore = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1366, 0, 0);
        }

        /// <summary>
        /// 解析0x18E1 温差三级时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E1(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E1 " + BitConverter.ToString(msg.Data));
            // Delay value, stored raw.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverDiffTtwoTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1367, 0, 0);
        }

        /// <summary>
        /// 解析0x18E2 SOC低二级告警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E2(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E2 " + BitConverter.ToString(msg.Data));
            // SOC thresholds are in tenths: raw 100 is stored as "10" and raw 105 as "10.5".
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]) / 10f;
            SerialUpgrade.m_strLessSocOne = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1368, 0, 0);
        }

        /// <summary>
        /// 解析0x18E3 SOC低三级告警阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E3(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E3 " + BitConverter.ToString(msg.Data));
            // Uses the same tenths scaling as 0x18E2.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]) / 10f;
            SerialUpgrade.m_strLessSocTwo = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1369, 0, 0);
        }

        /// <summary>
        /// 解析0x18E4 SOC低三级释放阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E4(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E4 " + BitConverter.ToString(msg.Data));
            // Uses the same tenths scaling as the SOC alarm thresholds.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]) / 10f;
            SerialUpgrade.m_strLessSocTwoRestore = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1370, 0, 0);
        }

        /// <summary>
        /// 解析0x18E5 SOC低三级时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E5(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E5 " + BitConverter.ToString(msg.Data));
            // The SOC time threshold is not divided by 10, unlike the other SOC values.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strLessSocTwoTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1371, 0, 0);
        }
        
        /// <summary>
        /// 解析0x18E6 MOS高二级保护阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E6(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E6 " + BitConverter.ToString(msg.Data));
            // MOS temperatures use the +40 offset, so raw 120 is stored as "80". The Int16
            // overflow limit above applies here too.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strOverMosTOne = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1372, 0, 0);
        }

        /// <summary>
        /// 解析0x18E7 MOS高三级保护阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E7(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E7 " + BitConverter.ToString(msg.Data));
            // Uses the same offset decoding as 0x18E6.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strOverMosTtwo = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1373, 0, 0);
        }

        /// <summary>
        /// 解析0x18E8 MOS高三级释放阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E8(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E8 " + BitConverter.ToString(msg.Data));
            // Uses the same offset decoding as the other MOS temperature thresholds.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strOverMosTtwoRestore = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1374, 0, 0);
        }

        /// <summary>
        /// 解析0x18E9 MOS高三级时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18E9(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18E9 " + BitConverter.ToString(msg.Data));
            // Delay value, stored raw.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverMosTtwoTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1375, 0, 0);
        }

        /// <summary>
        /// 解析0x18EA 环境高二级保护阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18EA(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18EA " + BitConverter.ToString(msg.Data));
            // Ambient temperatures share the −40 offset decoding.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strOverBoardTOne = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1376, 0, 0);
        }

        /// <summary>
        /// 解析0x18EB 环境高三级保护阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18EB(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18EB " + BitConverter.ToString(msg.Data));
            // Uses the same offset decoding as 0x18EA.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strOverBoardTtwo = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1377, 0, 0);
        }

        /// <summary>
        /// 解析0x18EC 环境高三级释放阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18EC(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18EC " + BitConverter.ToString(msg.Data));
            // Uses the same offset decoding as the other ambient temperature thresholds.
            float temp = Convert.ToInt16((msg.Data[0] << 8 | msg.Data[1]) - 40);
            SerialUpgrade.m_strOverBoardTtwoRestore = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1378, 0, 0);
        }

        /// <summary>
        /// 解析0x18ED 环境高三级时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18ED(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18ED " + BitConverter.ToString(msg.Data));
            // Delay value, stored raw.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strOverBoardTtwoTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1379, 0, 0);
        }

        /// <summary>
        /// 解析0x18EE 均衡开启电压阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18EE(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18EE " + BitConverter.ToString(msg.Data));
            // Balancing voltages are in thousandths: raw 3400 is stored as "3.4". float.ToString
            // uses the current culture, so the decimal separator can be a comma on some systems.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]) / 1000f;
            SerialUpgrade.m_strBalOpenVolt = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1380, 0, 0);
        }

        /// <summary>
        /// 解析0x18EF 均衡开启压差阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18EF(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18EF " + BitConverter.ToString(msg.Data));
            // Uses the same thousandths scaling as the balancing start voltage: raw 30 gives
            // "0.03".
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]) / 1000f;
            SerialUpgrade.m_strBalOpenDiffV = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1381, 0, 0);
        }

        /// <summary>
        /// 解析0x18F0 短路电流阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18F0(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18F0 " + BitConverter.ToString(msg.Data));
            // Short-circuit current is stored as the raw integer with no scaling.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strShortCirCurr = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1382, 0, 0);
        }

        /// <summary>
        /// 解析0x18F1 短路时间阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18F1(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18F1 " + BitConverter.ToString(msg.Data));
            // Short-circuit time is stored raw.
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
            SerialUpgrade.m_strShortCirTime = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1383, 0, 0);
        }

        /// <summary>
        /// 解析0x18F2 接收WNT类型
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18F2(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18F2 " + BitConverter.ToString(msg.Data));
            int temp;
            // 0xFF in both bytes means no type is reported and maps to -1.
            if (msg.Data[0] == 0xFF && msg.Data[1] == 0xFF)
                temp = -1;
            else
                temp = (msg.Data[1] >> 4) - 1;
            // Stored as an int, not as text like the other thresholds, so the receiver can use it
            // directly as an index-like value.
            SerialUpgrade.m_intWNTType = temp;

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1384, 0, 0);
        }

        /// <summary>
        /// 解析0x18F8 均衡关闭电压阈值
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x18F8(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x18F8 " + BitConverter.ToString(msg.Data));
            // Uses the same thousandths scaling as 0x18EE: raw 3350 gives "3.35".
            float temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]) / 1000f;
            SerialUpgrade.m_strBalStopVolt = temp.ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1390, 0, 0);
        }

        /// <summary>
        /// 解析0x1666 读历史数据
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1666(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1666 " + BitConverter.ToString(msg.Data));

            // Handled only for BMS_TYPE_02. For any other type, nothing is posted.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // Nothing is stored. The first payload byte travels as the message's first
                // parameter, and this handler's id equals the frame id itself.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5734, (int)msg.Data[0], 0);
            }
        }

        #region 升级参数
        /// <summary>
        /// 解析0x1700 蓝牙名称
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1700(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1700 " + BitConverter.ToString(msg.Data));

            // Data[0] numbers the name fragment from 1 to 3. Each fragment carries seven bytes in
            // Data[1..7], and any other number is ignored.
            if (msg.Data[0] == 1)
            {
                // Each byte is mapped to one char by value. This per-fragment text can therefore
                // differ from the UTF-8 decode of the whole name for non-ASCII bytes.
                SerialUpgrade.m_BTName1 = ((char)msg.Data[1]).ToString() + (char)msg.Data[2] + (char)msg.Data[3] + (char)msg.Data[4] + (char)msg.Data[5] + (char)msg.Data[6] + (char)msg.Data[7];
                // Fragments land in b_btname at offsets 0, 7 and 14, so the full name spans 21
                // bytes.
                Buffer.BlockCopy(msg.Data, 1, b_btname, 0, 7);
            }
            else if (msg.Data[0] == 2)
            {
                SerialUpgrade.m_BTName2 = ((char)msg.Data[1]).ToString() + (char)msg.Data[2] + (char)msg.Data[3] + (char)msg.Data[4] + (char)msg.Data[5] + (char)msg.Data[6] + (char)msg.Data[7];
                // Fragment 2 fills b_btname bytes 7 to 13.
                Buffer.BlockCopy(msg.Data, 1, b_btname, 7, 7);
            }
            else if (msg.Data[0] == 3)
            {
                SerialUpgrade.m_BTName3 = ((char)msg.Data[1]).ToString() + (char)msg.Data[2] + (char)msg.Data[3] + (char)msg.Data[4] + (char)msg.Data[5] + (char)msg.Data[6] + (char)msg.Data[7];
                // Fragment 3 fills bytes 14 to 20 and completes the buffer.
                Buffer.BlockCopy(msg.Data, 1, b_btname, 14, 7);

                if (msg.Data[0] == 0xFF && msg.Data[1] == 0xFF)
                    SerialUpgrade.m_BTName = string.Empty;
                else
                    SerialUpgrade.m_BTName = Encoding.UTF8.GetString(b_btname);

                // Only fragment 3 posts, so the UI refreshes once per complete name rather than
                // once per frame.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1536, 0, 0);
            }
        }

        /// <summary>
        /// 解析0x1701 蓝牙功能开关
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1701(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1701 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1537, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1702 蓝牙固件版本
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1702(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1702 " + BitConverter.ToString(msg.Data));
            // The version occupies Data[1..3]; Data[0] is passed on separately as the message
            // parameter.
            byte[] temp = new byte[3];

            for (int i = 0; i < 3; i++)
            {
                temp[i] = msg.Data[i + 1];
            }

            // Hex pairs are joined with dots, so bytes 01 02 0A become "01.02.0A", not decimal
            // "1.2.10".
            SerialUpgrade.m_BTVersion = BitConverter.ToString(temp).Replace("-", ".");

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1538, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1703 硬件地址
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1703(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1703 " + BitConverter.ToString(msg.Data));
            // The hardware address is taken from the first six payload bytes.
            byte[] temp = new byte[6];

            for (int i = 0; i < 6; i++)
            {
                temp[i] = msg.Data[i];
            }

            // Formatted as space-separated hex pairs, for example "01 23 45 67 89 AB".
            SerialUpgrade.m_BTMacAddress = BitConverter.ToString(temp).Replace("-", " ");

            // The first parameter is Data[0], which is also the first address byte.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1539, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1704 配对码
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1704(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1704 " + BitConverter.ToString(msg.Data));

            // Nothing is stored for the pairing code. Only the first byte reaches the UI, as the
            // message parameter.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1540, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1705 强制屏蔽切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1705(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1705 " + BitConverter.ToString(msg.Data));
            // Keeps the raw switch byte with no interpretation. The same byte is also posted.
            SerialUpgrade.m_strFanForceOnSwitch = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1541, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1706 限功功能切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1706(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1706 " + BitConverter.ToString(msg.Data));

            // Posts only; the switch state is not stored in SerialUpgrade.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1542, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1707 模组继电器状态
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1707(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1707 " + BitConverter.ToString(msg.Data));
            // Stores the raw relay/switch byte before posting it, so later readers of
            // m_strLimitModuleOnSwitch see the same value.
            SerialUpgrade.m_strLimitModuleOnSwitch = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1543, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1708 均衡功能切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1708(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1708 " + BitConverter.ToString(msg.Data));

            // Posts only; nothing is stored.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1544, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1709 主动均衡切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1709(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1709 " + BitConverter.ToString(msg.Data));
            // Stores the raw byte, then posts it.
            SerialUpgrade.m_strActiveBalanceModuleOnSwitch = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1545, (int)msg.Data[0], 0);
        }



        /// <summary>
        /// 解析0x170C 并联协议切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x170C(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x170C " + BitConverter.ToString(msg.Data));

            // Posts only; nothing is stored.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1548, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x170D 并联屏蔽切换切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x170D(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x170D " + BitConverter.ToString(msg.Data));
            // Stores the raw byte, then posts it.
            SerialUpgrade.m_strParallelModuleOnSwitch = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1549, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x170E TT协议初始化
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x170E(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x170E " + BitConverter.ToString(msg.Data));

            // The initialization reply posts Data[0] without storing it. The matching status
            // reply, 0x170F, is the handler that stores state.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1550, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x170F TT协议状态切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x170F(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x170F " + BitConverter.ToString(msg.Data));
            // Stores the raw state byte, then posts it.
            SerialUpgrade.m_strTTprotocolOnSwitch = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1551, (int)msg.Data[0], 0);
        }



        /// <summary>
        /// 解析0x1712 TC协议初始化
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1712(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1712 " + BitConverter.ToString(msg.Data));

            // The initialization reply posts only; 0x1713 stores the state.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1554, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1713 TC协议切换
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1713(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1713 " + BitConverter.ToString(msg.Data));
            // Stores the raw state byte, then posts it.
            SerialUpgrade.m_strTCprotocolOnSwitch = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1555, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1714 小电流初始化
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1714(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1714 " + BitConverter.ToString(msg.Data));

            // Posts only; the state is stored by 0x1715.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1556, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x1715 小电流状态
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x1715(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1715 " + BitConverter.ToString(msg.Data));
            // Stores the raw state byte in m_strOneLineComm, then posts it.
            SerialUpgrade.m_strOneLineComm = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1557, (int)msg.Data[0], 0);
        }



        /// <summary>
        /// 解析0x171A 维护功能初始化
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x171A(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x171A " + BitConverter.ToString(msg.Data));

            // The initialization reply posts only; 0x171B stores the switch state.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1562, (int)msg.Data[0], 0);
        }

        /// <summary>
        /// 解析0x171B 维护功能开关
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x171B(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x171B " + BitConverter.ToString(msg.Data));
            // Stores the raw switch byte in m_strGolfCar, then posts it.
            SerialUpgrade.m_strGolfCar = msg.Data[0];

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1563, (int)msg.Data[0], 0);
        }



        /// <summary>
        /// 解析0x171C 读SOC标定数据
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x171C(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x171C " + BitConverter.ToString(msg.Data));
            // Both of the first two payload bytes are forwarded, Data[0] as the first parameter
            // and Data[1] as the second, and nothing is stored.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1564, (int)msg.Data[0], (int)msg.Data[1]);
        }

        /// <summary>
        /// 解析0x171D 读SOC标定数据
        /// </summary>
        /// <param name="msg">消息</param>
        public void Parse0x171D(CANMSG msg)
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x171D " + BitConverter.ToString(msg.Data));
            ushort temp = 0;

            // Handled only for BMS_TYPE_02; other types leave the four SOC fields unchanged.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // The payload holds four big-endian 16-bit values in byte pairs 0-1, 2-3, 4-5 and
                // 6-7.
                temp = Convert.ToUInt16(msg.Data[0] << 8 | msg.Data[1]);
                // 0xFFFF marks an unset point and becomes an empty string. Any other value is
                // stored as integer text with no scaling, for example 0x0CE4 as "3300".
                SerialUpgrade.m_strSoc0Volt = temp == 0xFFFF ? "" : temp.ToString();

                temp = Convert.ToUInt16(msg.Data[2] << 8 | msg.Data[3]);
                SerialUpgrade.m_strSoc0Time = temp == 0xFFFF ? "" : temp.ToString();

                temp = Convert.ToUInt16(msg.Data[4] << 8 | msg.Data[5]);
                // Same encoding for the 100% SOC voltage in bytes 4 and 5.
                SerialUpgrade.m_strSoc100Volt = temp == 0xFFFF ? "" : temp.ToString();

                temp = Convert.ToUInt16(msg.Data[6] << 8 | msg.Data[7]);
                SerialUpgrade.m_strSoc100Time = temp == 0xFFFF ? "" : temp.ToString();

                // Posts once, after all four fields are written. The first parameter is Data[2],
                // the high byte of the 0% time value.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1565, (int)msg.Data[2], 0);
            }
        }
        #endregion
        #endregion
    }
}
