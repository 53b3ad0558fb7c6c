using System;
using System.Threading;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        // Upgrade requests all use function 0x10 on register 0x0F<sub>, with the register count in
        // bytes 4..5 and that many register pairs of payload:
        //   0x05 jump to boot      [0][BinSizeLevel]
        //   0x01 bin file info     [file length, 4][CRC-32, 4][BinSizeLevel][UpgradeFiletEncAlgo]
        //   0x06 settings inquiry  [current baud / 100, 2]
        //   0x02 file data         [line no, 2][data length, 2][data, padded to even][16-bit sum of data, 2]
        //   0x03 finish            [CRC-32, 4]
        // The image is UpgradeProtrol.m_binFileStream (FileLen bytes); the caller sets it and puts the
        // step at BIN_INQUIRE_UPGRADE_CMD. Progress and failures go to FrmMain as the More page's
        // messages: 0x0593/0x0595 jump sent/failed, 0x05A0/0x05A2 bin info sent/failed,
        // 0x0590/0x0592 settings sent/failed, 0x05A3 percent sent, 0x05A4 (0, 0) data failed,
        // 0x05A5 finish sent, 0x05A6 finish ack or (0, 0) on failure.

        // Passes of ProcessUpgrade (about 15 ms apart on serial) without a reply before a request is
        // sent again, and how many times it is sent again before the upgrade is given up.
        private const int UpgradeAckTimeOut = 100;
        private const int UpgradeMaxRetry = 3;
        private int m_upgradeFrmLen;

        public void ProcessUpgrade(int udpSt, int btSt, int commSt)
        {
            if (udpSt != 1 && btSt != 1 && commSt != 1 && commSt != 2)
                return;

            switch (m_UpgradeStep)
            {
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD:
                    m_CurrentLineNo = 1;
                    m_CurrentFrmNo = 0;
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;
                    m_Crc32 = CalcCrc32(UpgradeProtrol.m_binFileStream, (int)m_FileLength);
                    m_FileDataLine = (m_FileLength + frameLen - 1) / frameLen;
                    SendUpgradeCmd(0x05, new byte[] { 0, UpgradeProtrol.BinSizeLevel });
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK;
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 0x0593, 0, 0);
                    break;

                case E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD:
                    SendUpgradeCmd(0x01, new byte[] {
                        (byte)(m_FileLength >> 24), (byte)(m_FileLength >> 16), (byte)(m_FileLength >> 8), (byte)m_FileLength,
                        (byte)(m_Crc32 >> 24), (byte)(m_Crc32 >> 16), (byte)(m_Crc32 >> 8), (byte)m_Crc32,
                        UpgradeProtrol.BinSizeLevel, (byte)FrmMain.UpgradeFiletEncAlgo });
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK;
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 0x05A0, 0, 0);
                    break;

                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD:
                    int baud = m_serialPort != null ? m_serialPort.BaudRate / 100 : 0;
                    SendUpgradeCmd(0x06, new byte[] { (byte)(baud >> 8), (byte)baud });
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK;
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 0x0590, 0, 0);
                    break;

                case E_UPGRADE_STEP.BIN_SEND_FILE_CMD:
                    if (((FrmMain.UpgradeVersion == 0) || (FrmMain.UpgradeVersion == 2)) && (m_transDelayTime == 0))
                    {
                        // Ack-paced: CheckModbusUpgrade0x02Data sends each next frame; here only the
                        // first frame and the resend after a missing ack.
                        if (m_CurrentFrmNo == 0)
                            SendModbusBinFileData();
                        else if (RecvF02TimeOutCnt > 0 && ++RecvF02TimeOutCnt > UpgradeAckTimeOut)
                        {
                            if (++lineErrCount > UpgradeMaxRetry)
                                UpgradeFail((int)UpgradeProtrol.uartIndicator.UPGRADE_WRITE_FLASH_ACK);
                            else
                                SendModbusBinFileData();
                        }
                    }
                    else if (m_CurrentLineNo <= m_FileDataLine)
                    {
                        // Streamed: one line a pass; the device asks for a resend (0x04) by line
                        // number and acknowledges the whole file with 0x02.
                        m_UpragdeFinishRecvTimeOutCnt = 0;
                        SendBinLine(m_CurrentLineNo++);
                        if (FrmMain.FileTransferIntervalTime > 0)
                            Thread.Sleep(FrmMain.FileTransferIntervalTime);
                    }
                    else if (++m_UpragdeFinishRecvTimeOutCnt > UpgradeAckTimeOut * (UpgradeMaxRetry + 1))
                        UpgradeFail((int)UpgradeProtrol.uartIndicator.UPGRADE_WRITE_FLASH_ACK);
                    break;

                case E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK:
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;
                    SendUpgradeCmd(0x03, new byte[] { (byte)(m_Crc32 >> 24), (byte)(m_Crc32 >> 16), (byte)(m_Crc32 >> 8), (byte)m_Crc32 });
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK;
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 0x05A5, 0, 0);
                    break;

                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK:
                case E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK:
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK:
                case E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK:
                    if (++m_UpragdeFinishRecvTimeOutCnt > UpgradeAckTimeOut)
                    {
                        m_UpragdeFinishRecvTimeOutCnt = 0;
                        if (++lineErrCount > UpgradeMaxRetry)
                            UpgradeFail(m_UpgradeStep == E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK ? 0x0595
                                : m_UpgradeStep == E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK ? 0x05A2
                                : m_UpgradeStep == E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK ? 0x0592 : 0x05A6);
                        else
                            WriteUpgradeFrame(m_upgradeFrmLen);
                    }
                    break;
            }
        }

        /// <summary>
        /// Ack-paced file transfer: a frame that was acknowledged since it went out (the receive
        /// parser zeroes RecvF02TimeOutCnt on 0F 02 AA) moves on to the next line, otherwise the
        /// same line goes again.
        /// </summary>
        private void SendModbusBinFileData()
        {
            if (m_CurrentFrmNo > 0 && RecvF02TimeOutCnt == 0 && m_CurrentLineNo < m_FileDataLine)
            {
                m_CurrentLineNo++;
                lineErrCount = 0;
            }
            SendBinLine(m_CurrentLineNo);
        }

        private void SendBinLine(int line)
        {
            m_FileDataLine = (m_FileLength + frameLen - 1) / frameLen;
            int offset = (line - 1) * frameLen;
            int n = (int)Math.Min(frameLen, m_FileLength - offset);
            int dataLen = (n + 1) & ~1;
            if (UpgradeProtrol.ModbusUpgradeBaseAry.Length < frameLen + 14)
                UpgradeProtrol.ModbusUpgradeBaseAry = new byte[frameLen + 14];
            byte[] buf = UpgradeProtrol.ModbusUpgradeBaseAry;
            buf[6] = (byte)(line >> 8);
            buf[7] = (byte)line;
            buf[8] = (byte)(n >> 8);
            buf[9] = (byte)n;
            ushort sum = 0;
            for (int i = 0; i < dataLen; i++)
            {
                buf[10 + i] = i < n ? UpgradeProtrol.m_binFileStream[offset + i] : (byte)0xFF;
                sum += buf[10 + i];
            }
            buf[10 + dataLen] = (byte)(sum >> 8);
            buf[11 + dataLen] = (byte)sum;
            m_CurrentFrmNo++;
            RecvF02TimeOutCnt = 1;
            SetUpgradeHeader(0x02, (6 + dataLen) / 2);
            WriteUpgradeFrame(14 + dataLen);
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 0x05A3, (int)(line * 100 / m_FileDataLine), line);
        }

        private void SendUpgradeCmd(byte sub, byte[] payload)
        {
            Array.Copy(payload, 0, UpgradeProtrol.ModbusUpgradeBaseAry, 6, payload.Length);
            SetUpgradeHeader(sub, payload.Length / 2);
            WriteUpgradeFrame(8 + payload.Length);
        }

        private void SetUpgradeHeader(byte sub, int regCount)
        {
            UpgradeProtrol.ModbusUpgradeBaseAry[0] = (byte)(FrmMain.UpgradeBoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusUpgradeBaseAry[1] = 0x10;
            UpgradeProtrol.ModbusUpgradeBaseAry[2] = 0x0F;
            UpgradeProtrol.ModbusUpgradeBaseAry[3] = sub;
            UpgradeProtrol.ModbusUpgradeBaseAry[4] = (byte)(regCount >> 8);
            UpgradeProtrol.ModbusUpgradeBaseAry[5] = (byte)regCount;
        }

        private void WriteUpgradeFrame(int len)
        {
            byte[] crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusUpgradeBaseAry, len - 2);
            UpgradeProtrol.ModbusUpgradeBaseAry[len - 2] = crc[0];
            UpgradeProtrol.ModbusUpgradeBaseAry[len - 1] = crc[1];
            m_upgradeFrmLen = len;
            byte[] frame = new byte[len];
            Array.Copy(UpgradeProtrol.ModbusUpgradeBaseAry, frame, len);
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(frame, 0, len);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(frame, 0, len);
            else if (FrmMain.CommStus == 2 && m_FrmCommSet.m_CanCommSetFrm != null)
                m_FrmCommSet.m_CanCommSetFrm.m_canDev.SendUpgradeFrame(frame, len);
            else
                m_serialPort.Write(frame, 0, len);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Upgrade send: " + BitConverter.ToString(frame, 0, Math.Min(len, 16)));
        }

        private void UpgradeFail(int msg)
        {
            lineErrCount = 0;
            m_UpragdeFinishRecvTimeOutCnt = 0;
            m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, msg, 0, 0);
        }

        private void CheckModbusUpgrade0x03Data(byte[] readBuf)
        {
            if ((UpgradeProtrol.ModbusUpgradeBaseAry[1] == readBuf[1]) &&
                (UpgradeProtrol.ModbusUpgradeBaseAry[2] == readBuf[2]) &&
                (0x03 == readBuf[3]))
            {
                // 0xAA: the device took the image; anything else: it refused it. Either way the
                // upgrade ends and polling resumes.
                lineErrCount = 0;
                m_UpragdeFinishRecvTimeOutCnt = 0;
                m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 0x05A6, readBuf[4], readBuf[5]);
            }
        }

        private static uint CalcCrc32(byte[] data, int len)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < len && i < data.Length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
}
