/*
 * A WPF control for upgrading firmware over CAN, sending text debug commands, exporting logs by
 * rule files and setting the tunnel CAN ID. The target chosen in cbx_DeviceList sets dev_id,
 * cluster_id, slave_id and broadcast_flag, and Boot_Start, Send_DebugCmd and Export_Log pass these
 * to the shared Communication instance. Every action first goes through PreCheck: CAN must be open
 * and no upgrade may be running, and for an upgrade the bin file name must match the chosen
 * target. PreCheck then pushes the tunnel and frame format choices to comm. A DispatcherTimer
 * polls comm.boot_info to show progress and received text. Control values are loaded from
 * autoboot.ini on the first Loaded event and saved back before each boot, command or export.
 */
using BMSTool.Communication;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SharpConfig;

namespace BMSTool.UI.Boot
{
    /// <summary>
    /// AutoBoot.xaml 的交互逻辑
    /// </summary>
    public partial class AutoBoot : UserControl
    {
        /// <summary>
        /// Creates the control lazily under the syncComm lock, so every caller of this property
        /// gets the same instance. The public constructor can still create other instances.
        /// </summary>
        public static AutoBoot GetInstance
        {
            get
            {
                lock (syncComm)
                {
                    if (boot == null)
                    {
                        boot = new AutoBoot();
                    }
                    return boot;
                }
            }
        }

        private static readonly object syncComm = new Object();

        private static AutoBoot boot = null;

        /// <summary>
        /// Holds G.DEBUG_MODE as it was when the control was constructed. Loaded forces the global
        /// to 0, and Unloaded writes this value back.
        /// </summary>
        private uint tempDebugMode = G.DEBUG_MODE;

        /// <summary>
        /// tunnel_flag and frame_format_flag mirror cbx_Tunnel and cbx_FrameFormat. PreCheck hands
        /// both to comm.EnableTunnel, and the DB ID configuration also uses frame_format_flag for
        /// its tunnel message.
        /// </summary>
        bool tunnel_flag = false;
        byte frame_format_flag = 0;

        /// <summary>
        /// Layout of the level-1 field: bits 24..27 (mask 0x0F000000, shift 24), with the tail mask
        /// covering the 24 bits below it.
        /// </summary>
        const uint BMS_HWID_LEVEL_1_TAIL = 0x00FFFFFF;
        const uint BMS_HWID_LEVEL_1_MASK = 0x0F000000;
        const uint BMS_HWID_LEVEL_1_MASK_SHIFT = 24;

        /// <summary>
        /// Level-2 field: bits 20..23 (mask 0x00F00000, shift 20), with a 20-bit tail below it.
        /// </summary>
        const uint BMS_HWID_LEVEL_2_TAIL = 0x000FFFFF;
        const uint BMS_HWID_LEVEL_2_MASK = 0x00F00000;
        const int BMS_HWID_LEVEL_2_MASK_SHIFT = 20;

        /// <summary>
        /// Level-3 field: bits 15..19 (mask 0x000F8000, shift 15), with a 15-bit tail below it.
        /// </summary>
        const uint BMS_HWID_LEVEL_3_TAIL = 0x00007FFF;
        const uint BMS_HWID_LEVEL_3_MASK = 0x000F8000;
        const int BMS_HWID_LEVEL_3_MASK_SHIFT = 15;

        const uint BMS_INVALID_HW_SUBID = 0x0F;
        const uint BMS_INVALID_HW_ID = 0xFFFFFFFF;

        //下位机检验接口/通道
        const int PORT_UART = 0;
        const int PORT_CAN = 1;
        /// <summary>
        /// Passed as the port argument to comm.Send_DebugCmd.
        /// </summary>
        COMM_PORT_TYPE m_Port;

        const int BOOT_END = 1; //已升级
        const int BOOTING = 2; //正在升级

        /// <summary>
        /// These values match the indices of cbx_LogStyle, and Export_Log uses them to pick the
        /// rule file prefix.
        /// </summary>
        const int LOG_TYPE_WARN = 0;
        const int LOG_TYPE_TIMING = 1;
        const int LOG_TYPE_RESET = 2;
        const int LOG_TYPE_ABNORMAL = 3;
        const int LOG_TYPE_OCV = 4;

        /// <summary>
        /// Passed as the last argument of comm.Boot_Start.
        /// </summary>
        private bool translate_hex_flag = true;

        Communication.Communication comm = Communication.Communication.GetInstance;

        BinAnalyze binAnalyze = new BinAnalyze();

        //发送对象相关信息
        byte slave_number = 16;
        /// <summary>
        /// The list index selected after Set_Slave_Number rebuilds the list. Index 3 is the first
        /// numbered slave ("Slave1").
        /// </summary>
        int slave_selected_id = 3;
        byte cluster_id = 1;
        byte slave_id = 4;
        /// <summary>
        /// These defaults (dev 4, cluster 1, slave 4) last until a selection change rewrites them.
        /// Slave1 would also get dev_id 4, but with cluster 2.
        /// </summary>
        byte dev_id = 4;
        bool broadcast_flag = false;
        string file_path = "";

