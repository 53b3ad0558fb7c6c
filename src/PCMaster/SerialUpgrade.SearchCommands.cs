/*
 * Builds and sends the frames that poll a board over Modbus RTU or CAN, and the single- and
 * multi-register Modbus write commands, then records in m_RealSearchStep which reply is now
 * awaited. SendSearchCmd works in four stages. It fills the register window of the shared read
 * frame from the current search step. It picks the slave address: the board address when
 * standalone, a rotating address in parallel mode. It then adds the check bytes from ToModbus and
 * either writes the frame or queues a CAN frame, and finally moves the step to its _ACK value.
 * Each Send method overwrites one of two shared static frame arrays, fills in address, register
 * and value high byte first, appends the check bytes and writes the result to the UDP link, the
 * Bluetooth link or the serial port, chosen in that order. Because every sender ends by setting
 * m_RealSearchStep, the step after any call names the reply that matches the frame just sent.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.NetworkInformation;
using System.Timers;
using PCMaster.Common;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Sends one poll frame for the current m_RealSearchStep: CommStus 1 selects Modbus and 2
        /// selects CAN. Any other value sends nothing, but the switch at the end still advances the
        /// step.
        /// </summary>
        private void SendSearchCmd( CanDrvInterface canInterface, int CommStus )
        {
            // An exception thrown while building or writing, such as SerialPort.Write on a port
            // that is not open, jumps to the catch, so the step-advancing switch at the end is
            // skipped for that call.
            try
            {

                //发送搜寻协议
                switch (m_RealSearchStep)
                {
                    // Bytes 2-3 hold the start register and bytes 4-5 the register count, both
                    // high byte first: start 0x0000 with a count of 127 covers registers 0x00
                    // through 0x7E.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E:
                        {
                            UpgradeProtrol.ModbusReadBaseAry[2] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[3] = 0x00;
                            UpgradeProtrol.ModbusReadBaseAry[4] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[5] = (126 + 1);
                            break;
                        }
                    // Start 0x0080 with 127 registers ends at 0x80 + 126 = 0xFE.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE:
                        {
                            UpgradeProtrol.ModbusReadBaseAry[2] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[3] = 0x80;
                            UpgradeProtrol.ModbusReadBaseAry[4] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[5] = (126 + 1);
                            break;
                        }
                    // Start 0x0100 with 120 registers ends at 0x100 + 119 = 0x177; the count 120
                    // is tested again in the parallel branch below.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177:
                        {
                            UpgradeProtrol.ModbusReadBaseAry[2] = 1;
                            UpgradeProtrol.ModbusReadBaseAry[3] = 0x00;
                            UpgradeProtrol.ModbusReadBaseAry[4] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[5] = ( 119 + 1);
                            break;
                        }
                    // Start 0x0178 with 104 registers ends at 0x178 + 103 = 0x1DF; 104 is the
                    // other count that the parallel branch replaces.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF:
                        {
                            UpgradeProtrol.ModbusReadBaseAry[2] = 1;
                            UpgradeProtrol.ModbusReadBaseAry[3] = 0x78;
                            UpgradeProtrol.ModbusReadBaseAry[4] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[5] = (103+1);
                            break;
                        }
                    // Start 0x01E0 with 32 registers ends at 0x1E0 + 31 = 0x1FF.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF:
                        {
                            UpgradeProtrol.ModbusReadBaseAry[2] = 1;
                            UpgradeProtrol.ModbusReadBaseAry[3] = 0xE0;
                            UpgradeProtrol.ModbusReadBaseAry[4] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[5] = ( 31 + 1 );
                            break;
                        }
                    // Start 0x0200 with 81 registers ends at 0x200 + 80 = 0x250.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250:
                        {
                            UpgradeProtrol.ModbusReadBaseAry[2] = 2;
                            UpgradeProtrol.ModbusReadBaseAry[3] = 0x00;
                            UpgradeProtrol.ModbusReadBaseAry[4] = 0;
                            UpgradeProtrol.ModbusReadBaseAry[5] = (80 + 1);
                            break;
                        }
                    // Any other step, such as the CAN step or an _ACK step, leaves the register
                    // fields as the previous call set them.
                    default:
                        {
                            break;
                        }
                }
                // The Modbus frame is built and written only for the two listed BMS types; for any
                // other type nothing is sent on this path.
                if (CommStus == 1)//modbus发送找寻工控机协议
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01 || 
                        FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        // Standalone: the slave address is the selected board number plus the
                        // address offset. The byte cast keeps only the low eight bits, so 250 + 10
                        // becomes 4.
                        if (!FrmMain.parallel_mode)//单机
                        {
                            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
                        }
                        else//并机
                        {                           
                            //并机时，搜索串口时，采取用搜索地址方交换式，同时搜索：
                            //串口下，引入PC地址最小下标就是0,因此搜索485PC地址时加1
                            if(UpgradeProtrol.serial_port_type == 2)
                                UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(UpgradeProtrol.ModbusAddrOffset + FrmMain.Msg_BoardNum);
                            else
                                UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(1 + UpgradeProtrol.ModbusAddrOffset + UpgradeProtrol.PercentAddr);
                            // In parallel mode, serial_port_type 2 keeps the board address. Other
                            // types poll 1 + offset + PercentAddr, taken before this increment.
                            // PercentAddr then wraps modulo PC_StatisticsMaxNum: with a maximum of
                            // 4, successive calls use 0, 1, 2, 3, 0 and addresses offset+1 to
                            // offset+4.
                            UpgradeProtrol.PercentAddr = (byte)((UpgradeProtrol.PercentAddr + 1) % UpgradeProtrol.PC_StatisticsMaxNum);

                            // The parallel branch sets the awaited step here. The closing switch
                            // has no case for _ACK steps, so this value is kept whatever window
                            // was requested.
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK;
                            // Counts 104 and 120 mean the 0x178 or 0x100 window was requested. In
                            // parallel mode such a request is replaced by a function 0x03 read of
                            // 127 registers from 0x0000.
                            if (UpgradeProtrol.ModbusReadBaseAry[5] == 104 || UpgradeProtrol.ModbusReadBaseAry[5] == 120)
                            {
                                // The address is set again. For types other than 2 it now uses the
                                // already incremented PercentAddr, one past the value used a few
                                // lines above, wrapping to 0 after the maximum.
                                if (UpgradeProtrol.serial_port_type == 2)//串口reset，485地址repeat，否则碰撞严重
                                    UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(UpgradeProtrol.ModbusAddrOffset + FrmMain.Msg_BoardNum);
                                else
                                    UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(1 + UpgradeProtrol.ModbusAddrOffset + UpgradeProtrol.PercentAddr);

                                // Byte 1 is the function code, 0x03, read holding registers,
                                // written here because this branch rebuilds the whole request.
                                UpgradeProtrol.ModbusReadBaseAry[1] = 0x03;
                                UpgradeProtrol.ModbusReadBaseAry[2] = 0x00;
                                UpgradeProtrol.ModbusReadBaseAry[3] = 0x00;
                                UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
                                // 126 + 1 = 127 registers, the same window as the first search
                                // step, 0x00 to 0x7E.
                                UpgradeProtrol.ModbusReadBaseAry[5] = 126 + 1;
                            }
                            // On serial_port_type 1, each full 127-register 0x03 read sent to
                            // address 128 + PC_StatisticsMaxNum is counted in
                            // FrmParallel.ParalleSendSearchCount.
                            if (UpgradeProtrol.ModbusReadBaseAry[0] == 128 + UpgradeProtrol.PC_StatisticsMaxNum && UpgradeProtrol.ModbusReadBaseAry[1] == 0x03
                                && UpgradeProtrol.ModbusReadBaseAry[5] == 126 + 1 && UpgradeProtrol.serial_port_type == 1)
                            {
                                FrmParallel.ParalleSendSearchCount ++;
                            }

                        }
                        // The check code is computed over every byte except the last two, and its
                        // two bytes are then stored there in the order ToModbus returns them.
                        byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusReadBaseAry, UpgradeProtrol.ModbusReadBaseAry.Length - 2);
                        UpgradeProtrol.ModbusReadBaseAry[6] = CheckCodeAry[0];
                        UpgradeProtrol.ModbusReadBaseAry[7] = CheckCodeAry[1];
                        //对串口发送数据做延时
                        System.Threading.Thread.Sleep(5);

                        // The log is a dashed hex dump; a 127-register read from 0x0000 at address
                        // 1 shows 01-03-00-00-00-7F and then the two check bytes. After logging,
                        // the frame goes to UDP when that link reports status 1, else to Bluetooth
                        // on the same test, else to the serial port.
                        String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusReadBaseAry);
                        System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Send Energy-Storage-Battery packet " + ModbusSendReadFrm);
                        //串口方式
                        if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                            FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
                        else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                            m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
                        else
                            m_serialPort.Write(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
                    }
                }
                else if (CommStus == 2)//CAN发送找寻工控机协议
                {
                    // The CAN payload is eight bytes, all zero except byte 0, which carries the
                    // board number.
                    byte[] DataAry = new byte[8] {0,0,0,0,0,0,0,0};
                    // Only the SEARCH_ID_CAN_0x400 step sends a CAN frame; with CommStus 2 in any
                    // other step nothing is queued.
                    if (E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400 == m_RealSearchStep)
                    {
                        //并机的情况下，要求从0x10往后1/16递增发送范围
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CurrentPage == 1 && FrmMain.parallel_mode == true)
                        {
                            // On BMS_TYPE_02, page 1, in parallel mode, the board number comes
                            // from CanParallelBoardNum, cut to its low byte.
                            DataAry[0] = (byte)CanParallelBoardNum;
                        }
                        else//单机的情况下，要求/1/16,发送固定范围
                        {
                            // In every other case the selected board number is sent.
                            DataAry[0] = (byte)FrmMain.Msg_BoardNum;
                        }

                        // The frame is queued in the interface's send buffer with identifier
                        // 0x0400FF80 and length 8, not written at once.
                        canInterface.AddFrameToSendBuff( 0x0400FF80, DataAry, 8);
                    }
                }

                // Moves each request step to its _ACK counterpart, so the stored step names the
                // reply to the frame just sent. _ACK and unlisted steps fall to default and are
                // left as they are.
                switch (m_RealSearchStep)
                {
                    case E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400:
                        {

                            m_RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400_ACK;
                            break;
                        }
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E:
                        {

                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK;
                            break;
                        }
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE:
                        {

                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE_ACK;
                            break;
                        }
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177:
                        {

                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK;
                            break;
                        }
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF:
                        {

                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF_ACK;
                            break;
                        }
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF:
                        {

                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF_ACK;
                            break;
                        }
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250:
                        {

                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK;
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (System.Exception)
            {
                // Failure is recorded only by clearing FrmMain.CommDataOk; the exception itself is
                // discarded and the caller is not told.
                FrmMain.CommDataOk = false;
            }
        }
        //modbus--发送   0XF2----int数值， 设置充放电功率
        public void Send0xF2ModbusFrm(byte step,ushort current)
        {
            // Builds a 12-byte frame in the shared multi-write array: the address, start register
            // 0x00F2 and quantity 2. Byte 1 is not written here, so whatever function code the
            // array already holds is sent.
            UpgradeProtrol.ModbusWriteMultiBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteMultiBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteMultiBaseAry[3] = 0xF2;
            UpgradeProtrol.ModbusWriteMultiBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteMultiBaseAry[5] = 0x02;

            // The first register carries step in its low byte with a zero high byte.
            UpgradeProtrol.ModbusWriteMultiBaseAry[6] = 0x00;
            UpgradeProtrol.ModbusWriteMultiBaseAry[7] = step;

            // The second register carries current high byte first: 0x1234 sends 0x12 then 0x34.
            UpgradeProtrol.ModbusWriteMultiBaseAry[8] = (Byte)(current>>8);
            UpgradeProtrol.ModbusWriteMultiBaseAry[9] = (Byte)current;

            // The check code covers bytes 0-9 and fills bytes 10-11. Only the first 12 bytes are
            // sent and logged, whatever the array length.
            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteMultiBaseAry, 10);
            UpgradeProtrol.ModbusWriteMultiBaseAry[10] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteMultiBaseAry[11] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12);
            // Set after the write, with no catch in this method: an exception from the write
            // reaches the caller and leaves the step unchanged.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF2_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }

        //modbus--发送 0XF6
        public void Send0xF6ModbusFrm(byte flag)
        {
            // Function 0x06 writes the single register 0x00F6 with flag in the low byte and a zero
            // high byte, so flag 1 sends 00 F6 00 01.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xF6;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;

            // The check code is computed over bytes 0-5 and stored in bytes 6-7, the same layout
            // as the read frame.
            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The awaited step becomes the 0xF6 acknowledgement; a failed write throws before this
            // line and leaves the previous step in place.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF6_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }

        //modbus--发送 0XF7
        public void Send0xF7ModbusFrm(byte flag)
        {
            // Same layout as the 0xF6 write, aimed at register 0x00F7: flag 2 sends 00 F7 00 02.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xF7;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;

            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The step records that the reply to the 0xF7 write is now expected.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF7_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }

      
        //modbus--发送 0XFD
        public void Send0xFDModbusFrm(byte flag)
        {
            // Same single-register layout aimed at register 0x00FD, with flag as the low byte and
            // zero as the high byte.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xFD;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;

            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The step records that the reply to the 0xFD write is now expected.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFD_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }

        //modbus--发送 0xFe
        public void Send0xFEModbusFrm(byte flag)
        {
            // Same single-register layout aimed at register 0x00FE, with flag as the low byte and
            // zero as the high byte.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xFE;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;

            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The step records that the reply to the 0xFE write is now expected.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFE_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }
        //modbus--发送 0xFF
        public void Send0xFFModbusFrm(ushort flag)
        {
            // Unlike the byte-flag writes, register 0x00FF takes a full 16-bit value.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xFF;
            // Division and remainder by 256 give the high and low bytes: 0x0102 sends 01 then 02.
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(flag / 256);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(flag % 256);

            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFF_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }
        //modbus--发送 0x121
        public void Send0x121ModbusFrm(ushort u16Val)
        {
            // Writes register 0x0121 with the full 16-bit value, high byte first: 0xABCD sends AB
            // then CD.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x01;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0x21;
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(u16Val >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(u16Val);

            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The step records that the reply to the 0x121 write is now expected.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x121_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }
        //modbus--发送 0x122
        public void Send0x122ModbusFrm(ushort u16Val)
        {
            // Writes register 0x0122 the same way, high byte first: 300 sends 01 then 2C.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x01;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0x22;
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(u16Val >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(u16Val);

            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The step records that the reply to the 0x122 write is now expected.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x122_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }
        //modbus--发送 0x123 工控机下发校时命令
        public void Send0x123ModbusFrm()
        {
            // A multi-register write to 0x0123 with quantity 3, carrying six time bytes packed two
            // per register. Byte 1 is not written, so the function code the array already holds is
            // used.
            UpgradeProtrol.ModbusWriteMultiBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteMultiBaseAry[2] = 0x01;
            UpgradeProtrol.ModbusWriteMultiBaseAry[3] = 0x23;
            UpgradeProtrol.ModbusWriteMultiBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteMultiBaseAry[5] = 0x03;

            // The time is taken once, one second ahead as on CAN: 16:24:59 is sent as 16:25:00.
            DateTime sendTime = DateTime.Now.AddSeconds(1);
            // The year is sent as an offset from 2000, so 2025 becomes 25; month, day, hour,
            // minute and second follow as single bytes.
            UpgradeProtrol.ModbusWriteMultiBaseAry[6] = (byte)(sendTime.Year - 2000);
            UpgradeProtrol.ModbusWriteMultiBaseAry[7] = (byte)(sendTime.Month);
            UpgradeProtrol.ModbusWriteMultiBaseAry[8] = (byte)(sendTime.Day);
            UpgradeProtrol.ModbusWriteMultiBaseAry[9] = (byte)(sendTime.Hour); 
            UpgradeProtrol.ModbusWriteMultiBaseAry[10] = (byte)(sendTime.Minute);
            UpgradeProtrol.ModbusWriteMultiBaseAry[11] = (byte)(sendTime.Second);

            // The check code covers bytes 0-11 and fills bytes 12-13, so 14 bytes are sent and
            // logged.
            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteMultiBaseAry, 12);
            UpgradeProtrol.ModbusWriteMultiBaseAry[12] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteMultiBaseAry[13] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            // The step records that the reply to the time write is now expected.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x123_ACK;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }
        //modbus--发送 0x06 功能码，写单个寄存器
        public void SendModbusData_Func0x06(ushort RegAddr,ushort u16Val,E_REAL_SEARCH_STEP step)
        {
            // Generic single-register write. RegAddr and u16Val are each split high byte first, so
            // RegAddr 0x0121 with value 5 sends 01 21 00 05.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = (byte)(RegAddr >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[3] = (byte)(RegAddr);
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(u16Val >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(u16Val);

            // Unlike the fixed senders, this one uses the serial port only when its settings form
            // exists, reports status 1 and FrmMain.OffLine is false. When no link qualifies,
            // nothing is written.
            byte[] CheckCodeAry = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = CheckCodeAry[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = CheckCodeAry[1];
            //串口方式
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)//蓝牙方式
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmCommSet != null && m_FrmCommSet.FatherFrm.GetCommStatus() == 1 && !FrmMain.OffLine)
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The caller chooses the awaited step, and it is stored whether or not a frame was
            // written.
            m_RealSearchStep = step;
            String ModbusSendReadFrm = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + " Rowan: Modbus Write: " + ModbusSendReadFrm);
        }
    }
}
