/*
 * Backs a super-administrator page that groups several maintenance tools: editing master-unit
 * counts and slave checkboxes in an INI file, choosing the customer and software folders saved in
 * Software.ini, pruning files and folders, syncing DB.ini between software folders that share a
 * DbVersion, sending a repeated rescue CAN frame, building and decoding CANRBUS IDs, and sending
 * stored debug commands. Most tools read or write INI keys through SL and reach the hardware
 * through the shared Communication instance in comm. The DB sync and CANRBUS sections share
 * total_dirs, which only cbx_DB_Version_Loaded fills, so their lists depend on that handler having
 * run. Rescue state lives in static fields of Communication, reached here through static
 * properties.
 */
using BMSTool.Communication;
using BMSTool.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.IO;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Diagnostics;

namespace BMSTool.UI
{
    public partial class SuperAdmin : UserControl
    {
        /// <summary>
        /// Static, so all instances share the field; each constructor overwrites it with a new
        /// timer wired to its own Send_Rescue_Command, and the checkbox handlers of any instance
        /// start or stop whichever timer was made last.
        /// </summary>
        public static System.Windows.Threading.DispatcherTimer sending_timer;     // 救援指令发送定时器
        /// <summary>
        /// Chosen anew by Send_DebugCmd on each call from MainWindow.uart_flag; it starts at 0 and
        /// is only read in that same method.
        /// </summary>
        private COMM_PORT_TYPE m_Port = 0;      // 最终通信候选Port

        /// <summary>
        /// All CAN, tunnel, rescue-queue and debug-command traffic from this page goes through this
        /// one shared object.
        /// </summary>
        private Communication.Communication comm = Communication.Communication.GetInstance;         // 通信单例

        #region 救援相关变量&结构体
        /// <summary>
        /// Forwards to a static field on Communication, so this page and any other code using
        /// Communication see one flag; while it is true, Send_Rescue_Command queues the rescue
        /// frame on every tick.
        /// </summary>
        public static bool RESCUE_COMMAND_FLAG { get { return Communication.Communication.RESCUE_COMMAND_FLAG; } set { Communication.Communication.RESCUE_COMMAND_FLAG = value; } }
        /// <summary>
        /// Laid out for marshalling as a 4-byte unsigned ID followed by a fixed 4-byte array, 8
        /// bytes in all; calculateAddr_Click overlays it on the first bytes of a tunnelled message
        /// to read the CAN ID.
        /// </summary>
        public struct R_TUNNEL_CANMSG
        {
            public uint canId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
            public byte[] data;
        }
        /// <summary>
        /// Forwarded to Communication like RESCUE_COMMAND_FLAG; Send_Rescue_Command clears it after
        /// reporting.
        /// </summary>
        public static bool RESCUE_RESULT { get { return Communication.Communication.RESCUE_RESULT; } set { Communication.Communication.RESCUE_RESULT = value; } }
        /// <summary>
        /// Set true by the debug load, save and Enable_Debug handlers; nothing in this class sets
        /// it back to false.
        /// </summary>
        public static bool IS_SUPER_ADMIN_PAGE = false;
        #endregion

        #region 页面初始化
        public SuperAdmin()
        {
            InitializeComponent();
            // Ticks of a DispatcherTimer run on the UI thread, so the real rate is bounded by how
            // fast the dispatcher reaches them; the timer is only started by
            // cb_Rescue_Command_Checked.
            sending_timer = new System.Windows.Threading.DispatcherTimer();
            sending_timer.Tick += new EventHandler(Send_Rescue_Command);
            sending_timer.Interval = TimeSpan.FromMilliseconds(1);
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Only this software variant relabels the count group and column hint to BCU wording;
            // other variants keep the labels from the markup.
            if (G.SOFTWARE == "BACK_UP_POWER_2")
            {
                amountConfig.Header = "主控数量、电压数量、温度数量";
                serialNum.Content = "BCU序号    电压数#温度数#均衡数量#均衡温度数量";
            }
        }
        #endregion

        #region 主控上位机配置
        /// <summary>
        /// Field initializer, so the path is fixed from G.SOFTWARE_DIR when the control is
        /// constructed.
        /// </summary>
        private string master_path = G.SOFTWARE_DIR + "Master_Config_Value.ini";