        const string AUTO_MAIN = "AUTO_MAIN";
        const string AUTO_SLAVE = "AUTO_SLAVE";
        const string DRS = "DRS";

        /// <summary>
        /// Hex text that btn_Recover_Can_Id_Config_Click writes back as the TunnelTxRx value. It
        /// parses to 0x7FF.
        /// </summary>
        const string DEBUG_CAN_ID = "0x7FF";

        /// <summary>
        /// Command sent by Enable_Lucency. Load_Config replaces it with the ini value when that
        /// value is not empty, and Save_Config writes it back.
        /// </summary>
        string cmd_lucency = "CanDMode 2 0 0 0";

        string drs_device_id_string = "drs_device_id";
        /// <summary>
        /// DRS device id used when list index 1 is selected. Load_Config reads it from the ini key
        /// held in drs_device_id_string, but Save_Config never writes that key.
        /// </summary>
        byte drs_device_id = 14;

        private System.Windows.Threading.DispatcherTimer timer;

        string path = G.SOFTWARE_DIR + "autoboot.ini";

        /// <summary>
        /// Guards the one-time start-up in UserControl_Loaded, so reloading the control doesn't
        /// restart the timer or reload the config.
        /// </summary>
        bool load_auto = false;

        public AutoBoot()
        {
            InitializeComponent();
            timer = new System.Windows.Threading.DispatcherTimer();
            // TIME.INTERVAL is 1, so Boot_Refresh is requested every millisecond. In practice it
            // runs as often as the dispatcher allows.
            timer.Interval = TimeSpan.FromMilliseconds((double)BMSTool.UI.Boot.AutoBoot.TIME.INTERVAL);
            timer.Tick += new EventHandler(Boot_Refresh);        
        }

        ~AutoBoot()
        {
            // The finalizer stops the timer too, though the timer runs for as long as the control
            // is alive.
            timer.Stop();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // DEBUG_MODE is forced to 0 on every Loaded event, not only the first.
            // UserControl_Unloaded restores the earlier value.
            G.DEBUG_MODE = 0;
            if (!load_auto)
            {
                timer.Start();
                // The device list is built from the current slave count before Load_Config runs,
                // so the restored cbx_DeviceList index has items to select.
                Set_Slave_Number(null,null);
                Load_Config();
                load_auto = true;
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            G.DEBUG_MODE = tempDebugMode;
        }

        /// <summary>
        /// 读文件
        /// </summary>
        private void btn_Source_Path_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();//创建一个文件打开对话框

            openFileDialog.Filter = "*.bin|*.bin";
            // ShowDialog returns bool?, and the cast is true only when the user confirmed a file.
            if ((bool)openFileDialog.ShowDialog())//设置关闭对话框为true
            {
                file_path = openFileDialog.FileName;
                tb_Source_Path.Text = openFileDialog.FileName;//设置文本框中的内容为选择的文件路径
            }
        }

        private void Set_Slave_Number(object sender, RoutedEventArgs e)
        {
            // Rows are indexed by G.LANG_ID (0 Chinese, 1 English). Columns give the list layout:
            // index 0 master, 1 DRS, 2 broadcast slave, and from 3 on the numbered slaves.
            string[,] Stringlist_device = new string[2, 4] { { "主控", DRS, "广播从控", "从控" }, { "Master", DRS, "BroadCast Slave", "Slave" } };

            // If the text is not a valid byte, TryParse sets slave_number to 0, so only the three
            // fixed entries are added.
            Byte.TryParse(tb_Slave_Number.Text.Trim(), out slave_number);

            cbx_DeviceList.Items.Clear();
            cbx_DeviceList.Items.Add(Stringlist_device[G.LANG_ID, 0]);
            cbx_DeviceList.Items.Add(Stringlist_device[G.LANG_ID, 1]);
            cbx_DeviceList.Items.Add(Stringlist_device[G.LANG_ID, 2]);
            // With slave_number 16, items 3..18 become "Slave1".."Slave16", so slave n sits at
            // index n+2.
            for (int i = 1; i <= slave_number ; i++)
            {
                cbx_DeviceList.Items.Add(Stringlist_device[G.LANG_ID, 3] + i.ToString());
            }
            cbx_DeviceList.SelectedIndex = slave_selected_id;
            
        }

