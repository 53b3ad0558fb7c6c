/*
 * Manages a Bluetooth LE link to the boards for the main window: it scans for devices, lists them
 * nearest first, connects to the chosen one, writes command frames and copies received bytes into
 * the ring buffer shared with FrmSerialCommSet. BleTools raises scan, message, search-complete and
 * connect events, and these handlers update the controls through Invoke because they may run off
 * the UI thread. A successful connect subscribes OnDataReceived, starts FrmMain's send procedure
 * and hides the form; an unexpected drop triggers a reconnect through m_DisonnectFlag. FatherFrm
 * and FrmSerialComm must be set before the form first loads, because the Load handler uses both. A
 * text file of name filters, shown in the right-hand list, is kept in step with that list.
 */
using LayeredSkin.Animations;
using LayeredSkin.Forms;
using PCMaster.BluetoothDriver;
using PCMaster.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Windows.Storage.Streams;
using static PCMaster.BluetoothDriver.BleTools;


namespace PCMaster
{
    public partial class FrmBluetoothCommSet : LayeredForm
    {
        /// <summary>
        /// Reset to 1 after every write attempt in WriteDataAsync, whether or not the write
        /// succeeded.
        /// </summary>
        public int WriteResultStatus
        {
            get { return m_WriteResultStatus; }
            set { m_WriteResultStatus = value; }
        }
        /// <summary>
        /// Last message type and text reported by BleTools; WriteDataAsync reads them after a
        /// failed write to decide whether to switch to fragmented sends.
        /// </summary>
        private MessageType m_Type;
        private string m_Message;
        /// <summary>
        /// MAC of the last device passed to ConnectAsync, in the 17-character colon form taken from
        /// the list item.
        /// </summary>
        private string m_Mac;
        /// <summary>
        /// 1 after a successful write and before a reply is checked; while no upgrade step is
        /// running, WriteDataAsync refuses new writes in this state. OnDataReceived sets it back to
        /// 0.
        /// </summary>
        private int m_SendReceiveStatus = 0;
        private int m_WriteResultStatus = 1;
        /// <summary>
        /// Cleared to 0 at the start of each write and set to 1 only if BleTools reports success.
        /// </summary>
        private int m_WriteSucessStatus = 1;
        public int WriteSucessStatus {
            get { return m_WriteSucessStatus; }
            set { m_WriteSucessStatus = value; }
        }

        public int SendReceiveStatus
        {
            get { return m_SendReceiveStatus; }
            set { m_SendReceiveStatus = value; }
        }
        /// <summary>
        /// Cleared by OnDataReceived on every packet, including packets that arrive while closing.
        /// </summary>
        private int m_SendTimeCount = 0;
        public int SendTimeCount
        {
            get { return m_SendTimeCount; }
            set { m_SendTimeCount = value; }
        }
        private int m_UpgradeTimeCount = 0;

        // 升级成功和时钟相关、上位机升级超时使用
        public int UpgradeTimeCount
        {
            get { return m_UpgradeTimeCount; }
            set { m_UpgradeTimeCount = value; }
        }

        /// <summary>
        /// 0 while connected normally, 1 after a deliberate disconnect or a connection error, 2
        /// after an unexpected drop that should be retried automatically.
        /// </summary>
        private int m_DisonnectFlag = 0;
        /// <summary>
        /// Set by ExitSerialRecvThread; while true, OnDataReceived drops packets and WriteDataAsync
        /// skips writes outside an upgrade. BtConnect and OpenSelectedBt clear it.
        /// </summary>
        private bool _closing;
        /// <summary>
        /// Name part of the selected list item; saved to the configuration on connect and replaced
        /// after a successful rename.
        /// </summary>
        private string CurrentBtName { get; set; }
        private FrmSerialCommSet m_FrmSerialComm = null;
        public FrmSerialCommSet FrmSerialComm
        {
            set { m_FrmSerialComm = value; }
            get { return m_FrmSerialComm; }
        }

        private FrmMain m_FatherFrm = null;
        public FrmMain FatherFrm
        {
            set { m_FatherFrm = value; }
            get { return m_FatherFrm; }
        }

        public BleTools m_BleTools = new BleTools();
        public bool isShow = false;