        /// <summary>
        /// Reads the unit count, then for units 1..N builds one ID line and one line of four values
        /// joined by '#', the same format Master_Config_Save parses back.
        /// </summary>
        private void Master_Config_Load(object sender, RoutedEventArgs e)
        {
            // The INI only exists once the software has been set up in master mode, so without it
            // nothing is loaded.
            if (!File.Exists(master_path))
            {
                MessageBox.Show("使用之前请先把软件配置到主控模式");
                return;
            }

            string unit_prefix = "BMU";
            int unit_num = 1;
            if (G.SOFTWARE == "BACK_UP_POWER_2")
            {
                unit_num = int.Parse(SL.load_string("BcuNumber", master_path));
                unit_prefix = "BCU";
            }
            else
            {
                unit_num = int.Parse(SL.load_string("BmuNumber", master_path));
            }

            string id_text = "";
            string number_text = "";
            // Example: a count of 2 gives an ID text of "BMU1\r\nBMU2" and value lines such as
            // "16#4#2#1\r\n12#4#2#1"; Trim then drops only the trailing line break.
            for (int i = 0; i < unit_num; i++)
            {
                string index = (i + 1).ToString();
                id_text += unit_prefix + index + "\r\n";
                number_text += SL.load_string("CellNumber" + index, master_path) + "#"
                             + SL.load_string("TempNumber" + index, master_path) + "#"
                             + SL.load_string("BalanceNumber" + index, master_path) + "#"
                             + SL.load_string("BalanceTempNumber" + index, master_path) + "\r\n";
            }
            tb_Bmu_Id.Text = id_text.Trim();
            tb_Cell_Temp_Number.Text = number_text.Trim();

            // Each checkbox is read under its own key in the same INI, matching the SL.save_ctrl
            // calls in Master_Config_Save.
            SL.load_ctrl(chk_Slave_Cell, master_path);
            SL.load_ctrl(chk_Slave_Temp, master_path);
            SL.load_ctrl(chk_Slave_Connection, master_path);
            SL.load_ctrl(chk_Slave_Balance, master_path);
            SL.load_ctrl(chk_Slave_Pole_Temp, master_path);
            SL.load_ctrl(chk_Slave_Version, master_path);
            MessageBox.Show("导入完成");
        }

        /// <summary>
        /// Parses the text box line by line: the number of lines becomes the unit count and the
        /// four '#' fields of line i are stored under keys with suffix i+1.
        /// </summary>
        private void Master_Config_Save(object sender, RoutedEventArgs e)
        {
            bool b_result = true;

            // 每行: 电压数#温度数#均衡数量#均衡温度数量
            string[] lines = tb_Cell_Temp_Number.Text.Trim().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (G.SOFTWARE == "BACK_UP_POWER_2")
            {
                // The count is written before any line is checked, so a bad line still leaves the
                // new count and every line before it in the file.
                SL.save_string("BcuNumber", lines.Length.ToString(), master_path);
            }
            else
            {
                SL.save_string("BmuNumber", lines.Length.ToString(), master_path);
            }

            // The loop stops at the first line whose field count is not four.
            for (int i = 0; b_result && i < lines.Length; i++)
            {
                // Trim removes the '\r' left by splitting on '\n'; with RemoveEmptyEntries an
                // empty field such as "16##2#1" yields three fields and fails the save.
                string[] numbers = lines[i].Trim().Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                if (numbers.Length != 4)
                {
                    b_result = false;
                }
                else
                {
                    string index = (i + 1).ToString();
                    SL.save_string("CellNumber" + index, numbers[0], master_path);
                    SL.save_string("TempNumber" + index, numbers[1], master_path);
                    SL.save_string("BalanceNumber" + index, numbers[2], master_path);
                    SL.save_string("BalanceTempNumber" + index, numbers[3], master_path);
                }
            }

            // Checkbox states are stored only when every line parsed.
            if (b_result)
            {
                SL.save_ctrl(chk_Slave_Cell, master_path);
                SL.save_ctrl(chk_Slave_Temp, master_path);
                SL.save_ctrl(chk_Slave_Connection, master_path);
                SL.save_ctrl(chk_Slave_Balance, master_path);
                SL.save_ctrl(chk_Slave_Pole_Temp, master_path);
                SL.save_ctrl(chk_Slave_Version, master_path);
            }

            if (b_result)
            {
                MessageBox.Show("已经保存主控上位机配置信息");
            }
            else
            {
                MessageBox.Show("解析过程中出现问题，保存失败");
            }
        }
        #endregion

        #region 软件配置
        /// <summary>
        /// Fills the customer combo from folder names under G.CFG_DIR, selecting G.CUSTOMER or the
        /// first entry when none matches, then fills the software combo from that customer's
        /// subfolders the same way against G.SOFTWARE.
        /// </summary>
        private void Load_SoftwareList(object sender, RoutedEventArgs e)
        {
            // 客户列表
            cbx_CustomerList.Items.Clear();
            // G.CFG_DIR is used as a plain string prefix throughout, so it must end with a path
            // separator for these joined paths to resolve.
            DirectoryInfo[] customer_dirs = new DirectoryInfo(G.CFG_DIR).GetDirectories();
            for (int i = 0; i < customer_dirs.Length; i++)
            {
                cbx_CustomerList.Items.Add(customer_dirs[i].Name);
            }
            // Defaulting to 0 means an unmatched setting silently selects the first folder.
            int customer_index = 0;
            for (int i = 0; i < cbx_CustomerList.Items.Count; i++)
            {
                if (cbx_CustomerList.Items[i].ToString() == G.CUSTOMER)
                {
                    customer_index = i;
                    break;
                }
            }
            cbx_CustomerList.SelectedIndex = customer_index;

            // 软件列表
            cbx_SoftwareList.Items.Clear();
            // SelectedItem is the folder-name string added above, so this joins to G.CFG_DIR plus
            // that name.
            DirectoryInfo[] software_dirs = new DirectoryInfo(string.Concat(G.CFG_DIR, cbx_CustomerList.SelectedItem)).GetDirectories();
            for (int i = 0; i < software_dirs.Length; i++)
            {
                // Items here are DirectoryInfo objects, not strings; the match below and
                // Save_SoftwareConfig both use their ToString value.
                cbx_SoftwareList.Items.Add(software_dirs[i]);
            }
            int software_index = 0;
            for (int i = 0; i < cbx_SoftwareList.Items.Count; i++)
            {
                if (cbx_SoftwareList.Items[i].ToString() == G.SOFTWARE)
                {
                    software_index = i;
                    break;
                }
            }
            cbx_SoftwareList.SelectedIndex = software_index;
        }