        private void Slave_Device_List_Changed(object sender, SelectionChangedEventArgs e)
        {
            // Each branch sets the ids that later boot and debug commands use, and the frame
            // format. The master uses extended frames (index 1), and every other target uses
            // standard frames (index 0).
            if (cbx_DeviceList.SelectedIndex == 0)
            {
                dev_id = 0x02;
                cluster_id = 0x02;
                slave_id = 0xFF;
                //自动模式：CAN2 主机 扩展帧 1 标准帧 0
                cbx_FrameFormat.SelectedIndex = 1;
                broadcast_flag = false;
            }
            else if (cbx_DeviceList.SelectedIndex == 1)
            {
                dev_id = drs_device_id;
                cluster_id = 0x01;
                slave_id = dev_id;
                //自动模式：CAN1 从机 扩展帧 1 标准帧 0
                cbx_FrameFormat.SelectedIndex = 0;
                broadcast_flag = false;
            }
            else if (cbx_DeviceList.SelectedIndex == 2)
            {
                dev_id = 0xf0;
                cluster_id = 0x01;
                slave_id = dev_id;
                //自动模式：CAN1 从机 扩展帧 1 标准帧 0
                cbx_FrameFormat.SelectedIndex = 0;
                broadcast_flag = true;
            }
            else if (cbx_DeviceList.SelectedIndex >= 3)
            {
                // dev_id is the list index plus 1. Example: Slave1 at index 3 gets dev_id 4 and
                // slave_id 4 on cluster 2.
                dev_id = (byte)(cbx_DeviceList.SelectedIndex + 1);
                cluster_id = 0x02;
                slave_id = dev_id;
                //自动模式：CAN2 从机 扩展帧 1 标准帧 0
                cbx_FrameFormat.SelectedIndex = 0;
                broadcast_flag = false;
            }
        }

