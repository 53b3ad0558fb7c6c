/*
 * Lets the user open and close a UDP link and feeds the incoming bytes into the serial form's
 * shared receive buffer and protocol parsers, so the rest of the program can treat UDP like a
 * serial port. The form must have FatherFrm and FrmSerialComm set before it loads, because loading
 * and every connect, send and receive go through them. On load, InitUDPComm fills the local IPv4
 * list and restores the saved settings from CommSet.INI. UDPConnect checks the inputs, subscribes
 * to the UDP tool's events, starts listening and saves the settings. WriteDataAsync and
 * OnDataReceived share the pending flag and the _closing flag, so only one request is in flight
 * outside an upgrade.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using LayeredSkin.Forms;
using PCMaster.UDPDriver;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Net.NetworkInformation;

namespace PCMaster
{
    public partial class FrmUDPCommSet : LayeredForm//LayeredForm
    {

        /// <summary>
        /// Both write flags start at 1. WriteDataAsync clears m_WriteSucessStatus before it sends
        /// and sets it back to 1 only if the send succeeds. It sets m_WriteResultStatus to 1 after
        /// every attempt it makes.
        /// </summary>
        private int m_WriteResultStatus = 1;
        private int m_WriteSucessStatus = 1;

        public int WriteResultStatus
        {
            get { return m_WriteResultStatus; }
            set { m_WriteResultStatus = value; }
        }
        public int WriteSucessStatus
        {
            get { return m_WriteSucessStatus; }
            set { m_WriteSucessStatus = value; }
        }

        /// <summary>
        /// This flag is 1 while a sent request is waiting for its reply. OnDataReceived resets it
        /// to 0, and so does a failed send.
        /// </summary>
        private int m_SendReceiveStatus = new int();
        public int SendReceiveStatus
        {
            get { return m_SendReceiveStatus; }
            set { m_SendReceiveStatus = value; }
        }

        /// <summary>
        /// OnDataReceived resets this counter to zero on every packet, even while the form is
        /// closing. Nothing in this form increments it.
        /// </summary>
        private int m_SendTimeCount = new int();
        public int SendTimeCount
        {
            get { return m_SendTimeCount; }
            set { m_SendTimeCount = value; }
        }

        /// <summary>
        /// WriteDataAsync resets this counter to zero after each send attempt it makes.
        /// </summary>
        private int m_UpgradeTimeCount = new int();

        public int UpgradeTimeCount
        {
            get { return m_UpgradeTimeCount; }
            set { m_UpgradeTimeCount = value; }
        }

        private FrmSerialCommSet m_FrmSerialComm = null;
        public FrmSerialCommSet FrmSerialComm
        {
            get { return m_FrmSerialComm; }
            set { m_FrmSerialComm = value; }
        }

        private FrmMain m_FatherFrm = null;
        public FrmMain FatherFrm
        {
            get { return m_FatherFrm; }
            set { m_FatherFrm = value; }
        }

        /// <summary>
        /// One client object serves the form for its whole life. Connect and disconnect start and
        /// stop it without replacing it.
        /// </summary>
        private UDPClientTool m_UDPClientTool = new UDPClientTool();


        /// <summary>
        /// 创建圆角Region
        /// 
        /// </summary>
        public void SetWindowRegion()
        {
            // The region comes from the form's current Width and Height. It has to be rebuilt if
            // the form is resized.
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// 创建圆角矩形的GraphicsPath
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The arc box side equals radius, so a radius of 10 gives 10×10 boxes and corners of
            // about 5 pixels. The arcs are added clockwise from the top-left, and CloseFigure
            // joins them with straight edges.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            path.AddArc(arcRect, 180, 90);//左上角

            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);//右上角

            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);//右下角

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);//左下角

            path.CloseFigure();

            return path;
        }

        public FrmUDPCommSet()
        {
            InitializeComponent();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        public bool isShow = false;

        private bool _closing = false;
        public void ExitSerialRecvThread()
        {
            // Setting this makes OnDataReceived drop packets, and makes WriteDataAsync refuse
            // sends while no upgrade is running. Only a successful UDPConnect clears it again.
            _closing = true;
            Thread.Sleep(5);
        }

        private async void UDPConnect()
        {
            int Val_RemotePort = 0;
            int Val_LocalPort = 0;

            // The checks run in this order: remote fields empty, local fields empty, port not
            // numeric, port out of range. Only the first failure is shown in lbTips, and the
            // method returns without touching the connection.
            if (string.IsNullOrEmpty(tb_RemotePort.Text)
                || string.IsNullOrEmpty(tb_RemoteIP.Text))
            {
                if (FrmMain.m_lang == "en-US") lbTips.Text = "Remote IP and port number cannot be empty";
                else lbTips.Text = "远程ip和端口号不能为空";
                return;
            }
            if (string.IsNullOrEmpty(tb_LocalPort.Text)
                || cb_LocalIP.SelectedIndex < 0)
            {
                if (FrmMain.m_lang == "en-US") lbTips.Text = "Local IP and port number cannot be empty";
                else lbTips.Text = "本地ip和端口号不能为空";
                return;
            }

            if (Int32.TryParse(tb_RemotePort.Text, out Val_RemotePort)
                && Int32.TryParse(tb_LocalPort.Text, out Val_LocalPort))
            {
                // Accepted ports are 1 to 65534. For example, 0 or 65535 in either box gives the
                // out-of-range message.
                if (!(Val_RemotePort > 0 && Val_RemotePort < 65535 && Val_LocalPort > 0 && Val_LocalPort < 65535))
                {
                    if (FrmMain.m_lang == "en-US") lbTips.Text = "Port number out of range";
                    else lbTips.Text = "端口超过范围";
                    return;
                }
            }
            else
            {
                if (FrmMain.m_lang == "en-US") lbTips.Text = "Port number is invalid";
                else lbTips.Text = "端口不合理";
                return;
            }

            string Val_RemoteIp = tb_RemoteIP.Text;
            string Val_LocalIp = cb_LocalIP.SelectedItem.ToString();

            // Removing each handler before adding it keeps the subscription count at one, so
            // repeated connects do not deliver each packet twice.
            m_UDPClientTool.OnUdpRev -= OnDataReceived;
            m_UDPClientTool.OnUdpRev += OnDataReceived;
            m_UDPClientTool.ReceivedMessage -= UDP_OnReceivedMessage;
            m_UDPClientTool.ReceivedMessage += UDP_OnReceivedMessage;

            // The code treats a return value of 1 from StartListening as success. Any other value
            // takes the offline branch.
            if (1 == m_UDPClientTool.StartListening(Val_LocalIp, Val_LocalPort, Val_RemoteIp, Val_RemotePort))
            {
                _closing = false;

                m_FatherFrm.SetCommStatus(1);
                m_FatherFrm.SetCommUdpStatus(1);
                m_FatherFrm.SetLabelCommState("UDP");
                btnUDPConn.Enabled = false;
                btnUDPDisConn.Enabled = true;
                m_FatherFrm.UdpConnectStatus = 1;

                try
                {
                    if (m_FatherFrm != null)
                    {
                        // The parent's send procedure is started only when no upgrade is in
                        // progress. The form hides in both cases.
                        if (FrmSerialComm.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                            m_FatherFrm.startSendProc();
                        this.Hide();
                    }
                }
                catch (Exception)
                {
                    if (m_FatherFrm != null)
                    {
                        m_FatherFrm.SetCommStatus(0);
                        m_FatherFrm.SetCommUdpStatus(0);
                    }
                }
                // The INI stores the combo box index, not the address itself. On the next load
                // InitUDPComm selects by that index, so a change in interface order picks a
                // different address.
                PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "Udp", "LocalIp", cb_LocalIP.SelectedIndex.ToString());
                PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "Udp", "LocalPort", Val_LocalPort.ToString());
                PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "Udp", "RemoteIp", Val_RemoteIp);
                PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "Udp", "RemotePort", Val_RemotePort.ToString());
                PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "0");


            }
            else
            {
                m_FatherFrm.UdpConnectStatus = 2;
                m_FatherFrm.SetLabelCommState("UDP Offline");
                btnUDPDisConn.Enabled = false;
                btnUDPConn.Enabled = true;
                m_FatherFrm.SetCommStatus(0);
                m_FatherFrm.SetCommUdpStatus(0);
            }
        }

        private void UDP_OnReceivedMessage(MessageType mType, string message)
        {
            // Invoke runs the label update on the form's UI thread, so this handler can be raised
            // from any thread.
            this.Invoke(new MethodInvoker(delegate
            {
                lbTips.Text = message;
            }));
        }


        public async Task WriteDataAsync(byte[] buffer, int offset, int count)
        {
            // Outside an upgrade, a send is dropped while a reply is pending or the form is
            // closing. During an upgrade, every call sends regardless of both flags.
            if ((m_SendReceiveStatus == 1 || _closing)
                && FrmSerialComm.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
            {
                return;
            }

            m_WriteSucessStatus = 0;
            // Marked pending before the send: the reply can arrive before the await returns.
            m_SendReceiveStatus = 1;
            // 使用UDPClientTool发送数据
            bool result = await m_UDPClientTool.SendUdpData(buffer);

            // On failure the pending flag is cleared at once, so the next call can send without
            // waiting for a reply that will not come.
            if (result)
            {
                m_WriteSucessStatus = 1;
            }
            else
            {
                m_SendReceiveStatus = 0;
                m_WriteSucessStatus = 0;
            }
            m_UpgradeTimeCount = 0;
            m_WriteResultStatus = 1;
            Console.WriteLine($"写入UDP结果: {result}");
        }


        private void InitUDPComm()
        {
            // This dereferences FrmSerialComm and m_FatherFrm, so both must be assigned before the
            // form loads.
            FrmSerialComm.Serialport.BandSerialPort(null, m_FatherFrm.Handle);

            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            // Every IPv4 unicast address of every interface is added, including any loopback
            // address. Items are added on each load without clearing the list first.
            foreach (NetworkInterface networkInterface in networkInterfaces)
            {
                Console.WriteLine("Interface: " + networkInterface.Name);

                IPInterfaceProperties ipProperties = networkInterface.GetIPProperties();
                foreach (UnicastIPAddressInformation ipAddressInfo in ipProperties.UnicastAddresses)
                {
                    if (ipAddressInfo.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        Console.WriteLine($"  IP Address: {ipAddressInfo.Address}");
                        cb_LocalIP.Items.Add(ipAddressInfo.Address);
                    }
                }
            }
            // A missing or non-numeric INI key falls back to 0. A stored index beyond the
            // list falls back to 0, and an empty list forces -1, meaning no selection.
            int comIndex;
            if (!int.TryParse(PCMaster.Common.IniFile.ReadValue(".\\CommSet.INI", "Udp", "LocalIp"), out comIndex))
                comIndex = 0;
            if (cb_LocalIP.Items.Count == 0)
            {
                comIndex = -1;
            }
            else if (comIndex >= cb_LocalIP.Items.Count)
            {
                comIndex = 0;
            }
            cb_LocalIP.SelectedIndex = comIndex;
            // A key that is missing from the INI shows up as whatever ReadValue returns for it.
            // UDPConnect then rejects empty fields.
            tb_LocalPort.Text = PCMaster.Common.IniFile.ReadValue(".\\CommSet.INI", "Udp", "LocalPort");
            tb_RemoteIP.Text = PCMaster.Common.IniFile.ReadValue(".\\CommSet.INI", "Udp", "RemoteIp");
            tb_RemotePort.Text = PCMaster.Common.IniFile.ReadValue(".\\CommSet.INI", "Udp", "RemotePort");
        }

        /// <summary>
        /// The packet is checked for special replies first, then copied byte by byte into the
        /// shared buffer while both protocol parsers run. Any exception from this is swallowed, so
        /// a bad packet is dropped without affecting the link.
        /// </summary>
        public void OnDataReceived(object sender, ReceiveDataEventArg e)
        {
            m_SendTimeCount = 0;
            if (_closing) return;
            try
            {




                Byte[] readBuff = e.Data;
                uint BytesRead = (uint)e.Len;
                string strHex = BitConverter.ToString(readBuff);
                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Nemo: Receiving a usart packet " + BytesRead.ToString() + ":" + strHex);
                // Clearing this lets WriteDataAsync send again. Each send sets it to 1 until a
                // reply arrives.
                SendReceiveStatus = 0;

                //判断是不是为系统升级的应答 01 10 0F 05 55 55   这个为跳转到boot中
                if (BytesRead >= 6)
                {
                    // A match here sets FrmMain.bootOrAPP to 0, and only when no upgrade is
                    // running. Packets shorter than 6 bytes are never checked.
                    if (readBuff[0] == FrmMain.uart_resp_head + 1
                        && readBuff[1] == 0x10
                        && readBuff[2] == 0x0F
                        && readBuff[3] == 0x05
                        && FrmSerialComm.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL
                        && readBuff[4] == 0x55
                        && readBuff[5] == 0x55)
                    {

                        FrmMain.bootOrAPP = 0;
                    }
                }


                //一般指的是010f0005 系统升级的应答
                if (BytesRead >= 6)
                {
                    // A matching reply from the board being upgraded resets the shared Modbus
                    // receive step to 0.
                    if (readBuff[0] == FrmMain.uart_resp_head + FrmMain.UpgradeBoardNum
                        && readBuff[1] == 0x10
                        && readBuff[2] == 0x0F
                        && (readBuff[3] == 0x05
                        || readBuff[3] == 0x01
                        || readBuff[3] == 0x06))
                    {
                        FrmSerialCommSet.common.modbus_rec_step = 0;
                    }
                }

                //并行升级数据包数据准备 
                if (BytesRead >= 3 && (readBuff[0] >= FrmMain.uart_resp_head + 1)
                    && readBuff[0] <= UpgradeProtrol.BoardMaxNumber + FrmMain.uart_resp_head
                    && readBuff[1] == 0x03)
                {

                    // The header is copied only when the packet is no longer than the declared
                    // byte count plus five. For example, a byte count of 4 accepts packets of up
                    // to 9 bytes.
                    if (readBuff[2] + 5 >= BytesRead)
                    {
                        SerialUpgrade.ParallelBuffer[0] = readBuff[0];
                        SerialUpgrade.ParallelBuffer[1] = readBuff[1];
                        SerialUpgrade.ParallelBuffer[2] = readBuff[2];
                    }
                }


                // The write index wraps at 350. Example: starting with Uartwrite and length at
                // 348, a 4-byte packet writes to 348 and 349, then to 0 and 1. Length wraps to 0
                // at the second byte, so Uartwrite ends at 2.
                for (int i = 0; i < BytesRead; i++)
                {
                    if (FrmSerialCommSet.common.Uartwrite + i >= 350)
                    {
                        FrmSerialCommSet.common.Uartwrite = -i;
                    }
                    FrmSerialCommSet.common.tempbuf[FrmSerialCommSet.common.Uartwrite + i] = readBuff[i];
                    FrmSerialComm.SerialPort_ParseSyverenProtocol(readBuff[i], i);
                    FrmSerialComm.SerialPort_ParseModbusRtu(readBuff[i], i);
                    FrmSerialCommSet.common.length++;
                    if (FrmSerialCommSet.common.length >= 350)
                    {
                        FrmSerialCommSet.common.length = 0;
                        FrmSerialCommSet.common.Uartwrite = -(i + 1);
                    }

                }

                //计算读取到的下一次下标
                FrmSerialCommSet.common.Uartwrite = FrmSerialCommSet.common.length;
            }
            catch (Exception)
            {
            }
            finally
            {

            }
        }

        private void btnUDPConnect_Click(object sender, EventArgs e)
        {
            // A connect is allowed only when no link is active, or when an upgrade is running.
            // Before connecting, the FrmBtCommSet periodic task is stopped.
            if (m_FatherFrm.GetCommStatus() == 0
                    || FrmSerialComm.Serialport.UpgradeStep != E_UPGRADE_STEP.UPGRADE_STEP_NULL)
            {
                m_FatherFrm.FrmBtCommSet?.StopPeriodicTaskAsync();
                // UDPConnect is async void, so the click handler returns without waiting for it to
                // finish.
                UDPConnect();
            }
            else
            {
                if (FrmMain.m_lang == "en-US") lbTips.Text = "\u200CPlease close other communications first";
                else lbTips.Text = "请先关闭其它通讯";
            }
        }

        public void ChangeLanguage()
        {
            if (FrmMain.m_lang == "en-US")
            {
                btnUDPConn.Text = "Connect\u200C";
                btnUDPDisConn.Text = "Disconnect";
                lbTips.Text = "waiting for connection\u200C ！";
            }
            else
            {
                btnUDPConn.Text = "连接";
                btnUDPDisConn.Text = "断开";
                lbTips.Text = "待连接！";
            }
            // The UDP client receives the language as well, so the messages it raises through
            // ReceivedMessage match the form's language.
            m_UDPClientTool.Language = FrmMain.m_lang;
        }

        public void LoadAll(Form form)
        {
            // Only a form named FrmUDPCommSet gets the translated resources. Any other form passed
            // in is left unchanged.
            if (form.Name == "FrmUDPCommSet")
            {
                MultiLanguage.LoadLanguage(form, typeof(FrmMain));
            }
        }

        private void FrmUDPCommSet_Load(object sender, EventArgs e)
        {
            // Steps that build the rounded region, set the texts and pick the animation run before
            // InitUDPComm, which fills the address list and loads the saved settings.
            SetWindowRegion();
            //设置语言
            ChangeLanguage();
            if (FrmMain.m_lang == "en-US")
            {
                LoadAll(this);
            }

            Animation.Effect = new LayeredSkin.Animations.GradualCurtainEffect() { ChangeHeight = 25 };

            timer1.Start();

            InitUDPComm();

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GC.Collect();
        }

        //关闭工具栏窗口
        private void button_CloseCommSet_Click(object sender, EventArgs e)
        {
            // Asc = true together with a fresh effect sets up the closing animation. The link
            // itself stays open while the form is hidden.
            Animation.Effect = new LayeredSkin.Animations.GradualCurtainEffect();
            Animation.Asc = true;
            this.Hide();
        }


        //Stop UDP
        private void btnUdpDisConn_Click(object sender, EventArgs e)
        {
            if (FrmMain.m_lang == "en-US") lbTips.Text = "UDP is Disconnected ";
            else lbTips.Text = "UDP 已断开.";
            // The client is stopped before _closing is set, and the parent's status is updated
            // last. UdpConnectStatus 2 is the same value the failed-connect branch uses.
            m_UDPClientTool.Stop();
            ExitSerialRecvThread();
            m_FatherFrm.UdpConnectStatus = 2;
            m_FatherFrm.SetLabelCommState("UDP Offline");
            btnUDPDisConn.Enabled = false;
            btnUDPConn.Enabled = true;
            m_FatherFrm.SetCommStatus(0);
            m_FatherFrm.SetCommUdpStatus(0);
        }

    }
}
