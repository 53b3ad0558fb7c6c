/*
 * Configures and opens either the serial link or a CAN box for the main window, and parses
 * incoming serial bytes into protocol frames. Load builds the parity table and restores saved
 * choices from CommSet.INI. The open buttons refuse while another link is active; otherwise they
 * connect, record the choice and hide the form. Received bytes are copied into common.tempbuf and
 * fed one at a time through two independent state machines, one for 0xA5-headed frames and one for
 * Modbus RTU replies, whose finished frames go to SerialUpgrade.ProcessRcvMsg. All parser state is
 * static in common, so every instance shares it, as do the event thread and the Mono poll thread.
 * CAN work goes to a FrmCanCommSet created the first time it is needed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PCMaster.Common;
using System.IO.Ports;
using System.Threading;
using LayeredSkin.Forms;
using PCMaster;

namespace PCMaster
{
    public partial class FrmSerialCommSet : LayeredForm
    {
        /// <summary>
        /// Parser state kept in static fields: it survives across DataReceived calls, so a frame
        /// split over several reads is picked up where it stopped, and every instance of this form
        /// shares it.
        /// </summary>
        public static class common
        {
            /// <summary>
            /// Index in tempbuf where the current batch of received bytes starts; set to
            /// common.length at the end of each DataReceived call.
            /// </summary>
            public static int Uartwrite = 0;
            public static int Uartread = 0;
            /// <summary>
            /// Bytes written to tempbuf since the last wrap; it is reset when it reaches 350, and a
            /// checked Modbus frame also resets it.
            /// </summary>
            public static int length = 0;
            /// <summary>
            /// Receive staging area; both parsers read the byte just stored at Uartwrite + cnt
            /// rather than their data argument. Its 350 size matches the wrap limit in
            /// mySerialPort_DataReceived.
            /// </summary>
            public static byte[] tempbuf = new byte[350];
            /// <summary>
            /// Holds one complete 0xA5 frame: four header bytes, eight payload bytes and one check
            /// byte, at indices 0 to 12.
            /// </summary>
            public static byte[] readbuf = new byte[13];
            /// <summary>
            /// Step of SerialPort_ParseSyverenProtocol, from 0 to 5; a byte that fails a check
            /// returns it to 0.
            /// </summary>
            public static int Rs485_Rec_Step = 0;
            public static int bufcnt = 0;
            public static int len = 0;
            /// <summary>
            /// Modbus frame under assembly; a count byte of at most 255 gives at most 3 + 255 + 2 =
            /// 260 bytes, which fits.
            /// </summary>
            public static byte[] modbusBuf = new byte[350];
            public static int modbus_rec_step = 0;
            /// <summary>
            /// Number of data bytes that step 5 of the Modbus parser must collect: the count byte
            /// read in step 2, or 2 after function 0x06 or 0x10.
            /// </summary>
            public static int modbusLen = 0;
            public static int modbusBufCnt = 0;
            /// <summary>
            /// Data bytes collected so far in step 5, compared against modbusLen.
            /// </summary>
            public static int modbusTempLen = 0;
        }
        private FrmMain m_FatherFrm = null;
        /// <summary>
        /// Every open, close and parse goes through this instance; InitSerialComm binds it to the
        /// serialPort component.
        /// </summary>
        private SerialUpgrade m_SerialPort = new SerialUpgrade();
        /// <summary>
        /// Created by whichever handler first needs CAN; the cbDevType selection set during
        /// InitSerialComm already creates it while the form loads.
        /// </summary>
        public FrmCanCommSet m_CanCommSetFrm = null;
        /// <summary>
        /// Maps cbParity.SelectedIndex to a Parity value, in the item order None, Odd, Even, Mark,
        /// Space. FrmCommSet_Load fills it; before that every entry is Parity.None, the enum's zero
        /// value.
        /// </summary>
        private System.IO.Ports.Parity[] ParityIndex = new Parity[5];
        /// <summary>
        /// Reset to 0 by btn_openCan_Click on a user click, together with the CAN auto baud-rate
        /// state.
        /// </summary>
        public int cbCanBoudRate_SelectedIndex = 0;
        /// <summary>
        /// Read by Animation_AnimationEnd: when false, the end of an animation hides this form and
        /// shows the CAN form in its place.
        /// </summary>
        public bool isShow = false;
        private bool _closing;//在关闭串口时 设置， 停止串口接收线程的执行。

        public FrmMain FatherFrm
        {
            get
            { return m_FatherFrm; }
            set
            {
                m_FatherFrm = value;
            }
        }

        #region 窗口大小改变时重绘控制区域
        //重绘控制区域
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            // Uses Width and Height, the outer size, so the region covers the whole window.
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            FormPath = GetRoundedRectPath(rect, 10);
            // Setting Region clips drawing and mouse hits to the rounded outline; FrmCommSet_Load
            // calls this once, so after a resize it must be called again to match the new size.
            Region = new Region(FormPath);
        }
        //绘制圆角矩形区域
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter;
            //十字在左上角
            diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //Upper left corner
            path.AddArc(arcRect, 180, 90);

            //左上角绘制完毕，开始绘制右上角弧.
            arcRect.X = rect.Right - diameter;
            // Only the box moves between arcs. For a 600 x 300 rectangle the boxes sit at (0,0),
            // (590,0), (590,290) and (0,290), and the path joins consecutive arcs with straight
            // edges.
            path.AddArc(arcRect, 270, 90);

            //右下角.
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // Lower left corner
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            // Adds the final edge, from the lower left arc back to the upper left one.
            path.CloseFigure();
            return path;
        }

        #endregion
        #region 获取当前 Boot 版本
        public string GetBootVer() //获取升级是bootloader版本
        {
            string BootVer;
            // The active link decides where the version comes from; with no link, or with CAN but
            // no CAN form, the result is an empty string.
            if (m_FatherFrm.GetCommStatus() == E_COMM_TYPE.COMM_SERIAL)
            {
                BootVer = m_SerialPort.GetBootVer();
                return BootVer;
            }
            else if (m_FatherFrm.GetCommStatus() == E_COMM_TYPE.COMM_CAN)
            {
                if (m_CanCommSetFrm == null)
                {
                    return "";
                }
                BootVer = m_CanCommSetFrm.GetBootVer();
                return BootVer;
            }
            else
            {
                return "";
            }
        }
        #endregion
        #region 获取当前 Serialport 资源

        public SerialUpgrade Serialport
        {
            // Returns the same SerialUpgrade the parsers use; SerialPort_ParseModbusRtu reads
            // UpgradeStep and RecvF02TimeOutCnt through this property.
            get
            { return m_SerialPort; }
            set
            {
                m_SerialPort = value;
            }
        }
        #endregion
        #region 构造函数
        public FrmSerialCommSet()
        {
            InitializeComponent();
        }
        #endregion
        #region 串口所属父窗口赋值
        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
            // This form lives as long as its main window; left behind, its timer1 would keep
            // running GC.Collect every 100 ms.
            frmMain.Disposed += (s, e) => Dispose();
        }
        #endregion
        #region 串口参数初始化
        /// <summary>
        /// Fills the port list, then restores the saved choices from CommSet.INI. A missing or
        /// non-numeric value keeps the default. Only the port number and the CAN device type are
        /// range-checked against their lists.
        /// </summary>
        private void InitSerialComm()
        {
            // BandSerialPort receives the main window's Handle, so SetFatherFrm must run before
            // Load. The designer gives serialPort 115200 baud; OpenSelectedPort passes the
            // selected rate when it opens the port.
            m_SerialPort.BandSerialPort(serialPort, m_FatherFrm.Handle);
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length != 0)
            {
                foreach (string port in ports)
                {
                    cbSerialNo.Items.Add(port);
                }
                // Selects the first port for now; the saved index read below replaces this choice.
                cbSerialNo.SelectedIndex = 0;
                lbTips.Text = "";
                btnOpenSerial.Enabled = true;
            }
            else
            {
                if (FrmMain.m_lang == "en-US")
                    lbTips.Text = "No serial port available！";
                else
                    lbTips.Text = "无串口可用！";
                btnOpenSerial.Enabled = false;
            }
            //串口设置初始选项
            cbSerialBaudRate.SelectedIndex = 0;
            cbParity.SelectedIndex = 0;
            cbDevType.SelectedIndex = 0;
            cb_DevIndex.SelectedIndex = 0;
            cb_CANChannel.SelectedIndex = 0;
            cbCanBoudRate.SelectedIndex = 2;
            int iLength;
            // A failed TryParse leaves 0, so a missing key falls back to the first port.
            int.TryParse(IniFile.ReadValue(".\\CommSet.INI", "Serial", "SerialNo"), out iLength);
            if (cbSerialNo.Items.Count == 0)
            {
                // An index of -1 clears the selection when no port exists.
                iLength = -1;
            }
            else if (iLength >= cbSerialNo.Items.Count)
                iLength = 0;
            cbSerialNo.SelectedIndex = iLength;
            // Parity and baud rate are applied only when the value parses, and the stored index is
            // used as it is.
            if (int.TryParse(IniFile.ReadValue(".\\CommSet.INI", "Serial", "Parity"), out iLength)) cbParity.SelectedIndex = iLength;
            if (int.TryParse(IniFile.ReadValue(".\\CommSet.INI", "Serial", "BaudRate"), out iLength)) cbSerialBaudRate.SelectedIndex = iLength;
            //CAN盒初始选项
            int.TryParse(IniFile.ReadValue(".\\CommSet.INI", "Can", "DevType"), out iLength);
            if (iLength >= cbDevType.Items.Count)
                iLength = 0;
            cbDevType.SelectedIndex = iLength;
            if (int.TryParse(IniFile.ReadValue(".\\CommSet.INI", "Can", "DevIndex"), out iLength)) cb_DevIndex.SelectedIndex = iLength;
            if (int.TryParse(IniFile.ReadValue(".\\CommSet.INI", "Can", "Channel"), out iLength)) cb_CANChannel.SelectedIndex = iLength;
            // Setting the CAN rate index also updates the PCAN rate through
            // cbCanBoudRate_SelectedIndexChanged.
            if (int.TryParse(IniFile.ReadValue(".\\CommSet.INI", "Can", "BoudRate"), out iLength)) cbCanBoudRate.SelectedIndex = iLength;

        }
        #endregion
        #region 打开选中串口
        private void OpenSelectedPort()
        {
            // Cleared first so that an earlier close does not stop DataReceived or the new Mono
            // poll thread.
            _closing = false;
            try
            {
                // The baud rate is parsed from the combo text, such as "115200"; a parse or open
                // failure lands in the catch below. ParityIndex must already have been filled by
                // Load.
                m_SerialPort.OpenPort(cbSerialNo.Text.ToString(), Convert.ToInt32(cbSerialBaudRate.Text.ToString()), StopBits.One, ParityIndex[cbParity.SelectedIndex]);
                m_SerialPort.GetBaudRate = Convert.ToInt32(cbSerialBaudRate.Text.ToString());

                // The handler is attached after the port opens, once: a reopen would otherwise parse each frame twice.
                m_SerialPort.m_serialPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(mySerialPort_DataReceived);
                m_SerialPort.m_serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(mySerialPort_DataReceived);
                // Does nothing outside Mono, where the DataReceived event does the work.
                StartMonoRecvThread();
                // Status, button text, the send loop and the INI are updated only when a main
                // window is set; without one the port is open but nothing records it.
                if (m_FatherFrm != null)
                {
                    m_FatherFrm.SetCommStatus(E_COMM_TYPE.COMM_SERIAL);//COMM_SERIAL
                    if (FrmMain.m_lang == "en-US")
                    {
                        btnOpenSerial.Text = "Close port";
                    }
                    else
                    {
                        btnOpenSerial.Text = "关闭串口";
                    }
                    m_FatherFrm.startSendProc();
                    // Hides this form with the curtain animation, as the close button does.
                    button_CloseCommSet_Click(null, null);
                    // Stored as combo indices, which InitSerialComm restores; ConnectType "1"
                    // makes AutoConnect choose serial next time.
                    IniFile.WriteValue(".\\CommSet.INI", "Serial", "SerialNo", cbSerialNo.SelectedIndex.ToString());
                    IniFile.WriteValue(".\\CommSet.INI", "Serial", "Parity", cbParity.SelectedIndex.ToString());
                    IniFile.WriteValue(".\\CommSet.INI", "Serial", "BaudRate", cbSerialBaudRate.SelectedIndex.ToString());
                    IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "1");
                }
            }
            catch (Exception)
            {
                // Closes a port left open when a later step threw, and reports no link so that
                // btnOpenSerial_Click sees the failure.
                if (m_SerialPort.m_serialPort.IsOpen)
                    m_SerialPort.m_serialPort.Close();
                if (m_FatherFrm != null)
                {
                    m_FatherFrm.SetCommStatus(E_COMM_TYPE.COMM_UNKNOW);//COMM_UNKNOW
                }
            }
        }
        #endregion

        public void updateCbCanBoudRateSelectedIndex(int Index)
        {
            // Setting the index raises cbCanBoudRate_SelectedIndexChanged, which also pushes the
            // matching PCAN rate to the CAN device.
            this.cbCanBoudRate.SelectedIndex = Index;
        }

        public int getCbCanBoudRateSelectedIndex()
        {
            return this.cbCanBoudRate.SelectedIndex;
        }

        /// <summary>
        /// Selects the item whose number equals BaudRate and reports the rate to the main window;
        /// for example, 19200 selects index 1. A rate that is not in the list changes nothing.
        /// </summary>
        public void updateCbSerialBaudRate(int BaudRate)
        {
            for (int i = 0; i < cbSerialBaudRate.Items.Count; i++)
            {
                if (int.Parse(cbSerialBaudRate.Items[i].ToString()) == BaudRate)
                {
                    FatherFrm.setCommConnectInfo("",BaudRate.ToString());
                    cbSerialBaudRate.SelectedIndex = i;
                    cbSerialBaudRate.Refresh();
                }
            }
        }

        #region 串口接收数据并将数据存储到缓存
        /// <summary>
        /// modbus 485Rtu方式解析串口数据
        /// </summary>
        /// <returns></returns>
        public void SerialPort_ParseSyverenProtocol(byte data, int cnt)
        {
            // Consumes one byte per call from tempbuf[Uartwrite + cnt]; the data argument is not
            // read. The accepted sequence is: A5, then a byte in 1..32 or FF, then any nonzero
            // byte, then 08, then eight bytes, then the check byte, which together fill
            // readbuf[0..12].
            switch (common.Rs485_Rec_Step)
            {
                case 0:
                    common.bufcnt = 0;
                    // Only 0xA5 starts a frame; any other byte is dropped while the parser waits.
                    if (common.tempbuf[common.Uartwrite + cnt] == 0xA5)
                    {
                        common.readbuf[common.bufcnt] = common.tempbuf[common.Uartwrite + cnt];
                        common.bufcnt = 1;
                        common.Rs485_Rec_Step = 1;
                    }
                    else
                    {
                        common.Rs485_Rec_Step = 0;
                    }
                    break;
                case 1:
                    if (common.tempbuf[common.Uartwrite + cnt] == 0xFF || (common.tempbuf[common.Uartwrite + cnt] >= 1 && common.tempbuf[common.Uartwrite + cnt] <= 32))
                    {
                        common.readbuf[common.bufcnt] = common.tempbuf[common.Uartwrite + cnt];
                        common.bufcnt = 2;
                        common.Rs485_Rec_Step = 2;
                    }
                    else
                    {
                        common.Rs485_Rec_Step = 0;
                    }
                    break;
                case 2:
                    if (common.tempbuf[common.Uartwrite + cnt] > 0)
                    {
                        common.readbuf[common.bufcnt] = common.tempbuf[common.Uartwrite + cnt];
                        common.bufcnt = 3;
                        common.Rs485_Rec_Step = 3;
                    }
                    else
                    {
                        common.Rs485_Rec_Step = 0;
                    }
                    break;
                case 3:
                    // The length byte must be 0x08, the only size that fits readbuf; its value is
                    // also kept in len.
                    if (common.tempbuf[common.Uartwrite + cnt] == 0x08)
                    {
                        common.readbuf[common.bufcnt] = common.tempbuf[common.Uartwrite + cnt];
                        common.len = common.tempbuf[common.Uartwrite + cnt];
                        common.bufcnt = 4;
                        common.Rs485_Rec_Step = 4;
                    }
                    else
                    {
                        common.Rs485_Rec_Step = 0;
                    }
                    break;
                case 4:
                    common.readbuf[common.bufcnt] = common.tempbuf[common.Uartwrite + cnt];
                    common.bufcnt = common.bufcnt + 1;
                    // bufcnt runs from 4 to 12, so exactly eight bytes land at indices 4 to 11
                    // before step 5.
                    if (common.bufcnt > 11)
                        common.Rs485_Rec_Step = 5;
                    else
                        common.Rs485_Rec_Step = 4;
                    break;
                case 5:
                    // The check byte must equal CalcRealDataCheckSum over the first 12 bytes; on a
                    // mismatch the frame is discarded and the step returns to 0 below.
                    if (common.tempbuf[common.Uartwrite + cnt] == m_SerialPort.CalcRealDataCheckSum(common.readbuf, common.bufcnt))
                    {
                        common.readbuf[common.bufcnt] = common.tempbuf[common.Uartwrite + cnt];
                        m_SerialPort.rcv_buffer.AddRange(common.readbuf);
                        if (m_SerialPort.rcv_buffer[0] == 0xA5)
                        {
                            if (m_SerialPort.rcv_buffer.Count >= 4)
                            {
                                // The frame size is the length byte plus 5 header and check bytes:
                                // 8 + 5 = 13, exactly the readbuf just appended.
                                int pakLength = ((int)(m_SerialPort.rcv_buffer[3])) + 5;

                                if (m_SerialPort.rcv_buffer.Count < pakLength)
                                {
                                    // Returning here skips the reset below, so the parser stays in
                                    // step 5 for the next byte.
                                    return;
                                }
                                byte[] procLenBuf = new byte[pakLength];
                                for (int i = 0; i < pakLength; ++i)
                                {
                                    procLenBuf[i] = m_SerialPort.rcv_buffer[i];
                                }
                                // ProcessRcvMsg gets a copy of exactly one frame, and then the
                                // same bytes are removed from the front of rcv_buffer.
                                m_SerialPort.ProcessRcvMsg(procLenBuf);
                                m_SerialPort.rcv_buffer.RemoveRange(0, pakLength);
                            }
                        }
                    }

                    common.Rs485_Rec_Step = 0;
                    break;
                default:
                    common.Rs485_Rec_Step = 0;
                    break;
            }
        }
        public void SerialPort_ParseModbusRtu(byte data, int cnt)
        {
            // A second, independent parser over the same byte stream: address, function code, then
            // either a count-prefixed payload or two fixed fields, then two CRC bytes.
            switch (common.modbus_rec_step)
            {
                case 0:
                    common.modbusBufCnt = 0;
                    // Accepts addresses from uart_resp_head + 1 through uart_resp_head +
                    // BoardMaxNumber; any other byte keeps the parser waiting.
                    if (common.tempbuf[common.Uartwrite + cnt] >= (FrmMain.uart_resp_head+1) && common.tempbuf[common.Uartwrite + cnt] <= (UpgradeProtrol.BoardMaxNumber + FrmMain.uart_resp_head))

                    {
                        common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                        common.modbusBufCnt++;
                        common.modbus_rec_step = 1;
                    }
                    else
                    {
                        common.modbus_rec_step = 0;
                    }
                    break;
                case 1:
                    common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                    common.modbusBufCnt++;
                    // Function 0x03 goes on to read a count byte. Functions 0x06 and 0x10 read two
                    // bytes in steps 3 and 4 and two more in step 5, which makes an 8-byte frame
                    // with the CRC. Any other code drops the frame.
                    if (common.tempbuf[common.Uartwrite + cnt] == 0x03)
                    {
                        common.modbus_rec_step = 2;
                    }
                    else if (common.tempbuf[common.Uartwrite + cnt] == 0x06)
                    {
                        common.modbusLen = 2;
                        common.modbus_rec_step = 3;
                    }
                    else if (common.tempbuf[common.Uartwrite + cnt] == 0x10)
                    {
                        common.modbusLen = 2;
                        common.modbus_rec_step = 3;
                    }
                    else
                        common.modbus_rec_step = 0;
                    break;
                case 2:
                    common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                    // The count byte sets how many data bytes step 5 collects; for example, a
                    // count of 4 gives 3 + 4 + 2 = 9 bytes in all.
                    common.modbusLen = common.tempbuf[common.Uartwrite + cnt];
                    common.modbusBufCnt++;
                    common.modbusTempLen = 0;
                    common.modbus_rec_step = 5;
                    break;
                case 3:
                    common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                    common.modbusBufCnt++;
                    common.modbus_rec_step = 4;
                    break;
                case 4:
                    common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                    common.modbusBufCnt++;
                    common.modbusTempLen = 0;
                    // In upgrade versions 0 and 2, while waiting for
                    // BIN_INQUIRE_UPGRADE_SET_CMD_ACK, a 0x06 or 0x10 reply is followed by a count
                    // byte, so parsing continues at step 2 instead of taking 2 fixed bytes.
                    if (((FrmMain.UpgradeVersion == 0) || (FrmMain.UpgradeVersion == 2))
                        && (Serialport.UpgradeStep == (E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK)))
                    {
                        common.modbus_rec_step = 2;
                    }
                    else
                        common.modbus_rec_step = 5;
                    break;
                case 5:
                    common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                    // Data bytes 15, 2, 170 in a row reset the F02 timeout counter as soon as they
                    // arrive, before the CRC is checked.
                    if (common.modbusBuf[common.modbusBufCnt] == 170)
                    {
                        if (common.modbusBuf[common.modbusBufCnt - 1] == 2)
                        {
                            if (common.modbusBuf[common.modbusBufCnt - 2] == 15)
                            {
                                Serialport.RecvF02TimeOutCnt = 0;
                            }
                        }
                    }
                    common.modbusBufCnt++;
                    common.modbusTempLen = common.modbusTempLen + 1;
                    // Step 5 stores a byte before it compares, and moves on to the CRC once
                    // modbusLen bytes are in.
                    if (common.modbusLen <= common.modbusTempLen)
                    {
                        common.modbus_rec_step = 6;
                    }
                    break;
                case 6:
                    common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                    common.modbusBufCnt++;
                    common.modbus_rec_step = 7;
                    break;
                case 7:
                    common.modbusBuf[common.modbusBufCnt] = common.tempbuf[common.Uartwrite + cnt];
                    common.modbusBufCnt++;
                    // The CRC covers every byte before the last two, and the two bytes from
                    // ToModbus must match them in stored order.
                    byte[] crc = PCMaster.Common.FileDialog.ToModbus(common.modbusBuf, common.modbusBufCnt - 2);
                    if (common.modbusBuf[common.modbusBufCnt - 2] == crc[0] &&
                       common.modbusBuf[common.modbusBufCnt - 1] == crc[1])
                    {
                        // Copies only the used part of modbusBuf, so ProcessRcvMsg gets the exact
                        // frame length.
                        byte[] procBuf = new byte[common.modbusBufCnt];
                        for (int i = 0; i < common.modbusBufCnt; ++i)
                        {
                            procBuf[i] = common.modbusBuf[i];
                        }
                        m_SerialPort.ProcessRcvMsg(procBuf);
                        // A valid frame clears the upgrade timeout and marks communication as
                        // working; a CRC mismatch does neither.
                        UpgradeProtrol.m_timeoutTime = 0;
                        FrmMain.CommDataOk = true;
                    }
                    // Zeroing length here makes the next batch start in tempbuf at the count of
                    // bytes received after this frame.
                    common.length = 0;
                    common.modbus_rec_step = 0;
                    break;
                default:
                    common.modbus_rec_step = 0;
                    break;
            }
        }

        /// <summary>
        /// Runs on the port's event thread, or on the Mono poll thread with a null e. It reads
        /// everything buffered, copies the first three bytes to ParallelBuffer and handles two
        /// upgrade special cases. It then feeds each byte to both parsers in order. Any exception
        /// is swallowed, so a failed read drops that batch.
        /// </summary>
        public void mySerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ExitSerialRecvThread sets _closing, so bytes arriving during a close are ignored.
            if (_closing)
            {
                return;
            }
            try
            {
                SerialPort sp = (SerialPort)sender;
                //buffer中的数据长度
                int iLenght = sp.BytesToRead;
                //构造缓冲区，开始读取数据
                byte[] data = new byte[iLenght];
                // BytesToRead is sampled once; bytes that arrive later are left for the next call.
                sp.Read(data, 0, iLenght);
                string strHex = BitConverter.ToString(data);
                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Robin: Receiving a usart packet " + strHex);

                if (iLenght >= 3)
                {
                    SerialUpgrade.ParallelBuffer[0] = data[0];
                    SerialUpgrade.ParallelBuffer[1] = data[1];
                    SerialUpgrade.ParallelBuffer[2] = data[2];
                }
                // A batch of 6 or more bytes from address uart_resp_head + 1 whose next bytes are
                // 10 0F 05 and then 55 55 sets bootOrAPP to 0, but only while the upgrade step is
                // BIN_INQUIRE_UPGRADE_SET_CMD_ACK. Only a reply at the start of a batch is seen.
                if((iLenght >= 6)&&(data[0] == (FrmMain.uart_resp_head+1)))
                {
                    if ((data[1] == 0x10) && (data[2] == 0x0F) && (data[3] == 0x05))
                    {
                        if((m_SerialPort.UpgradeStep == E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK) && (data[4] == 0x55) && (data[5] == 0x55))
                        {
                            FrmMain.bootOrAPP = 0;//原地启动
                        }
                    }
                }

                // A batch that begins at address uart_resp_head + UpgradeBoardNum with 10 0F and
                // then 05, 01 or 06 restarts the Modbus parser, so a half-read frame does not
                // absorb it.
                if (iLenght >= 6 && data[0] == FrmMain.uart_resp_head + FrmMain.UpgradeBoardNum && data[1] == 0x10 && data[2] == 0x0F && (data[3] == 0x05 || data[3] == 0x01
                    || data[3] == 0x06))
                {
                    common.modbus_rec_step = 0;  
                }
          
                // cnt is the distance from Uartwrite, and after a wrap offset makes cnt start
                // again at 0. Trace with Uartwrite and length at 348 and 4 bytes: the first two go
                // to 348 and 349, length reaches 350 and both reset, the next two go to 0 and 1,
                // and Uartwrite ends at 2.
                int offset = 0;
                for (int i = 0; i < iLenght; ++i)
                {
                    int cnt = i - offset;
                    // Wraps to the start of the buffer when the write position would pass index
                    // 349.
                    if (common.Uartwrite + cnt >= common.tempbuf.Length)
                    {
                        common.Uartwrite = 0;
                        offset = i;
                        cnt = 0;
                    }
                    common.tempbuf[common.Uartwrite + cnt] = data[i];
                    // The byte is stored before parsing because both parsers read it back from
                    // tempbuf at this same index.
                    SerialPort_ParseSyverenProtocol(data[i], cnt);
                    SerialPort_ParseModbusRtu(data[i], cnt);
                    common.length = common.length + 1;
                    if (common.length >= 350)
                    {
                        common.length = 0;
                        common.Uartwrite = 0;
                        offset = i + 1;
                    }
                }

                // The next batch continues where this one stopped.
                common.Uartwrite = common.length;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region 打开串口和关闭串口
        /// <summary>
        /// Toggles the serial link. Opening is refused with a message while Bluetooth, UDP or CAN
        /// is connected; otherwise status COMM_UNKNOW opens the port and COMM_SERIAL closes it.
        /// </summary>
        private void btnOpenSerial_Click(object sender, EventArgs e)
        {
            string strMsg = null;
            if (m_FatherFrm.GetCommBtStatus() == E_COMM_TYPE.COMM_BT)
            {
                if (FrmMain.m_lang == "en-US")
                    strMsg = "Please disconnect the Bluetooth connection first!";
                else
                    strMsg = "请先断开蓝牙连接！";
            }
            else if (m_FatherFrm.GetCommUdpStatus() == E_COMM_TYPE.COMM_UDP)
            {
                if (FrmMain.m_lang == "en-US")
                    strMsg = "Please disconnect the UDP connection first!";
                else
                    strMsg = "请先断开UDP连接！";
            }
            else if (m_FatherFrm.GetCommStatus() == E_COMM_TYPE.COMM_CAN)
            {
                if (FrmMain.m_lang == "en-US")
                    strMsg = "Please disconnect the Can connection first!";
                else
                    strMsg = "请先断开Can连接！";
            }

            String hintText;
            if (FrmMain.m_lang == "en-US")
                hintText = "System Prompt";
            else
                hintText = "系统提示";
            if (strMsg != null)
            {
                MessageBox.Show(strMsg, hintText);
            }
            else
            {
                if (m_FatherFrm.GetCommStatus() == E_COMM_TYPE.COMM_UNKNOW)
                {
                    // If the FrmBtCommSet form exists, its periodic task is stopped before the
                    // port opens.
                    m_FatherFrm.FrmBtCommSet?.StopPeriodicTaskAsync();
                    OpenSelectedPort();
                    // OpenSelectedPort swallows errors, so success is read back from the status it
                    // set.
                    if (m_FatherFrm.GetCommStatus() == E_COMM_TYPE.COMM_SERIAL)
                    {
                        if (FrmMain.m_lang == "en-US")
                        {
                            btnOpenSerial.Text = "Close port";
                        }
                        else
                        {
                            btnOpenSerial.Text = "关闭串口";
                        }
                        FatherFrm.BtConnectStatus = 0;
                        FatherFrm.setCommConnectInfo(cbSerialNo.Text.ToString(), cbSerialBaudRate.Text.ToString());
                    }
                }
                else if (m_FatherFrm.GetCommStatus() == E_COMM_TYPE.COMM_SERIAL)
                {
                    // The receive path is stopped before ClosePort, so no handler reads a closing
                    // port.
                    ExitSerialRecvThread();
                    if (FrmMain.m_lang == "en-US")
                    {
                        btnOpenSerial.Text = "Open port";
                    }
                    else
                    {
                        btnOpenSerial.Text = "打开串口";
                    }
                    m_SerialPort.ClosePort();
                    m_FatherFrm.SetCommStatus(E_COMM_TYPE.COMM_UNKNOW);
                    // The closed-state label follows serial_port_type: 1, 2 and 3 choose the 485,
                    // UART and 232 texts, and any other value the generic one.
                    if (UpgradeProtrol.serial_port_type == 1)
                    {
                        m_FatherFrm.SetLabelCommState("485 Close");
                    }
                    else if (UpgradeProtrol.serial_port_type == 2)
                    {
                        m_FatherFrm.SetLabelCommState("UART Close");
                    }
                    else if (UpgradeProtrol.serial_port_type == 3)
                    {
                        m_FatherFrm.SetLabelCommState("232 Close");
                    }
                    else
                    {
                        m_FatherFrm.SetLabelCommState("Serial Close");
                    }
                }
            }
        }
        #endregion
        #region 刷新串口
        /// <summary>
        /// Clears the selection, adds ports not yet listed and selects the first. Ports that
        /// vanished stay listed unless none remain; then the list is emptied and opening is
        /// disabled.
        /// </summary>
        private void btnRefreshUart_Click(object sender, EventArgs e)
        {
            cbSerialNo.SelectedIndex = -1;
            cbSerialNo.Text = "";
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length != 0)
            {
                foreach (string port in ports)
                {
                    if (!cbSerialNo.Items.Contains(port))
                    {
                        cbSerialNo.Items.Add(port);
                    }
                }
                lbTips.Text = "";
                btnOpenSerial.Enabled = true;
                cbSerialNo.SelectedIndex = 0;
            }
            else
            {
                if (FrmMain.m_lang == "en-US")
                    lbTips.Text = "No serial port available！";
                else
                    lbTips.Text = "无串口可用！";
                cbSerialNo.Items.Clear();
                btnOpenSerial.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// The last successful open writes ConnectType: 1 reopens serial, 2 reopens CAN, and any
        /// other number does nothing. Passing a null sender keeps the CAN auto baud-rate settings.
        /// </summary>
        public void AutoConnect()
        {
            int iAutoConnect = int.Parse(IniFile.ReadValue(".\\CommSet.INI", "CommConnect", "ConnectType"));
            if (iAutoConnect == 1) 
                btnOpenSerial_Click(null, null);
            if (iAutoConnect == 2) 
                btn_openCan_Click(null, null);

        }

        public void LoadAll(Form form)
        {
            // Translated texts are loaded only for a form with this form's name.
            if (form.Name == "FrmSerialCommSet")
            {
                MultiLanguage.LoadLanguage(form, typeof(FrmMain));
            }
        }

        #region 窗体加载
        /// <summary>
        /// Order matters here: the parity table is filled before InitSerialComm, whose selection
        /// changes raise handlers, and the English parity label is set after LoadAll.
        /// </summary>
        private void FrmCommSet_Load(object sender, EventArgs e)
        {
            SetWindowRegion();
            if (FrmMain.m_lang == "en-US")
            {
                LoadAll(this);
                lbParity.Text = "Parity";
            }
            else
            {
                lbParity.Text = "校验位";
            }
            ParityIndex[0] = Parity.None;
            ParityIndex[1] = Parity.Odd;
            ParityIndex[2] = Parity.Even;
            ParityIndex[3] = Parity.Mark;
            ParityIndex[4] = Parity.Space;
            this.Animation.Effect = new LayeredSkin.Animations.GradualCurtainEffect() { ChangeHeight = 25 };
            // Starts the timer whose ticks run GC.Collect.
            timer1.Start();
            InitSerialComm();
        }
        #endregion


        public void UpgradeProc()
        {
            // Forwards the UDP, Bluetooth and main link status to ProcessUpgrade as integers.
            m_SerialPort.ProcessUpgrade((int)FatherFrm.GetCommUdpStatus(), (int)FatherFrm.GetCommBtStatus(), (int)FatherFrm.GetCommStatus());
        }

        public void UpgradeSelectProc(int index)
        {
            // Stores the index as bSerialUpgradeFlag.
            m_SerialPort.bSerialUpgradeFlag = index;
        }

        
        public void SendMsgProc()
        {
            // Does nothing unless serialAutoInquireFlag is set; the CAN device is passed when the
            // CAN form exists, otherwise null.
            if (!m_SerialPort.serialAutoInquireFlag)
            {
                return;
            }
            if (m_CanCommSetFrm != null)
            {
                m_SerialPort.ProcessSendMsg(m_CanCommSetFrm.m_canDev , FrmMain.CommStus);
            }
            else
            {
                m_SerialPort.ProcessSendMsg(null , FrmMain.CommStus);
            }
        }

        private void layeredButton2_Click(object sender, EventArgs e)
        {
            // Uses the same hide sequence as button_CloseCommSet_Click: Asc is set to true before
            // Hide for the curtain effect.
            this.Animation.Effect = new LayeredSkin.Animations.GradualCurtainEffect();
            this.Animation.Asc = true;
            this.Hide();
        }

        private void layeredButton1_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void layeredPictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a window drag from the mouse press through MouseToMoveControl.
            LayeredSkin.NativeMethods.MouseToMoveControl(Handle);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Forces a full garbage collection on every tick while the form exists.
            GC.Collect();
        }

        /// <summary>
        /// Swaps to the CAN settings form at the same screen position, creating it on first use.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {

            this.Hide();
            if (m_CanCommSetFrm == null)
            {
                m_CanCommSetFrm = new FrmCanCommSet(this);
                m_CanCommSetFrm.SetFatherFrm(m_FatherFrm);
            }
            m_CanCommSetFrm.Location = this.Location;
            
            m_CanCommSetFrm.Show();
        }

        private void Animation_AnimationEnd(object sender, LayeredSkin.Animations.AnimationEventArgs e)
        {
            // When isShow is false, the end of an animation performs the same swap as
            // btnChange_Click.
            if (!isShow)
            {
                this.Hide();
                if (m_CanCommSetFrm == null)
                {
                    m_CanCommSetFrm = new FrmCanCommSet(this);
                    m_CanCommSetFrm.SetFatherFrm(m_FatherFrm);
                }
                m_CanCommSetFrm.Location = this.Location;
                
                m_CanCommSetFrm.Show();
            }
        }

        /// <summary>
        /// cbParity changes also come here; both only repaint the form.
        /// </summary>
        private void cbSerialNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void cbSerialBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void cbDevType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbDevType.Refresh();
            if (m_CanCommSetFrm == null)
            {
                m_CanCommSetFrm = new FrmCanCommSet(this);
                m_CanCommSetFrm.SetFatherFrm(m_FatherFrm);
            }
            
            // The item text "PCAN-USB" selects CAN box type 1; every other device gets type 0.
            if (cbDevType.GetItemText(cbDevType.SelectedItem) == "PCAN-USB")
            {
                m_CanCommSetFrm.m_canDev.canBoxSeclectType =(uint)1;
            }
            else
            {
                m_CanCommSetFrm.m_canDev.canBoxSeclectType = (uint)0;
            }
        }

        private void cb_DevIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb_DevIndex.Refresh();
        }

        private void cb_CANChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb_CANChannel.Refresh();
        }

        private void cbCanBoudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCanBoudRate.Refresh();
            if (m_CanCommSetFrm == null)
            {
                m_CanCommSetFrm = new FrmCanCommSet(this);
                m_CanCommSetFrm.SetFatherFrm(m_FatherFrm);
            }
            // The rate index picks the matching entry of m_arrPcanBaudRate, so that array needs at
            // least as many entries as the 5 list items.
            m_CanCommSetFrm.m_canDev.m_PcanBaudrate = CanDrvInterface.m_arrPcanBaudRate[cbCanBoudRate.SelectedIndex];
        }

        private void button_CloseCommSet_Click(object sender, EventArgs e)
        {
            // Hides this form; the connection stays as it is.
            this.Animation.Effect = new LayeredSkin.Animations.GradualCurtainEffect();
            this.Animation.Asc = true;
            this.Hide();
        }
       
        /// <summary>
        /// Reports CAN status only: for any other link it returns false without asking a device.
        /// The three combo indices are passed as uint.
        /// </summary>
        public bool GetCommStatus()
        {
            bool ret = false;
            if (FrmMain.CommStus == E_COMM_TYPE.COMM_CAN)
                ret = m_CanCommSetFrm.ReadCanSt((uint)cbDevType.SelectedIndex, (uint)cb_DevIndex.SelectedIndex, (uint)cb_CANChannel.SelectedIndex);
            return ret;
        }
      
        /// <summary>
        /// Public so that AutoConnect can call it with a null sender. Checks Bluetooth, UDP and
        /// serial in that order, shows the first conflict it finds and stops.
        /// </summary>
        public void btn_openCan_Click(object sender, EventArgs e)
        {
            if (m_CanCommSetFrm == null)
            {
                m_CanCommSetFrm = new FrmCanCommSet(this);
                m_CanCommSetFrm.SetFatherFrm(m_FatherFrm);
            }
            string strMsg = null;
            if (m_FatherFrm.GetCommBtStatus() == E_COMM_TYPE.COMM_BT)
            {
                if (FrmMain.m_lang == "en-US")
                    strMsg = "Please disconnect the Bluetooth connection first!";
                else
                    strMsg = "请先断开蓝牙连接！";
            }
            else if (m_FatherFrm.GetCommUdpStatus() == E_COMM_TYPE.COMM_UDP)
            {
                if (FrmMain.m_lang == "en-US")
                    strMsg = "Please disconnect the UDP connection first!";
                else
                    strMsg = "请先断开UDP连接！";
            }
            else if (m_FatherFrm.GetCommStatus() == E_COMM_TYPE.COMM_SERIAL)
            {
                if (FrmMain.m_lang == "en-US")
                    strMsg = "Please disconnect the serial port connection first!";
                else
                    strMsg = "请先断开串口连接！";
            }
            String hintText;
            if (FrmMain.m_lang == "en-US")
                hintText = "System Prompt";
            else
                hintText = "系统提示";
            if (strMsg != null)
            {
                MessageBox.Show(strMsg, hintText);
            }
            else
            {
                // Only a real click resets the auto baud-rate flag and the upgrade rate;
                // AutoConnect's null sender leaves them as they are.
                if (sender != null)
                {
                    m_CanCommSetFrm.m_canDev.autoChangeBaudRateFlag = false;
                    m_CanCommSetFrm.m_upgradeBaudRate = 0;
                    cbCanBoudRate_SelectedIndex = 0;
                }
                
                // The CAN form is given the four current indices before OpenCan uses them.
                m_CanCommSetFrm.SetCanComboBox(cbDevType.SelectedIndex, cb_DevIndex.SelectedIndex, cb_CANChannel.SelectedIndex, cbCanBoudRate.SelectedIndex);
                if (m_CanCommSetFrm.OpenCan())
                {
                    m_FatherFrm.FrmBtCommSet?.StopPeriodicTaskAsync();
                    if (FrmMain.m_lang == "en-US")
                    {
                        btn_openCan.Text = "Close CAN";
                    }
                    else
                    {
                        btn_openCan.Text = "关闭CAN";
                    }
                    button_CloseCommSet_Click(null, null);
                    // Indices and ConnectType 2 are saved only after OpenCan succeeds, so a failed
                    // open leaves the last working setup for AutoConnect.
                    IniFile.WriteValue(".\\CommSet.INI", "Can", "DevType", cbDevType.SelectedIndex.ToString());
                    IniFile.WriteValue(".\\CommSet.INI", "Can", "DevIndex", cb_DevIndex.SelectedIndex.ToString());
                    IniFile.WriteValue(".\\CommSet.INI", "Can", "Channel", cb_CANChannel.SelectedIndex.ToString());
                    IniFile.WriteValue(".\\CommSet.INI", "Can", "BoudRate", cbCanBoudRate.SelectedIndex.ToString());
                    IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "2");
                    FatherFrm.SendMessage0x1830();
                    FatherFrm.setCommConnectInfo(cbDevType.Text.ToString(), cbCanBoudRate.Text.ToString());
                }
                else
                {
                    if (FrmMain.m_lang == "en-US")
                    {
                        btn_openCan.Text = "Open CAN";
                    }
                    else
                    {
                        btn_openCan.Text = "打开CAN";
                    }
                }
                // Keeps the CAN form at this form's position whether or not the open worked.
                m_CanCommSetFrm.Location = this.Location;
            }
            
        }

        // Mono never raises SerialPort.DataReceived: there a receive thread polls the open port
        // and calls the same handler. Each open starts a new generation; older threads end.
        private int recvGeneration;
        private void StartMonoRecvThread()
        {
            // Type.GetType("Mono.Runtime") is null on .NET, so no thread starts there.
            if (Type.GetType("Mono.Runtime") == null)
                return;
            // The port object is captured once. The thread stops when _closing is set, when a
            // newer open bumps recvGeneration, or when the form is disposed.
            SerialPort sp = m_SerialPort.m_serialPort;
            int gen = ++recvGeneration;
            new Thread(() =>
            {
                while (!_closing && gen == recvGeneration && !IsDisposed)
                {
                    try
                    {
                        // Polls every 5 ms and calls the handler only when bytes are waiting, with
                        // null event args, which the handler does not use.
                        if (sp.IsOpen && sp.BytesToRead > 0)
                            mySerialPort_DataReceived(sp, null);
                    }
                    catch (Exception)
                    {
                    }
                    Thread.Sleep(5);
                }
            }) { IsBackground = true, Name = "SerialRecv" }.Start();
        }

        /// <summary>
        /// Leaves _closing set until OpenSelectedPort clears it, so this also ends the Mono poll
        /// loop.
        /// </summary>
        public void ExitSerialRecvThread()
        {
            _closing = true;  //设置标志，让接收线程不再处理串口数据
            Thread.Sleep(5);//延时以等待接收线程的退出
        }
    }
}