        private void Boot_Start(object sender, RoutedEventArgs e)
        {
            string[,] Stringlist_report = new string[2, 3] { { "确认广播升级", "个从控？", "示例公司" }, { "Set Broadcast Upgrade!", "Slave", "DemoCo" } };

            // PreCheck(true) also checks that the bin file exists and that its name prefix matches
            // the chosen target.
            if (PreCheck(true) == false) return;

            // The count is read again so the broadcast confirmation and comm.Boot_Start use the
            // current text box value.
            Byte.TryParse(tb_Slave_Number.Text.Trim(), out slave_number);
            if (cbx_DeviceList.SelectedIndex == 2)
            {
                // No is the default button, and the upgrade goes ahead only on Yes.
                if (MessageBox.Show(Stringlist_report[G.LANG_ID, 0] + slave_number.ToString() + Stringlist_report[G.LANG_ID, 1], Stringlist_report[G.LANG_ID, 2], MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.No) return;
            }

            Save_Config();

            // The path comes from the text box, not from file_path, so a typed or loaded path is
            // used as well.
            comm.Boot_Start(tb_Source_Path.Text.Trim(), dev_id, slave_id, cluster_id, slave_number, broadcast_flag, false, translate_hex_flag);
        }

        private void Boot_End(object sender, RoutedEventArgs e)
        {
            string[,] Stringlist_report = new string[2, 1] { { "取消升级！" }, { "Cancel Upgrade!" } };

            // Cancelling only writes NOT_BOOT into the shared boot_info and shows a message.
            // Boot_Refresh keeps reading boot_info on every tick.
            comm.boot_info.boot_state = BOOT_STATE.NOT_BOOT;
            lb_Boot_Prog.Content = Stringlist_report[G.LANG_ID, 0];
        }

        private void Boot_Refresh(object sender, EventArgs e)
        {
            string[,] Stringlist_report = new string[2, 2] { { "升级成功！", "升级失败！" }, { "Upgrade Success!", "Upgrade Fail!" } };

            tb_BootTxInfo.ScrollToEnd();
            // resp_offset of int.MaxValue skips the progress update. -1 shows success with a full
            // bar, -2 shows failure, and positive values up to data_length show the ratio.
            if (comm.boot_info.resp_offset != int.MaxValue)
            {
                switch (comm.boot_info.resp_offset)
                {
                    case (-1):
                        pb_Progress.Value = 100;
                        lb_Boot_Prog.Content = Stringlist_report[G.LANG_ID, 0]; //  升级成功
                        break;
                    case (-2):
                        lb_Boot_Prog.Content = Stringlist_report[G.LANG_ID, 1]; //  升级失败
                        break;
                    default:
                        if ((comm.boot_info.resp_offset > 0))
                        {
                            if ((comm.boot_info.data_length > 0) && (comm.boot_info.resp_offset <= comm.boot_info.data_length))
                            {
                                // Integer percentage. Example: 3000 of 12000 bytes gives
                                // 3000*100/12000 = 25.
                                pb_Progress.Value = comm.boot_info.resp_offset * 100 / comm.boot_info.data_length;
                                lb_Boot_Prog.Content = comm.boot_info.resp_offset.ToString() + "/" + comm.boot_info.data_length.ToString();
                            }
                        }
                        break;
                }
            }
            // The box is rewritten only when its text doesn't already contain the shared buffer,
            // which avoids resetting it on every tick. Because every string contains "", an empty
            // buffer never clears the box.
            if (!tb_BootRxInfo.Text.Contains(comm.boot_info.BootRxInfo))
            {
                tb_BootRxInfo.Text = comm.boot_info.BootRxInfo;
            }
        }

        private void tb_BootRxInfo_TextChanged(object sender, TextChangedEventArgs e)
        {
            //自动向下滚动
            tb_BootRxInfo.ScrollToEnd();
        }

        private void Clear_TxRxInfo(object sender, RoutedEventArgs e)
        {
            //清空上位机串口的所有发送、接收内存
            tb_BootTxInfo.Text = "";

            // Both the shared buffer and the box are cleared. If only the box were cleared, the
            // next tick would copy the buffer back in, because the empty box no longer contains
            // it.
            comm.boot_info.BootRxInfo = "";
            tb_BootRxInfo.Text = "";
        }

        private void Reset_Eeprom(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("EepromReset");
        }

        private void Enable_Debug(object sender, RoutedEventArgs e)
        {
            // Sends a fixed argument string through the normal debug command path.
            Send_DebugCmd("SetDebugPara " + "0x12345678" + " 0 0x12345678");
        }

        private void Enable_Lucency(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd(cmd_lucency);
        }

        private void Read_Version(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("ShowVersion");
        }

        private void Reset_Bms(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("reset");
        }

        /// <summary>
        /// Runs PreCheck, sets the target ids on comm, builds and logs the command, sends it and
        /// appends any reply to the shared buffer. The timer then shows the reply. Export_Log and
        /// the ID configuration reach the device through this method.
        /// </summary>
        public void Send_DebugCmd(string cmd)
        {
            string recv_buf = "";
            if (PreCheck(false) == false) return;
               
            comm.Set_IdInfo((uint)cluster_id, (uint)slave_id,(uint)dev_id, broadcast_flag);
            string send_buf = comm.CreatDebugCmd(cmd);
            tb_BootTxInfo.Text += send_buf + "\r\n";

            // A null reply is ignored. Any other reply is appended, so the receive box keeps the
            // history until it is cleared.
            recv_buf = comm.Send_DebugCmd(send_buf, m_Port, true);
            if (recv_buf != null)
                comm.boot_info.BootRxInfo += recv_buf;
            // The configuration is saved after every command, even when there was no reply.
            Save_Config();
        }
        private void Send_UserCmd(object sender,RoutedEventArgs e)
        {
            Send_DebugCmd(tb_Cmd.Text.Trim());
        }

        private void Clear_Cmd(object sender, RoutedEventArgs e)
        {
            tb_Cmd.Text = "";
            tb_Cmd.Focus();
        }

        private void Send_SwitchCmd(object sender,RoutedEventArgs e)
        {
            // Example: style index 1 and level text "FF" give "SetDebugPara 1 0xFF". The level
            // text is used as typed, without checking.
            string cmd = "SetDebugPara " + cbx_SwitchStyle.SelectedIndex.ToString() + " 0x" + tb_SwitchLevel.Text.Trim();
            Send_DebugCmd(cmd);
        }

        /// <summary>
        /// 读规则库
        /// </summary>
        private void btn_Rules_Folder_Path_Click(object sender, RoutedEventArgs e)
        {
            string[,] Stringlist_report = new string[2, 1] { {"选择规则文件所在的目录"}, {"choose rules file catalog" } };

            System.Windows.Forms.FolderBrowserDialog fileDialog = new System.Windows.Forms.FolderBrowserDialog();
              fileDialog.Description = Stringlist_report[G.LANG_ID,0];
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String file = fileDialog.SelectedPath;
                tb_Rule_Folder_Path.Text = file;
            }
        }

