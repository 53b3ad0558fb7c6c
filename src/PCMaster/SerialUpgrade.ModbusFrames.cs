/*
 * Builds Modbus RTU request frames in shared buffers held by UpgradeProtrol, sends them, and logs
 * them as hex to the console. Each sender fills a buffer in the same order: the slave address from
 * the board number plus an offset, then the function code and register fields in big-endian order,
 * then a CRC from FileDialog.ToModbus in the last two bytes. It writes the frame to UDP if that
 * link reports status 1, else to Bluetooth if that link reports status 1, else to the serial port.
 * It then stores an E_REAL_SEARCH_STEP in m_RealSearchStep. A byte checksum helper sits alongside
 * the senders.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;    
using PCMaster.Common;
using System.Threading;


namespace PCMaster
{
    public partial class SerialUpgrade 
    {
        //send modbus command
        public void SendModbusData_Func0x10(ushort RegAddr, Byte[] data, ushort len, E_REAL_SEARCH_STEP step)
        {
            // Holds the hex dump of the finished frame, which is only used for the console log at
            // the end.
            String WriteModbusCmd = String.Empty;

            // The slave address is the board number plus ModbusAddrOffset, cut to its low byte.
            // Index 1 is not written here, so the function code already held in the shared buffer
            // is sent.
            UpgradeProtrol.ModbusWriteMultiBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteMultiBaseAry[2] = (byte)((RegAddr >> 8) & 0xFF);
            UpgradeProtrol.ModbusWriteMultiBaseAry[3] = (byte)(RegAddr & 0xFF);
            // len counts data bytes and the register count is len / 2. For example, RegAddr 0x1234
            // with len 8 gives bytes 0x12 0x34 0x00 0x04, so an even len keeps the count and the
            // payload in step.
            UpgradeProtrol.ModbusWriteMultiBaseAry[4] = (byte)((len / 2 >> 8) & 0xFF);
            UpgradeProtrol.ModbusWriteMultiBaseAry[5] = (byte)((len / 2) & 0xFF);
            // The payload is copied from index 6. data must hold at least len bytes, and the
            // buffer must hold 8 + len.
            for (int i = 0; i < len; i++)
            {
                UpgradeProtrol.ModbusWriteMultiBaseAry[6 + i] = data[i];
            }
            // The CRC covers the 6 header bytes plus the payload. With len 8 it covers indexes 0
            // to 13 and lands at 14 and 15, making a 16-byte frame.
            Byte[] ModbusCRC = FileDialog.ToModbus(UpgradeProtrol.ModbusWriteMultiBaseAry, 6 + len);
            UpgradeProtrol.ModbusWriteMultiBaseAry[6 + len] = ModbusCRC[0];
            UpgradeProtrol.ModbusWriteMultiBaseAry[7 + len] = ModbusCRC[1];

            // Unlike the other senders, the serial branch here also needs the serial form to
            // report status 1 and FrmMain.OffLine to be false. Otherwise nothing is sent, but the
            // step below is still set.
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);
            else if (m_FrmCommSet != null && (m_FrmCommSet.FatherFrm.GetCommStatus()) == 1 && !FrmMain.OffLine)
                m_serialPort.Write(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);

            // The step is recorded even when no link took the frame.
            m_RealSearchStep = step;

            WriteModbusCmd = BitConverter.ToString(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);
            Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + WriteModbusCmd);
        }

        //send modbus read command
        public void SendModbusData_Func0x03(ushort RegAddr, ushort len, E_REAL_SEARCH_STEP step)
        {
            // The function code at index 1 is not set here. The frame carries whatever value the
            // 0x3000 and 0xF000 read senders last left there.
            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusReadBaseAry[2] = (byte)((RegAddr >> 8) & 0xFF);
            UpgradeProtrol.ModbusReadBaseAry[3] = (byte)(RegAddr & 0xFF);
            // As in the write sender, len is a byte count halved into a register count. len 4 asks
            // for 2 registers.
            UpgradeProtrol.ModbusReadBaseAry[4] = (byte)((len / 2 >> 8) & 0xFF);
            UpgradeProtrol.ModbusReadBaseAry[5] = (byte)((len / 2) & 0xFF);
            // The CRC covers every byte but the last two, and it is stored at indexes 6 and 7.
            // These match only while ModbusReadBaseAry is 8 bytes long.
            byte[] ModbusCRC = FileDialog.ToModbus(UpgradeProtrol.ModbusReadBaseAry, UpgradeProtrol.ModbusReadBaseAry.Length - 2);
            UpgradeProtrol.ModbusReadBaseAry[6] = ModbusCRC[0];
            UpgradeProtrol.ModbusReadBaseAry[7] = ModbusCRC[1];
            string cmd_buf = BitConverter.ToString(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Read: " + cmd_buf);

            // There is no status check on the serial fallback here. Any request that finds neither
            // UDP nor Bluetooth connected goes to m_serialPort.
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);

            // The step is set after the write, so a reply that arrives before this assignment is
            // seen under the previous step.
            m_RealSearchStep = step;
        }

        //modbus write 0x3000 fault log to client
        public void Send0x3000ModbusFrm_1(ushort fault_no)
        {
            // Builds a function 0x06 single-register write to 0x3000. The register value is
            // fault_no, so fault_no 0x0102 gives bytes 0x01 0x02 at indexes 4 and 5.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x30;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)((fault_no >> 8) & 0xFF);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(fault_no & 0xFF);
            // Uses the shared 8-byte single-write buffer, so this frame replaces whatever the
            // 0xF000 write sender last put there.
            byte[] ModbusCRC = FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = ModbusCRC[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = ModbusCRC[1];

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);

            // The step is set to the 0x3000 write acknowledgement only after the frame has been
            // handed to the link.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x3000_ACK;
            // The log line is read from the shared buffer after the send. If another sender fills
            // the buffer in between, the log can differ from the frame that went out.
            string cmd_buf = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + cmd_buf);
        }

        //modbus read 0x3000 history error log from client
        public void Send0x3000ModbusFrm(ushort fault_no)
        {
            // Blocks the calling thread for 200 ms before the buffer is touched. If that thread is
            // the UI thread, the UI is held for that time.
            System.Threading.Thread.Sleep(200);
            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusReadBaseAry[1] = 0x03;
            // The register address advances with m_s1839Data.row_cnt, so row_cnt 5 reads 0x3005.
            // Convert.ToUInt16 throws OverflowException once row_cnt makes the sum exceed 0xFFFF.
            UInt16 addr = Convert.ToUInt16(0x3000 + UpgradeProtrol.m_s1839Data.row_cnt);
            
            // Unlike the generic senders, the expected step is stored before the frame is sent. A
            // reply handled under this step is therefore already expected when it arrives.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x3000_ACK;
            UpgradeProtrol.ModbusReadBaseAry[2] = (byte)((addr >> 8) & 0xFF);
            UpgradeProtrol.ModbusReadBaseAry[3] = (byte)(addr & 0xFF);
            // The quantity is fixed at one register per request, so each row is fetched by its own
            // call.
            UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusReadBaseAry[5] = 0x01;
            byte[] ModbusCRC = FileDialog.ToModbus(UpgradeProtrol.ModbusReadBaseAry, UpgradeProtrol.ModbusReadBaseAry.Length - 2);
            UpgradeProtrol.ModbusReadBaseAry[6] = ModbusCRC[0];
            UpgradeProtrol.ModbusReadBaseAry[7] = ModbusCRC[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);

            // The log line is read from the shared read buffer after the send.
            string cmd_buf = BitConverter.ToString(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Read History Error: " + cmd_buf);
        }

        //modbus write 0xF000 log to client
        public void Send0xF000ModbusFrm_1(ushort log_no)
        {
            // This is the same single-register write as the 0x3000 sender, aimed at 0xF000 with
            // log_no as the value. log_no 7 gives 0x00 0x07.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0xF0;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)((log_no >> 8) & 0xFF);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(log_no & 0xFF);
            byte[] ModbusCRC = FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = ModbusCRC[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = ModbusCRC[1];

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);

            // The step is recorded only after the frame has been handed to the link.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF000_ACK;
            string cmd_buf = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write Runtime log: " + cmd_buf);

        }

        //modbus read 0xF000 runtime log from client
        public void Send0xF000ModbusFrm(int log_no)
        {
            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusReadBaseAry[1] = 0x03;
            // The address is always 0xF000, whatever log_no is passed.
            UInt16 addr = Convert.ToUInt16(0xF000 );

            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0xF000_ACK;
            UpgradeProtrol.ModbusReadBaseAry[2] = (byte)((addr >> 8) & 0xFF);
            UpgradeProtrol.ModbusReadBaseAry[3] = (byte)(addr & 0xFF);
            UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
            // Requests 0x41 registers, that is 65 registers or 130 data bytes, in one read.
            UpgradeProtrol.ModbusReadBaseAry[5] = (byte)(0x41);
            byte[] ModbusCRC = FileDialog.ToModbus(UpgradeProtrol.ModbusReadBaseAry, UpgradeProtrol.ModbusReadBaseAry.Length - 2);
            UpgradeProtrol.ModbusReadBaseAry[6] = ModbusCRC[0];
            UpgradeProtrol.ModbusReadBaseAry[7] = ModbusCRC[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                // A poll reply still pending on UDP must not drop the log request; when that reply
                // comes, CheckModbusRead0xF000Data passes over it.
                FrmUdpCommSet.SendReceiveStatus = 0;
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            // After the request is sent, the first four bytes of runtimeLogData are reset to 0xFF.
            // Values still in those bytes after the reply is handled can be told apart from
            // freshly stored data.
            for (int n = 0; n < 4; n++)
            {
                UpgradeProtrol.runtimeLogData[n] = 0xff;
            }
            string cmd_buf = BitConverter.ToString(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Read Runtime Log Error: " + cmd_buf);
        }


        /// <summary>
        /// Adds bytes with byte arithmetic, so the sum wraps modulo 256. A null or empty array
        /// returns 0 before len is looked at.
        /// </summary>
        public byte CalcRealDataCheckSum(byte[] byteArr, int len)
        {
            if (byteArr == null)
                return 0;
            if (byteArr.Length == 0)
                return 0;

            byte sum = 0;
            // Only indexes 0 to len - 2 are summed, which leaves out the last byte. For {0x10,
            // 0x20, 0xF0, 0x05} with len 4, the sum is 0x10 + 0x20 + 0xF0 = 0x120, which wraps to
            // 0x20. len must not exceed the array length.
            for (int i = 0; i < len - 1; ++i)
            {
                sum += byteArr[i];
            }
            return sum;
        }

        
    }

          
}
