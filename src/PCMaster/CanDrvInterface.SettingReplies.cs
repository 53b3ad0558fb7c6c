/*
 * Turns received CANMSG replies into window messages. Each Parse0x… method writes the time of day
 * and a dash-separated hex dump of msg.Data to the console, then posts a fixed message code to the
 * window whose handle UpgradeProtrol.m_hwnd holds. Most forward only Data[0] as wParam. Several
 * first decode bytes into static fields of SerialUpgrade, which the window reads when it handles
 * the code, so every store comes before its post. PostMessage queues the message and returns at
 * once, so the handler runs later and sees whatever the fields hold by then. Parse0x1661 alone
 * gathers a table over several frames and posts only on its last one.
 */
using System;
using System.IO.Ports;

namespace PCMaster
{
    public partial class CanDrvInterface
    {
        /// <summary>
        /// Message codes in the 0x18xx handlers follow the frame number: code = number − 5002, so
        /// 0x184C (6220) posts 1218. Data[0] goes out as wParam, a value from 0 to 255. An empty
        /// Data array throws IndexOutOfRangeException at that index.
        /// </summary>
        public void Parse0x184C(CANMSG msg)
        {

            // BitConverter.ToString writes the bytes as hex pairs joined by dashes, so {0x01,
            // 0x2C} prints as 01-2C. A null Data array throws ArgumentNullException here, before
            // anything is posted.
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x184C " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1218, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x184D(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x184D " + BitConverter.ToString(msg.Data));

            // Both parameters are 0, so the posted code is the only information the window gets
            // from this frame; its bytes appear only in the console log.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1219, 0, 0);
        }
        public void Parse0x184E(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x184E " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1220, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x184F(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x184F " + BitConverter.ToString(msg.Data));

