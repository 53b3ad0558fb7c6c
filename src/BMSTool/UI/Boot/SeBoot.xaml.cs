/*
 * Provides the WPF panel for upgrading firmware on energy-storage BMS boards and sending them
 * debug commands over CAN or a serial port. The master and slave lists turn the operator's
 * selections into cluster, slave and device ids. Start, command and log-export actions validate
 * the link through PreCheck and then hand those ids and the firmware or rules paths to the shared
 * Communication instance. A 1 ms DispatcherTimer polls that instance's boot_info to draw progress
 * and received text. Field and list settings are written to seboot.ini before each action and read
 * back once on first load.
 */
using Microsoft.Win32;
using SharpConfig;
using System;
using System.IO;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace BMSTool.UI.Boot
{
    /// <summary>
    /// Interaction logic for SeBoot.xaml
    /// </summary>
    public partial class SeBoot : UserControl
    {
        /// <summary>
        /// The hardware-id fields below are 4, 4 and 5 bits wide, at bits 24–27, 20–23 and 15–19.
        /// Each TAIL is the mask of the bits below its field. A field is read as (id &amp; MASK)
        /// &gt;&gt; SHIFT, so 0x03A12345 gives 3 at level 1.
        /// </summary>
        const uint BMS_HWID_LEVEL_1_TAIL = 0x00ffffff;
        const uint BMS_HWID_LEVEL_1_MASK = 0xf << 24;
        const uint BMS_HWID_LEVEL_1_MASK_SHIFT = 24;
        const uint BMS_HWID_LEVEL_2_TAIL = 0x000fffff;
        const uint BMS_HWID_LEVEL_2_MASK = 0xf << 20;
        const int BMS_HWID_LEVEL_2_MASK_SHIFT = 20;
        const uint BMS_HWID_LEVEL_3_TAIL = 0x00007fff;
        /// <summary>
        /// 0x1f &lt;&lt; 15 is 0x000F8000, five bits directly above the 15-bit LEVEL_3 tail 0x7FFF.
        /// </summary>
        const uint BMS_HWID_LEVEL_3_MASK = 0x1f << 15;
        const int BMS_HWID_LEVEL_3_MASK_SHIFT = 15;
        const uint BMS_INVALID_HW_SUBID = 0xf;
        const uint BMS_INVALID_HW_ID = 0xffffffff;
        const int PORT_UART = 0;
        const int PORT_CAN = 1;
        const int BOOT_END = 1;
        const int BOOTING = 2;
        const string SE_MASTER = "SE_MASTER";
        const string SE_MAIN = "SE_MAIN";
        const string SE_SLAVE = "SE_SLAVE";
        const string SE_HMU = "SE_HMU";
        const string SE_CURRENT = "SE_CURRENT";
        /// <summary>
        /// These values match the item order of cbx_LogStyle, because ChangeLogStyle stores its
        /// SelectedIndex directly into log_type.
        /// </summary>
        const int LOG_TYPE_WARN = 0;
        const int LOG_TYPE_TIMING = 1;
        const int LOG_TYPE_RESET = 2;
        const int LOG_TYPE_ABNORMAL = 3;
        const int LOG_TYPE_OCV = 4;

        /// <summary>
        /// Export_Log and Send_DebugCmd send through this port. Open_Com sets it to UART_TYPE while
        /// the serial port is open and back to CAN_TYPE when it closes.
        /// </summary>
        COMM_PORT_TYPE m_Port; //通讯口类型

        /// <summary>
        /// Taken when the control is constructed. Loaded forces G.DEBUG_MODE to 0, and Unloaded
        /// puts this value back.
        /// </summary>
        private uint tempDebugMode = G.DEBUG_MODE;  //保存旧调式模式
        //单例模式
        private static readonly object syncComm = new object();
        /// <summary>
        /// Lazily created under syncComm on the first GetInstance read, so concurrent first callers
        /// get the same object.
        /// </summary>
        private static SeBoot boot = null;
        public static SeBoot GetInstance
        {
            get
            {
                lock (syncComm)
                {
                    if (boot == null)
                    {
                        boot = new SeBoot();
                    }
                    return boot;
                }
            }
        }

        public class TIME
        {
            /// <summary>
            /// This tick period drives Boot_Refresh's polling of boot_info.
            /// </summary>
            public const int INTERVAL = 1;  //更新时间间隔:1ms
        }

        private System.Windows.Threading.DispatcherTimer timer;
        bool tunnel_flag = false;
        byte frame_format_flag = 0x00;
        bool translate_hex_flag = false;
        /// <summary>
        /// The shared Communication singleton is where boot state, progress offsets and received
        /// text are exchanged with the transfer code.
        /// </summary>
        private BMSTool.Communication.Communication comm = BMSTool.Communication.Communication.GetInstance;
        private BMSTool.Driver.UartApi UartApi = BMSTool.Driver.UartApi.GetInstance;
        BinAnalyze binAnalyze = new BinAnalyze();
        /// <summary>
        /// Counts come from the number text boxes, and both lists are refilled from them. Selecting
        /// index 3 by default picks Master3 in the master list and Slave1 in the slave list.
        /// </summary>
        byte master_number = 16;
        int master_selected_id = 3;
        byte slave_number = 16;
        int slave_selected_id = 3;
        /// <summary>
        /// cluster_id, slave_id and dev_id are the addressing triple. They are recomputed by the
        /// two list handlers and passed to comm by Boot_Start and Send_DebugCmd.
        /// </summary>
        byte cluster_id = 1;
        byte slave_id = 0x4;
        byte dev_id = 0x4;
        /// <summary>
        /// True only when the broadcast-slave entry (slave list index 2) is chosen.
        /// </summary>
        bool broadcast_flag = false;
        /// <summary>
        /// True while the serial port is open. PreCheck accepts this as an open link even when CAN
        /// is closed.
        /// </summary>
        bool uart_flag = false;
        string file_path = "";
        /// <summary>
        /// Sent by Enable_Lucency. It is stored in seboot.ini and replaced on load only when the
        /// stored text is non-empty.
        /// </summary>
        string cmd_lucency = "CanDMode 2 0 0 0";
        string path = G.SOFTWARE_DIR + "seboot.ini";
        /// <summary>
        /// Guards the one-time setup in UserControl_Loaded, because a WPF control can be loaded
        /// more than once.
        /// </summary>
        bool load_se = false;
        int log_type = LOG_TYPE_WARN;
        public SeBoot()
        {
            InitializeComponent();
            timer = new System.Windows.Threading.DispatcherTimer();
            // Each tick runs Boot_Refresh on the UI thread, so it can touch controls directly.
            timer.Interval = TimeSpan.FromMilliseconds(TIME.INTERVAL);
            timer.Tick += Boot_Refresh;
        }

        //析构
        ~SeBoot()
        {
            timer.Stop(); //停止定时刷新
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Debug mode is forced to 0 on every load, not only the first, and is undone in
            // UserControl_Unloaded.
            G.DEBUG_MODE = 0x00000000;  //切换为下位机模式
            if (!load_se)
            {
                timer.Start();    //开始定时刷新
                // The lists are filled before Load_Config runs, so they already hold items when
                // their saved selection is read back.
                Set_Master_Number(null, null);
                Set_Slave_Number(null, null);
                Load_Config();
                load_se = true;
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            G.DEBUG_MODE = tempDebugMode;//返回旧调试模式
        }

        private void btn_Source_Path_Click(object sender, RoutedEventArgs e)
        {
            // Only the text box is read later by PreCheck and Boot_Start; file_path is set
            // alongside it here.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.bin|*.bin";
            if (openFileDialog.ShowDialog() == true)
            {
                file_path = openFileDialog.FileName;
                tb_Source_Path.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// 设置主控数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Set_Master_Number(object sender, RoutedEventArgs e)
        {
            string[,] str ={
                            {"直接连扳","主控"},
                            {"PassThroughBoard","MasterControl"}
                          };
            // byte.TryParse writes 0 on failure, so empty text or "300" leaves only the
            // pass-through entry. Valid counts run from 0 to 255.
            byte.TryParse(tb_Master_Number.Text.Trim(), out master_number);
            cbx_MasterList.Items.Clear();
            cbx_MasterList.Items.Add(str[G.LANG_ID, 0]);
            // Index 0 is the pass-through board, and Master i sits at index i.
            for (int i = 1;  i <= master_number; i++)
            {
                cbx_MasterList.Items.Add(str[G.LANG_ID, 1] + i);
            }
            // The same fixed index is reapplied after every refill, regardless of the previous
            // selection.
            cbx_MasterList.SelectedIndex = master_selected_id;
        }


        /// <summary>
        /// 设置从控数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Set_Slave_Number(object sender, RoutedEventArgs e)
        {
            string[,] str ={
                            {"高压盒","广播从控","从控"},
                            {"High-vol cage","BroadCast Slave","SlaveControl"}
                          };
            byte.TryParse(tb_Slave_Number.Text.Trim(), out slave_number);
            cbx_SlaveList.Items.Clear();
            // The list layout is 0 = "0xFFFFFFFF", 1 = high-voltage box, 2 = broadcast slave, and
            // Slave i at index i + 2. Slave_Device_List_Changed depends on this order.
            cbx_SlaveList.Items.Add("0xFFFFFFFF");
            cbx_SlaveList.Items.Add(str[G.LANG_ID, 0]);
            cbx_SlaveList.Items.Add(str[G.LANG_ID, 1]);
            for (int i = 1; i <= slave_number; i++)
            {
                cbx_SlaveList.Items.Add(str[G.LANG_ID, 2] + i);
            }
            cbx_SlaveList.SelectedIndex = slave_selected_id;
        }


        /// <summary>
        /// 主控升级列表变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Master_Device_List_Changed(object sender, SelectionChangedEventArgs e)
        {
            //获得是几号主控
            cluster_id = (byte)cbx_MasterList.SelectedIndex;
            // Master list indexes map to cluster ids by skipping 1: pass-through (0) gives 0,
            // Master1 (index 1) gives 2, Master3 gives 4.
            if (cluster_id > 0)
            {
                cluster_id++;
            }

            // With the "0xFFFFFFFF" slave entry chosen, the device id follows the master
            // selection, e.g. Master2 (index 2) gives dev_id 3.
            if (cbx_SlaveList.SelectedIndex == 0)
            {
                dev_id = (byte)(cbx_MasterList.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// 从控升级列表变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Slave_Device_List_Changed(object sender, SelectionChangedEventArgs e)
        {
            // Indexes 0 and 1 address a device under the selected master. Index 2 is a broadcast
            // to all slaves, and index 3 and up are individual slaves.
            if (cbx_SlaveList.SelectedIndex < 2)
            {
                if (cbx_SlaveList.SelectedIndex == 0)  //广播升级
                {
                    dev_id = (byte)(cbx_MasterList.SelectedIndex + 1);
                    slave_id = 0xff;
                }
                else  //升级高压盒、电流盒固件
                {
                    // The high-voltage box at index 1 becomes device and slave id 2.
                    dev_id = (byte)(cbx_SlaveList.SelectedIndex + 1);
                    slave_id = dev_id;
                }
                cluster_id = (byte)cbx_MasterList.SelectedIndex;
                if (cluster_id > 0)
                {
                    cluster_id++;
                }
                broadcast_flag = false;
            }
            else if (cbx_SlaveList.SelectedIndex == 2) //广播升级
            {
                // Broadcast always uses device 0xf0 in cluster 1, whatever master is selected.
                dev_id = 0xf0;
                cluster_id = 1;
                slave_id = dev_id;
                broadcast_flag = true;
            }
            else if (cbx_SlaveList.SelectedIndex >= 3)//升级从控固件
            {
                // The device id is the list index itself, so Slave1 (index 3) is 3 and Slave4
                // (index 6) is 6.
                dev_id = (byte)cbx_SlaveList.SelectedIndex;
                slave_id = dev_id;
                cluster_id = (byte)cbx_MasterList.SelectedIndex;
                if (cluster_id > 0)
                {
                    cluster_id++;
                }
                broadcast_flag = false;
            }
        }
        //boot_start
        private void Boot_Start(object sender, RoutedEventArgs e)
        {
            //先判断升级条件是否满足
            if (!PreCheck(true))
            {
                return;
            }

            // The count is re-read here because it appears in the broadcast confirmation and is
            // passed to Boot_Start.
            byte.TryParse(tb_Slave_Number.Text.Trim(), out slave_number);
            //广播升级时二次确认
            string[,] str ={
                            { "确认广播升级", "个从控？","示例公司"},
                            { "Confirm broadcasting upgrade ","slave?","Contoso"}
                          };
            // Only the broadcast-slave entry asks for a second confirmation, and the dialog
            // defaults to No.
            if (cbx_SlaveList.SelectedIndex == 2)
            {
                if (MessageBox.Show(str[G.LANG_ID, 0] + slave_number.ToString() + str[G.LANG_ID, 1], str[G.LANG_ID, 2], MessageBoxButton.YesNo,
                    MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.No)
                {
                    return;
                }
            }

            //保存配置信息
            Save_Config();

            // The firmware path is taken from the text box, trimmed. The transfer then runs inside
            // comm, and its progress arrives through boot_info, which Boot_Refresh polls.
            comm.Boot_Start(tb_Source_Path.Text.Trim(), dev_id, slave_id, cluster_id, slave_number, broadcast_flag, uart_flag, translate_hex_flag);
        }

        //boot_end
        private void Boot_End(object sender, RoutedEventArgs e)
        {
            string[,] str = {
                            { "取消升级！"},
                            { "Upgrade is canceled!"}
                          };
            // Only the shared state is changed. Whatever code drives the transfer has to notice
            // NOT_BOOT to stop.
            comm.boot_info.boot_state = BOOT_STATE.NOT_BOOT;
            lb_Boot_Prog.Content = str[G.LANG_ID, 0];
        }

        /** 下位机升级界面定时器操作
         */
        private void Boot_Refresh(Object sender, EventArgs e)
        {
            // Runs every tick, so the sent-text box keeps scrolling to the end while commands are
            // appended.
            tb_BootTxInfo.ScrollToEnd();  //TxInfo 自动显示末尾信息
            //更新升级进度
            if (comm.boot_info.resp_offset != int.MaxValue)
            {
                string[,] str = {
                            { "升级成功","升级失败"},
                            { "Upgrade Success!","Upgrade Fail!"}
                          };
                // resp_offset is either a sentinel or a byte position. int.MaxValue skips this
                // block, int.MinValue shows nothing, -1 means success and -2 means failure.
                switch (comm.boot_info.resp_offset)
                {
                    case int.MinValue: break;
                    // Success forces the bar to 100 even if the last position reported was lower.
                    case -1:
                        pb_Progress.Value = 100;  //升级完成
                        lb_Boot_Prog.Content = str[G.LANG_ID, 0];
                        break;
                    case -2:
                        lb_Boot_Prog.Content = str[G.LANG_ID, 1];
                        break;
                    default:
                        // Positions outside 1..data_length are ignored, so the bar never goes past
                        // 100 or divides by zero.
                        if (comm.boot_info.data_length > 0 &&
                            comm.boot_info.resp_offset > 0 &&
                            comm.boot_info.resp_offset <= comm.boot_info.data_length)
                        {
                            // Integer percentage, e.g. offset 512 of 2048 bytes gives 25, shown as
                            // "512/2048".
                            pb_Progress.Value = comm.boot_info.resp_offset * 100 / comm.boot_info.data_length;
                            lb_Boot_Prog.Content = comm.boot_info.resp_offset.ToString() + "/" + comm.boot_info.data_length.ToString();
                        }
                        break;
                }
            }

            //fail display
            if (!tb_BootRxInfo.Text.Contains(comm.boot_info.BootRxInfo))
            {
                // The box is replaced only when it does not already contain the shared text.
                // Because Contains("") is true, an empty BootRxInfo never blanks it;
                // Clear_TxRxInfo clears both sides for that reason.
                tb_BootRxInfo.Text = comm.boot_info.BootRxInfo;
                tb_BootRxInfo.ScrollToEnd();  //RxInfo 自动显示末尾信息
            }
        }

        /// <summary>
        /// clear info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear_TxRxInfo(object sender, RoutedEventArgs e)
        {
            tb_BootTxInfo.Text = "";
            // The shared buffer has to be cleared too, or the next tick would copy the old text
            // back.
            comm.boot_info.BootRxInfo = "";
            tb_BootRxInfo.Text = "";
        }

        /// <summary>
        /// reset eeprom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Reset_Eeprom(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("EepromReset");
        }

        /// <summary>
        /// enable debug
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Enable_Debug(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("SetDebugPara 0x12345678 0 0x12345678");
        }

        private void Enable_Lucency(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd(cmd_lucency);
        }

        /// <summary>
        /// read version
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Read_Version(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("ShowVersion");
        }

        /// <summary>
        /// reset bms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Reset_Bms(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("reset");
        }

        public void Send_DebugCmd(string cmd)
        {
            //先判断升级条件是否满足
            if (!PreCheck(false))
            {
                return;
            }

            // The current addressing triple is pushed to comm before each command, so commands go
            // to whatever the lists select at that moment.
            comm.Set_IdInfo(cluster_id, slave_id, dev_id, broadcast_flag);
            string tx_info = comm.CreatDebugCmd(cmd);
            // The built frame text is what appears in the sent box and what is transmitted, so
            // both always match.
            tb_BootTxInfo.Text += tx_info + "\r\n";
            string rx_info = comm.Send_DebugCmd(tx_info, m_Port, true);
            // The reply is appended to the shared buffer rather than to the box. Boot_Refresh
            // copies it to tb_BootRxInfo on its next tick.
            if (rx_info != null) comm.boot_info.BootRxInfo += rx_info;

            //保存配置信息
            Save_Config();
        }

        private void Send_UserCmd(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd(tb_Cmd.Text.Trim());
        }

        private void Clear_Cmd(object sender, RoutedEventArgs e)
        {
            tb_Cmd.Text = "";
            tb_Cmd.Focus();
        }

        private void Send_SwitchCmd(object sender, RoutedEventArgs e)
        {
            // Built from the style list index and the level typed as hex without its prefix, e.g.
            // index 1 with "FF" gives "SetDebugPara 1 0xFF".
            string cmd = "SetDebugPara " + cbx_SwitchStyle.SelectedIndex.ToString() + " 0x" + tb_SwitchLevel.Text.Trim();
            Send_DebugCmd(cmd);
        }

        //选择规则文件存储目录
        private void btn_Rules_Folder_Path_Click(object sender, RoutedEventArgs e)
        {
            string[,] str ={
                            { "选择规则文件所在的目录"},
                            { "choose rules file catalog"}
                          };
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog.Description = str[G.LANG_ID, 0];
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //保存路径
                string filePath = folderBrowserDialog.SelectedPath;
                tb_Rule_Folder_Path.Text = filePath;
            }
        }

        private void Export_Log(object sender,RoutedEventArgs e)
        {
            string[,] str = {
                            { "不存在规则文件，无法正常导出！","规则文件不合法，请检查\r\n"},
                            { "Not found rules file,exporting is failed!","Rules file is illegal,please check\r\n"}
                          };
            //先判断导出日志的条件是否满足
            if (!PreCheck(false))
            {
                return;
            }

            //保存配置信息
            Save_Config();

            //存储日志规则文件
            string file = tb_Rule_Folder_Path.Text;
            string log_rules = null;
            // An index outside 0..4 leaves log_rules null, and concatenating null adds nothing, so
            // the file looked for becomes "segment.cfg".
            switch (log_type)
            {
                case LOG_TYPE_WARN:
                    log_rules = "warn_";
                    break;
                case LOG_TYPE_TIMING:
                    log_rules = "timing_";
                    break;
                case LOG_TYPE_RESET:
                    log_rules = "reset_";
                    break;
                case LOG_TYPE_ABNORMAL:
                    log_rules = "abnormal_";
                    break;
                case LOG_TYPE_OCV:
                    log_rules = "OCV_";
                    break;
            }
            // For folder C:\rules\pack and warn logs, this is C:\rules\pack\warn_segment.cfg, with
            // code rules at C:\rules\pack\code.
            string seg_file = file + "\\" + log_rules + "segment.cfg";
            string code_rule_file = file + "\\code";
            // The last path segment names the output folder, so C:\rules\pack exports to G.LOG_DIR
            // + "pack_log\".
            int n = file.LastIndexOf("\\");
            string name = null;
            if (n >= 0)
            {
                name = file.Replace(file.Substring(0, n + 1), "");
            }
            else
            {
                name = file;
            }
            string log_file = G.LOG_DIR + name +"_log\\";
            if (!File.Exists(seg_file))
            {
                MessageBox.Show(str[G.LANG_ID, 0]);
                return;
            }
            else
            {
                string[] file_path;
                // A non-null return is the error text. On success, file_path receives the rule
                // file list handed to comm.
                string err_info = binAnalyze.rulesFileLegalCheck(seg_file, out file_path);
                if (err_info != null)
                {
                    comm.boot_info.BootRxInfo = str[G.LANG_ID, 1] + err_info;
                    tb_BootRxInfo.Text = comm.boot_info.BootRxInfo;
                    return;
                }

                // Sends the debug-enable command first. That goes through Send_DebugCmd, so
                // PreCheck and Save_Config run again before the export starts.
                Enable_Debug(null, null);
                comm.Init_Rules_And_FilePath(file_path, log_file, code_rule_file);
                comm.Export_Log_Start(m_Port, log_type);
            }
        }

        private void Open_LogDir(object sender,RoutedEventArgs e)
        {
            if (!Directory.Exists(G.LOG_DIR))
            {
                Directory.CreateDirectory(G.LOG_DIR);
            }
            System.Diagnostics.Process.Start("explorer.exe",G.LOG_DIR);
        }

        private void ChangeLogStyle(object sender, SelectionChangedEventArgs e)
        {
            log_type = cbx_LogStyle.SelectedIndex;
        }

        private void Open_Com(object sender, RoutedEventArgs e)
        {
            string com = "";
            string[,] str = {
                            { "请先选择端口", "打开串口","关闭串口","打开串口失败"},
                            { "Please choose port number first", "Open UART", "Close UART", "Fail to open UART" }
                          };
            try
            {
                // An empty selection makes SelectedValue null. The resulting exception is caught
                // here and shown as the "choose a port" message.
                com = cbx_ComList.SelectedValue.ToString().Trim();
            }
            catch
            {
                MessageBox.Show(str[G.LANG_ID, 0]);
                return;
            }

            // The button toggles, and uart_flag records which way. Closing falls back to CAN as
            // the active port.
            if (uart_flag)
            {
                comm.CloseCom();
                m_Port = COMM_PORT_TYPE.CAN_TYPE;
                btn_OpenCom.Content = str[G.LANG_ID, 1];
                uart_flag = false;
                cbx_ComList.IsEnabled = true;
            }
            else
            {
                // The list holds ComboBoxItem objects whose ToString is
                // "System.Windows.Controls.ComboBoxItem: 115200". Stripping the type prefix leaves
                // the baud number.
                string baud = cbx_BaudList.SelectedValue.ToString().Replace("System.Windows.Controls.ComboBoxItem: ","");
                bool open_ret = comm.OpenCom(com, Convert.ToInt32(baud));

                if (open_ret)
                {
                    // The UI switches to the "close" state only after a successful open, so a
                    // failed open leaves the previous state untouched.
                    m_Port = COMM_PORT_TYPE.UART_TYPE;
                    btn_OpenCom.Content = str[G.LANG_ID, 2];
                    cbx_ComList.IsEnabled = false;
                    uart_flag = true;

                    //串口和CAN只能使用其中之一
                    try {
                        // CAN and UART are exclusive. Any failure closing CAN, such as when it was
                        // not open, is swallowed.
                        comm.CloseCan();
                    }
                    catch
                    {

                    }
                    
                }
                else
                {
                    MessageBox.Show(str[G.LANG_ID, 3]);
                }
            }
        }

        private void Enable_COM_485(object sender, RoutedEventArgs e)
        {
            // The checkbox both enables the port controls and, when checked, rebuilds the port
            // list.
            bool b_485_en = chk_485.IsChecked.Value;
            cbx_ComList.IsEnabled = b_485_en;
            btn_OpenCom.IsEnabled = b_485_en;

            if (b_485_en)
            {
                // The list is rebuilt from the ports present now, the first one is selected, and
                // then the port saved in seboot.ini is applied on top.
                cbx_ComList.Items.Clear();

                string[] ports = SerialPort.GetPortNames();

                for (int i = 0; i < ports.Length; i++)
                {
                    cbx_ComList.Items.Add(ports[i]);
                }
                if (cbx_ComList.Items.Count > 0)
                {
                    cbx_ComList.SelectedIndex = 0;
                }
                //读取之前的UART
                SL.load_ctrl(cbx_ComList, path);
            }
        }

        private void cbx_Tunnel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only indexes 0 and 1 change the flag. Any other selection keeps the previous value,
            // which PreCheck passes to comm.EnableTunnel.
            if (cbx_Tunnel.SelectedIndex == 0)
            {
                tunnel_flag = false;
            }
            else if (cbx_Tunnel.SelectedIndex == 1)
            {
                tunnel_flag = true;
            }
        }
        private void cbx_FrameFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 and 1 map to frame format bytes 0x00 and 0x01. Other indexes leave the last
            // value in place.
            if (cbx_FrameFormat.SelectedIndex == 0)
            {
                frame_format_flag = 0x00; 
            }
            else if (cbx_FrameFormat.SelectedIndex == 1)
            {
                frame_format_flag = 0x01;
            }
        }

        private void cbx_TransferFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This flag reaches comm only through Boot_Start; debug commands do not use it.
            if (cbx_TransferFormat.SelectedIndex == 0)
            {
                translate_hex_flag = false;
            }
            else if (cbx_TransferFormat.SelectedIndex == 1)
            {
                translate_hex_flag = true;
            }
        }

        private void cb_Config_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the box hides the tunnel, frame, transfer and baud selectors, and
            // unchecking shows them again. Their values stay in effect while hidden.
            lb_Tunnel.Visibility = Visibility.Hidden;
            lb_FrameFormat.Visibility = Visibility.Hidden;
            lb_TransferFormat.Visibility = Visibility.Hidden;
            cbx_Tunnel.Visibility = Visibility.Hidden;
            cbx_FrameFormat.Visibility = Visibility.Hidden;
            cbx_BaudList.Visibility = Visibility.Hidden;
            cbx_TransferFormat.Visibility = Visibility.Hidden;
        }

        private void cb_Config_Unchecked(object sender, RoutedEventArgs e)
        {
            lb_Tunnel.Visibility = Visibility.Visible;
            lb_FrameFormat.Visibility = Visibility.Visible;
            lb_TransferFormat.Visibility = Visibility.Visible;
            cbx_Tunnel.Visibility = Visibility.Visible;
            cbx_FrameFormat.Visibility = Visibility.Visible;
            cbx_BaudList.Visibility = Visibility.Visible;
            cbx_TransferFormat.Visibility = Visibility.Visible;
        }

        #region
        /// <summary>
        /// 先判断升级条件是否满足
        /// </summary>
        /// <param name="b_check_file">true:升级 fasle:发送命令</param>
        /// <returns></returns>
        private bool PreCheck(bool b_check_file)
        {
            string file_path = tb_Source_Path.Text.Trim();
            string[,] str ={
                            { "升级文件路径不能为空", "升级文件不存在","请先打开CAN或者串口","正在升级状态"},
                            { "Boot file path can't be empty", "Not found boot file", "Please open CAN or UART first","In upgrade state"}
                          };
            #region
            // File checks apply only to upgrades. Commands and log export skip straight to the
            // link and busy checks.
            if (b_check_file)
            {
                if (file_path.Length == 0)
                {
                    MessageBox.Show(str[G.LANG_ID, 0]);
                    return false;
                }
                if (!File.Exists(file_path))
                {
                    MessageBox.Show(str[G.LANG_ID, 1]);
                    return false;
                }

                if (!CheckSeBin(file_path))
                {
                    return false;
                }
            }
            #endregion
            // Either an open CAN channel (its bit set in ConnectionStatus) or an open serial port
            // is enough.
            if (((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0) && !uart_flag)
            {
                MessageBox.Show(str[G.LANG_ID, 2]);
                return false;
            }

            if (comm.boot_info.boot_state == BOOT_STATE.BOOTING)
            {
                MessageBox.Show(str[G.LANG_ID, 3]);
                return false;
            }

            // Every successful check pushes the current tunnel and frame settings to comm, so
            // changes made in the lists take effect on the next action.
            comm.EnableTunnel(tunnel_flag, frame_format_flag);

            return true;
        }

        /// <summary>
        /// 先解析文件名称，文件名称符合规则升级，否则提示
        /// </summary>
        /// <param name="path"></param>
        private bool CheckSeBin(string path)
        {
            bool b_check = true;
            // The file name prefix is matched against Name.ini to learn which board type the image
            // is for.
            string prefix = GetSeBinPrefix(path);
            string style = BinStyle(prefix);
            string[,] str = {
                            { "文件名不符合规则，请查看帮助文件", "确定升级储能总控？", "确定升级储能主控？", "确定升级储能从控？","确定升级储能高压盒？","确定升级储能电流盒？","示例公司"},
                            { "Boot file's name is not conform to the rules,please check the help document", "Confirm whether to broadcast upgrade turnkey or not", "Confirm whether to broadcast upgrade master or not", "Confirm whether to broadcast upgrade slave or not","Confirm whether to broadcast upgrade high-vol cage or not","Confirm whether to broadcast upgrade current cage or not","Contoso"}
                          };
            // An unmatched name is rejected with a pointer to the help file, and no confirmation
            // dialog is shown.
            if (style == "")
            {
                MessageBox.Show(str[G.LANG_ID, 0]);
                b_check = false;
            }
            else
            {
                string strShow = "";
                if (style == SE_MASTER) strShow = str[G.LANG_ID, 1];
                else if (style == SE_MAIN) strShow = str[G.LANG_ID, 2];
                else if (style == SE_SLAVE) strShow = str[G.LANG_ID, 3];
                else if (style == SE_HMU) strShow = str[G.LANG_ID, 4];
                else if (style == SE_CURRENT) strShow = str[G.LANG_ID, 5];
                // Each board type gets its own confirmation text, and the upgrade goes ahead only
                // on Yes. No is the default.
                if (MessageBox.Show(strShow, str[G.LANG_ID, 6], MessageBoxButton.YesNo,
                       MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    b_check = true;
                }
                else
                {
                    b_check = false;
                }
            }
            
            return b_check;
        }

        private string GetSeBinPrefix(string path)
        {
            int begin = -1;
            int end = -1;
            bool begin_flag = false;
            bool end_flag = false;
            // The scan runs backwards: the last 'V' marks the end of the prefix, and the backslash
            // before the file name marks its start.
            for (int i = path.Length - 1; i >= 0; i--)
            {
                // Only the rightmost capital 'V' counts. For C:\fw\SE_MST_V1.2.bin, end falls on
                // the '_' before "V1.2".
                if(!end_flag && path[i] == 'V')
                {
                    end = i - 1;
                    end_flag = true;
                }
                else if(!begin_flag && path[i] == '\\')
                {
                    // If a backslash is met before any 'V', the loop stops with end still -1, and
                    // the result is "".
                    begin = i + 1;
                    begin_flag = true;
                    break;
                }
            }
            // The prefix must be at least two characters and must follow a backslash. The example
            // above yields "SE_MST_", and a path with only forward slashes yields "".
            if (begin > 0 && end > begin)
                return path.Substring(begin, end - begin + 1);
            else
                return "";
        }

        private string BinStyle(string prefix)
        {
            string name_path = G.SOFTWARE_DIR + "Name.ini";
            // Name.ini is read again on every check, so edits to it take effect without
            // restarting.
            var name_config = Configuration.LoadFromFile(name_path);
            string section = "NamePrefix";

            // Keys are tried in a fixed order, and the first one whose NamePrefix value equals the
            // prefix wins.
            string key = SE_MASTER;
            if (prefix == name_config[section][key].Value)
                return key;

            key = SE_MAIN;
            if (prefix == name_config[section][key].Value)
                return key;

            key = SE_SLAVE;
            if (prefix == name_config[section][key].Value)
                return key;

            key = SE_HMU;
            if (prefix == name_config[section][key].Value)
                return key;

            key = SE_CURRENT;
            if (prefix == name_config[section][key].Value)
                return key;

            // No match returns the empty string, which CheckSeBin treats as an invalid name.
            return "";
        }


        /// <summary>
        /// 保存配置信息
        /// </summary>
        private void Save_Config()
        {
            // Runs before each upgrade, command and export, so the ini file always reflects the
            // settings last used.
            SL.save_ctrl(tb_Master_Number, path);
            SL.save_ctrl(cbx_MasterList, path);
            SL.save_ctrl(tb_Slave_Number, path);
            SL.save_ctrl(cbx_ComList, path);
            SL.save_ctrl(cbx_SlaveList, path);
            SL.save_ctrl(tb_Source_Path, path);
            SL.save_ctrl(tb_SwitchLevel, path);
            SL.save_ctrl(cbx_SwitchStyle, path);
            SL.save_ctrl(tb_Rule_Folder_Path, path);
            SL.save_string("cmd_lucency", cmd_lucency, path);
        }

        /// <summary>
        /// 加载配置信息
        /// </summary>
        private void Load_Config()
        {
            // Any failure while reading seboot.ini is swallowed. Controls already read keep their
            // values, and the rest keep their defaults.
            try
            {
                SL.load_ctrl(tb_Master_Number, path);
                SL.load_ctrl(cbx_MasterList, path);
                SL.load_ctrl(tb_Slave_Number, path);
                SL.load_ctrl(cbx_ComList, path);
                SL.load_ctrl(cbx_SlaveList, path);
                SL.load_ctrl(tb_Source_Path, path);
                SL.load_ctrl(tb_SwitchLevel, path);
                SL.load_ctrl(cbx_SwitchStyle, path);
                SL.load_ctrl(tb_Rule_Folder_Path, path);
                string temp = SL.load_string("cmd_lucency", path);
                // An empty stored command keeps the built-in default rather than blanking it.
                if(temp != "")
                {
                    cmd_lucency = temp;
                }
            }
            catch
            {
            }
        }
#endregion
    }
}