        private void Export_Log(object sender, RoutedEventArgs e)
        {
            string[,] Stringlist_report = new string[2, 2] { { "不存在规则文件，无法正常导出！", "规则文件不合法，请检查\r\n" }, { "Not found rules file,exporting is failed!", "Rules file is illegal,please check\r\n" } };

            if (PreCheck(false) == false) return;

            Save_Config();

            string rule_folder_path = tb_Rule_Folder_Path.Text;
            string name_prefix = null;
            // A log_type outside 0..4 leaves name_prefix null. String concatenation treats null as
            // empty, so the file looked for is just "segment.cfg".
            switch(log_type)
            {
                case LOG_TYPE_WARN:
                    name_prefix = "warn_";
                    break;
                case LOG_TYPE_TIMING:
                    name_prefix = "timing_";
                    break;
                case LOG_TYPE_RESET:
                    name_prefix = "reset_";
                    break;
                case LOG_TYPE_ABNORMAL:
                    name_prefix = "abnormal_";
                    break;
                case LOG_TYPE_OCV:
                    name_prefix = "OCV_";
                    break;
            }
            // Example: folder C:\rules\projA with warn type gives rule file
            // C:\rules\projA\warn_segment.cfg, history C:\rules\projA\code, project "projA" and
            // output G.LOG_DIR + "projA_log\".
            string rule_file_path = rule_folder_path + "\\" + name_prefix + "segment.cfg";
            string history_file_path = rule_folder_path + "\\code";
            int start_letter_id = rule_folder_path.LastIndexOf("\\");
            string folder_project = null;
            if (start_letter_id >= 0)
                folder_project = rule_folder_path.Replace(rule_folder_path.Substring(0, start_letter_id+1),"");
            else
                folder_project = rule_folder_path;
            string csv_output_folder = G.LOG_DIR + folder_project + "_log" + "\\";

            if (File.Exists(rule_file_path) == false)
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 0]);
                return;
            }
            
            string[] rule_str;
            // Returns null when the rule file is valid, and then fills rule_str with its lines for
            // comm.
            string error_str = binAnalyze.rulesFileLegalCheck(rule_file_path, out rule_str);

            if (error_str != null)
            {
                comm.boot_info.BootRxInfo = Stringlist_report[G.LANG_ID, 1] + error_str;
                tb_BootRxInfo.Text = comm.boot_info.BootRxInfo;
            }
            else
            {  
                //开启DEBUG模式，配置上位机使用的发送、接收接口及报文格式
                Enable_Debug(null,null);
                comm.Set_IdInfo((uint)cluster_id, (uint)slave_id,(uint)dev_id, broadcast_flag);
                comm.Init_Rules_And_FilePath(rule_str, csv_output_folder,history_file_path);
                // The export always uses the CAN port type, whatever m_Port holds.
                comm.Export_Log_Start(COMM_PORT_TYPE.CAN_TYPE,log_type);
            }
        }

        private void Open_LogDir(object sender, RoutedEventArgs e)
        {
            // The folder is created first so that explorer opens an existing directory.
            if(!Directory.Exists(G.LOG_DIR))
            {
                Directory.CreateDirectory(G.LOG_DIR);
            }
            Process.Start("explorer.exe", G.LOG_DIR);
        }

        int log_type = LOG_TYPE_WARN;
        private void ChangeLogStyle(object sender,  SelectionChangedEventArgs e)
        {
            log_type = cbx_LogStyle.SelectedIndex;
        }

        private void cbx_Tunnel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any other index leaves the flag unchanged. The same holds for cbx_FrameFormat below.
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
            if (cbx_FrameFormat.SelectedIndex == 0)
            {
                frame_format_flag = 0;
            }
            else if (cbx_FrameFormat.SelectedIndex == 1)
            {
                frame_format_flag = 1;
            }
        }

        /// <summary>
        /// Hides the tunnel, frame format and CAN ID configuration controls. Unchecking shows them
        /// again and reloads the stored TunnelTxRx value into the text box.
        /// </summary>
        private void cb_Config_Checked(object sender, RoutedEventArgs e)
        {
            lb_Tunnel.Visibility = System.Windows.Visibility.Collapsed;
            lb_FrameFormat.Visibility = System.Windows.Visibility.Collapsed;
            cbx_Tunnel.Visibility = System.Windows.Visibility.Collapsed;
            cbx_FrameFormat.Visibility = System.Windows.Visibility.Collapsed;
            gb_Update_Can_Id.Visibility = System.Windows.Visibility.Collapsed;
            tb_Update_Can_Id.Visibility = System.Windows.Visibility.Collapsed;
            btn_Debug_Can_Id_Config_Debug.Visibility = System.Windows.Visibility.Collapsed;
            btn_Debug_Can_Id_Config_DB.Visibility = System.Windows.Visibility.Collapsed;
            btn_Recover_Can_Id_Config.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void cb_Config_Unchecked(object sender, RoutedEventArgs e)
        {
            lb_Tunnel.Visibility = System.Windows.Visibility.Visible;
            lb_FrameFormat.Visibility = System.Windows.Visibility.Visible;
            cbx_Tunnel.Visibility = System.Windows.Visibility.Visible;
            cbx_FrameFormat.Visibility = System.Windows.Visibility.Visible;
            gb_Update_Can_Id.Visibility = System.Windows.Visibility.Visible;
            tb_Update_Can_Id.Visibility = System.Windows.Visibility.Visible;
            btn_Debug_Can_Id_Config_Debug.Visibility = System.Windows.Visibility.Visible;
            btn_Debug_Can_Id_Config_DB.Visibility = System.Windows.Visibility.Visible;
            btn_Recover_Can_Id_Config.Visibility = System.Windows.Visibility.Visible;
            string autoboot_ini_path = G.CFG_DIR + "Software.ini";
            tb_Update_Can_Id.Text = SL.load_string("TunnelTxRx", autoboot_ini_path);
        }

        #region 配置升级ID

        /// <summary>
        /// 采用Debug方式配置升级ID，但从控需要复位才能生效
        /// </summary>
        private void btn_Debug_Can_Id_Config_Debug_Click(object sender, RoutedEventArgs e)
        {
            string[,] Stringlist_report = new string[2, 5] { {"DEBUG方式不支持主控！","DEBUG方式不支持DRS！","CAN ID超出配置范围（0x00~0x7FF）！","请检查DEBUG CAN ID配置！", "请先打开CAN！"},
                                                             {"DEBUG pattern can't support master!","DEBUG pattern can't support DRS!","CAN ID beyond （0x00~0x7FF）","Please check DEBUG CAN ID configuration" , "Please open CAN!"} };

            string[,] Stringlist_error_title = new string[2, 1] { { "错误" }, { "Fault" } };

            // This default is always replaced by the parse. Convert.ToUInt32 with base 16 accepts
            // an optional 0x prefix. Any parse failure jumps to the catch and shows the "check
            // configuration" message.
            UInt32 CanID = 0x7FF;

            try
            {
                CanID = Convert.ToUInt32(tb_Update_Can_Id.Text, 16);
                if (cbx_DeviceList.SelectedIndex == 0)
                {
                    MessageBox.Show(Stringlist_report[G.LANG_ID, 0], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                else if (cbx_DeviceList.SelectedIndex == 1)
                {
                    MessageBox.Show(Stringlist_report[G.LANG_ID, 1], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                else if (cbx_DeviceList.SelectedIndex >= 3)
                {
                    // Only numbered slaves are range-checked here. Broadcast (index 2) passes with
                    // any value that parsed.
                    if (CanID < 0x00 || CanID > 0x7FF)
                    {
                        MessageBox.Show(Stringlist_report[G.LANG_ID, 2], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 3], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 4], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            switch (cbx_DeviceList.SelectedIndex)
            {                
                case 2:    //广播升级
                    // The trimmed text is sent as typed, not the parsed CanID.
                    Send_DebugCmd("SetBroadcastCanId " + tb_Update_Can_Id.Text.Trim());
                    break;
                default:    //普通从控报文
                    Send_DebugCmd("SetDebugCanId " + tb_Update_Can_Id.Text.Trim());
                    break;

            }
           
        }

        /// <summary>
        /// 采用数据库(TunnelTxRX)和隧道报文方式配置升级ID，从控立即生效
        /// </summary>
        private void btn_Debug_Can_Id_Config_DB_Click(object sender, RoutedEventArgs e)
        {
            string[,] Stringlist_report = new string[2, 9] {{"CAN ID超出配置范围（0x000~0x7FF）！","CAN ID超出配置范围（0x00~0xFF）！","从控DEBUG CAN ID不能配置为1！", "请检查DEBUG CAN ID配置！", "请先打开CAN！","目前不支持配置DRS升级ID！",
                                                            "目前不支持配置广播从控ID！","配置成功！","配置失败！"},
                                                            {"CAN ID beyond （0x00~0x7FF）","CAN ID beyond （0x00~0xFF）","Slave DEBUG CAN ID can't set 1! ","Please check DEBUG CAN ID configuration" , "Please open CAN!",
                                                            "Can't support config upgrade ID by  DRS now!","Can't support config broadcast slave ID now!","Config success!","Config fail!"} };
            string[,] Stringlist_error_title = new string[2, 1] { { "错误" }, { "Fault" } };
            string[,] Stringlist_message_title = new string[2, 2] { { "警告", "信息" }, { "Warn", "Message" } };

            UInt32 CanID = 0x7FF;

            try
            {
                // In this method the master may use 0..0x7FF. Numbered slaves are limited to
                // 0..0xFF and may not use 1. DRS and broadcast are refused later.
                CanID = Convert.ToUInt32(tb_Update_Can_Id.Text, 16);
                if (cbx_DeviceList.SelectedIndex == 0)
                {
                    if (CanID < 0x00 || CanID > 0x7FF)
                    {
                        MessageBox.Show(Stringlist_report[G.LANG_ID, 0], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
                else if (cbx_DeviceList.SelectedIndex >= 3)
                {
                    if (CanID < 0x00 || CanID > 0xFF)
                    {
                        MessageBox.Show(Stringlist_report[G.LANG_ID, 1], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    if (CanID == 0x01)
                    {
                        MessageBox.Show(Stringlist_report[G.LANG_ID, 2], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

            }
            catch
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 3], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Defaults for the master. The switch below sets them again for each allowed target.
            uint _cluster_id = 0x02;
            uint module_id = 0x800;
            uint mask_id = G.db["AutoMasterDebugCanId"];
            // Sets bit 16 of txrx_id.
            const uint hw_txrx_id = 65536;
            if((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 4], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            switch (cbx_DeviceList.SelectedIndex)
            {
                case 0:   //主控从机
                    _cluster_id = 0x02;
                    module_id = 0x800;
                    mask_id = G.db["AutoMasterDebugCanId"];                  
                    break;
                case 1:   //DRS从机
                    MessageBox.Show(Stringlist_report[G.LANG_ID, 5], Stringlist_message_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                case 2:
                    MessageBox.Show(Stringlist_report[G.LANG_ID, 6], Stringlist_message_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                default:  //一般从机
                    _cluster_id = (uint)(cbx_DeviceList.SelectedIndex + 1);
                    // Example: Slave1 (index 3) gets cluster 4 and module_id 0x800*2 = 0x1000.
                    module_id = (uint)(0x800 * (cbx_DeviceList.SelectedIndex - 1));
                    mask_id = G.db["AutoSlaveDebugCanId"];
                    break;
            }
            uint _destDev = module_id + mask_id;
            // Example for Slave1 with mask m: (4 << 19) | 0x10000 | (0x1000 + m) = 0x210000 |
            // (0x1000 + m).
            uint txrx_id = (_cluster_id << 19) | (hw_txrx_id) | (_destDev);

            UInt64 temp;
            // Builds a 64-bit payload: the Reverse32 result in bits 32..63, the low 16 bits of
            // CanID in bits 16..31, and zeros in bits 0..15.
            temp = Reverse.Reverse32(txrx_id);
            temp = temp << 16;
            temp = temp | (CanID & (0xffff));
            temp = temp << 16;
            // The message still goes out on the current TUNNEL_TXRX ID, because the ID is switched
            // only after the message is built.
            CAN_MSG can_msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0x00, frame_format_flag, 0x06, temp);

            // The old ID is kept so it can be restored on failure. From here on the host uses the
            // new CanID.
            uint record_can_id = CAN_ID.TUNNEL_TXRX;
            CAN_ID.TUNNEL_TXRX = CanID;
            // The flag is cleared before queuing, so the check after the wait reads only what
            // happened to this request.
            BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG = false;
            comm.AddMsg_To_CanTxCfgFifo(can_msg);

            // Waits only 10 ms on the UI thread before judging success or failure.
            System.Threading.Thread.Sleep(10);
            if(BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG == true)
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 7], Stringlist_message_title[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Information);
                BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG = false;

                //配置成功，保存can_id
                string autoboot_ini_path = G.CFG_DIR + "Software.ini";
                // The new ID is saved and read back, so TUNNEL_TXRX matches what Software.ini
                // holds.
                SL.save_string("TunnelTxRx", tb_Update_Can_Id.Text, autoboot_ini_path);
                CAN_ID.TUNNEL_TXRX = Convert.ToUInt32(SL.load_string("TunnelTxRx", autoboot_ini_path), 16);
            }
            else
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 8], Stringlist_error_title[G.LANG_ID, 0], MessageBoxButton.OK, MessageBoxImage.Error);
                // On failure the host goes back to the ID it used before.
                CAN_ID.TUNNEL_TXRX = record_can_id;
            }
        }

        private void btn_Recover_Can_Id_Config_Click(object sender, RoutedEventArgs e)
        {
            string[,] Stringlist_report = new string[2, 2] { { "上位机配置已还原，下位机需复位后才能还原！", "信息" }, { "Host configuration restored,target restore after reset! ", "Message" } };

            string autoboot_ini_path = G.CFG_DIR + "Software.ini";
            // Only the host side is reset to 0x7FF here. The message tells the user the device
            // needs a reset to follow.
            SL.save_string("TunnelTxRx", DEBUG_CAN_ID, autoboot_ini_path);
            CAN_ID.TUNNEL_TXRX = Convert.ToUInt32(SL.load_string("TunnelTxRx", autoboot_ini_path), 16);

            tb_Update_Can_Id.Text = DEBUG_CAN_ID;

            MessageBox.Show(Stringlist_report[G.LANG_ID, 0], Stringlist_report[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion

        /// <summary>
        /// Checks run in order: file (when asked for), CAN open, not already booting. Each failure
        /// shows a message and returns false. Only when all checks pass does it push the tunnel
        /// settings to comm, so every successful call has that side effect.
        /// </summary>
        private bool PreCheck(bool b_check_file)
        {
            // This local hides the file_path field, so the check always uses the text box.
            string file_path = tb_Source_Path.Text.Trim();

            string[,] Stringlist_report = new string[2, 3] { { "升级文件路径不能为空", "升级文件不存在", "请先打开CAN！" },
                { "Upgrade File Path NO Null ", "Upgrade File NO Exist ", "Please Open CAN First!" } };

            if (b_check_file)
            {
                if (file_path.Length == 0)
                {
                    MessageBox.Show(Stringlist_report[G.LANG_ID, 0]);
                    return false;
                }
                if (!File.Exists(file_path))
                {
                    MessageBox.Show(Stringlist_report[G.LANG_ID, 1]);
                    return false;
                }
                if (!CheckSeBin(file_path))
                    return false;
            }

            if((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
            {
                MessageBox.Show(Stringlist_report[G.LANG_ID, 2]);
                return false;
            }
                
            if (comm.boot_info.boot_state == BOOT_STATE.BOOTING)
            {
                string[,] report = new string[2, 1] { { "正在升级状态" }, { "In process of upgrade" } };
                MessageBox.Show(report[G.LANG_ID, 0]);
                return false;
            }
            comm.EnableTunnel(tunnel_flag, frame_format_flag);

            return true;
        }

        private bool CheckSeBin(string path)
        {
            bool bRet = true;

            string prefix = GetSeBinPrefix(path);
            string type = BinStyle(prefix);

            if (type=="")
            {
                string[,] report = new string[2, 1] { { "文件名不符合规则，请查看帮助文件" }, { "Illegality file name,please look up help file" } };
                MessageBox.Show(report[G.LANG_ID, 0]);
                bRet = false;
            }
            else
            {
                // The main bin fits only the master (index 0) and the DRS bin only index 1. The
                // slave bin fits both broadcast (index 2) and numbered slaves.
                bRet = (type==AUTO_MAIN && cbx_DeviceList.SelectedIndex==0) || (type==DRS && cbx_DeviceList.SelectedIndex==1) || (type==AUTO_SLAVE && cbx_DeviceList.SelectedIndex>=2);
                if(!bRet)
                {
                    string[,] report = new string[2, 1] { { "选择的目标板和bin文件不一致" }, { "Choose target module not match with bin file" } };
                    MessageBox.Show(report[G.LANG_ID, 0]);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Scans backwards for the last uppercase 'V', then for the backslash before it. The prefix
        /// is the text between them, without the 'V'. Example: "C:\fw\ABC_V1.2.bin" gives "ABC_".
        /// If no 'V' follows the last backslash, prefix_end stays -1 and the result is "".
        /// </summary>
        private string GetSeBinPrefix(string path)
        {
            int prefix_start = -1, prefix_end = -1;
            bool start_find = false, end_find = false;
            for (int i=path.Length -1;i>=0;--i)
            {
                if (!end_find&&path[i] == 'V')
                {
                    prefix_end = i-1;
                    end_find = true;
                }
                else
                {
                    if (!start_find && path[i] == '\\')
                    {
                        prefix_start = i+1;
                        start_find = true;
                        break;
                    }
                }
            }
            // The result is "" when there is no backslash, or when the prefix would be shorter
            // than two characters.
            return (prefix_start > 0 && prefix_end > prefix_start) ? path.Substring(prefix_start, prefix_end - prefix_start + 1) : "";
        }

        private string BinStyle(string prefix)
        {
            string config_file = G.SOFTWARE_DIR + "Name.ini";
            // Name.ini is read on every check. Section NamePrefix is compared against the
            // AUTO_MAIN, AUTO_SLAVE and DRS keys in that order, and the first match wins.
            var config = SharpConfig.Configuration.LoadFromFile(config_file);

            string section = "NamePrefix";
            string style = AUTO_MAIN;
            if (prefix == config[section][style].Value)
                return style;

            style = AUTO_SLAVE;
            if (prefix == config[section][style].Value)
                return style;

            style = DRS;
            if (prefix == config[section][style].Value)
                return style;
            else
                return "";
        }

        /// <summary>
        /// Saves the same controls that Load_Config reads, plus cmd_lucency.
        /// </summary>
        private void Save_Config()
        {
            SL.save_ctrl(tb_Slave_Number, path);
            SL.save_ctrl(cbx_DeviceList, path);
            SL.save_ctrl(tb_Source_Path, path);

            SL.save_ctrl(tb_SwitchLevel, path);
            SL.save_ctrl(cbx_SwitchStyle, path);

            SL.save_ctrl(tb_Rule_Folder_Path, path);

            SL.save_string("cmd_lucency", cmd_lucency, path);
        }

        private void Load_Config()
        {
            try
            {
                SL.load_ctrl(tb_Slave_Number, path);
                SL.load_ctrl(cbx_DeviceList, path);
                SL.load_ctrl(tb_Source_Path, path);

                SL.load_ctrl(tb_SwitchLevel, path);
                SL.load_ctrl(cbx_SwitchStyle, path);

                SL.load_ctrl(tb_Rule_Folder_Path, path);

                // An empty stored value keeps the built-in command.
                string lucency = SL.load_string("cmd_lucency", path);
                if (lucency != "")
                {
                    cmd_lucency = lucency;
                }

                // This runs last, so if the value is missing or not a byte, the exception is
                // swallowed after every control has already been restored.
                drs_device_id = byte.Parse(SL.load_string(drs_device_id_string, path));
            }
            catch
            {
            }
        }

        public class TIME
        {
            /// <summary>
            /// Timer period in milliseconds.
            /// </summary>
            public const int INTERVAL = 1;
        }

        private void tb_help_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                string path = G.SOFTWARE_DIR + "help\\AutoBoot.html";
                // Opens the help page through its shell file association. Any failure, such as a
                // missing file, is ignored.
                Process.Start(path);
            }
            catch
            {
            }
        }
    }
}
