/*
 * Drives firmware upgrades, debug commands and log export for BMS boards over CAN or UART through
 * the shared Communication singleton. The device-type and level-ID combo boxes set level1Id,
 * level2Id, level3Id, deviceLevel and broadcastLevel, and every send path hands these to comm
 * before it calls Boot_Start, Send_DebugCmd or Export_Log_Start. PreCheck gates each send: it
 * checks the .bin file when asked to, needs an open link, refuses while a boot is running, and
 * applies the tunnel and frame-format settings. A DispatcherTimer started on the first Loaded
 * polls comm.boot_info to redraw progress and received text. Control values and per-device tables
 * are kept in levelboot.ini through SL, and the device-type handler indexes tables that only
 * Load_Config fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using Microsoft.Win32;
using BMSTool.Communication;
using BMSTool.Driver;
using System.IO;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using System.ComponentModel;

namespace BMSTool.UI.Boot
{
    public partial class LevelBoot : UserControl
    {
        /// <summary>
        /// Holds the refresh timer interval in milliseconds, which the constructor reads.
        /// </summary>
        public class TIME
        {
            public const int INTERVAL = 1;
        }

        /// <summary>
        /// Both values reach the link through comm.EnableTunnel in PreCheck. The device-type tables
        /// set them, and so do the Tunnel and FrameFormat combos. frame_format_flag is also the
        /// frame-format byte of the raw frame built in btn_Debug_Can_Id_Config_DB_Click.
        /// </summary>
        bool tunnel_flag = false;
        byte frame_format_flag = (byte)0;
        const uint BMS_HWID_LEVEL_1_TAIL = 0x0FFFFFF;
        const uint BMS_HWID_LEVEL_1_MASK = 0x0f000000;
        const uint BMS_HWID_LEVEL_1_MASK_SHIFT = 24;
        const uint BMS_HWID_LEVEL_2_TAIL = 0x00FFFFF;
        const uint BMS_HWID_LEVEL_2_MASK = 0x00F00000;
        const int BMS_HWID_LEVEL_2_MASK_SHIFT = 20;
        const uint BMS_HWID_LEVEL_3_TAIL = 0x0007FFF;
        const uint BMS_HWID_LEVEL_3_MASK = 0x000F8000;
        /// <summary>
        /// The value 15 of this shift is also used below as the level-2 ID, and in broadcast as the
        /// level-3 ID, when addressing level-3 devices.
        /// </summary>
        const int BMS_HWID_LEVEL_3_MASK_SHIFT = 15;
        const uint BMS_INVALID_HW_SUBID = 0x0000000F;
        const uint BMS_INVALID_HW_ID = 0xFFFFFFFF;
        const int PORT_UART = 0;
        const int PORT_CAN = 1;
        const int BOOT_END = 1;
        const int BOOTING = 2;
        /// <summary>
        /// Passed to comm.Boot_Start on every upgrade. Nothing in this control changes it.
        /// </summary>
        bool translate_hex_flag = true;
        /// <summary>
        /// Singleton shared with the rest of the program. Its boot_info is written by the
        /// communication side and read here by the timer, so progress and received text pass
        /// through it.
        /// </summary>
        Communication.Communication comm = Communication.Communication.GetInstance;
        UartApi UartApi = UartApi.GetInstance;
        BinAnalyze binAnalyze = new BinAnalyze();
        /// <summary>
        /// Filled from tb_BroadcastNum in Boot_Start. A failed parse leaves it 0, and Boot_Start
        /// then rejects a broadcast.
        /// </summary>
        byte broadcast_number = 0;
        byte cluster_id = 1;//unit id
        byte slave_id = (byte)4;//group id
        byte dev_id = (byte)4;//id
        bool broadcast_flag = false;
        COMM_PORT_TYPE m_Port;
        string file_path = "";
        const string AUTO_MAIN = "AUTO_MAIN";
        const string AUTO_SLAVE = "AUTO_SLAVE";
        const string DRS = "DRS";
        /// <summary>
        /// Default lucency command. Load_Config replaces it only with a non-empty ini value, and
        /// Save_Config writes it back.
        /// </summary>
        string cmd_lucency = "CanDMode 2 0 0 0";
        DispatcherTimer timer;
        /// <summary>
        /// Restored by the Recover button. Convert.ToUInt32 with base 16 accepts the 0x prefix, so
        /// this parses to 2047, the largest 11-bit CAN ID.
        /// </summary>
        const string DEBUG_CAN_ID = "0x7FF";
        string drs_device_id_string = "drs_device_id";
        /// <summary>
        /// The levelboot.ini file that every SL call in this control reads and writes, except the
        /// Software.ini calls for TunnelTxRx.
        /// </summary>
        string path = G.CFG_DIR + "levelboot.ini";
        char[] spiltStr = new char[] { 'B', 'e' };
        /// <summary>
        /// Per-device-type tables indexed by cbx_DeviceType.SelectedIndex. They are filled by
        /// reference in Load_Config and read when the device type or a broadcast selection changes.
        /// </summary>
        byte[] broadcastType;
        bool[] tunnelFlag;
        byte[] frameFomat;
        /// <summary>
        /// Item counts for the three level combos. They stay 0 until Load_Config reads them. The
        /// Loaded handlers fill a combo only while it is empty, so a later Loaded can still fill
        /// it.
        /// </summary>
        int max_Level1Id = 0;
        int max_Level2Id = 0;
        int max_Level3Id = 0;
        /// <summary>
        /// Addressing IDs sent with every command. set_L1L2L3ID computes them from combo indexes,
        /// setBroadCastLevelsId computes them for broadcast, and the device-type handler also sets
        /// them.
        /// </summary>
        int level1Id = 0x1F;
        int level2Id = 0xF;
        int level3Id = 0xF;
        /// <summary>
        /// 1, 2 or 3 when the Broadcast item is picked in that level's combo. set_L1L2L3ID puts it
        /// back to 7. Boot_Start asks for a count and a confirmation only when it is not 7.
        /// </summary>
        int broadcastLevel = 7;
        /// <summary>
        /// Set to 1, 2 or 3 by the device-type handler from the digit after 'V' in the device type
        /// text.
        /// </summary>
        int deviceLevel = 3;
        /// <summary>
        /// Device type text split on 'V'. Element 1 picks the level case; for example "SlaveV3"
        /// gives {"Slave","3"}. It starts with two empty strings, so before any device type is
        /// picked set_L1L2L3ID takes its default branch.
        /// </summary>
        string[] devLevel = new string[] { "", "" };
        /// <summary>
        /// Added to index+1 to form each ID. For example, level-1 item index 0 gives 0 + 1 + 3 = 4
        /// with these defaults. Load_Config can replace the offsets.
        /// </summary>
        int offset_Level1Id = 3;
        int offset_Level2Id = 1;
        int offset_Level3Id = 0;
        /// <summary>
        /// The first four names sit four slots before their counterparts: AutoMaster/SeMaster,
        /// AutoMain/SeMain, AutoIbu/SeIbu and AutoSlave/SeSlave. CheckLevelBin depends on that
        /// spacing.
        /// </summary>
        string[] BootNames = new string[] { "AutoMaster", "AutoMain", "AutoIbu", "AutoSlave", "SeMaster", "SeMain", "SeIbu", "SeSlave", "Balance", "Drs", "TempBoard" };
        /// <summary>
        /// Loaded fires each time the control re-enters the visual tree. This flag keeps the timer
        /// start and the config load to the first time.
        /// </summary>
        bool load_auto = false;
        /// <summary>
        /// These values equal the cbx_LogStyle index. Export_Log maps each one to a rules-file
        /// prefix.
        /// </summary>
        const int LOG_TYPE_WARN = 0;
        const int LOG_TYPE_TIMING = 1;
        const int LOG_TYPE_RESET = 2;
        const int LOG_TYPE_ABNORMAL = 3;
        const int LOG_TYPE_OCV = 4;
        int log_type = LOG_TYPE_WARN;

        /// <summary>
        /// Returns false after showing its own message, or true after applying the tunnel settings.
        /// Because of this, every send that passes also pushes the current tunnel and frame format.
        /// Only Boot_Start asks for the file check.
        /// </summary>
        bool PreCheck(bool b_check_file)
        {
            // This local hides the file_path field, so the check uses the text box, including any
            // hand edit, and not the path the dialog stored.
            string file_path = tb_Source_Path.Text.Trim();
            string[,] msg;

            if (b_check_file)
            {
                if (file_path.Length == 0)
                {
                    msg = new string[2, 1] { { "升级文件路径不能为空" }, { "Upgrade File Path NO Null " } };
                    System.Windows.MessageBox.Show(msg[G.LANG_ID, 0]);
                    return false;
                }
                if (false == File.Exists(file_path))
                {
                    msg = new string[2, 1] { { "升级文件不存在" }, { "Upgrade File NO Exist " } };
                    System.Windows.MessageBox.Show(msg[G.LANG_ID, 0]);
                    return false;
                }
                // CheckLevelBin shows its own rename hint when it fails.
                if (!CheckLevelBin(file_path))
                    return false;
            }
            // Passes if either the CAN status has the OnLine bit or the UART mode is on.
            if ((comm.ConnectionStatus.Value & CanCommStatus.OnLine) == 0 && MainWindow.uart_flag == false)
            {
                msg = new string[2, 1] { { "请先打开CAN！" }, { "Please Open CAN First!" } };
                System.Windows.MessageBox.Show(msg[G.LANG_ID, 0]);
                return false;
            }
            // While a boot runs, every send is refused, debug commands included. Boot_End puts the
            // state back to NOT_BOOT.
            if (comm.boot_info.boot_state == BOOT_STATE.BOOTING)
            {
                msg = new string[2, 1] { { "正在升级状态" }, { "In process of upgrade" } };
                System.Windows.MessageBox.Show(msg[G.LANG_ID, 0]);
                return false;
            }
            comm.EnableTunnel(tunnel_flag, frame_format_flag);
            return true;
        }

        /// <summary>
        /// Compares the file-name prefix with the names allowed for the device type. The type text
        /// is matched in either language, and the branches are tried in order, so the first keyword
        /// found decides. If no branch matches, as with a Drs type, result stays false and the hint
        /// shows an empty name.
        /// </summary>
        bool CheckLevelBin(string path)
        {
            bool result = false;
            string message = "";
            string prefix = GetLevelBinPrefix(path);

            //get string form combobox
            string comboxString = cbx_DeviceType.SelectedItem.ToString();
            int comboxIndex = cbx_DeviceType.SelectedIndex;
            // Master, Main, Ibu and Slave each accept the Auto name or the Se name four slots
            // later, for example AutoMain or SeMain.
            int offset = 4;//for automaster,automain,autoibu,autoslave,semaster....work mode two indentical bin files
            if (comboxString.Contains("总控") || comboxString.Contains("Master"))
            {
                int index = (int)BOOT_NAME.MASTER;
                message = BootNames[index] + " or " + BootNames[index + offset];
                if (prefix == BootNames[index] || prefix == BootNames[index + offset])
                    result = true;
            }
            else if (comboxString.Contains("主控") || comboxString.Contains("Main"))
            {
                int index = (int)BOOT_NAME.MAIN;
                message = BootNames[index] + " or " + BootNames[index + offset];
                if (prefix == BootNames[index] || prefix == BootNames[index + offset])
                    result = true;
            }
            else if (comboxString.Contains("一体机") || comboxString.Contains("Ibu"))
            {
                int index = (int)BOOT_NAME.IBU;
                message = BootNames[index] + " or " + BootNames[index + offset];
                if (prefix == BootNames[index] || prefix == BootNames[index + offset])
                    result = true;
            }
            else if (comboxString.Contains("从控") || comboxString.Contains("Slave"))
            {
                int index = (int)BOOT_NAME.SLAVE;
                message = BootNames[index] + " or " + BootNames[index + offset];
                if (prefix == BootNames[index] || prefix == BootNames[index + offset])
                    result = true;
            }
            else if (comboxString.Contains("均衡") || comboxString.Contains("Balance"))
            {
                int index = (int)BOOT_NAME.BALANCE;
                message = BootNames[index];
                if (prefix == BootNames[index])
                    result = true;
            }
            else if (comboxString.Contains("温度板") || comboxString.Contains("TempBoard"))
            {
                int index = (int)BOOT_NAME.TEMPBOARD;
                message = BootNames[index];
                if (prefix == BootNames[index])
                    result = true;
            }
            if (!result)
            {

                string[,] msg =  {
                    { "文件名不符，尝试把文件名的前缀改成" + message},
                    { "Illegality file name, try rename BinFile Name's prefix to " + message}
                };
                System.Windows.MessageBox.Show(msg[G.LANG_ID,0]);
            }
            return result;
        }


        /// <summary>
        /// Scans from the end. The first 'V' met marks the prefix end just before it, and the first
        /// backslash met marks its start. For example, "D:\fw\AutoSlaveV1.0.bin" gives "AutoSlave".
        /// A file name without 'V' reaches the backslash first and returns "", and so does a path
        /// without a backslash.
        /// </summary>
        string GetLevelBinPrefix(string path)
        {
            int startIndex = -1;
            int endIndex = -1;
            bool findBackslash = false;
            bool findUnderline = false;
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if ((!findUnderline) && (path[i] == 'V'))
                {
                    endIndex = i - 1;
                    findUnderline = true;
                }
                else if (!findBackslash && path[i] == '\\')
                {
                    startIndex = i + 1;
                    findBackslash = true;
                    break;
                }
            }
            // startIndex must be above 0, so a name at the very start of the string also returns
            // "".
            if (startIndex > 0 && endIndex > startIndex)
                return path.Substring(startIndex, endIndex - startIndex + 1);
            else
                return "";
        }

        /// <summary>
        /// Returns the ini key, AUTO_MAIN, AUTO_SLAVE or DRS, whose stored value equals the prefix,
        /// checked in that order. Returns "" when none matches.
        /// </summary>
        string BinStyle(string prefix)
        {
            string key = AUTO_MAIN;
            if (prefix == SL.load_string(key, path))
                return key;
            key = AUTO_SLAVE;
            if (prefix == SL.load_string(key, path))
                return key;
            key = DRS;
            if (prefix == SL.load_string(key, path))
                return key;
            return "";
        }

        /// <summary>
        /// Writes the current control values to levelboot.ini. Send_DebugCmd, Boot_Start and
        /// Export_Log call it, so the last used settings survive a restart.
        /// </summary>
        void Save_Config()
        {
            SL.save_ctrl(tb_Source_Path, path);
            SL.save_ctrl(tb_SwitchLevel, path);
            SL.save_ctrl(cbx_SwitchStyle, path);
            SL.save_ctrl(tb_Rule_Folder_Path, path);
            SL.save_string("cmd_lucency", cmd_lucency, path);
            SL.save_ctrl(cbx_Level1Id, path);
            SL.save_ctrl(cbx_Level2Id, path);
            SL.save_ctrl(cbx_Level3Id, path);
            SL.save_ctrl(cbx_DeviceType, path);
        }

        /// <summary>
        /// Any exception, such as a non-numeric max or offset entry, jumps to the empty catch. The
        /// loads after the failing one are then skipped and their fields keep their defaults.
        /// </summary>
        private void Load_Config()
        {
            try
            {
                SL.load_ctrl(tb_Source_Path, path);
                SL.load_ctrl(tb_SwitchLevel, path);
                SL.load_ctrl(cbx_SwitchStyle, path);
                SL.load_ctrl(tb_Rule_Folder_Path, path);
                // Read early but applied only if non-empty, so a missing key keeps the built-in
                // command.
                string tmp = SL.load_string("cmd_lucency", path);
                // Fills the device-type combo and, by reference, the broadcastType, tunnelFlag and
                // frameFomat tables that the selection handlers index.
                SL.load_ctrl(cbx_DeviceType, ref broadcastType, ref tunnelFlag, ref frameFomat, path);
                max_Level1Id = Convert.ToInt32(SL.load_string("max_Level1Id", path));
                max_Level2Id = Convert.ToInt32(SL.load_string("max_Level2Id", path));
                max_Level3Id = Convert.ToInt32(SL.load_string("max_Level3Id", path));
                if (tmp != "")
                    cmd_lucency = tmp;
                offset_Level1Id = Convert.ToInt32(SL.load_string("offset_Level1Id", path));
                offset_Level2Id = Convert.ToInt32(SL.load_string("offset_Level2Id", path));
                offset_Level3Id = Convert.ToInt32(SL.load_string("offset_Level3Id", path));
            }
            catch
            {

            }
        }



        /// <summary>
        /// A DispatcherTimer raises Tick on the UI thread, so Boot_Refresh can set controls
        /// directly.
        /// </summary>
        public LevelBoot()
        {
            InitializeComponent();
            timer = new DispatcherTimer();
            // 设置定时间隔为1毫秒
            timer.Interval = TimeSpan.FromMilliseconds(TIME.INTERVAL);
            timer.Tick += Boot_Refresh;
        }

        ~LevelBoot()
        {
            timer.Stop();
        }

        /// <summary>
        /// The timer starts before the config load. Its first ticks only read comm.boot_info.
        /// </summary>
        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (load_auto == false)
            {
                timer.Start();
                Load_Config();
                load_auto = true;
            }
        }

        /// <summary>
        /// Sets both the field and the text box. The later checks and the upgrade read the text
        /// box, so editing it afterwards overrides the dialog choice.
        /// </summary>
        void btn_Source_Path_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.bin|*.bin";
            bool? result = openFileDialog.ShowDialog();
            if (result == true)
            {
                file_path = openFileDialog.FileName;
                tb_Source_Path.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// The order is PreCheck with the file check, then the broadcast count and confirmation
        /// (only when broadcastLevel is not 7), then save, then hand the IDs to comm and start.
        /// </summary>
        void Boot_Start(object sender, RoutedEventArgs e)
        {
            string[,] msgId = { 
                              {"确认广播升级","个目标板？","示例电子"} ,
                              {"Set Broadcast Upgrade!","Target slave", "BMSER"}
                          };
            if (!PreCheck(true))
                return;
            // On a parse failure broadcast_number becomes 0, which the broadcast check below
            // rejects.
            Byte.TryParse(tb_BroadcastNum.Text.Trim(), out broadcast_number);

            if (broadcastLevel != 7)
            {
                string[,] msgBroadNum ={
                                  {"广播数量必须大于0！"},
                                  {"Broadcast number must greater than zero!"}
                              };
                if (!(broadcast_number > 0))
                {
                    MessageBox.Show(msgBroadNum[G.LANG_ID, 0]);
                    return;
                }
            }

            // The dialog defaults to No, so dismissing it with Enter cancels the broadcast.
            if (broadcastLevel != 7
                && System.Windows.MessageBox.Show(msgId[G.LANG_ID, 0] + broadcast_number + msgId[G.LANG_ID, 1],
                       msgId[G.LANG_ID, 2], MessageBoxButton.YesNo, MessageBoxImage.Question,
                       MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }
            Save_Config();
            // The config is saved before the upgrade starts, so the chosen path and IDs survive a
            // failed upgrade. The upgrade frames carry the id of the levels and device level picked here.
            comm.setLevelId(level1Id, level2Id, level3Id, deviceLevel, broadcastLevel);
            // IDs are narrowed to byte. The computed values, for example 0x1F and 15, fit in a
            // byte.
            comm.Boot_Start(tb_Source_Path.Text.Trim(), (byte)level1Id, (byte)level2Id, (byte)level3Id, (byte)broadcastLevel, broadcast_number, MainWindow.uart_flag, translate_hex_flag);
        }

        /// <summary>
        /// Cancels only by changing shared state. boot_state goes back to NOT_BOOT, which also lets
        /// PreCheck accept the next start. try_count is set one above G.TRY_MAX.
        /// </summary>
        void Boot_End(object sender, RoutedEventArgs e)
        {
            string[,] msg = { { "取消升级！" }, { "Cancel Upgrade!" } };
            comm.boot_info.boot_state = BOOT_STATE.NOT_BOOT;
            comm.try_count = G.TRY_MAX + 1;
            lb_Boot_Prog.Content = msg[G.LANG_ID, 0];
        }

        //timer interrupt, fresh boot progerss
        void Boot_Refresh(object sender, EventArgs e)
        {
            string[,] msg = { 
                               { "升级成功！","升级失败！"} ,
                               { "Upgrade Success!","Upgrade Fail!"}
             };
            // Int32.MaxValue in resp_offset means there is no response to show yet.
            if (comm.boot_info.resp_offset != Int32.MaxValue)
            {
                int resp_offset = comm.boot_info.resp_offset;
                switch (resp_offset)
                {
                    // The success and fail states arrive as special resp_offset values, compared
                    // here as ints.
                    case (int)BOOT_STATE.BOOT_SUCCESS:
                        pb_Progress.Value = 100;
                        lb_Boot_Prog.Content = msg[G.LANG_ID, 0];
                        break;
                    case (int)BOOT_STATE.BOOT_FAULS:
                        lb_Boot_Prog.Content = msg[G.LANG_ID, 1];
                        break;
                    default:
                        if (resp_offset > 0)
                        {
                            if (comm.boot_info.data_length > 0 && resp_offset <= comm.boot_info.data_length)
                            {
                                // Multiplying before dividing keeps integer precision. For
                                // example, 512 of 2048 bytes gives 512 * 100 / 2048 = 25 percent.
                                pb_Progress.Value = resp_offset * 100 / comm.boot_info.data_length;
                                lb_Boot_Prog.Content = resp_offset + "/" + comm.boot_info.data_length;
                            }
                        }
                        break;
                }
            }
            // The box is rewritten only when it lacks the comm text, so it is not reset and
            // scrolled on every tick. An empty comm text is contained in any string, which is why
            // Clear_TxRxInfo clears the box as well.
            if (!tb_BootRxInfo.Text.Contains(comm.boot_info.BootRxInfo))
            {
                tb_BootRxInfo.Text = comm.boot_info.BootRxInfo;
            }
        }

        void tb_BootTxInfo_TextChanged(object sender, TextChangedEventArgs e)
        {
            tb_BootTxInfo.ScrollToEnd();
        }

        void tb_BootRxInfo_TextChanged(object sender, TextChangedEventArgs e)
        {
            tb_BootRxInfo.ScrollToEnd();
        }

        /// <summary>
        /// Both the shared text and the box are cleared, because the timer would not blank the box
        /// on its own.
        /// </summary>
        void Clear_TxRxInfo(object sender, RoutedEventArgs e)
        {
            tb_BootTxInfo.Text = "";
            comm.boot_info.BootRxInfo = "";
            tb_BootRxInfo.Text = "";
        }

        /// <summary>
        /// Each of the following buttons sends a fixed command string through Send_DebugCmd, so
        /// each one passes PreCheck and saves the config.
        /// </summary>
        void Reset_Eeprom(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("EepromReset");
        }

        void Enable_Debug(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("SetDebugPara 0x12345678 0 0x12345678");
        }

        void Enable_Lucency(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd(cmd_lucency);
        }

        void Read_Version(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("ShowVersion");
        }

        void Reset_Bms(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("reset");
        }

        /// <summary>
        /// Skips the file check but needs a link and no running boot. It sets the IDs, builds the
        /// command text, echoes it to the Tx box and sends it on UART or CAN depending on
        /// uart_flag. A non-null reply is appended to the shared text, which the timer then shows.
        /// </summary>
        public void Send_DebugCmd(string cmd)
        {
            if (!PreCheck(false))
                return;
            comm.Set_IdInfo(level1Id, level2Id, level3Id, deviceLevel, broadcastLevel);
            string cmd_send = comm.CreatDebugCmd(cmd);
            tb_BootTxInfo.Text += cmd_send + "\r\n";
            m_Port = MainWindow.uart_flag ? COMM_PORT_TYPE.UART_TYPE : COMM_PORT_TYPE.CAN_TYPE;
            string message = comm.Send_DebugCmd(cmd_send, m_Port, true);
            if (message != null)
                comm.boot_info.BootRxInfo += message;
            Save_Config();
        }

        void Send_UserCmd(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd(tb_Cmd.Text.Trim());
        }

        void Clear_Cmd(object sender, RoutedEventArgs e)
        {
            tb_Cmd.Text = "";
            tb_Cmd.Focus();
        }

        /// <summary>
        /// The switch style index and the hex level form the command. For example, index 1 and
        /// level text "10" give "SetDebugPara 1 0x10".
        /// </summary>
        void Send_SwitchCmd(object sender, RoutedEventArgs e)
        {
            string cmd = "SetDebugPara " + cbx_SwitchStyle.SelectedIndex +
                    " 0x" + tb_SwitchLevel.Text.Trim();
            Send_DebugCmd(cmd);
        }

        void btn_Rules_Folder_Path_Click(object sender, RoutedEventArgs e)
        {
            string[,] msgId =  {  
                                {"选择规则文件所在的目录"},
                                {"choose rules file catalog"}
                             };
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog.Description = msgId[G.LANG_ID, 0];
            folderBrowserDialog.SelectedPath = tb_Rule_Folder_Path.Text.Trim();
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string folderpath = folderBrowserDialog.SelectedPath;
                tb_Rule_Folder_Path.Text = folderpath;
            }
        }

        /// <summary>
        /// Needs a link. It builds the rules paths from the folder, checks the segment config,
        /// switches debug mode on and starts the export over CAN.
        /// </summary>
        void Export_Log(object sender, RoutedEventArgs e)
        {
            string[,] msg = {
                               { "不存在规则文件，无法正常导出！","规则文件不合法，请检查\r\n"},
                               { "Not found rules file,exporting is failed!","Rules file is illegal,please check\r\n"}
                           };
            if (!PreCheck(false))
                return;
            Save_Config();
            string folder = tb_Rule_Folder_Path.Text;
            string prefix = null;
            // If log_type is outside 0 to 4, for example -1 with no selection, prefix stays null,
            // concatenation treats it as empty, and the file looked for is "segment.cfg".
            switch (log_type)
            {
                case LOG_TYPE_WARN:
                    prefix = "warn_";
                    break;
                case LOG_TYPE_TIMING:
                    prefix = "timing_";
                    break;
                case LOG_TYPE_RESET:
                    prefix = "reset_";
                    break;
                case LOG_TYPE_ABNORMAL:
                    prefix = "abnormal_";
                    break;
                case LOG_TYPE_OCV:
                    prefix = "OCV_";
                    break;
            }

            // For folder "D:\rules\proj" with the warn type, this gives
            // "D:\rules\proj\warn_segment.cfg", and the code folder is "D:\rules\proj\code".
            string cfgFile = folder + @"\" + prefix + "segment.cfg";
            string codeFolder = folder + @"\code";

            int lastSlashIndex = folder.LastIndexOf(@"\");
            string folderName_ = null;
            if (lastSlashIndex >= 0)
                folderName_ = folder.Replace(folder.Substring(0, lastSlashIndex + 1), "");
            else
                folderName_ = folder;
            string logFolder = G.LOG_DIR + folderName_ + "_log" + @"\";
            if (!File.Exists(cfgFile))
            {
                MessageBox.Show(msg[G.LANG_ID, 0]);
            }
            else
            {
                string[] allSegmentsFile;
                // A non-null message means the rules file failed its check. The message is shown
                // in the Rx box and the export stops.
                string message = binAnalyze.rulesFileLegalCheck(cfgFile, out allSegmentsFile);
                if (message != null)
                {
                    comm.boot_info.BootRxInfo = msg[G.LANG_ID, 1] + message;
                    tb_BootRxInfo.Text = comm.boot_info.BootRxInfo;
                    return;
                }
                else
                {
                    // Enable_Debug runs its own PreCheck and send, so the debug-mode command goes
                    // out before the export starts.
                    Enable_Debug(null, null);
                    comm.Set_IdInfo(level1Id, level2Id, level3Id, deviceLevel, broadcastLevel);
                    comm.Init_Rules_And_FilePath(allSegmentsFile, logFolder, codeFolder);
                    // The export always uses the CAN port type, even in UART mode.
                    comm.Export_Log_Start(COMM_PORT_TYPE.CAN_TYPE, log_type);
                }
            }
        }

        /// <summary>
        /// Creates the log directory first, so the folder opened in Explorer exists.
        /// </summary>
        void Open_LogDir(object sender, RoutedEventArgs e)
        {
            if (!System.IO.Directory.Exists(G.LOG_DIR))
            {
                System.IO.Directory.CreateDirectory(G.LOG_DIR);
            }
            System.Diagnostics.Process.Start("explorer.exe", G.LOG_DIR);
        }

        void ChangeLogStyle(object sender, SelectionChangedEventArgs e)
        {
            log_type = this.cbx_LogStyle.SelectedIndex;
        }

        /// <summary>
        /// Only indexes 0 and 1 change the flag; any other index keeps the previous value. The
        /// device-type handler sets this combo, which routes table values through here too.
        /// </summary>
        void cbx_Tunnel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cbx_Tunnel.SelectedIndex == 0)
            {
                tunnel_flag = false;
            }
            else if (this.cbx_Tunnel.SelectedIndex == 1)
            {
                tunnel_flag = true;
            }
        }

        void cbx_FrameFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cbx_FrameFormat.SelectedIndex == 0)
            {
                frame_format_flag = (byte)0;
            }
            else if (this.cbx_FrameFormat.SelectedIndex == 1)
            {
                frame_format_flag = (byte)1;
            }
        }

        /// <summary>
        /// Checking hides the tunnel, frame-format and CAN-ID editing controls, and unchecking
        /// shows them again.
        /// </summary>
        void cb_Config_Checked(object sender, RoutedEventArgs e)
        {
            lb_Tunnel.Visibility = Visibility.Collapsed;
            lb_FrameFormat.Visibility = Visibility.Collapsed;
            cbx_Tunnel.Visibility = Visibility.Collapsed;
            cbx_FrameFormat.Visibility = Visibility.Collapsed;

            gb_Update_Can_Id.Visibility = Visibility.Collapsed;
            tb_Update_Can_Id.Visibility = Visibility.Collapsed;
            btn_Debug_Can_Id_Config_Debug.Visibility = Visibility.Collapsed;
            btn_Debug_Can_Id_Config_DB.Visibility = Visibility.Collapsed;
            btn_Recover_Can_Id_Config.Visibility = Visibility.Collapsed;
        }

        void cb_Config_Unchecked(object sender, RoutedEventArgs e)
        {
            lb_Tunnel.Visibility = Visibility.Visible;
            lb_FrameFormat.Visibility = Visibility.Visible;
            cbx_Tunnel.Visibility = Visibility.Visible;
            cbx_FrameFormat.Visibility = Visibility.Visible;

            gb_Update_Can_Id.Visibility = Visibility.Visible;
            tb_Update_Can_Id.Visibility = Visibility.Visible;
            btn_Debug_Can_Id_Config_Debug.Visibility = Visibility.Visible;
            btn_Debug_Can_Id_Config_DB.Visibility = Visibility.Visible;
            btn_Recover_Can_Id_Config.Visibility = Visibility.Visible;

            // On showing the controls, the box is refilled with the TunnelTxRx value saved in
            // Software.ini.
            string config_path = G.CFG_DIR + "Software.ini";
            tb_Update_Can_Id.Text = SL.load_string("TunnelTxRx", config_path);
        }

        /// <summary>
        /// Parses the box as hex. An empty, non-hex or too-large value throws and shows the
        /// check-configuration message. Above 0x7FF is refused. If CAN is online, the new ID goes
        /// out as a debug command text.
        /// </summary>
        void btn_Debug_Can_Id_Config_Debug_Click(object sender, RoutedEventArgs e)
        {
            string[,] msg_buff = {
                    {  "CAN ID超出配置范围（0x000~0x7FF）！","请检查DEBUG CAN ID配置！","请先打开CAN！","错误" },
                    {  "CAN ID beyond （0x00~0x7FF）","Please check DEBUG CAN ID configuration","Please open CAN!", "Error"}
                    };
            uint dst_canid = 0x7ff;
            try
            {
                dst_canid = Convert.ToUInt32(tb_Update_Can_Id.Text, 16);
                if (dst_canid < 0 || dst_canid > 0x7ff)
                {
                    MessageBox.Show(msg_buff[G.LANG_ID, 0], msg_buff[G.LANG_ID, 3]
                        , MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            catch
            {
                MessageBox.Show(msg_buff[G.LANG_ID, 1], msg_buff[G.LANG_ID, 3]
                        , MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }


            // Only the CAN status is checked here, so UART mode alone does not allow this path.
            if ((comm.ConnectionStatus.Value & CanCommStatus.OnLine) == 0)
            {
                MessageBox.Show(msg_buff[G.LANG_ID, 2], msg_buff[G.LANG_ID, 3], MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {

                // In broadcast mode the broadcast variant of the command is sent (7 = one board).
                if (broadcastLevel == 7)
                {
                    Send_DebugCmd("SetDebugCanId " + tb_Update_Can_Id.Text.Trim());
                }
                else
                {
                    Send_DebugCmd("SetBroadcastCanId " + tb_Update_Can_Id.Text.Trim());
                }
            }
        }

        /// <summary>
        /// Sets a device's debug CAN ID with a raw tunnel frame and not with a command string.
        /// Success is confirmed through a shared flag, and then the new ID is stored in
        /// Software.ini.
        /// </summary>
        void btn_Debug_Can_Id_Config_DB_Click(object sender, RoutedEventArgs e)
        {

            string[,] msg ={
                               {  "CAN ID超出配置范围（0x000~0x7FF）！","CAN ID超出配置范围（0x00~0xFF）！","从控DEBUG CAN ID不能配置为1！",
                                  "请检查DEBUG CAN ID配置！","请先打开CAN！","配置成功！","配置失败！" },
                               {  "CAN ID beyond （0x00~0x7FF）","CAN ID beyond （0x00~0xFF）","Slave DEBUG CAN ID can't set 1! ",
                                  "Please check DEBUG CAN ID configuration","Please open CAN!","Config success!","Config fail!"}
                          };
            string[,] words ={
                               { "从控", "错误", "主控", "信息" },
                               { "Slave", "Error", "Master", "Message" }
                          };
            uint dst_canid = 0x7FF;
            try
            {
                dst_canid = Convert.ToUInt32(tb_Update_Can_Id.Text, 16);
                // The slave check matches only the word in the current UI language.
                if (cbx_DeviceType.SelectedItem.ToString().Contains(words[G.LANG_ID, 0]))
                {
                    // Slave IDs must fit in 0x00 to 0xFF and must not be 1. Other types may use up
                    // to 0x7FF.
                    if (dst_canid < 0 || dst_canid > 0xFF)
                    {
                        MessageBox.Show(msg[G.LANG_ID, 1], words[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    if (dst_canid == 1)
                    {
                        MessageBox.Show(msg[G.LANG_ID, 2], words[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }
                else
                {
                    if (dst_canid < 0 || dst_canid > 0x7ff)
                    {
                        MessageBox.Show(msg[G.LANG_ID, 0], words[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }

            }
            catch
            {
                MessageBox.Show(msg[G.LANG_ID, 3], words[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Master addressing is the default, and it is also used when the type is neither
            // master nor slave.
            uint DstLevel = 2;
            uint DstLevel_Offset = 0x800;
            uint DebugCanId_Offset = G.db["AutoMasterDebugCanId"];

            if ((comm.ConnectionStatus.Value & CanCommStatus.OnLine) == 0)
            {
                MessageBox.Show(msg[G.LANG_ID, 4], words[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                if (cbx_DeviceType.SelectedItem.ToString().Contains(words[G.LANG_ID, 2]))
                {
                    DstLevel = 2;
                    DstLevel_Offset = 0x800;
                    DebugCanId_Offset = G.db["AutoMasterDebugCanId"];
                }
                else if (cbx_DeviceType.SelectedItem.ToString().Contains(words[G.LANG_ID, 0]))
                {
                    // For a slave, the level-1 index picks both values. Index 0 gives DstLevel 4
                    // and offset 0x800 * 2 = 0x1000.
                    DstLevel = (uint)cbx_Level1Id.SelectedIndex + 4;
                    DstLevel_Offset = (uint)0x800 * ((uint)cbx_Level1Id.SelectedIndex + 2);
                    DebugCanId_Offset = G.db["AutoSlaveDebugCanId"];
                }

                uint UpgradeCanId = 0;
                uint Debug_Offset = DstLevel_Offset + DebugCanId_Offset;
                // Level in bits 19 and up, bit 16 set, and the offset in the low bits. A master
                // gives (2 << 19) | 0x10000 = 0x110000 plus 0x800 plus the G.db value.
                UpgradeCanId = (DstLevel << 19) | 0x10000 | Debug_Offset;

                // Packs 48 bits, the value from Reverse.Reverse32 of UpgradeCanId and then the low
                // 16 bits of the new ID. The shift left by 64 - 48 = 16 places them in the top six
                // bytes, which matches data length 6.
                UInt64 data = 0;
                data = Reverse.Reverse32(UpgradeCanId);
                data <<= 16;
                data |= dst_canid & 0xffff;
                data <<= (64 - (2 + 4) * 8);

                // The frame address is read from CAN_ID.TUNNEL_TXRX here, before it changes below,
                // so the frame goes to the current ID.
                CAN_MSG msg_buff = new CAN_MSG(CAN_ID.TUNNEL_TXRX, (byte)0, frame_format_flag, 6, data);

                // The global tunnel ID is switched to the new value before queuing, and the old
                // one is kept to restore on failure.
                uint uiRemoteAddrTemp = CAN_ID.TUNNEL_TXRX;
                CAN_ID.TUNNEL_TXRX = dst_canid;

                // Cleared so that only a confirmation after this send counts. The result is judged
                // after a 10 ms sleep on the UI thread, so a later confirmation counts as failure.
                BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG = false;
                comm.AddMsg_To_CanTxCfgFifo(msg_buff);
                Thread.Sleep(10);
                if (BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG)
                {
                    MessageBox.Show(msg[G.LANG_ID, 5], words[G.LANG_ID, 3], MessageBoxButton.OK, MessageBoxImage.Information);
                    BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG = false;
                    // On success the ID is saved and then reloaded, so the global ID matches what
                    // Software.ini now holds.
                    string config_path = G.CFG_DIR + "Software.ini";
                    SL.save_string("TunnelTxRx", tb_Update_Can_Id.Text, config_path);
                    CAN_ID.TUNNEL_TXRX = Convert.ToUInt32(SL.load_string("TunnelTxRx", config_path), 16);
                }
                else
                {
                    MessageBox.Show(msg[G.LANG_ID, 6], words[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Hand);
                    CAN_ID.TUNNEL_TXRX = uiRemoteAddrTemp;
                }
            }

        }

        /// <summary>
        /// Resets only the host side. It writes DEBUG_CAN_ID to Software.ini, reloads the global
        /// tunnel ID from it and shows it in the box. The device keeps its own ID until reset.
        /// </summary>
        void btn_Recover_Can_Id_Config_Click(object sender, RoutedEventArgs e)
        {
            string[,] msg = { { "上位机配置已还原，下位机需复位后才能还原！", "信息" }, { "Host configuration restored,target restore after reset! ", "Message" } };
            string config_path = G.CFG_DIR + "Software.ini";
            SL.save_string("TunnelTxRx", DEBUG_CAN_ID, config_path);
            CAN_ID.TUNNEL_TXRX = Convert.ToUInt32(SL.load_string("TunnelTxRx", config_path), 16);
            tb_Update_Can_Id.Text = DEBUG_CAN_ID;
            MessageBox.Show(msg[G.LANG_ID, 0], msg[G.LANG_ID, 1], MessageBoxButton.OK, MessageBoxImage.Information);
        }


        //Jump HTML
        void tb_help_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens the help page through the shell. Any failure, such as a missing file, is
            // ignored.
            try
            {
                string configpath = G.SOFTWARE_DIR + "help\\LevelBoot.html";
                System.Diagnostics.Process.Start(configpath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Items run from "0" to max-1, but the ID adds 1 and the offset, so item "0" gives
        /// level1Id 4 with the default offset 3.
        /// </summary>
        void cbx_Level1Id_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.cbx_Level1Id.Items.Count == 0)
            {
                for (int i = 0; i < max_Level1Id; i++)
                {
                    cbx_Level1Id.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// Items run from "1" to max, so index 0 shows "1", and the ID is index + 1 + offset.
        /// </summary>
        void cbx_Level2Id_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.cbx_Level2Id.Items.Count == 0)
            {
                for (int i = 0; i < max_Level2Id; i++)
                {
                    cbx_Level2Id.Items.Add((i + 1).ToString());
                }
            }
        }

        void cbx_Level3Id_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.cbx_Level3Id.Items.Count == 0)
            {
                for (int i = 0; i < max_Level3Id; i++)
                {
                    cbx_Level3Id.Items.Add((i + 1).ToString());
                }
                // The device type is restored first, so devLevel and the Broadcast item are set
                // before the level selections are restored. Levels 2 and 1 are restored only when
                // enabled, which a restored broadcast selection on level 3 prevents.
                SL.load_ctrl(cbx_DeviceType, path);
                SL.load_ctrl(cbx_Level3Id, path);
                if (cbx_Level2Id.IsEnabled)
                    SL.load_ctrl(cbx_Level2Id, path);
                if (cbx_Level1Id.IsEnabled)
                    SL.load_ctrl(cbx_Level1Id, path);
            }
        }

        /// <summary>
        /// Removing the item also moves the selection to index 0, which raises that combo's
        /// SelectionChanged.
        /// </summary>
        void cb_del_item(ComboBox cb, string item)
        {
            if (cb.Items != null)
                if (cb.Items.Contains(item))
                {
                    cb.Items.Remove(item);
                    if (cb.Items != null)
                        cb.SelectedIndex = 0;
                }
        }

        /// <summary>
        /// Adds the item only once, so repeated device-type changes never duplicate it.
        /// </summary>
        void cb_add_item(ComboBox cb, string item)
        {
            if (cb.Items != null)
                if (!cb.Items.Contains(item))
                {
                    cb.Items.Add(item);
                }
        }

        /// <summary>
        /// Copies the type's tunnel and frame settings into the flags and combos. It then uses the
        /// level digit to choose the visible level combos, which single combo holds the Broadcast
        /// item, and the IDs. It does not set level3Id or broadcastLevel; the level combo handlers
        /// do.
        /// </summary>
        void cbx_DeviceType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string Broadcast = "广播";
            tunnel_flag = tunnelFlag[cbx_DeviceType.SelectedIndex];
            frame_format_flag = frameFomat[cbx_DeviceType.SelectedIndex];
            cbx_Tunnel.SelectedIndex = tunnel_flag ? 1 : 0;
            cbx_FrameFormat.SelectedIndex = frame_format_flag;
            devLevel = cbx_DeviceType.SelectedItem.ToString().Split('V');
            switch (devLevel[1])
            {
                case "3":
                    cbx_Level1Id.Visibility = Visibility.Hidden;
                    cbx_Level2Id.Visibility = Visibility.Hidden;
                    lb_Lv1.Visibility = Visibility.Hidden;
                    lb_Lv2.Visibility = Visibility.Hidden;
                    cb_del_item(cbx_Level1Id, Broadcast);
                    cb_del_item(cbx_Level2Id, Broadcast);
                    cb_add_item(cbx_Level3Id, Broadcast);
                    deviceLevel = 3;
                    // SelectionBoxItem is the item shown in the closed combo, so a restored
                    // Broadcast selection goes to broadcast addressing.
                    if (cbx_Level3Id.SelectionBoxItem.ToString() == "广播")
                    {
                        setBroadCastLevelsId();
                    }
                    else
                    {
                        level1Id = 0x1f;
                        level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;//hack
                    }
                    break;
                case "2":
                    cbx_Level1Id.Visibility = Visibility.Hidden;
                    cbx_Level2Id.Visibility = Visibility.Visible;
                    lb_Lv1.Visibility = Visibility.Hidden;
                    lb_Lv2.Visibility = Visibility.Visible;
                    cb_del_item(cbx_Level1Id, Broadcast);
                    cb_add_item(cbx_Level2Id, Broadcast);
                    cb_del_item(cbx_Level3Id, Broadcast);
                    deviceLevel = 2;
                    if (cbx_Level2Id.SelectionBoxItem.ToString() == "广播")
                    {
                        setBroadCastLevelsId();
                    }
                    else
                    {
                        level1Id = 0x1f;
                        level2Id = cbx_Level2Id.SelectedIndex + 1 + offset_Level2Id;//hack
                    }
                    break;
                case "1":
                    cbx_Level1Id.Visibility = Visibility.Visible;
                    cbx_Level2Id.Visibility = Visibility.Visible;
                    lb_Lv1.Visibility = Visibility.Visible;
                    lb_Lv2.Visibility = Visibility.Visible;
                    cb_add_item(cbx_Level1Id, Broadcast);
                    cb_del_item(cbx_Level2Id, Broadcast);
                    cb_del_item(cbx_Level3Id, Broadcast);
                    deviceLevel = 1;
                    if (cbx_Level1Id.SelectionBoxItem.ToString() == "广播")
                    {
                        setBroadCastLevelsId();
                    }
                    else
                    {
                        // For example, level-1 index 0 and level-2 index 0 give level1Id 0 + 1 + 3
                        // = 4 and level2Id 0 + 1 + 1 = 2 with the default offsets.
                        level1Id = cbx_Level1Id.SelectedIndex + 1 + offset_Level1Id;
                        level2Id = cbx_Level2Id.SelectedIndex + 1 + offset_Level2Id;//hack
                    }
                    // Only level-1 types switch the global tunnel ID. Balance is checked before
                    // temperature, and any other type gets the normal ID.
                    if (cbx_DeviceType.SelectedItem.ToString().IndexOf("均衡") >= 0 || cbx_DeviceType.SelectedItem.ToString().IndexOf("Balance") >= 0)
                    {
                        CAN_ID.TUNNEL_TXRX = CAN_ID.TUNNEL_TXRX_BALANCE;
                    }
                    else if (cbx_DeviceType.SelectedItem.ToString().IndexOf("温度") >= 0 || cbx_DeviceType.SelectedItem.ToString().IndexOf("Temp") >= 0)
                    {
                        CAN_ID.TUNNEL_TXRX = CAN_ID.TUNNEL_TXRX_TEMP;
                    }
                    else
                    {
                        CAN_ID.TUNNEL_TXRX = CAN_ID.TUNNEL_TXRX_NORMAL;
                    }
                    break;
            }
        }

        /// <summary>
        /// Picking Broadcast locks the other level combos, enables the count box and sets
        /// broadcastLevel 3. Any other choice, including a null selection after an item is removed,
        /// goes back to single-board addressing.
        /// </summary>
        void cbx_Level3Id_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbx_Level3Id.SelectedItem != null && cbx_Level3Id.SelectedItem.ToString() == "广播")
            {
                cbx_Level1Id.IsEnabled = cbx_Level2Id.IsEnabled = false;
                cbx_Level3Id.IsEnabled = true;
                tb_BroadcastNum.IsEnabled = true;
                tb_BroadcastNum.Focus();
                setBroadCastLevelsId();
                broadcastLevel = 3;
            }
            else
            {
                set_L1L2L3ID(devLevel[1]);
            }
        }

        /// <summary>
        /// Same as the level-3 handler, but broadcastLevel is 2 and only the level-2 combo stays
        /// enabled.
        /// </summary>
        void cbx_Level2Id_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbx_Level2Id.SelectedItem != null && cbx_Level2Id.SelectedItem.ToString() == "广播")
            {
                cbx_Level1Id.IsEnabled = cbx_Level3Id.IsEnabled = false;
                cbx_Level2Id.IsEnabled = true;
                tb_BroadcastNum.IsEnabled = true;
                tb_BroadcastNum.Focus();
                setBroadCastLevelsId();
                broadcastLevel = 2;
            }
            else
            {
                set_L1L2L3ID(devLevel[1]);
            }
        }

        /// <summary>
        /// Same pattern, with broadcastLevel 1 and only the level-1 combo enabled.
        /// </summary>
        void cbx_Level1Id_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbx_Level1Id.SelectedItem != null && cbx_Level1Id.SelectedItem.ToString() == "广播")
            {
                cbx_Level1Id.IsEnabled = true;
                cbx_Level2Id.IsEnabled = cbx_Level3Id.IsEnabled = false;
                tb_BroadcastNum.IsEnabled = true;
                tb_BroadcastNum.Focus();
                setBroadCastLevelsId();
                broadcastLevel = 1;
            }
            else
            {
                set_L1L2L3ID(devLevel[1]);
            }
        }

        /// <summary>
        /// Unlocks all the combos, turns broadcast off and rebuilds the IDs from the indexes. For
        /// example, devLevel "2" with level-2 index 1 and level-3 index 0 gives level1Id 0x1F,
        /// level2Id 1 + 1 + 1 = 3 and level3Id 0 + 1 + 0 = 1.
        /// </summary>
        void set_L1L2L3ID(string devLevel)
        {
            cbx_DeviceType.IsEnabled = true;
            cbx_Level1Id.IsEnabled = true;
            cbx_Level2Id.IsEnabled = true;
            cbx_Level3Id.IsEnabled = true;
            tb_BroadcastNum.IsEnabled = false;
            broadcastLevel = 7;

            level3Id = cbx_Level3Id.SelectedIndex + 1 + offset_Level3Id;
            switch (devLevel)
            {
                case "1":
                    level1Id = cbx_Level1Id.SelectedIndex + 1 + offset_Level1Id;
                    level2Id = cbx_Level2Id.SelectedIndex + 1 + offset_Level2Id;
                    break;
                case "2":
                    level1Id = 0x1f;
                    level2Id = cbx_Level2Id.SelectedIndex + 1 + offset_Level2Id;
                    break;
                case "3":
                    level1Id = 0x1f;
                    level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
                    break;
                default:
                    level1Id = 0x1f;
                    level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
                    break;
            }
        }

        /// <summary>
        /// level1Id comes from the broadcast table for the current device type, and both lower IDs
        /// become 15. broadcastLevel is left for the caller to set.
        /// </summary>
        void setBroadCastLevelsId()
        {
            level1Id = broadcastType[cbx_DeviceType.SelectedIndex];
            level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
            level3Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
        }

    }


}
