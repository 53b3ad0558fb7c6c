/*
 * Decodes Modbus RTU replies from a device into fields of SerialUpgrade and tells a window about
 * them through posted Win32 messages. Replies to reads of fixed register blocks fill display
 * fields and then choose the next block to poll in m_RealSearchStep, mostly from
 * FrmMain.CurrentPage. Replies to writes are matched byte by byte against the last request held in
 * UpgradeProtrol's base arrays, and a matching write can queue a read-back in queueGet0x03. The
 * upgrade handlers move m_UpgradeStep through the firmware transfer and reset the shared error and
 * timeout counters when the transfer progresses. They drop back to polling block 0x00–0x7E when a
 * reply does not match or is refused. Each handler expects readBuf to start with the address byte
 * and function code and to be long enough for every offset it reads.
 */
using System;
using System.IO.Ports;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Windows;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Handles the reply to reading registers 0x1E0–0x1FF. Each register is two bytes, high
        /// byte first, starting at readBuf[3], so register 0x1E0+n sits at readBuf[3+2n] and
        /// readBuf[4+2n]. The parsed values go into the m_str fields, then the window is notified
        /// and the next polling step is chosen.
        /// </summary>
        private void CheckModbusRead0x1E0to0x1FFData(byte[] readBuf)
        {
            // A byte count of 0x40 is 64 bytes, the 32 registers from 0x1E0 to 0x1FF. A reply with
            // another function code or byte count is not parsed.
            if ((0x03 == readBuf[1]) && (0x40 == readBuf[2]))            //读数据回复
            {
                int slaveAddr = readBuf[0] - FrmMain.uart_resp_head;
                float value;
                byte[] HwVersion = new byte[48];

                // Example: bytes 0x01 and 0x2C give 256 + 44 = 300. The shifted sum never exceeds
                // 65535, so Convert.ToUInt16 cannot throw here.
                value = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);  
                m_strOverDiffTthreeTime = Convert.ToString(value);         

                value = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);
                // value is a float, so dividing by 10 keeps one decimal place. A raw value of
                // 155 is shown as 15.5.
                m_strLessSocThree = Convert.ToString(value / 10);

                value = Convert.ToUInt16((readBuf[7] << 8) + readBuf[8]);
                m_strLessSocThreeRestore = Convert.ToString(value / 10);

                value = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);
                m_strLessSocThreeTime = Convert.ToString(value);

                value = Convert.ToUInt16((readBuf[11] << 8) + readBuf[12]);
                // Temperatures carry an offset of 40, so a raw 65 shows as 25 and a raw 30 shows
                // as -10. Because value is a float, the subtraction can go below zero.
                m_strOverMosTthree = Convert.ToString(value - 40);

                value = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]);
                m_strOverMosTthreeRestore = Convert.ToString(value - 40);

                value = Convert.ToUInt16((readBuf[15] << 8) + readBuf[16]);
                m_strOverMosTthreeTime = Convert.ToString(value);

                value = Convert.ToUInt16((readBuf[17] << 8) + readBuf[18]);
                m_strOverBoardTthree = Convert.ToString(value - 40);

                value = Convert.ToUInt16((readBuf[19] << 8) + readBuf[20]);
                m_strOverBoardTthreeRestore = Convert.ToString(value - 40);

                value = Convert.ToUInt16((readBuf[21] << 8) + readBuf[22]);
                m_strOverBoardTthreeTime = Convert.ToString(value);

                ushort u16data;
                // The 14 bytes at readBuf[23..36], registers 0x1EA–0x1F0, are decoded as ASCII.
                // Only the first 14 bytes of the 48-byte buffer are used.
                for (int i = 0; i < 14; i++)
                {
                    HwVersion[i] = readBuf[23 + i];
                }
                m_strBalanceSwVer = System.Text.Encoding.ASCII.GetString(HwVersion, 0, 14);

                // The same buffer is reused for the 8 bytes at readBuf[37..44]. A leading 0xFF
                // 0xFF is treated as an unwritten register and gives an empty string; decoding it
                // would give '?' characters, because ASCII decoding replaces bytes above 0x7F.
                for (int i = 0; i < 8; i++)
                {
                    HwVersion[i] = readBuf[37 + i];
                }
                if ((0xff == HwVersion[0]) && (0xff == HwVersion[1]))
                    m_strSubHdVer = string.Empty;
                else
                    m_strSubHdVer = System.Text.Encoding.ASCII.GetString(HwVersion, 0, 8);


                // Register 0x1F5 uses the same offset of 40 as the temperatures above.
                value = Convert.ToUInt16((readBuf[45] << 8) + readBuf[46]);  
                m_strFanOnTemp = Convert.ToString(value - 40);

                value = Convert.ToUInt16((readBuf[47] << 8) + readBuf[48]);
                m_strSelfConsumption = Convert.ToString(value);


                // The switch registers are stored as raw numbers, with no scaling or text
                // conversion.
                u16data = Convert.ToUInt16((readBuf[49] << 8) + readBuf[50]);
                m_strHeatForceOnSwitch = u16data;

                u16data = Convert.ToUInt16((readBuf[51] << 8) + readBuf[52]);
                m_strFanForceOnSwitch = u16data;

                u16data = Convert.ToUInt16((readBuf[53] << 8) + readBuf[54]);
                m_strLimitModuleOnSwitch = u16data;

                u16data = Convert.ToUInt16((readBuf[55] << 8) + readBuf[56]);
                m_strActiveBalanceModuleOnSwitch = u16data;

                value = Convert.ToUInt16((readBuf[57] << 8) + readBuf[58]);
                // Dividing by 1000f keeps three decimals, so a raw 3450 becomes 3.45.
                m_strBalStopVolt = Convert.ToString(value / 1000f);

                // readBuf[59..60], which is register 0x1FC, is not read; parsing resumes at
                // register 0x1FD.
                u16data = Convert.ToUInt16((readBuf[61] << 8) + readBuf[62]);
                m_strParallelModuleOnSwitch = u16data;

                u16data = Convert.ToUInt16((readBuf[63] << 8) + readBuf[64]);
                m_strTTprotocolOnSwitch = u16data;

                // The last register, 0x1FF, sits at readBuf[65..66], the end of the 64-byte data
                // block.
                u16data = Convert.ToUInt16((readBuf[65] << 8) + readBuf[66]);
                m_strTCprotocolOnSwitch = u16data;

                // Message 1451 is posted only after every field above is written, so a handler for
                // it sees the whole block. PostMessage returns without waiting for the window.
                Win32API.PostMessage(m_hwnd, 1451, 0, 0);

                // Choice of next block: pages 0 and 2 poll 0x00–0x7E, pages 3, 4 and 6 poll
                // 0x200–0x250, and any other page polls 0x100–0x177.
                if ((FrmMain.CurrentPage == 2) || (FrmMain.CurrentPage == 0))
                {
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                }
                else if ((FrmMain.CurrentPage == 6) || (FrmMain.CurrentPage == 4) || (FrmMain.CurrentPage == 3))
                {
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250;
                }
                else
                {
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                }
            }
            else
            {
                // A reply that is not this block's read response leaves every field unchanged and
                // falls back to polling 0x100–0x177.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }

        /// <summary>
        /// Handles the reply to reading registers 0x200–0x250, which holds the wireless module's
        /// identity bytes followed by a range of settings. It fills the fields, posts message 1452
        /// and chooses the next poll step.
        /// </summary>
        private void CheckModbusRead0x200to0x250Data(byte[] readBuf)
        {
            // 0xa2 is 162 bytes, the 81 registers from 0x200 to 0x250 inclusive, which occupy
            // readBuf[3..164].
            if ((0x03 == readBuf[1]) && (0xa2 == readBuf[2]))        //读数据回复
            {
                int slaveAddr = readBuf[0] - FrmMain.uart_resp_head;
                float f_data;
                byte[] BtData = new byte[20];
                byte[] BtMacAddress = new byte[6];
                byte[] BtVersion = new byte[4];

                // The first six data bytes are formatted as uppercase hex pairs separated by
                // spaces, so bytes 0x12 and 0xAB give "12 AB".
                for (int i = 0; i < 6; i++)
                {
                    BtMacAddress[i] = readBuf[3 + i];
                }
                m_BTMacAddress = BitConverter.ToString(BtMacAddress).Replace("-", " ");

                // The 20 bytes at readBuf[9..28] are decoded as UTF-8, and any padding bytes
                // within those 20 stay in the resulting string. readBuf[29] is not used.
                for (int i = 0; i < 20; i++)
                {
                    BtData[i] = readBuf[9 + i];
                }
                if ((0xff == BtData[0]) && (0xff == BtData[1]))
                    m_BTName = string.Empty;
                else
                    m_BTName = System.Text.Encoding.UTF8.GetString(BtData, 0, 20);

                for (int i = 0; i < 3; i++)
                {
                    BtVersion[i] = readBuf[30 + i];
                }
                m_BTVersion = BitConverter.ToString(BtVersion).Replace("-", ".");

                ushort u16_data;

                // The register at readBuf[33..34] is 0x20F. A value of 0xFFFF marks an unset
                // register and is reported as 0.
                u16_data = Convert.ToUInt16((readBuf[33] << 8) + readBuf[34]);  
                m_intCapLearn = u16_data == 0xFFFF ? 0 : u16_data;              

                u16_data = Convert.ToUInt16((readBuf[67] << 8) + readBuf[68]);
                m_strOneLineComm = u16_data;

                u16_data = Convert.ToUInt16((readBuf[79] << 8) + readBuf[80]);
                m_strGolfCar = u16_data;

                u16_data = Convert.ToUInt16((readBuf[81] << 8) + readBuf[82]);
                // Here 0xFFFF becomes an empty string instead of 0, so the field shows blank when
                // the register is unset.
                m_strSoc0Volt = u16_data == 0xFFFF ? "" : Convert.ToString(u16_data);

                u16_data = Convert.ToUInt16((readBuf[83] << 8) + readBuf[84]);
                m_strSoc0Time = u16_data == 0xFFFF ? "" : Convert.ToString(u16_data);

                u16_data = Convert.ToUInt16((readBuf[85] << 8) + readBuf[86]);
                m_strSoc100Volt = u16_data == 0xFFFF ? "" : Convert.ToString(u16_data);

                u16_data = Convert.ToUInt16((readBuf[87] << 8) + readBuf[88]);
                m_strSoc100Time = u16_data == 0xFFFF ? "" : Convert.ToString(u16_data);

                // f_data is a float, so after 0xFFFF is mapped to 0 the division keeps one
                // decimal: a raw 655 becomes 65.5.
                f_data = Convert.ToUInt16((readBuf[89] << 8) + readBuf[90]);
                if (f_data == 0xffff)
                    f_data = 0;
                f_data = f_data / 10;
                m_strBluetoothDBm = Convert.ToString(f_data);

                u16_data = Convert.ToUInt16((readBuf[139] << 8) + readBuf[140]);
                m_intOverrunProtect = u16_data == 0xFFFF ? 0 : u16_data;

                // This value is kept raw; unlike the registers around it, 0xFFFF is not replaced.
                u16_data = Convert.ToUInt16((readBuf[153] << 8) + readBuf[154]);  
                m_intTempFaultProtect = u16_data;

                u16_data = Convert.ToUInt16((readBuf[155] << 8) + readBuf[156]);  
                m_intSocCalibrate = u16_data == 0xFFFF ? 0 : u16_data;            

                // An unset value becomes 0. Otherwise the upper 12 bits are taken and then reduced
                // by one, so a raw 0x0030 gives 3 and then 2.
                u16_data = Convert.ToUInt16((readBuf[161] << 8) + readBuf[162]);
                u16_data = u16_data == 0xFFFF ? (ushort)0 : (ushort)(u16_data >> 4);  
                u16_data--;   
                m_intWNTType = u16_data;

                // Message 1452 signals that this block's fields are ready.
                Win32API.PostMessage(m_hwnd, 1452, 0, 0);

                // Pages 0, 2 and 6 continue with 0x00–0x7E, and every other page continues with
                // 0x100–0x177. Combined with the previous method, page 6 polls 0x1E0, then 0x200,
                // then 0x00.
                if ((FrmMain.CurrentPage != 6) && (FrmMain.CurrentPage != 2) && (FrmMain.CurrentPage != 0))      
                {
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                }
                else
                {
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                }
            }
            else
            {
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }

        /// <summary>
        /// Handles the reply to a write-single-register (0x06), write-multiple-registers (0x10) or
        /// read (0x03) request. Write replies are checked against the request bytes kept in
        /// UpgradeProtrol. When the address matches, a read-back of the same registers is queued,
        /// with nextStep as the step that follows it. Read replies are routed by RegAddr to the
        /// fields that the block holds.
        /// </summary>
        private void CheckModbusReadResponseData(ushort RegAddr, byte[] readBuf, int mapCanId, int res , E_REAL_SEARCH_STEP nextStep)
        {
            int i;
            int m_data16 = 0;

            // readBuf[1] is the function code echoed by the device.
            if (0x06 == readBuf[1])          
            {
                // Bytes 1–3 must echo the request's function code and register address. If they do
                // not, the reply is ignored and nothing is queued or posted.
                if ((UpgradeProtrol.ModbusWriteBaseAry[1] == readBuf[1]) &&
                     (UpgradeProtrol.ModbusWriteBaseAry[2] == readBuf[2]) &&
                     (UpgradeProtrol.ModbusWriteBaseAry[3] == readBuf[3]))
                {
                    // For 0x06 the device echoes the written value in bytes 4–5. m_data16 becomes
                    // 1 only when that value equals what was sent, and it is posted as the success
                    // flag.
                    if ((UpgradeProtrol.ModbusWriteBaseAry[4] == readBuf[4]) &&
                        (UpgradeProtrol.ModbusWriteBaseAry[5] == readBuf[5]))
                    {
                        m_data16 = 1;
                    }
                    // The read-back targets the register just written. For example, request bytes
                    // 0x02 0x2C give RegAddr 556, and len 2 means two bytes, one register.
                    getItem0x03.RegAddr = (ushort)((UpgradeProtrol.ModbusWriteBaseAry[2] << 8) + UpgradeProtrol.ModbusWriteBaseAry[3]);
                    getItem0x03.len = 2;
                    getItem0x03.step = nextStep;
                    queueGet0x03.Enqueue(getItem0x03);
                    
                    // A mapCanId of 0 means no notification is posted for this write.
                    if (mapCanId != 0)
                        Win32API.PostMessage(m_hwnd, mapCanId, m_data16, 0);
                }
            }
            else if (0x10 == readBuf[1])    
            {
                if ((UpgradeProtrol.ModbusWriteMultiBaseAry[1] == readBuf[1]) &&
                    (UpgradeProtrol.ModbusWriteMultiBaseAry[2] == readBuf[2]) &&
                    (UpgradeProtrol.ModbusWriteMultiBaseAry[3] == readBuf[3]))
                {
                    // For 0x10, bytes 4–5 are the register count, which is compared with the count
                    // that was requested.
                    if ((UpgradeProtrol.ModbusWriteMultiBaseAry[4] == readBuf[4]) &&
                        (UpgradeProtrol.ModbusWriteMultiBaseAry[5] == readBuf[5]))
                    {
                        m_data16 = 1;
                    }

                    getItem0x03.RegAddr = (ushort)((UpgradeProtrol.ModbusWriteMultiBaseAry[2] << 8) + UpgradeProtrol.ModbusWriteMultiBaseAry[3]);
                    // len counts bytes, so a request that writes 6 registers queues a read-back of
                    // 12 bytes.
                    getItem0x03.len = (ushort)(2 * (ushort)((UpgradeProtrol.ModbusWriteMultiBaseAry[4] << 8) + UpgradeProtrol.ModbusWriteMultiBaseAry[5]));
                    getItem0x03.step = nextStep;
                    queueGet0x03.Enqueue(getItem0x03);
                    if (mapCanId != 0)
                        Win32API.PostMessage(m_hwnd, mapCanId, m_data16, 0);
                }
            }
            else if (0x03 == readBuf[1])                      
            {
                // The requested register count is taken from the read request, and readBuf[2] is
                // the reply's byte count. A 22-register request must come back with 44 bytes (44 /
                // 2 = 22). A mismatch skips all parsing.
                int writelen = (ushort)((UpgradeProtrol.ModbusReadBaseAry[4] << 8) + UpgradeProtrol.ModbusReadBaseAry[5]);
                if (readBuf[2] / 2 == writelen)
                {
                    int slaveAddr = readBuf[0] - FrmMain.uart_resp_head;
                    // Register 556 read as 22 registers holds 21 values, stored in m_strSoc0
                    // through m_strSoc100 in steps of 5, at readBuf[3..44]. One switch register
                    // follows at readBuf[45..46]. Each unset 0xFFFF is shown as "0".
                    if (556 == RegAddr)
                    {
                        if (22 == writelen)
                        {
                            uint u16_data;
                            u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                            m_strSoc0 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);
                            m_strSoc5 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[7] << 8) + readBuf[8]);
                            m_strSoc10 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);
                            m_strSoc15 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[11] << 8) + readBuf[12]);
                            m_strSoc20 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]);
                            m_strSoc25 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[15] << 8) + readBuf[16]);
                            m_strSoc30 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[17] << 8) + readBuf[18]);
                            m_strSoc35 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[19] << 8) + readBuf[20]);
                            m_strSoc40 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[21] << 8) + readBuf[22]);
                            m_strSoc45 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[23] << 8) + readBuf[24]);
                            m_strSoc50 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[25] << 8) + readBuf[26]);
                            m_strSoc55 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[27] << 8) + readBuf[28]);
                            m_strSoc60 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[29] << 8) + readBuf[30]);
                            m_strSoc65 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[31] << 8) + readBuf[32]);
                            m_strSoc70 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[33] << 8) + readBuf[34]);
                            m_strSoc75 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[35] << 8) + readBuf[36]);
                            m_strSoc80 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[37] << 8) + readBuf[38]);
                            m_strSoc85 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[39] << 8) + readBuf[40]);
                            m_strSoc90 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[41] << 8) + readBuf[42]);
                            m_strSoc95 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);
                            u16_data = Convert.ToUInt16((readBuf[43] << 8) + readBuf[44]);
                            m_strSoc100 = Convert.ToString(u16_data == 0xFFFF ? 0 : u16_data);

                            u16_data = Convert.ToUInt16((readBuf[45] << 8) + readBuf[46]);
                            m_intOcvOpenClose = (int)(u16_data == 0xFFFF ? 0 : u16_data);    
                        }
                    }

                    // Register 593 is read either as 50 registers, which holds only the 100-byte
                    // client id, or as 115 registers, which adds username, password, server
                    // address and port. The 115-register layout matches the single-field addresses
                    // below: 593 + 50 = 643 for the username, 643 + 16 = 659 for the password, 659
                    // + 32 = 691 for the server address and 691 + 16 = 707 for the port.
                    if (593 == RegAddr)      
                    {
                        if (50 == writelen)
                        {
                            byte[] content = new byte[200];

                            for (int i_t = 0; i_t < 100; i_t++)
                            {
                                content[i_t] = readBuf[3 + i_t];
                            }
                            // Three leading 0xFF bytes are taken as an unwritten area and give an
                            // empty string. Otherwise all 100 bytes are decoded, including any
                            // trailing padding.
                            if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                                m_strClientId = string.Empty;
                            else
                                m_strClientId = Encoding.ASCII.GetString(content, 0, 100);
                        }
                        else if (115 == writelen)
                        {
                            // content is reused for each string. Bytes left over from a longer
                            // earlier field stay in the array, but GetString reads only the
                            // current field's length, so they never reach the next field.
                            byte[] content = new byte[200];
                            uint u16_data;

                            for (int i_t = 0; i_t < 100; i_t++)                 
                            {
                                content[i_t] = readBuf[3 + i_t];
                            }
                            if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                                m_strClientId = string.Empty;
                            else
                                m_strClientId = Encoding.ASCII.GetString(content, 0, 100);

                            for (int i_t = 0; i_t < 32; i_t++)                 
                            {
                                content[i_t] = readBuf[103 + i_t];
                            }
                            if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                                m_strUsername = string.Empty;
                            else
                                m_strUsername = Encoding.ASCII.GetString(content, 0, 32);

                            for (int i_t = 0; i_t < 64; i_t++)                 
                            {
                                content[i_t] = readBuf[135 + i_t];
                            }
                            if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                                m_strPassword = string.Empty;
                            else
                                m_strPassword = Encoding.ASCII.GetString(content, 0, 64);

                            for (int i_t = 0; i_t < 32; i_t++)                 
                            {
                                content[i_t] = readBuf[199 + i_t];
                            }
                            if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                                m_strServerAddress = string.Empty;
                            else
                                m_strServerAddress = Encoding.ASCII.GetString(content, 0, 32);

                            // The port is the last register of the block: 3 header bytes plus 230
                            // data bytes end at readBuf[232]. A value of 0xFFFF gives an empty
                            // string.
                            u16_data = Convert.ToUInt16((readBuf[231] << 8) + readBuf[232]);
                            m_strPort = u16_data == 0xFFFF ? string.Empty : u16_data.ToString();  
                        }
                   }

                    // The single-field reads below rely on the byte-count check above and do not
                    // test writelen themselves.
                    if (643 == RegAddr)          
                    {
                        byte[] content = new byte[200];

                        for (i = 0; i < 32; i++)                 
                        {
                            content[i] = readBuf[3 + i];
                        }
                        if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                            m_strUsername = string.Empty;
                        else
                            m_strUsername = Encoding.ASCII.GetString(content, 0, 32);
                    }

                    if (659 == RegAddr)          
                    {
                        byte[] content = new byte[200];

                        for (i = 0; i < 64; i++)                 
                        {
                            content[i] = readBuf[3 + i];
                        }
                        if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                            m_strPassword = string.Empty;
                        else
                            m_strPassword = Encoding.ASCII.GetString(content, 0, 64);
                    }

                    if (691 == RegAddr)          
                    {
                        byte[] content = new byte[200];

                        for (i = 0; i < 32; i++)                 
                        {
                            content[i] = readBuf[3 + i];
                        }
                        if ((0xff == content[0]) && (0xff == content[1]) && (0xff == content[2]))
                            m_strServerAddress = string.Empty;
                        else
                            m_strServerAddress = Encoding.ASCII.GetString(content, 0, 32);
                    }

                    if (707 == RegAddr)          
                    {
                        uint u16_data;
                        u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                        m_strPort = u16_data == 0xFFFF ? string.Empty : u16_data.ToString();  
                    }

                    // Register 896 is read either alone (1 register) or as the 6-register block
                    // 896–901. Each register in the block is parsed the same way as in the
                    // single-register cases below.
                    if (896 == RegAddr)
                    {
                        if (1 == writelen)
                        {
                            uint u16_data;

                            u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);      
                            // 0x55 maps to 0 and 0xAA maps to 1; any other value leaves
                            // m_strBmsMode as it was.
                            if (0x55 == u16_data)        
                                m_strBmsMode = 0;
                            if (0xAA == u16_data)
                                m_strBmsMode = 1;
                        }
                        else if (6 == writelen)
                        {
                            uint u16_data;

                            u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                            if (0x55 == u16_data)
                                m_strBmsMode = 0;
                            if (0xAA == u16_data)
                                m_strBmsMode = 1;

                            u16_data = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);
                            if (0xFFFF == u16_data)
                                m_strOffScreenTime = string.Empty;
                            else
                                m_strOffScreenTime = u16_data.ToString();

                            u16_data = Convert.ToUInt16((readBuf[7] << 8) + readBuf[8]);
                            if (0xFFFF == u16_data)
                                m_strShutdownTime = string.Empty;
                            else
                                m_strShutdownTime = u16_data.ToString();

                            u16_data = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);      
                            if (0x55 == u16_data)        
                                m_strBuzzerSwitch = 0;
                            if (0xAA == u16_data)
                                m_strBuzzerSwitch = 1;

                            // Register 900 packs two bytes. The low byte, readBuf[12], is the
                            // brightness number, and the high byte, readBuf[11], is the mode code
                            // tested against 0x55 and 0xAA.
                            u16_data = Convert.ToUInt16(readBuf[12]);
                            if (0xFFFF == u16_data)
                                m_strBackBrightness = string.Empty;
                            else
                                m_strBackBrightness = u16_data.ToString();

                            u16_data = Convert.ToUInt16(readBuf[11]);     
                            if (0x55 == u16_data)        
                                m_strBacklightMode = 0;
                            if (0xAA == u16_data)
                                m_strBacklightMode = 1;

                            u16_data = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]);
                            if (0x55 == u16_data)
                                m_strBroadcastLanguages = 0;
                            if (0xAA == u16_data)
                                m_strBroadcastLanguages = 1;
                        }
                    }

                    if (897 == RegAddr)      
                    {
                        uint u16_data;

                        u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                        if (0xFFFF == u16_data)
                            m_strOffScreenTime = string.Empty;
                        else
                            m_strOffScreenTime = u16_data.ToString();

                    }

                    if (898 == RegAddr)      
                    {
                        uint u16_data;

                        u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                        if (0xFFFF == u16_data)
                            m_strShutdownTime = string.Empty;
                        else
                            m_strShutdownTime = u16_data.ToString();

                    }

                    if (899 == RegAddr)     
                    {
                        uint u16_data;

                        u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);      
                        if (0x55 == u16_data)        
                            m_strBuzzerSwitch = 0;
                        if (0xAA == u16_data)
                            m_strBuzzerSwitch = 1;
                    }

                    if (900 == RegAddr)      
                    {
                        uint u16_data;

                        // This uses the same split as the 6-register block: readBuf[4] is the low
                        // byte and readBuf[3] is the high byte.
                        u16_data = Convert.ToUInt16(readBuf[4]);
                        m_strBackBrightness = u16_data.ToString();

                        u16_data = Convert.ToUInt16(readBuf[3]);
                        if (0x55 == u16_data)
                            m_strBacklightMode = 0;
                        if (0xAA == u16_data)
                            m_strBacklightMode = 1;
                    }

                    if (901 == RegAddr)      
                    {
                        uint u16_data;

                        u16_data = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                        if (0x55 == u16_data)
                            m_strBroadcastLanguages = 0;
                        if (0xAA == u16_data)
                            m_strBroadcastLanguages = 1;
                    }

                    // m_data16 is never set on the read path, so the window always receives 0 as
                    // wParam here.
                    Win32API.PostMessage(m_hwnd, mapCanId, m_data16, 0);
                    // Every outcome of a read reply, whether it matched or not, returns polling to
                    // 0x100–0x177.
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                }
                else
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
            else
            {
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }

        /// <summary>
        /// Checks a write-multiple reply against the last request. On an address match it posts
        /// mapCanId with 1 when the echoed register count equals the request and 0 otherwise,
        /// passes res through as lParam, and resumes polling 0x100–0x177. A mismatched address
        /// leaves both the window and m_RealSearchStep untouched.
        /// </summary>
        private void CheckModbusResult0x10(ushort RegAddr, byte[] readBuf, int mapCanId, int res)
        {
            int m_data16 = 0;

            if ((UpgradeProtrol.ModbusWriteMultiBaseAry[1] == readBuf[1]) &&
                (UpgradeProtrol.ModbusWriteMultiBaseAry[2] == readBuf[2]) &&
                (UpgradeProtrol.ModbusWriteMultiBaseAry[3] == readBuf[3]))
            {
                if ((UpgradeProtrol.ModbusWriteMultiBaseAry[4] == readBuf[4]) &&
                    (UpgradeProtrol.ModbusWriteMultiBaseAry[5] == readBuf[5]))
                {
                    m_data16 = 1;
                }
                Win32API.PostMessage(m_hwnd, mapCanId, m_data16, res);
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }

        /// <summary>
        /// Performs the same check for a write-single reply, where bytes 4–5 are the echoed value
        /// rather than a count.
        /// </summary>
        private void CheckModbusResult0x06(ushort RegAddr, byte[] readBuf, int mapCanId, int res)
        {
            int m_data16 = 0;

            if ((UpgradeProtrol.ModbusWriteBaseAry[1] == readBuf[1]) &&
                (UpgradeProtrol.ModbusWriteBaseAry[2] == readBuf[2]) &&
                (UpgradeProtrol.ModbusWriteBaseAry[3] == readBuf[3]))   
            {
                if ((UpgradeProtrol.ModbusWriteBaseAry[4] == readBuf[4]) &&
                    (UpgradeProtrol.ModbusWriteBaseAry[5] == readBuf[5]))
                {
                    m_data16 = 1;
                }
                Win32API.PostMessage(m_hwnd, mapCanId, m_data16, res);
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }

        /// <summary>
        /// Handles the device's answer to the upgrade request. Bytes 1–3 must match the upgrade
        /// request, and readBuf[4] is the status, with 0xAA meaning accepted. The reply is
        /// forwarded to the upgrade window with bytes 4 and 5 whether or not it was accepted.
        /// </summary>
        private void CheckModbusUpgrade0x01Data(byte[] readBuf)
        {
            int slaveAddr;
            ushort i;

            slaveAddr = readBuf[0] - FrmMain.uart_resp_head;   

            if ((UpgradeProtrol.ModbusUpgradeBaseAry[1] == readBuf[1]) &&     
                (UpgradeProtrol.ModbusUpgradeBaseAry[2] == readBuf[2]) &&
                (UpgradeProtrol.ModbusUpgradeBaseAry[3] == readBuf[3]))       
            {
                // An acceptance advances the state machine only while the upgrade request ack is
                // awaited, so a repeated accept during a later step changes nothing.
                if (0xAA == readBuf[4])   
                {
                    if (E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK == m_UpgradeStep)
                    {
                        lineErrCount = 0;
                        m_UpragdeFinishRecvTimeOutCnt = 0;
                        // This blocks the thread running the handler for 500 ms before the next
                        // step.
                        Thread.Sleep(500);

                        // UpgradeVersion 0 or 2 first asks for the device's transfer settings.
                        // Other versions start sending the file at once and reset the data reply
                        // timeout counter.
                        if ((FrmMain.UpgradeVersion == 0) || (FrmMain.UpgradeVersion == 2))
                        {
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD;          
                        }
                        else
                        {
                            RecvF02TimeOutCnt = 0;
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;
                        }
                    }
                }
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.uartIndicator.UPGRADE_BIN_FILE_INFO_ACK, readBuf[4], readBuf[5]);  
            }
            else
            {
                // A reply that does not belong to the upgrade request resumes normal polling at
                // 0x00–0x7E.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }

        /// <summary>
        /// Handles the reply to the upgrade settings inquiry (sub-command 0x06), which carries
        /// transfer parameters. readBuf[5] is the status: 0x55 accepts, 0xAA asks to repeat the
        /// upgrade request, and anything else abandons the upgrade. Every matching reply is
        /// forwarded with bytes 5 and 6.
        /// </summary>
        private void CheckModbusUpgradeSet0x06Data(byte[] readBuf)    
        {
            int slaveAddr;
            ushort i;

            slaveAddr = readBuf[0] - FrmMain.uart_resp_head;   

            if ((UpgradeProtrol.ModbusUpgradeBaseAry[1] == readBuf[1]) &&     
                (UpgradeProtrol.ModbusUpgradeBaseAry[2] == readBuf[2]) &&
                (0x06 == readBuf[3]))                       
            {
                // Any matching reply sets UpgradeVersion to 2. With a zero transfer delay, that
                // makes CheckModbusUpgrade0x02Data send frames directly from acknowledgements.
                FrmMain.UpgradeVersion = 2;

                if (0x55 == readBuf[5])
                {
                    Thread.Sleep(100);
                  
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;

                    // The baud rate is switched only on a plain serial link, with the Bluetooth
                    // and UDP links off.
                    if ((FrmCommSet.FatherFrm.GetCommStatus() == 1) && (FrmCommSet.FatherFrm.GetCommBtStatus() == 0) && (FrmCommSet.FatherFrm.GetCommUdpStatus() == 0))
                    {
                        // The device gives its rate in hundreds, so a raw 1152 becomes 115200. A
                        // rate of zero, of 9600, or equal to the current rate causes no switch.
                        curBaudRate = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]) * 100;
                        if ((curBaudRate > 0) && (curBaudRate != 9600) && (m_serialPort.BaudRate != curBaudRate))
                        {
                            SwitchBaudRate(curBaudRate);
                            FrmCommSet.updateCbSerialBaudRate(curBaudRate);
                        }
                    }

                    // A zero delay clears FileTransferIntervalTime and selects reply-driven
                    // sending in CheckModbusUpgrade0x02Data.
                    m_transDelayTime = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);

                    if (m_transDelayTime == 0)
                    {
                        FrmMain.FileTransferIntervalTime = 0;
                    }
                 
                    // This is the frame length announced by the device. The shared request buffer
                    // grows to frameLen + 14 bytes so that one frame fits, and it never shrinks; a
                    // 256-byte frame needs 270 bytes.
                    frameLen = Convert.ToUInt16((readBuf[11] << 8) + readBuf[12]);

                    if (UpgradeProtrol.ModbusUpgradeBaseAry.Length < frameLen + 14)
                    {
                        UpgradeProtrol.ModbusUpgradeBaseAry = new byte[frameLen + 14];
                    }
                    Thread.Sleep(100);
                    RecvF02TimeOutCnt = 0;           

                    m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;

                    // readBuf[15] is a bit mask of accepted encryption algorithms, tested at bit
                    // FrmMain.UpgradeFiletEncAlgo. With algorithm 2, a mask of 0x05 has bit 2 set
                    // and the transfer goes on, while 0x03 does not.
                    if (((readBuf[15] >> FrmMain.UpgradeFiletEncAlgo) & 0x1) == 0)        
                    {
                        lineErrCount = 0;
                        m_UpragdeFinishRecvTimeOutCnt = 0;
                        // For an algorithm the device does not accept, the step set above is
                        // overridden, the upgrade is dropped and polling resumes.
                        m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;

                        // The status bytes in readBuf are overwritten so that the message posted
                        // below reports 0xA5 and 0x0C instead of the device's values.
                        readBuf[5] = 0xA5;
                        readBuf[6] = 0x0C;
                    }
                }
                else if (0xaa == readBuf[5])    
                {
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;
                    // Goes back to sending the upgrade request.
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD;     
                }
                else
                {
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;
                    m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                }
                
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.uartIndicator.UPGRADE_SET_INFO_ACK, readBuf[5], readBuf[6]);
            }
        }

        /// <summary>
        /// Handles the reply that is posted as UPGRADE_JUMP_BOOT_ACK (sub-command 0x05). Both 0x55
        /// and 0xAA in readBuf[4] count as success and, after a 50 ms pause, lead to sending the
        /// upgrade request; any other status resumes polling. Matching replies are forwarded with
        /// bytes 4 and 5.
        /// </summary>
        private void CheckModbusUpgrade0x05Data(byte[] readBuf)     
        {
            int slaveAddr;
            ushort i;

            slaveAddr = readBuf[0] - FrmMain.uart_resp_head;   

            if ((UpgradeProtrol.ModbusUpgradeBaseAry[1] == readBuf[1]) &&    
                (UpgradeProtrol.ModbusUpgradeBaseAry[2] == readBuf[2]) &&
                (0x05 == readBuf[3]))                        
            {
                if ((0x55 == readBuf[4]) || (0xAA == readBuf[4]))
                {
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;
                    
                    Thread.Sleep(50);
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD;          
                }
                else
                {
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                }
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.uartIndicator.UPGRADE_JUMP_BOOT_ACK, readBuf[4], readBuf[5]);
            }
            else
            {
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }

        /// <summary>
        /// Handles replies during the file transfer, identified by function 0x10 and byte 0x0F.
        /// readBuf[3] is 0x02 for a frame acknowledgement and 0x04 for a resend request.
        /// </summary>
        private void CheckModbusUpgrade0x02Data(byte[] readBuf)     
        {
            int slaveAddr;
            ushort i;

            slaveAddr = readBuf[0] - FrmMain.uart_resp_head;   

            if ((0x10 == readBuf[1]) &&               
                (0x0F == readBuf[2]))                     
            {
                if (0x02 == readBuf[3])                      
                {
                    // With UpgradeVersion 0 or 2 and no transfer delay, the transfer is
                    // reply-driven. Each 0xAA acknowledgement sends the next frame from here,
                    // while 0x55 posts UPGRADE_WRITE_FLASH_ACK and moves to BIN_SEND_FILE_CMD_ACK.
                    // Any other status does nothing.
                    if (((FrmMain.UpgradeVersion == 0) || (FrmMain.UpgradeVersion == 2)) && (m_transDelayTime == 0))
                    {
                        if (0xaa == readBuf[4])
                        {
                            // When m_Resend is 1 on port type 1, there is a 15 ms pause before
                            // sending.
                            if ((m_Resend == 1) && (1 == UpgradeProtrol.serial_port_type))     
                            {
                                Thread.Sleep(15);      
                            }
                            SendModbusBinFileData();
                        }
                        else if (0x55 == readBuf[4])
                        {
                            Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.uartIndicator.UPGRADE_WRITE_FLASH_ACK, readBuf[4], readBuf[5]);
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK;
                        }
                    }
                    else
                    {
                        // In every other mode, each acknowledgement is posted and the step is set
                        // to BIN_SEND_FILE_CMD_ACK, which leaves the next frame to whatever code
                        // acts on that step.
                        Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.uartIndicator.UPGRADE_WRITE_FLASH_ACK, readBuf[4], readBuf[5]);
                        m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK;           
                    }
                }
                else if (0x04 == readBuf[3])   
                {
                    // In reply-driven mode, a resend request calls SendModbusBinFileData again and
                    // clears the timeout counter.
                    if (((FrmMain.UpgradeVersion == 0) || (FrmMain.UpgradeVersion == 2)) && (m_transDelayTime == 0))
                    {
                        SendModbusBinFileData();
                        RecvF02TimeOutCnt = 0;
                    }
                    else
                    {
                        // Otherwise the device names the line to resend in readBuf[4..5], so bytes
                        // 0x00 0x2A set m_CurrentLineNo to 42. The step is raised to
                        // BIN_SEND_FILE_CMD if it is earlier in enum order, and it is never
                        // lowered.
                        m_CurrentLineNo = Convert.ToInt16((readBuf[4] << 8) + readBuf[5]);
                        if (m_UpgradeStep < E_UPGRADE_STEP.BIN_SEND_FILE_CMD)
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;
                    }
                    // Resend requests are posted with 0xa5 as the status and the current line
                    // number.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.uartIndicator.UPGRADE_WRITE_FLASH_ACK, 0xa5, m_CurrentLineNo);

                    Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " CAN Upgrade bin 0x02 重发====================================== : " + m_CurrentLineNo);
                }
            }
            else
            {
                // Any other reply resumes polling at 0x00–0x7E.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }
    }
}