        /// <summary>
        /// Clips the window to a rounded rectangle covering its full outer size, so corners outside
        /// the arcs are neither drawn nor clickable.
        /// </summary>
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// The arc box is radius pixels wide, so a radius of 10 gives corners with a 5-pixel curve.
        /// The box is moved clockwise from corner to corner, each quarter arc continuing where the
        /// last ended, and CloseFigure joins the left edge.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // top left arc
            path.AddArc(arcRect, 180, 90);

            // top right arc
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // bottom right arc
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // bottom left arc 
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Sets the closing flag seen by OnDataReceived and WriteDataAsync, then blocks the calling
        /// thread for 5 ms.
        /// </summary>
        public void ExitSerialRecvThread()
        {
            _closing = true;
            Thread.Sleep(5);
        }

        public FrmBluetoothCommSet()
        {
            InitializeComponent();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }


        /// <summary>
        /// Parses the selected item, which Ble_OnScanResult builds as "Name (MAC)(distance)". For
        /// "DL-01 (AA:BB:CC:DD:EE:FF)(4.64m)" the name is "DL-01" and the 17 characters after the
        /// first "(" give the MAC. The outcome arrives in Ble_OnDeviceConnect, subscribed to
        /// BleTools.DeviceConnect; async void means callers cannot await it.
        /// </summary>
        private async void BtConnect()
        {
            if (BoothChoose.SelectedIndex >= 0)
            {
                if (FrmMain.m_lang == "en-US")
                    lbTips.Text = "Connecting to Bluetooth, please wait...";
                else  //zh-CN
                    lbTips.Text = "正在连接蓝牙，请稍等...";

                _closing = false; 
                string device = BoothChoose.Items[BoothChoose.SelectedIndex].ToString();
                CurrentBtName = device.Substring(0, device.IndexOf("(")).Trim();
                device = device.Substring(device.IndexOf("(") + 1, 17);

                await m_BleTools.ConnectAsync(device);
                // Written after ConnectAsync completes, recording Bluetooth (type 0) as the
                // connection type in the INI file.
                IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "0");//记录蓝牙的通讯类型为0            
                m_Mac = device;
            }
            else
            {
                if (FrmMain.m_lang == "en-US")
                    lbTips.Text = "Please select a Bluetooth device first";
                else  //zh-CN
                    lbTips.Text = "请先选择蓝牙名称";
                // With nothing selected, the retry counter is cleared; Ble_OnDeviceConnect also
                // reaches this branch on an automatic reconnect if the selection was lost.
                m_BleTools.reconnectNum = 0;
            }
        }

        /// <summary>
        /// Stops the BleTools periodic runner on a thread-pool thread; the null-conditional call
        /// makes this a no-op when no runner exists.
        /// </summary>
        public async Task StopPeriodicTaskAsync()
        {
            await Task.Run(() =>
            {
                m_BleTools.periodicTaskRunner?.Stop(); // 安全调用
            });
        }

        /// <summary>
        /// Decides whether a scanned name passes the filters in the right-hand list. A null name
        /// passes only if at least one filter exists, and an empty filter list lets every name
        /// through.
        /// </summary>
        public bool FindBtNameByListBox(string name)
        {
            int i = 0;
            if (name == null)
            {
                if (lbox_AdditionalBT.Items.Count > 0)
                    return true;
                return false;
            }
            else if (lbox_AdditionalBT.Items.Count == 0)
            {
                return true;
            }
            for (; i < lbox_AdditionalBT.Items.Count; i++)
            {
                string filterName = lbox_AdditionalBT.Items[i].ToString();
                // A filter containing "*" matches by prefix before the first "*": "DL-*" accepts
                // "DL-01" but not "XDL-01", and "*" alone accepts every name. Other filters need
                // an exact, case-sensitive match.
                if (filterName.Contains("*"))
                {
                    if (name.StartsWith(filterName.Split('*')[0]))
                    {
                        return true;
                    }
                }
                else if (filterName.Equals(name))
                    return true;

            }
            return false;
        }


