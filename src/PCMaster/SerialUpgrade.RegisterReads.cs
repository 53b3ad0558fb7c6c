/*
 * Decodes Modbus RTU "read holding registers" replies for three register blocks (0x80–0xFE,
 * 0x100–0x177, 0x178–0x1DF) into shared state on UpgradeProtrol and into this class's display
 * fields. Each method checks the function code and the expected byte count, works out the board
 * number from the address byte, and reads big-endian 16-bit registers at byte offset 3 + 2 ×
 * (register − block start). After decoding, a method posts a window message to m_hwnd and sets
 * m_RealSearchStep to the next read. Both the match and no-match branches advance the step, so the
 * reads run 0x80 → 0x100 → 0x178 → 0x1E0 or back to 0x00. readBuf must hold the whole frame,
 * because no length is checked.
 */
using LayeredSkin;
using System;
using System.Text;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Handles the reply for registers 0x80–0xFE, which is 127 registers, so 254 data bytes.
        /// The module strings, network status words, online count and system status go into shared
        /// UpgradeProtrol fields. The remaining values go into the per-board entries at index
        /// boardno − 1. In the matching case readBuf must hold at least 107 bytes.
        /// </summary>
        private void CheckModbusRead0x80to0xFEData(byte[] readBuf)
        {
            // Byte 1 is the Modbus function code (3 = read holding registers) and byte 2 is the
            // data byte count: (0xFE − 0x80 + 1) × 2 = 254. A reply that fails either check is
            // ignored except for the step change at the end.
            if ((readBuf[1] == 3) && (readBuf[2] == 254))
            {
                // The address byte minus FrmMain.uart_resp_head gives a 1-based board number. For
                // example, uart_resp_head + 2 gives boardno 2, which indexes element 1 of the
                // per-board arrays below. The arrays are only safe to index if boardno ≥ 1.
                int boardno = readBuf[0] - FrmMain.uart_resp_head;
                // A matching reply resets counter slot 5 of UpgradeProtrol.TimeOutStepCount to
                // zero.
                UpgradeProtrol.TimeOutStepCount[5] = 0;

                // Scratch buffer, reused for both 32-byte string fields. Each field spans 16
                // registers.
                byte[] buf = new byte[32];

                for (int i = 0; i < 32; i++)
                {
                    buf[i] = readBuf[3 + i];
                }
                // If the first three bytes are all 0xFF, the field is stored as an empty string.
                // Otherwise all 32 bytes are decoded as ASCII, so trailing zero bytes stay in the
                // string as '\0' characters, and any byte above 0x7F becomes '?'.
                if (buf[0] == 0xFF && buf[1] == 0xFF && buf[2] == 0xFF)
                    UpgradeProtrol.module_sn = string.Empty;
                else
                    UpgradeProtrol.module_sn = System.Text.Encoding.ASCII.GetString(buf, 0, 32);

                // Bytes 35–66 are registers 0x90–0x9F, which follow the first 32-byte field.
                for (int i = 0; i < 32; i++)
                {
                    buf[i] = readBuf[35 + i];
                }
                if (buf[0] == 0xFF && buf[1] == 0xFF && buf[2] == 0xFF)
                    UpgradeProtrol.iccid = string.Empty;
                else
                    UpgradeProtrol.iccid = System.Text.Encoding.ASCII.GetString(buf, 0, 32);

                // Register 0xA0 sits at bytes 67–68, high byte first. For example, 0x00 0x1F gives
                // 31. A raw value of 0xFFFF is mapped to 0, and the same rule is applied to the
                // three status words that follow.
                UpgradeProtrol.signal_level = Convert.ToUInt16(
                    (readBuf[67] << 8) +
                     readBuf[68]);
                if (UpgradeProtrol.signal_level == 0xFFFF)
                    UpgradeProtrol.signal_level = 0;

                // Register 0xA1 (bytes 69–70), with the same 0xFFFF-to-0 rule.
                UpgradeProtrol.net_conn_status = Convert.ToUInt16(
                   (readBuf[69] << 8) +
                    readBuf[70]);
                if (UpgradeProtrol.net_conn_status == 0xFFFF)
                    UpgradeProtrol.net_conn_status = 0;

                // Register 0xA2 (bytes 71–72).
                UpgradeProtrol.location_status = Convert.ToUInt16(
                  (readBuf[71] << 8) +
                   readBuf[72]);
                if (UpgradeProtrol.location_status == 0xFFFF)
                    UpgradeProtrol.location_status = 0;

                // Register 0xA3 (bytes 73–74).
                UpgradeProtrol.server_conn_status = Convert.ToUInt16(
                  (readBuf[73] << 8) +
                   readBuf[74]);
                if (UpgradeProtrol.server_conn_status == 0xFFFF)
                    UpgradeProtrol.server_conn_status = 0;

                // Only the low bytes of registers 0xA5 (byte 78) and 0xA4 (byte 76) are used;
                // their high bytes, 77 and 75, are skipped. An OnlineNum byte of 0xFF falls back
                // to 1. BmsSystemStatus has no such fallback.
                UpgradeProtrol.m_s412Data.OnlineNum = readBuf[78] != 0xFF ? readBuf[78] : (byte)1;
                UpgradeProtrol.m_s412Data.BmsSystemStatus = readBuf[76];
                // Message 1131 carries no parameters. PostMessage only queues it, so the handler
                // may run after the per-board writes below.
                Win32API.PostMessage(m_hwnd, 1131, 0, 0);


                // Bytes 95–102 are registers 0xAE–0xB1. Each register is stored low byte first
                // into m_s40EData[boardno − 1][14..21]. For example, register bytes 0x12 0x34 give
                // [14] = 0x34 and [15] = 0x12. Any byte equal to 0xFF is skipped, so that slot
                // keeps its previous value.
                if (readBuf[96] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][14] = readBuf[96];

                if (readBuf[95] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][15] = readBuf[95];

                if (readBuf[98] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][16] = readBuf[98];

                if (readBuf[97] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][17] = readBuf[97];

                if (readBuf[100] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][18] = readBuf[100];

                if (readBuf[99] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][19] = readBuf[99];

                if (readBuf[102] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][20] = readBuf[102];

                if (readBuf[101] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][21] = readBuf[101];

                // Register 0xB2 (bytes 103–104) is in tenths. For example, 0x01 0xF4 = 500 gives a
                // CPULoad of 50.0.
                UpgradeProtrol.m_s407Data[boardno - 1].CPULoad = (float)(Convert.ToUInt16(
                 (readBuf[103] << 8) +
                  readBuf[104]) / 10.0);

                // Register 0xB3 (bytes 105–106) is stored unscaled as the board's Command value.
                UpgradeProtrol.m_s406Data[boardno - 1].Command = Convert.ToUInt16(
                 (readBuf[105] << 8) +
                  readBuf[106]);

                // Message 1448 passes boardno as lParam, so the receiver knows which board's
                // entries changed.
                Win32API.PostMessage(m_hwnd, 1448, 0, boardno);

                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

            }
            else
            {
                // A reply that is not a 254-byte function-3 reply is dropped, and the sequence
                // still moves on to the next block.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }
        /// <summary>
        /// Handles the reply for registers 0x100–0x177, which is 120 registers, so 240 data bytes
        /// covering readBuf[3..242]. Most values are converted to display strings after scaling.
        /// The decoding patterns are: divide by 10 or 1000, subtract 40 from temperatures, and take
        /// 30000 minus raw (charge current) or raw minus 30000 (discharge current). SOH, and SOC on
        /// pages other than 0, go into UpgradeProtrol.m_s402Data for the board.
        /// </summary>
        private void CheckModbusRead0x100to0x177Data(byte[] readBuf)
        {
            // 0xF0 = 240 = (0x177 − 0x100 + 1) × 2.
            if ((readBuf[1] == 3) && (readBuf[2] == 0xF0))
            {
                int boardno = readBuf[0] - FrmMain.uart_resp_head;
                ushort tt;

                tt = Convert.ToUInt16(
                  (readBuf[3] << 8) +
                   readBuf[4]);
                m_boardno = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
                 (readBuf[5] << 8) +
                  readBuf[6]);
                m_strBalSerialNum = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
                (readBuf[7] << 8) +
                 readBuf[8]);
                m_strBmuNum = System.Convert.ToString(tt);


                tt = Convert.ToUInt16(
                (readBuf[9] << 8) +
                 readBuf[10]);
                m_strBmu1CellNum = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
                (readBuf[11] << 8) +
                 readBuf[12]);
                m_strBmu2CellNum = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
                (readBuf[13] << 8) +
                 readBuf[14]);
                m_strBmu3CellNum = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
                (readBuf[15] << 8) +
                 readBuf[16]);
                m_strBmu1TempNum = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
                (readBuf[17] << 8) +
                 readBuf[18]);
                m_strBmu2TempNum = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
               (readBuf[19] << 8) +
                readBuf[20]);
                m_strBmu3TempNum = System.Convert.ToString(tt);


                // Two registers form one 32-bit value, high word first. For example, 0x0001 and
                // 0x86A0 give 100000, which is shown as 100 after dividing by 1000.
                uint vv = Convert.ToUInt16(
               (readBuf[21] << 8) +
                readBuf[22]);
                vv = (vv << 16) + Convert.ToUInt16(
               (readBuf[23] << 8) +
                readBuf[24]);
                m_strRatedAh = System.Convert.ToString((float)(vv) / 1000.0f);

                vv = Convert.ToUInt16(
               (readBuf[25] << 8) +
                readBuf[26]);
                vv = (vv << 16) + Convert.ToUInt16(
               (readBuf[27] << 8) +
                readBuf[28]);
                m_strActualAh = System.Convert.ToString((float)(vv) / 1000.0f);


                vv = Convert.ToUInt16(
               (readBuf[29] << 8) +
                readBuf[30]);
                vv = (vv << 16) + Convert.ToUInt16(
               (readBuf[31] << 8) +
                readBuf[32]);
                // Unlike the two rated/actual values above, which use float division, this total
                // and the next one are divided as double, so more digits can appear in the text.
                m_strChgTotalAh = System.Convert.ToString(vv / 1000.0);

                vv = Convert.ToUInt16(
               (readBuf[33] << 8) +
                readBuf[34]);
                vv = (vv << 16) + Convert.ToUInt16(
               (readBuf[35] << 8) +
                readBuf[36]);
                m_strDisChgTotalAh = System.Convert.ToString(vv / 1000.0);

                int iTmp = Convert.ToUInt16(
               (readBuf[37] << 8) +
                readBuf[38]);
                // Temperatures are stored with a +40 offset, and the same offset is removed from
                // every later iTmp − 40 field. For example, raw 65 is shown as 25, and raw 0 as
                // −40.
                m_strHeatOn = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
               (readBuf[39] << 8) +
                readBuf[40]);
                m_strHeatOff = System.Convert.ToString(iTmp - 40);

                tt = Convert.ToUInt16(
               (readBuf[41] << 8) +
                readBuf[42]);
                m_strBatteryTypeIndex = tt;


                float value = Convert.ToUInt16(
                (readBuf[43] << 8) +
                 readBuf[44]);
                m_strRatedCellV = System.Convert.ToString(value / 1000.0f);

                iTmp = Convert.ToUInt16(
                (readBuf[45] << 8) +
                 readBuf[46]);
                // The raw value is multiplied by 10. For example, raw 30 is shown as 300.
                m_strSleepTime = System.Convert.ToString(iTmp * 10);
                // SOC is written only when FrmMain.CurrentPage is not 0. On page 0 the register is
                // skipped and the stored soc keeps its earlier value.
                if (FrmMain.CurrentPage != 0)
                {
                    value = Convert.ToUInt16(
                    (readBuf[47] << 8) +
                     readBuf[48]);
                    UpgradeProtrol.m_s402Data[boardno - 1].soc = value / 10.0f;
                }

                value = Convert.ToUInt16(
                (readBuf[49] << 8) +
                 readBuf[50]);
                // Tenths. For example, raw 985 gives an soh of 98.5.
                UpgradeProtrol.m_s402Data[boardno - 1].soh = value / 10.0f;

                value = Convert.ToUInt16(
                (readBuf[51] << 8) +
                 readBuf[52]);
                m_strCapFading = System.Convert.ToString(value / 10.0f);

                tt = Convert.ToUInt16(
               (readBuf[53] << 8) +
                readBuf[54]);
                m_strBalSwitch = tt;

                value = Convert.ToUInt16(
               (readBuf[55] << 8) +
                readBuf[56]);
                m_strBalOpenVolt = System.Convert.ToString(value / 1000.0f);

                value = Convert.ToUInt16(
               (readBuf[57] << 8) +
                readBuf[58]);
                m_strBalOpenDiffV = System.Convert.ToString(value / 1000.0f);

                value = Convert.ToUInt16(
               (readBuf[59] << 8) +
                readBuf[60]);
                m_strBalSetCurrent = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
               (readBuf[61] << 8) +
                readBuf[62]);
                m_strLimitCurrentValue = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
               (readBuf[63] << 8) +
                readBuf[64]);
                m_strSampRes = System.Convert.ToString(value / 1000.0f);

                value = Convert.ToUInt16(
               (readBuf[65] << 8) +
                readBuf[66]);
                m_strCurrentWave = System.Convert.ToString(value / 10.0f);

                tt = Convert.ToUInt16(
               (readBuf[67] << 8) +
                readBuf[68]);
                // Maps four specific code values to indices 4, 3, 2 and 1. Any other raw value,
                // including 0, gives index 0.
                if (tt == 0xA6)
                    m_strKeyLogicIndex = 4;
                else if (tt == 0xAA)
                    m_strKeyLogicIndex = 3;
                else if (tt == 0x5A)
                    m_strKeyLogicIndex = 2;
                else if (tt == 0xA5)
                    m_strKeyLogicIndex = 1;
                else
                    m_strKeyLogicIndex = 0;

                tt = Convert.ToUInt16(
               (readBuf[69] << 8) +
                readBuf[70]);
                m_strControlCMos = tt;

                tt = Convert.ToUInt16(
               (readBuf[71] << 8) +
                readBuf[72]);
                m_strControlDMos = tt;

                // Bytes 73–78 each hold one field (year − 2000, month, day, hour, minute, second)
                // instead of big-endian pairs. A month byte of 13 is rewritten as 31 December of
                // the previous year; for example, 24/13/x becomes 2023-12-31. The correction is
                // written back into readBuf itself, so the caller's buffer changes.
                if (readBuf[74] == 13)//年月日
                {
                    readBuf[73] = (byte)(readBuf[73] - 1);
                    readBuf[74] = 12;
                    readBuf[75] = 31;
                }
                m_strRtc = System.Convert.ToString(readBuf[73] + 2000) + "-" + System.Convert.ToString(readBuf[74]) + "-" + System.Convert.ToString(readBuf[75]) +
                    " " + System.Convert.ToString(readBuf[76]) + ":" + System.Convert.ToString(readBuf[77]) + ":" + System.Convert.ToString(readBuf[78]);
                // Parsing follows the current culture's date rules. If it throws, the exception is
                // swallowed, so m_Rtc keeps its previous value while m_strRtc already holds the
                // new text.
                try
                {
                    m_Rtc = System.Convert.ToDateTime(m_strRtc);
                }
                catch (Exception)
                {

                }

                // Registers at bytes 79–84 are decoded as six ASCII characters with no 0xFF check.
                // Unlike the serial fields, an 0xFF byte becomes '?'.
                byte[] buf = new byte[6];
                for (int i = 0; i < 6; i++)
                {
                    buf[i] = readBuf[79 + i];
                }
                m_strParameterPassword = System.Text.Encoding.ASCII.GetString(buf);

                // Bytes 85–87 are year − 2000, month and day, one byte each. Byte 88 is not read.
                m_strBattaryPDate = System.Convert.ToString(readBuf[85] + 2000) + "-" + System.Convert.ToString(readBuf[86]) + "-" + System.Convert.ToString(readBuf[87]);

                tt = Convert.ToUInt16(
             (readBuf[89] << 8) +
              readBuf[90]);
                m_strInverterType = tt;

                tt = Convert.ToUInt16(
              (readBuf[91] << 8) +
               readBuf[92]);
                m_strInverterIndex = tt;

                tt = Convert.ToUInt16(
               (readBuf[93] << 8) +
                readBuf[94]);
                // Codes 1–6 select 4800 through 115200. Any other code leaves m_strUartBaudRate at
                // the value from an earlier reply or its initial value.
                if (tt == 1)
                    m_strUartBaudRate = 4800;
                else if (tt == 2)
                    m_strUartBaudRate = 9600;
                if (tt == 3)
                    m_strUartBaudRate = 19200;
                else if (tt == 4)
                    m_strUartBaudRate = 38400;
                if (tt == 5)
                    m_strUartBaudRate = 57600;
                else if (tt == 6)
                    m_strUartBaudRate = 115200;

                tt = Convert.ToUInt16(
               (readBuf[95] << 8) +
                readBuf[96]);
                m_strForceStartTime = tt;


                tt = Convert.ToUInt16(
               (readBuf[97] << 8) +
                readBuf[98]);
                m_strControlHeat = tt;

                // The cell voltage thresholds from here to byte 114 are shown as raw integers with
                // no scaling.
                value = Convert.ToUInt16(
               (readBuf[99] << 8) +
                readBuf[100]);
                m_strOverVoltOne = System.Convert.ToString(value);

                value = Convert.ToUInt16(
               (readBuf[101] << 8) +
                readBuf[102]);
                m_strOverVoltTwo = System.Convert.ToString(value);

                value = Convert.ToUInt16(
               (readBuf[103] << 8) +
                readBuf[104]);
                m_strOverVoltTwoRestore = System.Convert.ToString(value);

                tt = Convert.ToUInt16(
               (readBuf[105] << 8) +
                readBuf[106]);
                m_strOverVoltTwoTime = System.Convert.ToString(tt);

                value = Convert.ToUInt16(
               (readBuf[107] << 8) +
                readBuf[108]);
                m_strLessVoltOne = System.Convert.ToString(value);

                value = Convert.ToUInt16(
              (readBuf[109] << 8) +
               readBuf[110]);
                m_strLessVoltTwo = System.Convert.ToString(value);

                value = Convert.ToUInt16(
             (readBuf[111] << 8) +
              readBuf[112]);
                m_strLessVoltTwoRestore = System.Convert.ToString(value);

                tt = Convert.ToUInt16(
             (readBuf[113] << 8) +
              readBuf[114]);
                m_strLessVoltTwoTime = System.Convert.ToString(tt);

                // Total-voltage thresholds are in tenths. For example, raw 576 is shown as 57.6.
                value = Convert.ToUInt16(
             (readBuf[115] << 8) +
              readBuf[116]);
                m_strOverSumVoltOne = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
             (readBuf[117] << 8) +
              readBuf[118]);
                m_strOverSumVoltTwo = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
             (readBuf[119] << 8) +
              readBuf[120]);
                m_strOverSumVoltTwoRestore = System.Convert.ToString(value / 10.0f);

                tt = Convert.ToUInt16(
            (readBuf[121] << 8) +
             readBuf[122]);
                m_strOverSumVoltTwoTime = System.Convert.ToString(tt);

                value = Convert.ToUInt16(
            (readBuf[123] << 8) +
             readBuf[124]);
                m_strLessSumVoltOne = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
            (readBuf[125] << 8) +
             readBuf[126]);
                m_strLessSumVoltTwo = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
            (readBuf[127] << 8) +
             readBuf[128]);
                m_strLessSumVoltTwoRestore = System.Convert.ToString(value / 10.0f);

                tt = Convert.ToUInt16(
            (readBuf[129] << 8) +
             readBuf[130]);
                m_strLessSumVoltTwoTime = System.Convert.ToString(tt);

                // Charge current thresholds are stored as 30000 minus the current in tenths. For
                // example, raw 29000 gives 1000, which is shown as 100.
                value = 30000.0f - Convert.ToUInt16(
           (readBuf[131] << 8) +
            readBuf[132]);
                m_strOverChgCurOne = System.Convert.ToString(value / 10.0f);

                value = 30000.0f - Convert.ToUInt16(
           (readBuf[133] << 8) +
            readBuf[134]);
                m_strOverChgCurTwo = System.Convert.ToString(value / 10.0f);


                tt = Convert.ToUInt16(
           (readBuf[135] << 8) +
            readBuf[136]);
                m_strOverChgCurTwoTime = System.Convert.ToString(tt);

                value = 30000.0f - Convert.ToUInt16(
          (readBuf[137] << 8) +
           readBuf[138]);
                m_strOverChgCurThree = System.Convert.ToString(value / 10.0f);

                tt = Convert.ToUInt16(
          (readBuf[139] << 8) +
           readBuf[140]);
                m_strOverChgCurThreeTime = System.Convert.ToString(tt);

                // Discharge thresholds use the opposite offset, raw − 30000. For example, raw
                // 31500 gives 1500, which is shown as 150.
                value = Convert.ToUInt16(
          (readBuf[141] << 8) +
           readBuf[142]) - 30000.0f;
                m_strOverDisChgCurOne = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
         (readBuf[143] << 8) +
          readBuf[144]) - 30000.0f;
                m_strOverDisChgCurTwo = System.Convert.ToString(value / 10.0f);


                tt = Convert.ToUInt16(
         (readBuf[145] << 8) +
          readBuf[146]);
                m_strOverDisChgCurTwoTime = System.Convert.ToString(tt);

                value = Convert.ToUInt16(
         (readBuf[147] << 8) +
          readBuf[148]) - 30000.0f;
                m_strOverDisChgCurThree = System.Convert.ToString(value / 10.0f);

                tt = Convert.ToUInt16(
         (readBuf[149] << 8) +
          readBuf[150]);
                m_strOverDisChgCurThreeTime = System.Convert.ToString(tt);

                iTmp = Convert.ToUInt16(
         (readBuf[151] << 8) +
          readBuf[152]);
                m_strOverChgTOne = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[153] << 8) +
          readBuf[154]);
                m_strOverChgTtwo = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[155] << 8) +
          readBuf[156]);
                m_strOverChgTtwoRestore = System.Convert.ToString(iTmp - 40);

                tt = Convert.ToUInt16(
         (readBuf[157] << 8) +
          readBuf[158]);
                m_strOverChgTtwoTime = System.Convert.ToString(tt);

                iTmp = Convert.ToUInt16(
         (readBuf[159] << 8) +
          readBuf[160]);
                m_strLessChgTOne = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[161] << 8) +
          readBuf[162]);
                m_strLessChgTtwo = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[163] << 8) +
          readBuf[164]);
                m_strLessChgTtwoRestore = System.Convert.ToString(iTmp - 40);

                tt = Convert.ToUInt16(
         (readBuf[165] << 8) +
          readBuf[166]);
                m_strLessChgTtwoTime = System.Convert.ToString(tt);

                iTmp = Convert.ToUInt16(
         (readBuf[167] << 8) +
          readBuf[168]);
                m_strOverDisChgTOne = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[169] << 8) +
          readBuf[170]);
                m_strOverDisChgTtwo = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[171] << 8) +
          readBuf[172]);
                m_strOverDisChgTtwoRestore = System.Convert.ToString(iTmp - 40);

                tt = Convert.ToUInt16(
         (readBuf[173] << 8) +
          readBuf[174]);
                m_strOverDisChgTtwoTime = System.Convert.ToString(tt);

                iTmp = Convert.ToUInt16(
         (readBuf[175] << 8) +
          readBuf[176]);
                m_strLessDisChgTOne = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[177] << 8) +
          readBuf[178]);
                m_strLessDisChgTtwo = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
         (readBuf[179] << 8) +
          readBuf[180]);
                m_strLessDisChgTtwoRestore = System.Convert.ToString(iTmp - 40);

                tt = Convert.ToUInt16(
         (readBuf[181] << 8) +
          readBuf[182]);
                m_strLessDisChgTtwoTime = System.Convert.ToString(tt);

                // The difference thresholds for voltage and temperature (bytes 183–198) are shown
                // unscaled and without the −40 offset.
                tt = Convert.ToUInt16(
        (readBuf[183] << 8) +
         readBuf[184]);
                m_strOverDiffVOne = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
      (readBuf[185] << 8) +
       readBuf[186]);
                m_strOverDiffVTwo = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
      (readBuf[187] << 8) +
       readBuf[188]);
                m_strOverDiffVTwoRestore = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
      (readBuf[189] << 8) +
       readBuf[190]);
                m_strOverDiffVTwoTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
      (readBuf[191] << 8) +
       readBuf[192]);
                m_strOverDiffTOne = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
     (readBuf[193] << 8) +
      readBuf[194]);
                m_strOverDiffTtwo = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
     (readBuf[195] << 8) +
      readBuf[196]);
                m_strOverDiffTtwoRestore = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
    (readBuf[197] << 8) +
     readBuf[198]);
                m_strOverDiffTtwoTime = System.Convert.ToString(tt);

                // SOC thresholds are in tenths. For example, raw 200 is shown as 20.
                value = Convert.ToUInt16(
    (readBuf[199] << 8) +
     readBuf[200]);
                m_strLessSocOne = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
    (readBuf[201] << 8) +
     readBuf[202]);
                m_strLessSocTwo = System.Convert.ToString(value / 10.0f);

                value = Convert.ToUInt16(
    (readBuf[203] << 8) +
     readBuf[204]);
                m_strLessSocTwoRestore = System.Convert.ToString(value / 10.0f);

                tt = Convert.ToUInt16(
    (readBuf[205] << 8) +
     readBuf[206]);
                m_strLessSocTwoTime = System.Convert.ToString(tt);

                iTmp = Convert.ToUInt16(
   (readBuf[207] << 8) +
    readBuf[208]);
                m_strOverMosTOne = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
   (readBuf[209] << 8) +
    readBuf[210]);
                m_strOverMosTtwo = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
   (readBuf[211] << 8) +
    readBuf[212]);
                m_strOverMosTtwoRestore = System.Convert.ToString(iTmp - 40);

                tt = Convert.ToUInt16(
   (readBuf[213] << 8) +
    readBuf[214]);
                m_strOverMosTtwoTime = System.Convert.ToString(tt);

                iTmp = Convert.ToUInt16(
   (readBuf[215] << 8) +
    readBuf[216]);
                m_strOverBoardTOne = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
   (readBuf[217] << 8) +
    readBuf[218]);
                m_strOverBoardTtwo = System.Convert.ToString(iTmp - 40);

                iTmp = Convert.ToUInt16(
   (readBuf[219] << 8) +
    readBuf[220]);
                m_strOverBoardTtwoRestore = System.Convert.ToString(iTmp - 40);

                tt = Convert.ToUInt16(
   (readBuf[221] << 8) +
    readBuf[222]);
                m_strOverBoardTtwoTime = System.Convert.ToString(tt);

                // The short-circuit current and time are shown as raw integers.
                tt = Convert.ToUInt16(
   (readBuf[223] << 8) +
    readBuf[224]);
                m_strShortCirCurr = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
   (readBuf[225] << 8) +
    readBuf[226]);
                m_strShortCirTime = System.Convert.ToString(tt);

                // These switch-like values are kept as raw numbers, not strings.
                tt = Convert.ToUInt16(
   (readBuf[227] << 8) +
    readBuf[228]);
                m_strCanRes = tt;

                tt = Convert.ToUInt16(
   (readBuf[229] << 8) +
    readBuf[230]);
                m_str485Res = tt;

                tt = Convert.ToUInt16(
   (readBuf[231] << 8) +
    readBuf[232]);
                m_strBuzzerAlarm = tt;

                // Byte 235 chooses the ON/OFF suffix: only the value 1 gives ON. Byte 236 is
                // printed as a number in front of it. Bytes 233–234 are not read.
                if (readBuf[235] == 1)
                {
                    m_strRev1 = readBuf[236].ToString() + " ON";
                }
                else
                {
                    m_strRev1 = readBuf[236].ToString() + " OFF";
                }

                tt = Convert.ToUInt16(
  (readBuf[237] << 8) +
   readBuf[238]);
                m_strRev2 = tt;

                tt = Convert.ToUInt16(
  (readBuf[239] << 8) +
   readBuf[240]);
                m_strCadc = tt;

                tt = Convert.ToUInt16(
 (readBuf[241] << 8) +
  readBuf[242]);
                m_strScProtect = tt;

                // Message 1449 passes boardno as lParam.
                Win32API.PostMessage(m_hwnd, 1449, 0, boardno);

                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF;
            }
            else
            {
                // A non-matching reply still moves the sequence on to the 0x178 block.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF;
            }
        }
        /// <summary>
        /// Handles the reply for registers 0x178–0x1DF, which is 104 registers, so 208 data bytes
        /// covering readBuf[3..210]. It decodes fixed-width ASCII fields (three 14-byte version
        /// strings, a 28-byte SN field, a 32-byte code and a 48-byte text field) followed by the
        /// level-three thresholds. The choice of the next step depends on FrmMain.ParamManageTag.
        /// </summary>
        private void CheckModbusRead0x178to0x1DFData(byte[] readBuf)
        {
            // 0xD0 = 208 = (0x1DF − 0x178 + 1) × 2.
            if ((readBuf[1] == 3) && (readBuf[2] == 0xD0))
            {
                int boardno = readBuf[0] - FrmMain.uart_resp_head;
                // In this method tt is a float, so the −40 offsets below are float subtraction.
                // Integer raw values still print without decimals. For example, raw 100 gives the
                // string "60".
                float tt;

                // 48 bytes is enough for the largest field (bytes 105–152). The buffer is reused
                // for every field, and each shorter decode reads only its own leading count of
                // bytes.
                byte[] buf = new byte[48];
                for (int i = 0; i < 14; i++)
                {
                    buf[i] = readBuf[3 + i];
                }
                // Each version field is 7 registers (14 bytes) and is decoded in full, so trailing
                // zero bytes stay in the string.
                m_strSwVer = System.Text.Encoding.ASCII.GetString(buf, 0, 14);
                for (int i = 0; i < 14; i++)
                {
                    buf[i] = readBuf[17 + i];
                }
                m_strHdVer = System.Text.Encoding.ASCII.GetString(buf, 0, 14);
                for (int i = 0; i < 14; i++)
                {
                    buf[i] = readBuf[31 + i];
                }
                m_strPlatformVer = System.Text.Encoding.ASCII.GetString(buf, 0, 14);

                // In the 28-byte SN field, each 0xFF byte is replaced with the ASCII digit '0'. An
                // all-0xFF field therefore becomes 28 '0' characters instead of '?' characters.
                for (int i = 0; i < 28; i++)
                {
                    if (readBuf[45 + i] == 0xFF)
                    {
                        buf[i] = 0x30;
                    }
                    else
                    {
                        buf[i] = readBuf[45 + i];
                    }
                }
                m_strSNcode = System.Text.Encoding.ASCII.GetString(buf, 0, 28);


                for (int i = 0; i < 32; i++)
                {
                    buf[i] = readBuf[73 + i];
                }
                m_strBatCode = System.Text.Encoding.ASCII.GetString(buf, 0, 32);

                for (int i = 0; i < 48; i++)
                {
                    buf[i] = readBuf[105 + i];
                }
                // The whole 48-byte buffer is decoded. This works because the loop above filled
                // every byte.
                m_IP = System.Text.Encoding.ASCII.GetString(buf);

                // Level-three voltage thresholds and times are shown unscaled. Total-voltage
                // values from byte 165 onward are in tenths.
                tt = Convert.ToUInt16(
              (readBuf[153] << 8) +
               readBuf[154]);
                m_strOverVoltThree = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
              (readBuf[155] << 8) +
               readBuf[156]);
                m_strOverVoltThreeRestore = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
              (readBuf[157] << 8) +
               readBuf[158]);
                m_strOverVoltThreeTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
               (readBuf[159] << 8) +
                readBuf[160]);
                m_strLessVoltThree = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
               (readBuf[161] << 8) +
                readBuf[162]);
                m_strLessVoltThreeRestore = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
               (readBuf[163] << 8) +
                readBuf[164]);
                m_strLessVoltThreeTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
              (readBuf[165] << 8) +
               readBuf[166]);
                m_strOverSumVoltThree = System.Convert.ToString(tt / 10.0f);

                tt = Convert.ToUInt16(
                (readBuf[167] << 8) +
                 readBuf[168]);
                m_strOverSumVoltThreeRestore = System.Convert.ToString(tt / 10.0f);

                tt = Convert.ToUInt16(
                (readBuf[169] << 8) +
                 readBuf[170]);
                m_strOverSumVoltThreeTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
               (readBuf[171] << 8) +
                readBuf[172]);
                m_strLessSumVoltThree = System.Convert.ToString(tt / 10.0f);

                tt = Convert.ToUInt16(
                (readBuf[173] << 8) +
                 readBuf[174]);
                m_strLessSumVoltThreeRestore = System.Convert.ToString(tt / 10.0f);

                tt = Convert.ToUInt16(
              (readBuf[175] << 8) +
               readBuf[176]);
                m_strLessSumVoltThreeTime = System.Convert.ToString(tt);

                // Temperature thresholds here use the same +40 storage offset. For example, raw 95
                // is shown as 55.
                tt = Convert.ToUInt16(
               (readBuf[177] << 8) +
                readBuf[178]);
                m_strOverChgTthree = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
              (readBuf[179] << 8) +
               readBuf[180]);
                m_strOverChgTthreeRestore = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
               (readBuf[181] << 8) +
                readBuf[182]);
                m_strOverChgTthreeTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
               (readBuf[183] << 8) +
                readBuf[184]);
                m_strLessChgTthree = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
             (readBuf[185] << 8) +
              readBuf[186]);
                m_strLessChgTthreeRestore = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
             (readBuf[187] << 8) +
              readBuf[188]);
                m_strLessChgTthreeTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
            (readBuf[189] << 8) +
             readBuf[190]);
                m_strOverDisChgTthree = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
            (readBuf[191] << 8) +
             readBuf[192]);
                m_strOverDisChgTthreeRestore = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
            (readBuf[193] << 8) +
             readBuf[194]);
                m_strOverDisChgTthreeTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
            (readBuf[195] << 8) +
             readBuf[196]);
                m_strLessDisChgTthree = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
            (readBuf[197] << 8) +
             readBuf[198]);
                m_strLessDisChgTthreeRestore = System.Convert.ToString(tt - 40.0f);

                tt = Convert.ToUInt16(
            (readBuf[199] << 8) +
             readBuf[200]);
                m_strLessDisChgTthreeTime = System.Convert.ToString(tt);

                // The difference thresholds stop at byte 210, the last data byte of this reply.
                tt = Convert.ToUInt16(
           (readBuf[201] << 8) +
            readBuf[202]);
                m_strOverDiffVThree = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
          (readBuf[203] << 8) +
           readBuf[204]);
                m_strOverDiffVThreeRestore = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
          (readBuf[205] << 8) +
           readBuf[206]);
                m_strOverDiffVThreeTime = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
          (readBuf[207] << 8) +
           readBuf[208]);
                m_strOverDiffTthree = System.Convert.ToString(tt);

                tt = Convert.ToUInt16(
         (readBuf[209] << 8) +
          readBuf[210]);
                m_strOverDiffTthreeRestore = System.Convert.ToString(tt);

                // Message 1450 is posted with lParam 0, so unlike the other two blocks it does not
                // carry boardno.
                Win32API.PostMessage(m_hwnd, 1450, 0, 0);

                // When FrmMain.ParamManageTag is 1, the extra 0x1E0–0x1FF block is read next.
                // Otherwise the cycle restarts at the 0x00–0x7E block.
                if (FrmMain.ParamManageTag == 1)
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF;
                else
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
            else
            {
                // A non-matching reply always restarts at 0x00–0x7E, even when ParamManageTag is
                // 1.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }
    }
}