            // The byte is stored before posting because the window handles 1221 later and reads
            // SerialUpgrade.m_strScProtect, not a message parameter.
            SerialUpgrade.m_strScProtect = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1221, 0, 0);
        }
        public void Parse0x1850(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1850 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1222, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1851(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1851 " + BitConverter.ToString(msg.Data));
            // A Data[0] of exactly 1 appends ON and any other value appends OFF, with Data[1]
            // printed in decimal: bytes 01 05 give "5 ON" and 02 05 give "5 OFF". wParam still
            // carries the raw Data[0], not the ON/OFF choice.
            if (msg.Data[0] == 1)
                SerialUpgrade.m_strRev1 = msg.Data[1].ToString() + " ON";
            else SerialUpgrade.m_strRev1 = msg.Data[1].ToString() + " OFF";
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1223, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1852(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1852 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1224, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1853(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1853 " + BitConverter.ToString(msg.Data));

            // Data[0] is the high byte and Data[1] the low one, so 0x01, 0x2C gives (1 << 8) + 44
            // = 300. Two bytes combined this way never exceed 65535, so the cast to UInt16 loses
            // nothing.
            SerialUpgrade.m_strRev2 = (UInt16)((msg.Data[0] << 8) + msg.Data[1]);
            // Both parameters are 0; the window takes the value from SerialUpgrade.m_strRev2.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1225, 0, 0);
        }
        public void Parse0x1854(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1854 " + BitConverter.ToString(msg.Data));
            // When both of the first two bytes are 255, the frame means no value and the field is
            // cleared. Only those two bytes are checked, so 255 in later positions still becomes a
            // character. Otherwise all eight bytes are each cast to char, mapping byte n to UTF-16
            // code unit n, so Data must hold at least eight bytes or the indexing throws. The bool
            // & evaluates both sides but gives the same result as &&.
            if (msg.Data[0] == 255 & msg.Data[1] == 255)
                SerialUpgrade.m_strSubHdVer = string.Empty;
            else SerialUpgrade.m_strSubHdVer = ((char)msg.Data[0]).ToString() + ((char)msg.Data[1]).ToString() + ((char)msg.Data[2]).ToString() + ((char)msg.Data[3]).ToString() + ((char)msg.Data[4]).ToString() + ((char)msg.Data[5]).ToString() + ((char)msg.Data[6]).ToString() + ((char)msg.Data[7]).ToString();

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1226, 0, 0);
        }
        public void Parse0x1855(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1855 " + BitConverter.ToString(msg.Data));

            // 0x1855 is 6229, so this posts 1227.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1227, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1856(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1856 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1228, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1857(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1857 " + BitConverter.ToString(msg.Data));

            // Data[0] is offset by 40 before display, so the stored text runs from -40 to 215: a
            // byte of 65 becomes "25" and 0 becomes "-40".
            int iTemp = msg.Data[0] - 40;
            SerialUpgrade.m_strFanOnTemp = Convert.ToString(iTemp);
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1229, 0, 0);
        }
        /// <summary>
        /// 0x185A is 6234, and 6234 − 5002 = 1232, the code posted here.
        /// </summary>
        public void Parse0x185A(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x185A " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1232, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x185B(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x185B " + BitConverter.ToString(msg.Data));
            // The year is Data[0] plus 2000, and month and day are printed as plain decimals with
            // no zero padding, so a month byte of 3 appears as "3", not "03". Nothing checks that
            // the three bytes form a real calendar day.
            SerialUpgrade.m_strBattaryPDate = Convert.ToString(msg.Data[0] + 2000) + "-" + Convert.ToString(msg.Data[1]) + "-" + Convert.ToString(msg.Data[2]);
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1233, 0, 0);
        }
        public void Parse0x185C(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x185C " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1234, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x185D(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x185D " + BitConverter.ToString(msg.Data));

            // The two bytes are copied in reverse order because BitConverter reads in the host's
            // byte order. On a little-endian machine this makes Data[0] the high byte: 0x01, 0xF4
            // becomes the array F4-01 and reads as 0x01F4 = 500.
            byte[] data = new byte[2];
            data[0] = (byte)msg.Data[1];
            data[1] = (byte)msg.Data[0];
            UInt16 value1 = BitConverter.ToUInt16(data, 0);
            SerialUpgrade.m_strSelfConsumption = Convert.ToString(value1);
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1235, 0, 0);
        }
        public void Parse0x185E(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x185E " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1236, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x185F(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x185F " + BitConverter.ToString(msg.Data));

            // This handler both keeps the byte in SerialUpgrade.m_strHeatForceOnSwitch and passes
            // it as wParam, so the window can use either source.
            SerialUpgrade.m_strHeatForceOnSwitch = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1237, Convert.ToInt32(msg.Data[0]), 0);
        }

        /// <summary>
        /// The 0x166x handlers post a code equal to the frame number's decimal value: 0x1660 is
        /// 5728 and 0x1668 is 5736.
        /// </summary>
        public void Parse0x1660(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1660 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5728, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1661(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1661 " + BitConverter.ToString(msg.Data));
            // Data[0] selects a page. Page 0 carries one byte for m_intOcvOpenClose. Pages 1
            // through 7 each carry three 16-bit values, with page n filling m_strSoc(15n−15),
            // m_strSoc(15n−10) and m_strSoc(15n−5), so page 1 fills 0, 5 and 10 and page 7 fills
            // 90, 95 and 100. Any other page value matches no branch, changes nothing and posts
            // nothing.
            if (msg.Data[0] == 0)
            {
                // Page 0 stores the byte without posting, so the window learns of it only when a
                // later page 7 frame triggers code 5729.
                SerialUpgrade.m_intOcvOpenClose = msg.Data[1];
            }
            else if (msg.Data[0] == 1)
            {
                // Each pair is read high byte first at offsets 1-2, 3-4 and 5-6, so 0x0F, 0xA0
                // gives 4000. A pair of 255, 255 marks an empty entry and blanks the field instead
                // of showing 65535. A single 255 byte still decodes as part of a number.
                if (msg.Data[1] == 255 & msg.Data[2] == 255)
                    SerialUpgrade.m_strSoc0 = string.Empty;
                else SerialUpgrade.m_strSoc0 = Convert.ToString(Convert.ToUInt16((msg.Data[1] << 8) + msg.Data[2]));
                if (msg.Data[3] == 255 & msg.Data[4] == 255)
                    SerialUpgrade.m_strSoc5 = string.Empty;
                else SerialUpgrade.m_strSoc5 = Convert.ToString(Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]));
                if (msg.Data[5] == 255 & msg.Data[6] == 255)
                    SerialUpgrade.m_strSoc10 = string.Empty;
                else SerialUpgrade.m_strSoc10 = Convert.ToString(Convert.ToUInt16((msg.Data[5] << 8) + msg.Data[6]));
            }
            else if (msg.Data[0] == 2)
            {
                // Each page writes its own three fields, so pages may arrive in any order. A page
                // that never arrives leaves its fields holding whatever they held before.
                if (msg.Data[1] == 255 & msg.Data[2] == 255)
                    SerialUpgrade.m_strSoc15 = string.Empty;
                else SerialUpgrade.m_strSoc15 = Convert.ToString(Convert.ToUInt16((msg.Data[1] << 8) + msg.Data[2]));
                if (msg.Data[3] == 255 & msg.Data[4] == 255)
                    SerialUpgrade.m_strSoc20 = string.Empty;
                else SerialUpgrade.m_strSoc20 = Convert.ToString(Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]));
                if (msg.Data[5] == 255 & msg.Data[6] == 255)
                    SerialUpgrade.m_strSoc25 = string.Empty;
                else SerialUpgrade.m_strSoc25 = Convert.ToString(Convert.ToUInt16((msg.Data[5] << 8) + msg.Data[6]));
            }
            else if (msg.Data[0] == 3)
            {
                if (msg.Data[1] == 255 & msg.Data[2] == 255)
                    SerialUpgrade.m_strSoc30 = string.Empty;
                else SerialUpgrade.m_strSoc30 = Convert.ToString(Convert.ToUInt16((msg.Data[1] << 8) + msg.Data[2]));
                if (msg.Data[3] == 255 & msg.Data[4] == 255)
                    SerialUpgrade.m_strSoc35 = string.Empty;
                else SerialUpgrade.m_strSoc35 = Convert.ToString(Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]));
                if (msg.Data[5] == 255 & msg.Data[6] == 255)
                    SerialUpgrade.m_strSoc40 = string.Empty;
                else SerialUpgrade.m_strSoc40 = Convert.ToString(Convert.ToUInt16((msg.Data[5] << 8) + msg.Data[6]));
            }
            else if (msg.Data[0] == 4)
            {
                if (msg.Data[1] == 255 & msg.Data[2] == 255)
                    SerialUpgrade.m_strSoc45 = string.Empty;
                else SerialUpgrade.m_strSoc45 = Convert.ToString(Convert.ToUInt16((msg.Data[1] << 8) + msg.Data[2]));
                if (msg.Data[3] == 255 & msg.Data[4] == 255)
                    SerialUpgrade.m_strSoc50 = string.Empty;
                else SerialUpgrade.m_strSoc50 = Convert.ToString(Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]));
                if (msg.Data[5] == 255 & msg.Data[6] == 255)
                    SerialUpgrade.m_strSoc55 = string.Empty;
                else SerialUpgrade.m_strSoc55 = Convert.ToString(Convert.ToUInt16((msg.Data[5] << 8) + msg.Data[6]));
            }
            else if (msg.Data[0] == 5)
            {
                if (msg.Data[1] == 255 & msg.Data[2] == 255)
                    SerialUpgrade.m_strSoc60 = string.Empty;
                else SerialUpgrade.m_strSoc60 = Convert.ToString(Convert.ToUInt16((msg.Data[1] << 8) + msg.Data[2]));
                if (msg.Data[3] == 255 & msg.Data[4] == 255)
                    SerialUpgrade.m_strSoc65 = string.Empty;
                else SerialUpgrade.m_strSoc65 = Convert.ToString(Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]));
                if (msg.Data[5] == 255 & msg.Data[6] == 255)
                    SerialUpgrade.m_strSoc70 = string.Empty;
                else SerialUpgrade.m_strSoc70 = Convert.ToString(Convert.ToUInt16((msg.Data[5] << 8) + msg.Data[6]));
            }
            else if (msg.Data[0] == 6)
            {
                if (msg.Data[1] == 255 & msg.Data[2] == 255)
                    SerialUpgrade.m_strSoc75 = string.Empty;
                else SerialUpgrade.m_strSoc75 = Convert.ToString(Convert.ToUInt16((msg.Data[1] << 8) + msg.Data[2]));
                if (msg.Data[3] == 255 & msg.Data[4] == 255)
                    SerialUpgrade.m_strSoc80 = string.Empty;
                else SerialUpgrade.m_strSoc80 = Convert.ToString(Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]));
                if (msg.Data[5] == 255 & msg.Data[6] == 255)
                    SerialUpgrade.m_strSoc85 = string.Empty;
                else SerialUpgrade.m_strSoc85 = Convert.ToString(Convert.ToUInt16((msg.Data[5] << 8) + msg.Data[6]));
            }
            else if (msg.Data[0] == 7)
            {
                // Page 7 fills the last three fields, m_strSoc90 to m_strSoc100, and is the only
                // page that notifies the window.
                if (msg.Data[1] == 255 & msg.Data[2] == 255)
                    SerialUpgrade.m_strSoc90 = string.Empty;
                else SerialUpgrade.m_strSoc90 = Convert.ToString(Convert.ToUInt16((msg.Data[1] << 8) + msg.Data[2]));
                if (msg.Data[3] == 255 & msg.Data[4] == 255)
                    SerialUpgrade.m_strSoc95 = string.Empty;
                else SerialUpgrade.m_strSoc95 = Convert.ToString(Convert.ToUInt16((msg.Data[3] << 8) + msg.Data[4]));
                if (msg.Data[5] == 255 & msg.Data[6] == 255)
                    SerialUpgrade.m_strSoc100 = string.Empty;
                else SerialUpgrade.m_strSoc100 = Convert.ToString(Convert.ToUInt16((msg.Data[5] << 8) + msg.Data[6]));

                // The post sits inside the page 7 branch, after all three stores, so the window
                // reads a table that this frame has just completed. If page 7 arrives before
                // earlier pages, the window sees a mix of new and older values.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5729, 0, 0);
            }

        }
        /// <summary>
        /// 0x1662 is 5730 in decimal, so the code again equals the frame number.
        /// </summary>
        public void Parse0x1662(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1662 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5730, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1663(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1663 " + BitConverter.ToString(msg.Data));
            int LearnData = 0;
            // A byte of 0xFF is stored as 0 and any other byte as itself, so m_intCapLearn ranges
            // from 0 to 254.
            if (msg.Data[0] != 0xFF)
                LearnData = msg.Data[0];
            else LearnData = 0;
            SerialUpgrade.m_intCapLearn = LearnData;

            // The post still forwards the raw Data[0], so for 0xFF the window receives 255 in
            // wParam while the field holds 0. Code that reads one of these values must not assume
            // it matches the other.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5731, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1664(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1664 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5732, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x1665(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1665 " + BitConverter.ToString(msg.Data));
            // The value is stored as well as posted, so later code can read the last reply from
            // SerialUpgrade.m_intTempFaultProtect after the message has been handled.
            SerialUpgrade.m_intTempFaultProtect = msg.Data[0];
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5733, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x1667(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1667 " + BitConverter.ToString(msg.Data));

            // 0x1667 is 5735, posted with Data[0] as wParam.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5735, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1668(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1668 " + BitConverter.ToString(msg.Data));
            int SocData = 0;
            // This uses the same 0xFF-to-0 rule as Parse0x1663: m_intSocCalibrate gets 0 for 0xFF,
            // while wParam below still carries 255.
            if (msg.Data[0] != 0xFF)
                SocData = msg.Data[0];
            else SocData = 0;
            SerialUpgrade.m_intSocCalibrate = SocData;

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5736, Convert.ToInt32(msg.Data[0]), 0);
        }

        /// <summary>
        /// This follows the same number − 5002 rule as the 0x18xx handlers above: 0x1860 (6240)
        /// posts 1238, and each following handler adds one to both.
        /// </summary>
        public void Parse0x1860(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1860 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1238, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1861(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1861 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1239, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1862(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1862 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1240, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1863(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1863 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1241, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1864(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1864 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1242, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1865(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1865 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1243, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x1866(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1866 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1244, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1867(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1867 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1245, Convert.ToInt32(msg.Data[0]), 0);
        }

        /// <summary>
        /// 0x1868 is 6248, so this posts 1246.
        /// </summary>
        public void Parse0x1868(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1868 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1246, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1869(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1869 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1247, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x186A(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x186A " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1248, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x186B(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x186B " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1249, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x186C(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x186C " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1250, Convert.ToInt32(msg.Data[0]), 0);
        }
        /// <summary>
        /// 0x186D is 6253, so this posts 1251.
        /// </summary>
        public void Parse0x186D(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x186D " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1251, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x186E(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x186E " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1252, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x186F(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x186F " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1253, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1870(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1870 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1254, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x1871(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1871 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1255, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1872(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1872 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1256, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1873(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1873 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1257, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1874(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1874 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1258, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x1875(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1875 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1259, Convert.ToInt32(msg.Data[0]), 0);
        }
        /// <summary>
        /// 0x1876 is 6262, so this posts 1260.
        /// </summary>
        public void Parse0x1876(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1876 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1260, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1877(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1877 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1261, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1878(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1878 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1262, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x1879(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1879 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1263, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x187A(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x187A " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1264, Convert.ToInt32(msg.Data[0]), 0);
        }

        /// <summary>
        /// 0x187B is 6267, so this posts 1265, with lParam still 0.
        /// </summary>
        public void Parse0x187B(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x187B " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1265, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x187C(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x187C " + BitConverter.ToString(msg.Data));
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1266, Convert.ToInt32(msg.Data[0]), 0);
        }

        public void Parse0x187D(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x187D " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1267, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x187E(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x187E " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1268, Convert.ToInt32(msg.Data[0]), 0);
        }
        public void Parse0x187F(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x187F " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1269, Convert.ToInt32(msg.Data[0]), 0);
        }
        /// <summary>
        /// The 0x1880 to 0x1887 handlers send two bytes: Data[0] as wParam and Data[2] as lParam,
        /// while Data[1] is only logged. Data must hold at least three bytes or the index throws.
        /// 0x1880 (6272) posts 1270.
        /// </summary>
        public void Parse0x1880(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1880 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1270, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }

        public void Parse0x1881(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1881 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1271, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }
        public void Parse0x1882(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1882 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1272, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }
        public void Parse0x1883(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1883 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1273, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }
        public void Parse0x1884(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1884 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1274, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }
        public void Parse0x1885(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1885 " + BitConverter.ToString(msg.Data));

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1275, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }
        public void Parse0x1886(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1886 " + BitConverter.ToString(msg.Data));
            // With Data 02-00-07, code 1276 goes out with wParam 2 and lParam 7.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1276, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }
        public void Parse0x1887(CANMSG msg)
        {

            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1887 " + BitConverter.ToString(msg.Data));

            // 0x1887 (6279) posts 1277.
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1277, Convert.ToInt32(msg.Data[0]), (Int32)(msg.Data[2]));
        }


    }
   


}