        /// <summary>
        /// Log-distance model: distance = 10 ^ ((|rssi| - reference) / (10 * exponent)). With rssi
        /// -72, reference 50 and exponent 3.3: (72 - 50) / 33 ≈ 0.667, giving about 4.64 m.
        /// </summary>
        public double CalculateDistance(double rssi, double referenceRSSI, double pathLossExponent)
        {
            double exponent = (Math.Abs(rssi) - referenceRSSI) / (10 * pathLossExponent);
            return Math.Pow(10, exponent);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and inserts each scan result so that the list stays
        /// sorted by estimated distance, nearest first.
        /// </summary>
        private void Ble_OnScanResult(BluetoothInfo bluetoothInfo)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                string lev;
                if (bluetoothInfo.BluetoothSignalStrength >= -50)  //BluetoothSignalStrength -35--30 (30厘米)；
                    if (FrmMain.m_lang == "en-US")
                        lev = "Extremely strong";
                    else  //zh-CN
                        lev = "极强";
                else if (bluetoothInfo.BluetoothSignalStrength >= -70 && bluetoothInfo.BluetoothSignalStrength < -50) //(60厘米)
                    if (FrmMain.m_lang == "en-US")
                        lev = "Strong";
                    else  //zh-CN
                        lev = "强";
                else if (bluetoothInfo.BluetoothSignalStrength >= -80 && bluetoothInfo.BluetoothSignalStrength < -70) //(1米左右)
                    if (FrmMain.m_lang == "en-US")
                        lev = "Medium";
                    else  //zh-CN
                        lev = "中等";
                else if (bluetoothInfo.BluetoothSignalStrength >= -90 && bluetoothInfo.BluetoothSignalStrength < -80) //(2米左右)
                    if (FrmMain.m_lang == "en-US")
                        lev = "Weak";
                    else  //zh-CN
                        lev = "弱";
                else
                    if (FrmMain.m_lang == "en-US")
                    lev = "Extremely Weak";
                else  //zh-CN
                    lev = "极弱";
                // 计算距离
                double distance = CalculateDistance(bluetoothInfo.BluetoothSignalStrength, 50, 3.3);

                // 输出距离
                lev = distance.ToString("F2") + "m";
                
                // 查找插入位置
                int insertIndex = -1;
                // Each item's distance is read between its last "(" and ")": "X (MAC)(4.64m)"
                // yields "4.64m)", and splitting at 'm' leaves "4.64". The new device goes before
                // the first item strictly farther away, so equal distances keep arrival order.
                for (int i = 0; i < BoothChoose.Items.Count; i++)
                {
                    var existingItem = BoothChoose.Items[i].ToString();
                    double existingDistance = double.Parse(existingItem.Substring(existingItem.LastIndexOf("(") + 1, existingItem.LastIndexOf(")") - existingItem.LastIndexOf("(")).Split('m')[0]);
                    if (existingDistance > distance)
                    {
                        insertIndex = i;
                        break;
                    }
                }

                // 插入新项
                if (insertIndex == -1)
                    BoothChoose.Items.Add($"{bluetoothInfo.BluetoothName} ({bluetoothInfo.BluetoothMac})({lev})");
                else
                    BoothChoose.Items.Insert(insertIndex, $"{bluetoothInfo.BluetoothName} ({bluetoothInfo.BluetoothMac})({lev})");
                BoothChoose.Refresh();
            }));
        }

        /// <summary>
        /// Stored before anything else so WriteDataAsync can inspect the latest message. A
        /// connection error sets flag 1 before reporting failure, which stops the automatic
        /// reconnect in Ble_OnDeviceConnect and clears the communication status.
        /// </summary>
        private void Ble_OnReceivedMessage(MessageType mType, string message)
        {
            m_Type = mType;
            m_Message = message;
            if (mType == MessageType.ConnError)
            {
                m_DisonnectFlag = 1;
                Ble_OnDeviceConnect(2, null);
            }
            this.Invoke((MethodInvoker)delegate
            {
                lbTips.Text = message;
            });
        }
        /// <summary>
        /// Restores the list and Scan button and disables Cancel once BleTools reports the search
        /// finished; this is the counterpart of btnBtScan_Click.
        /// </summary>
        private void Ble_OnDeviceSearchComplete(List<BluetoothInfo> bluetoothList)
        {
            this.Invoke((MethodInvoker)delegate
            {
                BoothChoose.Enabled = true;
                btnBtCancel.Enabled = false;
                btnBtScan.Enabled = true;
                BoothChoose.Refresh();
                btnBtCancel.Refresh();
                btnBtScan.Refresh();
            });
        }

        /// <summary>
        /// Status 1 is success and 2 is failure or loss; both are handled on the UI thread. Success
        /// resets the flag and retry counter, enables Disconnect and Rename, and hands over to
        /// OpenSelectedBt.
        /// </summary>
        private void Ble_OnDeviceConnect(short connStatus, string message)
        {
            this.Invoke((MethodInvoker)delegate
            {
                if (message != null) lbTips.Text = message;
                if (connStatus == 1)//连接蓝牙成功
                {
                    UpgradeProtrol.serial_port_type = 2;//蓝牙通讯
                    m_FatherFrm.SetCommStatus(1);
                    m_FatherFrm.SetCommBtStatus(1);
                    m_FatherFrm.SetLabelCommState("Bluetooth");
                    btnBtConn.Enabled = false;
                    btnBtDisConn.Enabled = true;
                    btnBtModifyBtPara.Enabled = true;
                    btnBtScan.Enabled = false;
                    OpenSelectedBt();
                    m_FatherFrm.BtConnectStatus = 1;
                    m_DisonnectFlag = 0;
                    m_BleTools.reconnectNum = 0;
                    FatherFrm.setCommConnectInfo("NAME", CurrentBtName);  // 保存连接蓝牙名称到配置文件
                }
                else if (connStatus == 2)//蓝牙连接失败/异常
                {
                    m_FatherFrm.BtConnectStatus = 2;
                    m_FatherFrm.SetLabelCommState("Bluetooth Offline");
                    btnBtDisConn.Enabled = false;
                    btnBtModifyBtPara.Enabled = false;
                    btnBtConn.Enabled = true;
                    btnBtScan.Enabled = true;
                    // An unexpected drop (flag 0) becomes 2 and immediately retries BtConnect with
                    // reconnectNum 1. The flag stays at 2 until a connect succeeds, so each later
                    // failure retries again.
                    if (m_DisonnectFlag == 0)
                    {
                        m_DisonnectFlag = 2;
                    }
                    if (m_DisonnectFlag == 2)
                    {
                        m_BleTools.reconnectNum = 1;
                        BtConnect();
                    }
                    // During an upgrade after an unexpected drop, the main window's communication
                    // status is left set; it is cleared when no upgrade is running or after a
                    // deliberate disconnect or error.
                    if ((FrmSerialComm.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL) || m_DisonnectFlag == 1)
                    {
                        m_FatherFrm.SetCommStatus(0);
                        m_FatherFrm.SetCommBtStatus(0);
                    }
                }
            });
        }

        /// <summary>
        /// Outside an upgrade, a write is skipped while the previous one is still awaiting a reply
        /// or while closing. During an upgrade every call writes, so resends are never blocked.
        /// </summary>
        public async Task WriteDataAsync(byte[] buffer, int offset, int count)
        {
            if ((m_SendReceiveStatus == 1 || _closing) && FrmSerialComm.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)  //最后两个是延时后如果没有收到反馈, 继续发送命令
                return;

            m_WriteSucessStatus = 0;

            // In fragment mode the requested count is replaced by 135 regardless of the caller's
            // value.
            if (m_BleTools.IsFragment)
                count = 135; //分包长度配置 MTU-3
            bool result = await m_BleTools.Write(buffer, offset, count);
            if (result)
            {
                m_SendReceiveStatus = 1; //串口发送命令成功
                m_WriteSucessStatus = 1; //串口发送命令是否成功
            }
            else
            {
                m_SendReceiveStatus = 0;
                m_WriteSucessStatus = 0;
            }
            // Restarts the upgrade timeout count after every write attempt, whether or not it
            // succeeded.
            m_UpgradeTimeCount = 0;
            m_WriteResultStatus = 1;
            Console.WriteLine(string.Format("写入结果: {0}", result));
            //连接和读写异常后,根据回调ReceivedMessage的消息决定是否分包“Value does not fall”
            if (!result && m_Type == MessageType.WriteError && m_Message.Contains("Value does not fall"))
            {
                m_BleTools.IsFragment = true;
                lbTips.Text = m_Message.Replace("发送异常", "分包上传");
                m_FrmSerialComm.Serialport.CurrentLineNo = 0;
            }
        }

        /// <summary>
        /// Sends the AT rename command through BleTools and does nothing on failure. On success it
        /// replaces the old name inside the selected item text and then stores the new name, in
        /// that order, because the replacement needs the old value.
        /// </summary>
        public async Task ModifyBtPara(string at, string newName)
        {
            bool result = await m_BleTools.ModifyBtPara(at, newName);
            if (result)
            {
                string message;
                if (FrmMain.m_lang == "en-US")
                    message = "Bluetooth name changed!";
                else  //zh-CN
                    message = "蓝牙名称修改成功！";

                string title;
                if (FrmMain.m_lang == "en-US")
                    title = "System Prompt";
                else  //zh-CN
                    title = "系统提示";
                MessageBox.Show(message, title);

                if (BoothChoose.SelectedIndex >= 0)
                {
                    string modify = BoothChoose.Items[BoothChoose.SelectedIndex].ToString();
                    modify = modify.Replace(CurrentBtName, newName);
                    BoothChoose.Items[BoothChoose.SelectedIndex] = modify;
                    BoothChoose.Refresh();
                }
                CurrentBtName = newName;
            }
        }

        /// <summary>
        /// Reloads the filter list from BluetoothFilter.txt one line per item. If the file is
        /// missing, the exception is logged and the list stays empty, which FindBtNameByListBox
        /// treats as accepting every name.
        /// </summary>
        private void readAdditionalBT()
        {
            try
            {
                lbox_AdditionalBT.Items.Clear();
                string line;
                System.IO.StreamReader file = new System.IO.StreamReader(".\\BluetoothFilter.txt");
                while ((line = file.ReadLine()) != null)
                {
                    lbox_AdditionalBT.Items.Add(line);
                }
                file.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// Opens the filter file in append mode, creating it if absent, and adds one line.
        /// </summary>
        private void addAdditionalBT(string btNname)
        {
            try
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(".\\BluetoothFilter.txt", true))
                {
                    sw.WriteLine(btNname);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// Rewrites the filter file without every line exactly equal to the name, so duplicates go
        /// too. When nothing remains, the file is truncated to empty, because the writer opens
        /// without append.
        /// </summary>
        private void deleteAdditionalBT(string btNname)
        {
            string line;
            string result = "";
            try
            {
                System.IO.StreamReader file = new System.IO.StreamReader(".\\BluetoothFilter.txt");
                while ((line = file.ReadLine()) != null)
                {
                    if (line.Equals(btNname))
                    {
                        continue;
                    }
                    result = result + line + "\r\n";
                }
                file.Close();
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(".\\BluetoothFilter.txt"))
                {
                    if(result.Length>0)
                        sw.Write(result);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }


        /// <summary>
        /// Needs FrmSerialComm and m_FatherFrm already set. Subscribes the four BleTools events
        /// once, loads the filters, and gives BleTools a back-reference to this form.
        /// </summary>
        private void InitBluetoothComm()
        {
            FrmSerialComm.Serialport.BandSerialPort(null, m_FatherFrm.Handle);
            m_BleTools.DeviceWatcherChanged += new BleTools.DeviceWatcherChangedEvent(Ble_OnScanResult);
            m_BleTools.ReceivedMessage += new BleTools.ReceivedMessageEvent(Ble_OnReceivedMessage);
            m_BleTools.DeviceSearchComplete += new BleTools.DeviceSearchCompleteEvent(Ble_OnDeviceSearchComplete);
            m_BleTools.DeviceConnect += new BleTools.DeviceConnectEvent(Ble_OnDeviceConnect);
            readAdditionalBT();
            m_BleTools.frmBluetoothComm = this;
        }

        private void OpenSelectedBt()
        {
            _closing = false;
            try
            {
                // Removing the handler before adding it keeps exactly one subscription across
                // repeated successful connects and reconnects.
                m_BleTools.OnRev -= OnDataReceived;
                m_BleTools.OnRev += OnDataReceived;

                if (m_FatherFrm != null)
                {
                    // The send procedure starts only outside an upgrade; the form hides whether or
                    // not it started.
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
                    m_FatherFrm.SetCommBtStatus(0);
                }
            }
        }

        /// <summary>
        /// Handles each incoming BLE packet: it checks the frame header to update reply and upgrade
        /// state, then appends every byte to the shared 350-byte ring buffer and feeds it to both
        /// protocol parsers.
        /// </summary>
        public void OnDataReceived(object sender, BleEventArgs e)
        {
            m_SendTimeCount = 0; // recved means need clean;
            if (_closing)
                return;
            uint i;
            try
            {
                byte[] buffur = e.Data;
                uint m_Wlength = e.Len;
                string hex = BitConverter.ToString(buffur); // 转换为十六进制字符串

                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Mirel: Receiving a usart packet " + m_Wlength.ToString() + ":" + hex);
                #region//for upgradestep1 001303
                // A packet that does not look like a read reply (function 3) from a board address
                // between uart_resp_head+1 and uart_resp_head+BoardMaxNumber marks the exchange
                // for resend. The length test is evaluated first, so short packets never index
                // past their data.
                if ((m_Wlength >= 6)
                    && buffur[0] >= (FrmMain.uart_resp_head + 1) && buffur[0] <= (UpgradeProtrol.BoardMaxNumber + FrmMain.uart_resp_head) && buffur[1] == 3
                    && (buffur[2] + 5 > m_Wlength))
                {
                }
                else
                {
                    SendReceiveStatus = 0;//串口接收反馈失败, 设置为重发状态
                }
                #endregion
                #region
                #region for upgrade step2
                // A write reply (0x10, 0x0F, 5) from the first board carrying 0x55 0x55, received
                // outside an upgrade, sets bootOrAPP to 0.
                if ((m_Wlength >= 6)
                        && (buffur[0] == (FrmMain.uart_resp_head + 1) && buffur[1] == 0x10 && buffur[2] == 0x0F)
                        && (buffur[3] == 5)
                        && (FrmSerialComm.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL) && (buffur[4] == 0x55) && (buffur[5] == 0x55))
                {
                    FrmMain.bootOrAPP = 0;
                }
                // A write reply from the board being upgraded with byte 3 equal to 1, 5 or 6
                // resets the Modbus receive step.
                if ((m_Wlength >= 6)
                       && (buffur[0] == (FrmMain.uart_resp_head + FrmMain.UpgradeBoardNum) && buffur[1] == 0x10 && buffur[2] == 0x0F)
                       && ((buffur[3] == 5 || buffur[3] == 1) || buffur[3] == 6))
                {
                    FrmSerialCommSet.common.modbus_rec_step = 0;
                }
                #endregion
                // This check tests the length before reading buffur[0] to buffur[2]. A packet
                // shorter than 3 bytes skips it and still reaches the ring buffer below.
                if ((m_Wlength >= 3)
                    && (buffur[0] >= (FrmMain.uart_resp_head + 1) && buffur[0] <= (UpgradeProtrol.BoardMaxNumber + FrmMain.uart_resp_head) && buffur[1] == 3)
                    && !((buffur[2] + 5) < m_Wlength))//for upgrade step4 read info
                {
                    SerialUpgrade.ParallelBuffer[0] = buffur[0];
                    SerialUpgrade.ParallelBuffer[1] = buffur[1];
                    SerialUpgrade.ParallelBuffer[2] = buffur[2];
                }
                #endregion
                // Bytes are stored at Uartwrite + i. Whenever that index or length reaches 350,
                // Uartwrite is moved back so that the next byte lands at 0. Example: Uartwrite =
                // length = 348 and a 4-byte packet: bytes go to 348 and 349, length wraps to 0
                // with Uartwrite -2, then bytes 2 and 3 go to 0 and 1, ending with Uartwrite = 2.
                for (i = 0; i < m_Wlength; i++)
                {
                    if ((FrmSerialCommSet.common.Uartwrite + i) >= 350)
                    {
                        FrmSerialCommSet.common.Uartwrite = -(int)i;
                    }
                    FrmSerialCommSet.common.tempbuf[(FrmSerialCommSet.common.Uartwrite + i)] = buffur[i];

                    // The parsers receive each byte together with its index within this packet,
                    // not its position in the ring buffer.
                    FrmSerialComm.SerialPort_ParseSyverenProtocol(buffur[i], (int)i);
                    FrmSerialComm.SerialPort_ParseModbusRtu(buffur[i], (int)i);
                    FrmSerialCommSet.common.length++;
                    if (FrmSerialCommSet.common.length >= 350)
                    {
                        FrmSerialCommSet.common.length = 0;
                        FrmSerialCommSet.common.Uartwrite = -(int)(i + 1);
                    }
                }
                FrmSerialCommSet.common.Uartwrite = FrmSerialCommSet.common.length;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Connecting is allowed when no communication is open or while an upgrade is running, so
        /// the link can be re-established mid-upgrade. The retry counter is cleared because this is
        /// a manual attempt.
        /// </summary>
        private void btnBtConnect_Click(object sender, EventArgs e)
        {
            if (m_FatherFrm.GetCommStatus() == 0 || FrmSerialComm.Serialport.UpgradeStep != E_UPGRADE_STEP.UPGRADE_STEP_NULL)//串口和蓝牙未打开，或者正在升级
            {
                m_BleTools.reconnectNum = 0;
                BtConnect();
            }
            else
            {
                if (FrmMain.m_lang == "en-US")
                    lbTips.Text = "\u200CPlease close other communications first";
                else  //zh-CN
                    lbTips.Text = "请先关闭其它通讯";
            }
        }

        /// <summary>
        /// Clears the results and locks the list and the Scan and Connect buttons until
        /// Ble_OnDeviceSearchComplete reopens the list and Scan; Connect waits for a new selection.
        /// </summary>
        private void btnBtScan_Click(object sender, EventArgs e)
        {
            BoothChoose.Items.Clear();
            BoothChoose.Refresh();
            BoothChoose.Enabled = false;
            btnBtCancel.Enabled = true;
            btnBtScan.Enabled = false;
            btnBtConn.Enabled = false;
            m_BleTools.reconnectNum = 0;
            m_BleTools.Searching();
        }

        /// <summary>
        /// Also passes the language to BleTools, whose status messages appear in lbTips.
        /// </summary>
        public void ChangeLanguage()
        {
            if (FrmMain.m_lang == "en-US")
            {
                btnBtCancel.Text = "Cancel Scan";
                btnBtScan.Text = "Scan";
                btnBtConn.Text = "Connect\u200C";
                btnBtDisConn.Text = "Disconnect";
                btnBtModifyBtPara.Text = "Modify Name";
                lbTips.Text = "No Bluetooth available\u200C ！";
            }
            else  //zh-CN
            {
                btnBtCancel.Text = "取消扫描";
                btnBtScan.Text = "扫描";
                btnBtConn.Text = "连接";
                btnBtDisConn.Text = "断开";
                btnBtModifyBtPara.Text = "修改名称";
                lbTips.Text = "无蓝牙可用！";
            }
            m_BleTools.Language = FrmMain.m_lang; //多语言
        }

        /// <summary>
        /// Applies the resource strings only to a form with this exact name; the Load handler calls
        /// it only for English.
        /// </summary>
        public void LoadAll(Form form)
        {
            if (form.Name == "FrmBluetoothCommSet")
            {
                MultiLanguage.LoadLanguage(form, typeof(FrmMain));
            }
        }
        
        /// <summary>
        /// Runs the first time the form is shown. Bluetooth setup runs last, after the window
        /// shape, language, animation and timer.
        /// </summary>
        private void FrmBluetoothCommSet_Load(object sender, EventArgs e)
        {
            SetWindowRegion();
            ChangeLanguage();
            if (FrmMain.m_lang == "en-US")
            {
                LoadAll(this);
            }
            this.Animation.Effect = new LayeredSkin.Animations.GradualCurtainEffect();
            ((LayeredSkin.Animations.GradualCurtainEffect)this.Animation.Effect).ChangeHeight = 25;
            timer1.Start();
            InitBluetoothComm();
        }


        /// <summary>
        /// The timer's Interval is never set, so it ticks at the Windows Forms default of 100 ms
        /// and forces a collection each time.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            GC.Collect();
        }
        /// <summary>
        /// Hides rather than closes, so the connection, event subscriptions and list contents
        /// survive until the form is shown again.
        /// </summary>
        private void button_CloseCommSet_Click(object sender, EventArgs e)
        {
            this.Animation.Effect = new LayeredSkin.Animations.GradualCurtainEffect();
            this.Animation.Asc = true;
            this.Hide(); 
        }
        private void btnBtCancel_Click(object sender, EventArgs e)
        {
            btnBtScan.Enabled = true;
            // Only Scan is re-enabled here; the list and Cancel button are restored when the
            // search-complete event arrives.
            m_BleTools.StopSearching(false);
        }

        private void BoothChoose_MouseClick(object sender, MouseEventArgs e)
        {
            int index = BoothChoose.IndexFromPoint(e.Location);
            // IndexFromPoint returns ListBox.NoMatches (65535) for a click below the last item,
            // and the range check ignores such clicks. Connect is enabled only when no Bluetooth
            // link is active.
            if (index >= 0 && index < 65535)
            {
                BoothChoose.SelectedIndex = index;
                BoothChoose.Refresh();
                if (m_FatherFrm.GetCommBtStatus() == 0)
                    btnBtConn.Enabled = true;
            }
        }
        
        /// <summary>
        /// Unsubscribes the data handler and sets the closing flag before closing the link, so no
        /// late packets reach the ring buffer. Flag 1 then makes any following failure report skip
        /// the reconnect and clear the communication status.
        /// </summary>
        public void btnBtDisConn_Click(object sender, EventArgs e)
        {
            if (FrmMain.m_lang == "en-US")
                lbTips.Text = "Disconnecting Bluetooth, please wait";
            else  //zh-CN
                lbTips.Text = "正在断开蓝牙，请稍等...";
            m_BleTools.OnRev -= OnDataReceived;
            ExitSerialRecvThread();

            m_BleTools?.CloseConnect();
            m_DisonnectFlag = 1;
            m_BleTools.reconnectNum = 0;
        }

        private void lbox_AdditionalBT_MouseClick(object sender, MouseEventArgs e)
        {
            int index = lbox_AdditionalBT.IndexFromPoint(e.Location);
            if (index >= 0 && index < 65535)
            {
                lbox_AdditionalBT.SelectedIndex = index;
                lbox_AdditionalBT.Refresh();
            }
        }

        /// <summary>
        /// Rejects a name already in the list by exact string match; otherwise it adds the name to
        /// the list and then appends it to the filter file.
        /// </summary>
        private void btnBtAdd_Click(object sender, EventArgs e)
        {
            string message;
            if (FrmMain.m_lang == "en-US")
                message = "Enter the displayed Bluetooth name, e.g. DL-* indicating names starting with \"DL - \"\u200C";
            else  //zh-CN
                message = "请输入显示的蓝牙名称,如DL-*表示DL-开头的:";
            string strName = InputDialog.Show(message, "输入", "", "zh-CN");
            if (!string.IsNullOrEmpty(strName))
            {
                for (int i = 0; i < lbox_AdditionalBT.Items.Count; i++)
                {
                    if (lbox_AdditionalBT.Items.IndexOf(strName) >= 0)
                        return;
                }
                lbox_AdditionalBT.Items.Add(strName);
                lbox_AdditionalBT.Refresh();
                addAdditionalBT(strName);
            }
        }

        /// <summary>
        /// Removes the selected filter from the file first and then from the list; with nothing
        /// selected, it shows a prompt and focuses the list.
        /// </summary>
        private void btnBtDelete_Click(object sender, EventArgs e)
        {
            if (lbox_AdditionalBT.SelectedItem == null)
            {
                string message;
                if (FrmMain.m_lang == "en-US")
                    message = ("Select the Bluetooth name(s) to remove!");
                else  //zh-CN
                    message = ("请选择要删除的蓝牙名称！");

                string title;
                if (FrmMain.m_lang == "en-US")
                    title = "System Prompt";
                else  //zh-CN
                    title = "系统提示";
                MessageBox.Show(message, title);

                lbox_AdditionalBT.Focus();
            }

            else
            {
                deleteAdditionalBT(lbox_AdditionalBT.SelectedItem.ToString());
                lbox_AdditionalBT.Items.Remove(lbox_AdditionalBT.SelectedItem);
                lbox_AdditionalBT.Refresh();
            }
        }

        private void btnBtModifyBtPara_Click(object sender, EventArgs e)
        {
            string message;
            if (FrmMain.m_lang == "en-US")
                message = "Please enter a new Bluetooth name:\u200C";
            else  //zh-CN
                message = "请输入新蓝牙名称:";

            string title;
            if (FrmMain.m_lang == "en-US")
                title = "Bluetooth Name Change";
            else  //zh-CN
                title = "蓝牙名称修改";

            // The dialog is prefilled with the current name; an empty or cancelled input leaves
            // the device unchanged.
            string input = InputDialog.Show(message, title, CurrentBtName, FrmMain.m_lang);
            if (!string.IsNullOrEmpty(input))
            {
                // The task is not awaited, so the click handler returns at once and the result
                // message appears once the device answers.
                Task t = ModifyBtPara("AT+NAME=", input);
            }
        }
    }

}