        /// <summary>
        /// Rebuilds the software list for the newly selected customer, preferring G.SOFTWARE as
        /// Load_SoftwareList does.
        /// </summary>
        private void Change_Customer(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the customer list leaves no selected item, and there is then no folder to
            // list.
            if (cbx_CustomerList.SelectedItem == null) return;

            cbx_SoftwareList.Items.Clear();
            DirectoryInfo[] software_dirs = new DirectoryInfo(string.Concat(G.CFG_DIR, cbx_CustomerList.SelectedItem)).GetDirectories();
            for (int i = 0; i < software_dirs.Length; i++)
            {
                cbx_SoftwareList.Items.Add(software_dirs[i]);
            }
            int software_index = 0;
            for (int i = 0; i < cbx_SoftwareList.Items.Count; i++)
            {
                if (cbx_SoftwareList.Items[i].ToString() == G.SOFTWARE)
                {
                    software_index = i;
                    break;
                }
            }
            cbx_SoftwareList.SelectedIndex = software_index;
        }

        /// <summary>
        /// Stores the chosen customer and software names in Software.ini; the running program keeps
        /// its current G values, while btn_DeleteDocument_Click reads these saved names.
        /// </summary>
        private void Save_SoftwareConfig(object sender, RoutedEventArgs e)
        {
            if (cbx_CustomerList.SelectedIndex == -1 || cbx_SoftwareList.SelectedIndex == -1) return;

            string software_file = G.CFG_DIR + "Software.ini";
            SL.save_string("Customer", cbx_CustomerList.SelectedItem.ToString(), software_file);
            SL.save_string("Software", cbx_SoftwareList.SelectedItem.ToString(), software_file);
            MessageBox.Show("重启软件后生效");
        }

        private void Set_TTE_Temp(object sender, RoutedEventArgs e)
        {
            try
            {
                // The slave ID is read as hex, so "1A" gives 26; the temperature is a decimal. Any
                // parse or send failure lands in the catch and shows the same message.
                byte slave_id = Convert.ToByte(tb_TTE_Temp_Id.Text.Trim(), 16);
                decimal temp_value = decimal.Parse(tb_TTE_Temp_Value.Text.Trim());
                comm.TTE_Slave_Temp(slave_id, temp_value, 3065);
            }
            catch
            {
                MessageBox.Show("请输入有效数字");
            }
        }
        #endregion

        #region 删除多余文件
        /// <summary>
        /// The two radio buttons are kept mutually exclusive by hand, each clearing the other when
        /// checked.
        /// </summary>
        private void rdbtn_OnlySelectedSoft_Checked(object sender, RoutedEventArgs e)
        {
            rdbtn_CustomerCatalog.IsChecked = false;
        }

        private void rdbtn_CustomerCatalog_Checked(object sender, RoutedEventArgs e)
        {
            rdbtn_OnlySelectedSoft.IsChecked = false;
        }

        /// <summary>
        /// Snapshots the file and folder lists before asking for confirmation, then deletes in
        /// order: log and language folders, loose files, other customer folders and, optionally,
        /// other software folders. Deletions already done stay done if a later step fails.
        /// </summary>
        private void btn_DeleteDocument_Click(object sender, RoutedEventArgs e)
        {
            string cur_dir = Environment.CurrentDirectory;
            // The customer and software kept are the ones saved in Software.ini, which can differ
            // from the running G.CUSTOMER and G.SOFTWARE until a restart.
            string customer = SL.load_string("Customer", G.CFG_DIR + "Software.ini");
            string software = SL.load_string("Software", G.CFG_DIR + "Software.ini");
            string log_dir = cur_dir + "\\LogFile";
            string lang_dir = cur_dir + "\\zh-Hans";
            string[] files = Directory.GetFiles(cur_dir);
            string[] customer_dirs = Directory.GetDirectories(G.CFG_DIR);
            string[] software_dirs = Directory.GetDirectories(G.CFG_DIR + customer);

            if (MessageBox.Show("删除多余文件，并将保留" + software + "及其相关文件，请确认！", "信息", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) != MessageBoxResult.Yes)
            {
                return;
            }

            if (Directory.Exists(log_dir))
            {
                Directory.Delete(log_dir, true);
            }
            if (Directory.Exists(lang_dir))
            {
                Directory.Delete(lang_dir, true);
            }

            try
            {
                foreach (string file in files)
                {
                    // A file is kept only when its full path equals one of these six strings
                    // exactly, letter case included.
                    if (file != cur_dir + "\\BMSTool.exe" && file != cur_dir + "\\ControlCAN.dll" && file != cur_dir + "\\Interop.Microsoft.Office.Interop.Excel.dll"
                        && file != cur_dir + "\\SharpConfig.dll" && file != cur_dir + "\\Crc.dll" && file != cur_dir + "\\SeednKey.dll")
                    {
                        File.Delete(file);
                    }
                    // 非UDS软件不需要校验相关库
                    if (software != "UDS" && (file == cur_dir + "\\Crc.dll" || file == cur_dir + "\\SeednKey.dll"))
                    {
                        // Crc.dll and SeednKey.dll pass the first test, so this second test is
                        // what removes them when the saved software is not UDS.
                        File.Delete(file);
                    }
                }
            }
            catch
            {
                // The first file that fails to delete ends the loop; the customer and software
                // folders are then left untouched.
                MessageBox.Show("请关闭Visual Studio后再尝试删除！", "错误", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // 只保留当前客户目录
            foreach (string dir in customer_dirs)
            {
                // GetDirectories returns the given path joined with each name, so the kept folder
                // matches only when spelled exactly as G.CFG_DIR plus the customer name.
                if (dir != G.CFG_DIR + customer)
                {
                    Directory.Delete(dir, true);
                }
            }

            // 只保留当前软件目录
            if (rdbtn_CustomerCatalog.IsChecked != true && rdbtn_OnlySelectedSoft.IsChecked == true)
            {
                // Runs only when just the selected software is to be kept; with the
                // customer-catalog option every software folder of that customer stays.
                foreach (string dir in software_dirs)
                {
                    if (dir != G.CFG_DIR + customer + "\\" + software)
                    {
                        Directory.Delete(dir, true);
                    }
                }
            }
            MessageBox.Show("删除完成！", "信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        #endregion

        #region DB同步
        /// <summary>
        /// Read once when the control is built, so customer folders added or removed later are not
        /// seen until a new instance is made.
        /// </summary>
        private string[] config_dirs = Directory.GetDirectories(G.CFG_DIR);
        /// <summary>
        /// Every software folder under every customer, filled by cbx_DB_Version_Loaded; the DB
        /// sync, edit and CANRBUS version handlers all read it.
        /// </summary>
        private List<string> total_dirs = new List<string>();

        /// <summary>
        /// Lists each distinct non-empty DbVersion from the software folders' Config.ini, selecting
        /// G.DB when present; total_dirs and the combo are cleared first, so running it again
        /// rebuilds rather than appends.
        /// </summary>
        private void cbx_DB_Version_Loaded(object sender, RoutedEventArgs e)
        {
            cbx_DB_Version.Items.Clear();
            total_dirs.Clear();
            foreach (string customer_dir in config_dirs)
            {
                foreach (string software_dir in Directory.GetDirectories(customer_dir))
                {
                    total_dirs.Add(software_dir);
                }
            }

            for (int i = 0; i < total_dirs.Count(); i++)
            {
                string db_version = SL.load_string("DbVersion", total_dirs[i] + "\\Config.ini");
                if (db_version != string.Empty && !cbx_DB_Version.Items.Contains(db_version))
                {
                    cbx_DB_Version.Items.Add(db_version);
                    if (db_version == G.DB)
                    {
                        cbx_DB_Version.SelectedItem = db_version;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the second combo with the last path segment of each software folder whose
        /// DbVersion equals the selection; the same name appears twice if two customers each have a
        /// folder of that name.
        /// </summary>
        private void cbx_DB_Version_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbx_DB_Version.SelectedIndex == -1) return;

            string selected_version = cbx_DB_Version.SelectedItem.ToString();
            cbx_Same_DB_Soft.Items.Clear();
            for (int i = 0; i < total_dirs.Count(); i++)
            {
                string db_version = SL.load_string("DbVersion", total_dirs[i] + "\\Config.ini");
                if (db_version == selected_version)
                {
                    // Splitting on the backslash and taking the last part gives the folder name,
                    // so "...\CustA\SoftX" gives "SoftX".
                    string[] path_parts = total_dirs[i].Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                    cbx_Same_DB_Soft.Items.Add(path_parts[path_parts.Length - 1]);
                }
            }
            if (cbx_Same_DB_Soft.Items.Count > 0)
            {
                cbx_Same_DB_Soft.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Opens DB.ini of the matching software folder with Process.Start, which hands the file to
        /// the shell's associated program; a missing selection or file shows up as the exception
        /// text in a message box.
        /// </summary>
        private void btn_Edit_DB_Click(object sender, RoutedEventArgs e)
        {
            string software_dir = "";
            try
            {
                foreach (string dir in total_dirs)
                {
                    string[] path_parts = dir.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                    // The first folder with the selected name and the selected DB version is used.
                    if (cbx_Same_DB_Soft.SelectedItem.ToString() == path_parts[path_parts.Length - 1] && SL.load_string("DbVersion", dir + "\\Config.ini") == cbx_DB_Version.SelectedItem.ToString())
                    {
                        software_dir = dir;
                        break;
                    }
                }
                Process.Start(software_dir + "\\DB.ini");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Collects every folder whose name is listed and whose DbVersion matches, then after
        /// confirmation overwrites each one's DB.ini with the source folder's copy.
        /// </summary>
        private void btn_Syn_Same_DB_Click(object sender, RoutedEventArgs e)
        {
            List<string> same_db_dirs = new List<string>();
            string source_dir = "";
            try
            {
                for (int i = 0; i < total_dirs.Count(); i++)
                {
                    string[] path_parts = total_dirs[i].Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                    if (cbx_Same_DB_Soft.Items.Contains(path_parts[path_parts.Length - 1]) && SL.load_string("DbVersion", total_dirs[i] + "\\Config.ini") == cbx_DB_Version.SelectedItem.ToString())
                    {
                        same_db_dirs.Add(total_dirs[i]);
                        if (cbx_Same_DB_Soft.SelectedItem.ToString() == path_parts[path_parts.Length - 1])
                        {
                            // With duplicate names the source ends up as the last matching folder,
                            // and every folder of the selected DB version whose name is in the list is a target.
                            source_dir = total_dirs[i];
                        }
                    }
                }

                if (MessageBox.Show("将用选中的DB文件：" + source_dir + "\\DB.ini\n覆盖相同类型的DB，请确认！", "信息", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    for (int i = 0; i < same_db_dirs.Count(); i++)
                    {
                        // The source folder is skipped so it is not copied onto itself; a failing
                        // copy ends the loop, leaving earlier targets already overwritten.
                        if (source_dir != same_db_dirs[i])
                        {
                            File.Copy(source_dir + "\\DB.ini", same_db_dirs[i] + "\\DB.ini", true);
                        }
                    }
                    MessageBox.Show("同步完成！", "信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 救援
        /// <summary>
        /// Starts the rescue frame stream and turns off periodic queries through both the G flag
        /// and comm.SendQuery.
        /// </summary>
        private void cb_Rescue_Command_Checked(object sender, RoutedEventArgs e)
        {
            sending_timer.Start();
            RESCUE_COMMAND_FLAG = true;
            G.SEND_QUERY_FLAG = false;
            comm.SendQuery = false;
        }

        /// <summary>
        /// Reverses the Checked handler: stops the timer, clears the flag and turns queries back
        /// on.
        /// </summary>
        private void cb_Rescue_Command_Unchecked(object sender, RoutedEventArgs e)
        {
            sending_timer.Stop();
            RESCUE_COMMAND_FLAG = false;
            G.SEND_QUERY_FLAG = true;
            comm.SendQuery = true;
        }

        /// <summary>
        /// On each tick while the flag is set, queues one 8-byte frame with ID 0x7FF to the config
        /// transmit FIFO; once the flag is false, the handler unchecks the box, whose Unchecked
        /// handler stops the timer and restores queries.
        /// </summary>
        private void Send_Rescue_Command(object sender, EventArgs e)
        {
            if (RESCUE_COMMAND_FLAG)
            {
                // "Update!"
                byte[] rescue_data = new byte[] { 85, 112, 100, 97, 116, 101, 33, 0 };
                CAN_MSG rescue_msg = new CAN_MSG(0x7FF, 0, 1, (byte)rescue_data.Length, rescue_data);
                comm.AddMsg_To_CanTxCfgFifo(rescue_msg);
            }
            else
            {
                // Unchecking here is what stops the timer when the flag was cleared elsewhere,
                // since this handler never calls Stop itself.
                cb_Rescue_Command.IsChecked = false;
                if (RESCUE_RESULT)
                {
                    // Cleared first so the success message is shown once per result.
                    RESCUE_RESULT = false;
                    MessageBoxMultiThread.Show("成功挽救！", "信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }
        #endregion

        #region CANRBUS报文
        /// <summary>
        /// With either the ID or the data box empty, builds the frame from the device, mode,
        /// cluster, address and value fields; otherwise sends the typed hex ID and data as entered.
        /// Any parse or send error shows the generic message.
        /// </summary>
        private void CANRBUS_Send_Click(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.PreCheck(3)) return;

            try
            {
                CAN_MSG can_msg = new CAN_MSG();
                // Tunnel mode follows the checkbox, with the same frame-format argument 1 that
                // PreCheck passes through frame_format_flag.
                comm.EnableTunnel(tunnelCheck.IsChecked.Value, 1);
                if (IdContent.Text == "" || msgContent.Text == "")
                {
                    // 根据参数生成报文
                    comm.EnableTunnel(tunnelCheck.IsChecked.Value, 1);
                    uint dev_id = Convert.ToUInt32(deviceID.Text);
                    // Combo index 1 maps to mode 1 and every other index, including -1, to mode 3;
                    // calculateAddr_Click maps modes 1 or 2 back to index 1 and 3 or 4 to index 0.
                    uint cmd_mode = (uint)(cmdMode.SelectedIndex == 1 ? 1 : 3);
                    // Cluster and address are parsed as hex, the device ID as decimal.
                    uint cluster = Convert.ToUInt32(clusterSelect.Text, 16);
                    uint addr = Convert.ToUInt32(address.Text, 16);
                    // The value field is hex, as createMsg and calculateAddr use it.
                    short db_value = Convert.ToInt16(dbValue.Text, 16);
                    can_msg = comm.CANRBUS_Create_Msg(dev_id, cmd_mode, cluster, addr, db_value);
                    comm.Send_Msg(can_msg);
                }
                else
                {
                    // 直接发送输入的报文
                    byte[] msg_data = CONFIG_FILE.msgStrTransferToByteData(msgContent.Text);
                    // The data string becomes bytes through CONFIG_FILE.msgStrTransferToByteData,
                    // and the length byte is simply the byte count.
                    can_msg.ID = Convert.ToUInt32(IdContent.Text, 16);
                    can_msg.ByteData = msg_data;
                    can_msg.DataLen = (byte)msg_data.Length;
                    comm.CANRBUS_SendMsg(can_msg.ID, can_msg.ByteData, can_msg.DataLen);
                }
            }
            catch
            {
                MessageBox.Show("请输入有效字符！");
            }
        }

        /// <summary>
        /// Builds the same message as the send path but only displays it, ID and data in hex, so it
        /// can be edited and then sent through the direct path.
        /// </summary>
        private void createMsg_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                comm.EnableTunnel(tunnelCheck.IsChecked.Value, 1);
                uint dev_id = Convert.ToUInt32(deviceID.Text);
                uint cmd_mode = (uint)(cmdMode.SelectedIndex == 1 ? 1 : 3);
                uint cluster = Convert.ToUInt32(clusterSelect.Text, 16);
                uint addr = Convert.ToUInt32(address.Text, 16);
                short db_value = Convert.ToInt16(dbValue.Text, 16);
                CAN_MSG can_msg = comm.CANRBUS_Create_Msg(dev_id, cmd_mode, cluster, addr, db_value);

                // 数据补足16位
                string data_str = can_msg.Data.ToString("X").PadLeft(16, '0');
                IdContent.Text = can_msg.ID.ToString("X");
                msgContent.Text = data_str;
            }
            catch
            {
                MessageBox.Show("请输入有效字符！");
            }
        }

        /// <summary>
        /// Works backwards from a typed ID and data string to the parameter fields, filling
        /// cluster, mode, device ID, address and value.
        /// </summary>
        private void calculateAddr_Click(object sender, RoutedEventArgs e)
        {
            // Each byte takes two hex characters, so an odd length is rejected before parsing.
            if (msgContent.Text.Length % 2 != 0)
            {
                MessageBox.Show("请输入有效字符！");
                return;
            }

            try
            {
                // 数据补足16位
                string msg_str = msgContent.Text.PadRight(16, '0');
                byte[] msg_data = CONFIG_FILE.msgStrTransferToByteData(msg_str);

                CAN_MSG can_msg = new CAN_MSG();
                // The tunnel branch needs more than 4 bytes; with 4 or fewer, or with the tunnel
                // off, the ID comes from IdContent instead.
                if (tunnelCheck.IsChecked.Value && msg_data.Length > 4)
                {
                    // 透传: 前4字节为CAN ID
                    R_TUNNEL_CANMSG tunnel_msg = (R_TUNNEL_CANMSG)StructAndByteHandle.ByteToStruct(msg_data, typeof(R_TUNNEL_CANMSG));
                    can_msg.ID = tunnel_msg.canId;
                    // With 8 bytes, DataLen is 4 and bytes 4 to 7 move to the front; the array
                    // keeps its full length, so its last 4 entries stay zero.
                    can_msg.DataLen = (byte)(msg_data.Length - 4);
                    can_msg.ByteData = new byte[msg_data.Length];
                    Array.Copy(msg_data, 4, can_msg.ByteData, 0, can_msg.DataLen);
                }
                else
                {
                    can_msg.ID = Convert.ToUInt32(IdContent.Text, 16);
                    can_msg.ByteData = msg_data;
                    can_msg.DataLen = (byte)msg_data.Length;
                }

                // Cluster, address, device ID and mode are all fields of the same ID; the cluster
                // and address masks depend on the version chosen in msg_DB_Version.
                uint cluster = Get_Cluster_From_CanId(can_msg.ID);
                clusterSelect.Text = "0x" + cluster.ToString("X");

                uint cmd_mode = comm.Get_CmdMode_From_CanId(can_msg.ID);
                // Modes other than 1 to 4 leave the combo as it was.
                if (cmd_mode == 1 || cmd_mode == 2)
                {
                    cmdMode.SelectedIndex = 1;
                }
                else if (cmd_mode == 3 || cmd_mode == 4)
                {
                    cmdMode.SelectedIndex = 0;
                }

                uint dev_id = comm.Get_DevId_From_CanId(can_msg.ID);
                deviceID.Text = dev_id.ToString("X");

                uint addr = R_Addr(can_msg.ID);
                address.Text = addr.ToString("X");

                // The value is the first two payload bytes, big-endian (CANRBUS_Create_Msg), shown in hex.
                dbValue.Text = ((can_msg.ByteData[0] << 8) | can_msg.ByteData[1]).ToString("X");
            }
            catch
            {
                MessageBox.Show("请输入有效字符！");
            }
        }

        /// <summary>
        /// Same scan as cbx_DB_Version_Loaded but without clearing; it relies on total_dirs having
        /// been filled there first, otherwise the list stays empty. The Contains check keeps repeat
        /// loads from adding duplicates.
        /// </summary>
        private void msg_DB_Version_Loaded(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < total_dirs.Count(); i++)
            {
                string db_version = SL.load_string("DbVersion", total_dirs[i] + "\\Config.ini");
                if (db_version != string.Empty && !msg_DB_Version.Items.Contains(db_version))
                {
                    msg_DB_Version.Items.Add(db_version);
                    if (db_version == G.DB)
                    {
                        msg_DB_Version.SelectedItem = db_version;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the ID bits in place rather than shifting them: mask 0xF800 for the V36 versions,
        /// 0xF000 otherwise. Example: 0xA845 gives 0xA800 for V36 and 0xA000 otherwise.
        /// </summary>
        private uint Get_Cluster_From_CanId(uint can_id)
        {
            uint cluster = 0;
            // Throws when no DB version is selected; calculateAddr_Click catches that as invalid
            // input.
            string db_version = msg_DB_Version.SelectedItem.ToString();
            if (db_version == "AUTO_MAIN_V36" || db_version == "AUTO_SLAVE_V36")
            {
                cluster = can_id & 0xF800;
            }
            else
            {
                cluster = can_id & 0xF000;
            }
            return cluster;
        }

        /// <summary>
        /// Keeps the low 11 bits for the V36 versions and the low 12 otherwise. Example: 0xAB45
        /// gives 0x345 for V36 and 0xB45 otherwise.
        /// </summary>
        private uint R_Addr(uint can_id)
        {
            uint addr = 0;
            string db_version = msg_DB_Version.SelectedItem.ToString();
            if (db_version == "AUTO_MAIN_V36" || db_version == "AUTO_SLAVE_V36")
            {
                addr = can_id & 0x7FF;
            }
            else
            {
                addr = can_id & 0xFFF;
            }
            return addr;
        }
        #endregion

        #region Debug
        /// <summary>
        /// Both load and save join these as G.CFG_DIR + "Bmser\" + "Admin\" + "DebugCmd.ini".
        /// </summary>
        string debug_file_name = "Admin\\";
        string debug_config_file_path = "Bmser\\";
        /// <summary>
        /// Passed with frame_format_flag to comm.EnableTunnel in PreCheck before every debug
        /// command.
        /// </summary>
        bool tunnel_flag = true;        // 是否开启透传模式
        byte frame_format_flag = 1;    // 0-标准帧 1-扩展帧
                                        // 1级ID(id1的范围; 2级ID(id2)的范围;  3级ID的范围; 设备等级; 广播等级
        int level1Id = 31, level2Id = 2, level3Id = 1, devLevel = 3, broadcastLevel = 7;

        /// <summary>
        /// Fills the description and command boxes from DebugCmd.ini: entry 0 goes to
        /// depictContent0 and strContent0, and entry i to child i of the StackPanels holding those
        /// boxes, so child order must match entry order.
        /// </summary>
        private void Load_Config_Debug(object sender, RoutedEventArgs e)
        {
            IS_SUPER_ADMIN_PAGE = true;
            string config_file_path = G.CFG_DIR + debug_config_file_path + debug_file_name + "DebugCmd.ini";
            List<Parameter> param_list = CONFIG_FILE.ParamFile_To_ParamList(config_file_path);

            int param_len = param_list.Count();
            // Starts at 1 because entry 0 is written through the named boxes; a file with fewer
            // than two entries skips the loop and changes no box.
            for (byte index = 1; index < param_len; index++)
            {
                // 指令描述区域
                TextBox tb_depict = (TextBox)(this.FindName("depictContent0"));
                tb_depict.Text = param_list[0].Title;
                // 指令内容区域
                TextBox tb_str = (TextBox)(this.FindName("strContent0"));
                tb_str.Text = param_list[0].Value;
                // 指令描述名称
                StackPanel sp_depict = (StackPanel)(tb_depict.Parent);
                (sp_depict.Children[index] as TextBox).Text = param_list[index].Title;
                // 指令内容
                StackPanel sp_str = (StackPanel)(tb_str.Parent);
                (sp_str.Children[index] as TextBox).Text = param_list[index].Value;
            }
            MessageBox.Show("导入完成");
        }
        /// <summary>
        /// Reads the 25 description and command box pairs, pads the file's list with empty entries
        /// up to 25, copies the box text over it and writes the list back; entries past the 25th
        /// are kept as read.
        /// </summary>
        private void Save_Config_Debug(object sender, RoutedEventArgs e)
        {
            bool b_result = true;
            string config_file_path = G.CFG_DIR + debug_config_file_path + debug_file_name + "DebugCmd.ini";

            // 取出配置文件
            List<Parameter> ory_param_list = CONFIG_FILE.ParamFile_To_ParamList(config_file_path);

            // 保存界面内容
            {
                if (b_result)
                {
                    IS_SUPER_ADMIN_PAGE = true;
                    // Matches the named boxes depictContent0 to 24 and strContent0 to 24, the same
                    // set the command buttons below draw from.
                    int sp_num = 25;
                    List<Parameter> cur_param_list = new List<Parameter>();
                    // 取出界面上参数区域的内容
                    for (byte k = 0; k < sp_num; k++)
                    {
                        Parameter sub_cur_param = new Parameter();
                        TextBox tb_depict_name = (TextBox)(this.FindName("depictContent" + k.ToString()));
                        sub_cur_param.Title = tb_depict_name.Text;

                        TextBox tb_str_name = (TextBox)(this.FindName("strContent" + k.ToString()));
                        sub_cur_param.Value = tb_str_name.Text;
                        cur_param_list.Add(sub_cur_param);
                    }
                    // 将界面上显示的值写入配置文件
                    for (byte k = 0; k < sp_num; k++)
                    {
                        // Appends one empty entry exactly when k reaches the end of the list, so a
                        // file with 10 entries grows to 25 and index k is valid in the lines
                        // below.
                        if (ory_param_list.Count() == k)
                        {
                            Parameter sub_cur_param = new Parameter();
                            sub_cur_param.Title = "";
                            sub_cur_param.Value = "";
                            ory_param_list.Add(sub_cur_param);
                        }

                        if (ory_param_list[k].Title != cur_param_list[k].Title)
                        {
                            ory_param_list[k].Title = cur_param_list[k].Title;
                        }
                        if (ory_param_list[k].Value != cur_param_list[k].Value)
                        {
                            ory_param_list[k].Value = cur_param_list[k].Value;
                        }
                    }
                }
            }
            // Success is reported only when the write returns true; a false result shows nothing.
            bool b_res = CONFIG_FILE.ParamList_To_ParamFile(config_file_path, ory_param_list);
            if (b_res)
            {
                MessageBox.Show("已经保存debug命令的配置信息");
            }
        }
        /// <summary>
        /// Allows a debug send only when the CAN_OPEN bit is set in the connection status and no
        /// boot is in progress, then switches the tunnel on with this section's settings; the
        /// message row is picked by G.LANG_ID, row 0 Chinese and row 1 English.
        /// </summary>
        private bool PreCheck(bool b_check_file)
        {
            // 直接透传的时候必须先连接
            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
            {
                string[,] temp;
                temp = new string[2, 1] { { "请先打开CAN！" }, { "Please Open CAN First!" } };
                MessageBox.Show(temp[G.LANG_ID, 0]);
                return false;
            }
            if (comm.boot_info.boot_state == BOOT_STATE.BOOTING)
            {
                MessageBox.Show("正在升级状态");
                return false;
            }
            comm.EnableTunnel(tunnel_flag, frame_format_flag);

            return true;
        }
        /// <summary>
        /// 发送debug命令
        /// </summary>
        /// <param name="cmd">debug命令</param>
        public void Send_DebugCmd(string cmd)
        {
            // 如果已连接则继续
            if (!PreCheck(false)) return;       // 前置条件检查

            // After the checks, sets the ID levels, builds the command with comm.CreatDebugCmd,
            // sends over serial when MainWindow.uart_flag is true and over CAN otherwise, and
            // appends any non-null reply to comm.boot_info.BootRxInfo.
            comm.Set_IdInfo(level1Id,            // 1级ID
                            level2Id,            // 2级ID
                            level3Id,            // 3级ID
                            devLevel,            // 设备等级
                            broadcastLevel);      // 广播等级
            string send_msg = comm.CreatDebugCmd(cmd);
            if (MainWindow.uart_flag == true)
            {
                m_Port = COMM_PORT_TYPE.OVER_SERIAL_PORT;
            }
            else
            {
                m_Port = COMM_PORT_TYPE.OVER_CAN_PORT;
            }
            string res_msg = comm.Send_DebugCmd(send_msg, m_Port, true);
            if (res_msg != null)
                comm.boot_info.BootRxInfo += res_msg; // get res msg
        }
        private void Enable_Debug(object sender, RoutedEventArgs e)
        {
            // Flags the page before sending, as load and save also do; the other command buttons
            // leave the flag as it is.
            IS_SUPER_ADMIN_PAGE = true; // SuperAdmin界面时取出数据方式
            string cmd = strContent0.Text.Trim();
            this.Send_DebugCmd(cmd);
        }
        /// <summary>
        /// Like the buttons around it, sends the trimmed text of its box; an empty box is still
        /// passed on to Send_DebugCmd.
        /// </summary>
        private void Enable_Lucency(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent1.Text.Trim());
        }
        private void Reset_Eeprom(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent2.Text.Trim());
        }
        private void Reset_Bms(object sender, RoutedEventArgs e)
        {
            string cmd = strContent3.Text.Trim();
            this.Send_DebugCmd(cmd);
        }
        private void Read_Version(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent4.Text.Trim());
        }
        private void Clear_Cmd(object sender, RoutedEventArgs e)
        {
            // Clears box 5 and focuses it, unlike the neighbouring buttons, which send their box.
            strContent5.Text = "";
            strContent5.Focus();
        }
        /// <summary>
        /// From here each user button sends the box five above its number: Send_UserCmd1 uses
        /// strContent6, up to Send_UserCmd19 with strContent24, the last box Save_Config_Debug
        /// stores.
        /// </summary>
        private void Send_UserCmd1(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent6.Text.Trim());
        }
        private void Send_UserCmd2(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent7.Text.Trim());
        }
        private void Send_UserCmd3(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent8.Text.Trim());
        }
        private void Send_UserCmd4(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent9.Text.Trim());
        }
        private void Send_UserCmd5(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent10.Text.Trim());
        }
        private void Send_UserCmd6(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent11.Text.Trim());
        }
        private void Send_UserCmd7(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent12.Text.Trim());
        }
        private void Send_UserCmd8(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent13.Text.Trim());
        }
        private void Send_UserCmd9(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent14.Text.Trim());
        }
        private void Send_UserCmd10(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent15.Text.Trim());
        }
        private void Send_UserCmd11(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent16.Text.Trim());
        }
        private void Send_UserCmd12(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent17.Text.Trim());
        }
        private void Send_UserCmd13(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent18.Text.Trim());
        }
        private void Send_UserCmd14(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent19.Text.Trim());
        }
        private void Send_UserCmd15(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent20.Text.Trim());
        }
        private void Send_UserCmd16(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent21.Text.Trim());
        }
        private void Send_UserCmd17(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent22.Text.Trim());
        }
        private void Send_UserCmd18(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent23.Text.Trim());
        }
        private void Send_UserCmd19(object sender, RoutedEventArgs e)
        {
            this.Send_DebugCmd(strContent24.Text.Trim());
        }
        #endregion
    }
}
