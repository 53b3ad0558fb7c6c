/*
 * Runs firmware upgrades of BMS devices from a WPF control, over CAN or UART, using the shared
 * Communication singleton. Loading starts a 1 ms DispatcherTimer, restores settings from
 * clientLevelboot.ini and builds one upgrade button per configured device. An upgrade click runs
 * PreCheck to find exactly one matching .bin file, sets the level ids and tunnel/frame settings,
 * then starts detection. Boot_Refresh then polls comm.boot_info on every tick: it moves from
 * detection to a BMS reset, waits, calls comm.Boot_Start and shows progress until resp_offset
 * reports success or failure. The level-id fields and the detection flags are shared between
 * Boot_Start, Boot_Refresh and Send_DebugCmd, and each step overwrites them for the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using BMSTool.Driver;
using BMSTool.Communication;
using SharpConfig;
using Microsoft.VisualBasic;

namespace BMSTool.UI.Boot
{
    /// <summary>
    /// ClientLevelBoot.xaml 的交互逻辑
    /// </summary>
    public partial class ClientLevelBoot : UserControl
    {
        #region 枚举type定义
        // 硬件ID各级别的掩码定义
        private const uint BMS_HWID_LEVEL_1_TAIL = 0x00FFFFFF;
        /// <summary>
        /// Level-1 field: the mask keeps bits 24–27, and shifting right by 24 leaves a 4-bit value;
        /// the tail covers the 24 bits below it.
        /// </summary>
        private const uint BMS_HWID_LEVEL_1_MASK = 0x0F000000;
        private const uint BMS_HWID_LEVEL_1_MASK_SHIFT = 24u;
        /// <summary>
        /// Level-2 field: the mask keeps bits 20–23 (shift 20), and the tail covers the low 20
        /// bits.
        /// </summary>
        private const uint BMS_HWID_LEVEL_2_TAIL = 0x000FFFFF;
        private const uint BMS_HWID_LEVEL_2_MASK = 0x00F00000;
        private const int BMS_HWID_LEVEL_2_MASK_SHIFT = 20;
        /// <summary>
        /// Level-3 field: the mask keeps the five bits 15–19, so after the shift of 15 the value
        /// runs 0–31, and the tail covers the low 15 bits. The shift value 15 is also assigned as
        /// the level-2 and level-3 id in Boot_Start and detectBootDevPreSet.
        /// </summary>
        private const uint BMS_HWID_LEVEL_3_TAIL = 0x00007FFF;
        private const uint BMS_HWID_LEVEL_3_MASK = 0x000F8000;
        private const int BMS_HWID_LEVEL_3_MASK_SHIFT = 15;
        /// <summary>
        /// 0xF is the all-ones value of a 4-bit sub-id field. 0xFFFFFFFF is the all-ones 32-bit id.
        /// </summary>
        private const uint BMS_INVALID_HW_SUBID = 0x0000000F;
        private const uint BMS_INVALID_HW_ID = 0xFFFFFFFF;
        // 定义接口模式
        private const int PORT_UART = 0;                // uart 串口模式
        private const int PORT_CAN = 1;                 // CAN 主机CAN作为接口
        // uart、CAN接口的升级状态
        private const int BOOT_END = 1;
        private const int BOOTING = 2;
        // BOOT工装控件表格索引定义
        private const string AUTO_MAIN = "AUTO_MAIN";
        private const string AUTO_SLAVE = "AUTO_SLAVE";
        private const string DRS = "DRS";
        // 透传时用的调试CAN ID
        private const string DEBUG_CAN_ID = "0x7FF";

        // 日志打印类型
        private const int LOG_TYPE_WARN = 0;
        private const int LOG_TYPE_TIMING = 1;
        private const int LOG_TYPE_RESET = 2;
        private const int LOG_TYPE_ABNORMAL = 3;
        private const int LOG_TYPE_OCV = 4;
        public class TIME
        {
            public const int INTERVAL = 1;
        }
        #endregion

        #region 变量定义
        private bool tunnel_flag = false;	// true=隧道，false=非隧道
        private byte frame_format_flag = 0;	// 0=标准帧，1=扩展帧
        // flag=true则将字符当成16进制转为ASCII码发送，否则按字符的直接ASCII码发送
        private bool translate_hex_flag = true;
        /// <summary>
        /// Singleton shared with the rest of the program; its boot_info holds the upgrade state,
        /// the log text, the progress offset and the detected tunnel/frame settings that
        /// Boot_Refresh polls.
        /// </summary>
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private UartApi UartApi = UartApi.GetInstance;

        // 二进制文件解析类
        private BinAnalyze binAnalyze = new BinAnalyze();

        // 广播组数-1（代表按照几个级别的ID升级，为0则按1级ID升级，1则按2级ID，2则按3级ID升级）
        // 在检测阶段得到实际的升级方式并赋值，再发送给下位机，按此升级方式修改协议帧
        private byte broadcast_number = 0;
        private byte cluster_id = 1;		// 簇ID
        private byte slave_id = 4;			// 从控ID
        private byte dev_id = 4;			// 设备ID
        // 以广播ID的方式进行升级（特殊）
        private bool broadcast_flag = false;
        // 调试命令使用的端口类型
        private COMM_PORT_TYPE m_Port;
        // 上位机关于bin文件夹的路径
        private string binfileCatalog = "";
        // 管理透传升级时使用哪个命令来降低CAN的接受率
        private string cmd_lucency = "CanDMode 2 0 0 0";
        // DRS工装
        // 自定义ID
        private string drs_device_id_string = "drs_device_id";

        // uart方式升级时的检测定时器
        private DispatcherTimer timer;
        // 配置文件的路径
        private string path = G.SOFTWARE_DIR + "clientLevelboot.ini";

        // 自动检测正反面时用分割二进制文件名检验的字符
        private Char[] spiltStr = new char[] { 'B', 'e' };

        // 配置界面控件共有开始
        // 最大的各级ID
        private int max_Level1Id = 0;
        private int max_Level2Id = 0;
        private int max_Level3Id = 0;
        // 当前的级别ID
        private int level1Id = 31;
        /// <summary>
        /// level1Id, level2Id and level3Id are sent with every debug command and every detection or
        /// boot call. Boot_Start and detectBootDevPreSet rewrite them before each run, so these
        /// start values only apply to commands sent before the first upgrade.
        /// </summary>
        private int level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
        private int level3Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
        /// <summary>
        /// Passed as the broadcast level to detection, boot and debug calls. Passthrough resets it
        /// to 7, and detectBootDevPreSet replaces it with the configured level of the device being
        /// upgraded.
        /// </summary>
        private int broadcastLevel = 7;
        /// <summary>
        /// Only passed to comm.Set_IdInfo in Send_DebugCmd; nothing in this class changes it.
        /// </summary>
        private int deviceLevel = 3;
        private byte[] broadcastType = null;
        private bool[] tunnelFlag = null;
        private byte[] frameFomat = null;
        private string[] devLevel = { "", "" };
        // 配置文件载入保存的相关控件
        // 各级ID的偏移量
        private int offset_Level1Id = 3;
        /// <summary>
        /// Added to passthroughId in Boot_Start. For example, passthroughId 2 with offset_Level2Id
        /// 1 gives level2Id 3 for a slave-type target. Load_Config overwrites these values from the
        /// ini file.
        /// </summary>
        private int offset_Level2Id = 1;
        private int offset_Level3Id = 0;
        // 透传的目标ID
        private int passthroughId = 1;
        // bin文件的路径
        private string binFilePath = "";
        // 正在升级的设备
        private string bootDevice = "";
        // 是否正在检测设备标志位
        private bool detectBootDeviceFlag = false;
        // 是否检测最后一个设备
        private bool detectLastDeviceFlag = false;
        // 是否是在发送离线广播，等待复位中
        private bool waitReset = false;
        // 最后待升级的设备索引
        private byte lastDevIndex = 0;
        //等待计数
        private ushort waitCount = 0;
        // 配置界面控件共有部分结束

        // 各设备信息的键
        private string[] devDictKeys = null;
        // 各设备信息的字典
        private Dictionary<string, DEVICE_INFO> deviceDict = new Dictionary<string, DEVICE_INFO>();
        /// <summary>
        /// Indexed by G.LANG_ID. Button captions are bootStr plus a device key, and Boot_Start
        /// strips bootStr off again to recover the key; for example "upgradeSlave" becomes "Slave".
        /// </summary>
        private readonly string[] bootStr = new string[] { "升级", "upgrade" };
        // 各设备缩写
        private readonly string[,] BootDeviceName = { { "总控", "主控", "一体机", "从控", "均衡", "温度板" }, { "Master", "Main", "Ibu", "Slave", "Balance", "TempBoard" } };
        // 各设备升级包的前缀
        private readonly string[] BootPackNames = { "AutoMaster", "AutoMain", "AutoIbu", "AutoSlave", "SeMaster", "SeMain", "SeIbu", "SeSlave", "Balance", "Drs", "TempBoard" };

        // 升级结果
        private string[,] bootResult = { { "升级成功！\r\n", "升级失败，请断电复位！\r\n" }, { "Upgrade Success!\r\n", "Upgrade fail,please power off and reset the device!\r\n" } };
        #endregion

        /// <summary>
        /// The timer is a DispatcherTimer, so Boot_Refresh runs on the UI thread and can touch
        /// controls directly. The 500-tick wait in Boot_Refresh is a count of ticks, not a measured
        /// time.
        /// </summary>
        public ClientLevelBoot()
        {
            InitializeComponent();
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMilliseconds(1);
            timer.Tick += new EventHandler(Boot_Refresh);
        }
        ~ClientLevelBoot()
        {
            timer.Stop();
        }
        // 跟随界面改变而变化
        private bool load_auto = false;
        /// <summary>
        /// WPF can raise Loaded more than once for the same control; load_auto makes the timer
        /// start and the config load happen only the first time.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!load_auto)
            {
                timer.Start();
                // Load_Config must run before bootButtonInit because devDictKeys comes from the
                // config. load_auto is still false here, so when the saved passthrough check state
                // is restored, passthrough_Checked returns at once and no input box appears.
                Load_Config();
                bootButtonInit();
                load_auto = true;
            }
        }
        /// <summary>
        /// 检测设备类型字典，初始化升级按钮
        /// </summary>
        private void bootButtonInit()
        {
            // With no device entries in the config, no buttons are created and the list keeps its
            // earlier DataContext.
            if (devDictKeys != null && devDictKeys.Length > 0)
            {
                Button[] bootButtons = new Button[devDictKeys.Length];
                for (int i = 0; i < bootButtons.Length; i++)
                {
                    bootButtons[i] = new Button();
                    bootButtons[i].Content = bootStr[G.LANG_ID] + devDictKeys[i];
                }
                BootButtonList.DataContext = bootButtons;
            }
        }
        /// <summary>
        /// 升级前的检查操作
        /// </summary>
        /// <returns>是否可进行升级（true:可以 false=不可以）</returns>
        private bool PreCheck(string bootDevName)
        {
            // The checks run in order: the folder path is not empty, the folder exists, exactly
            // one matching .bin exists, CAN is open or UART is selected, and no detection or
            // upgrade is already running. The first failure shows a message and returns false.
            string sourcePath = tb_Source_Path.Text.Trim();
            string[,] tips;
            if (sourcePath.Length == 0)
            {
                tips = new string[2, 1] { { "升级文件目录不能为空" }, { "Upgrade file catalog can't be Null " } };
                MessageBox.Show(tips[G.LANG_ID, 0]);
                return false;
            }
            else if (!Directory.Exists(sourcePath))
            {
                tips = new string[2, 1] { { "升级文件目录不存在" }, { "Upgrade file catalog is not existed! " } };
                MessageBox.Show(tips[G.LANG_ID, 0]);
                return false;
            }
            else
            {
                // getBinFilePath shows its own message on failure, so an empty result here just
                // returns false.
                string newBinFilePath = getBinFilePath(bootDevName, sourcePath);
                if (newBinFilePath == "")
                {
                    return false;
                }
                // The CAN_OPEN bit of the connection status is only required when
                // MainWindow.uart_flag is false.
                if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0 && !MainWindow.uart_flag)
                {
                    tips = new string[2, 1] { { "请先打开CAN！" }, { "Please Open CAN First!" } };
                    MessageBox.Show(tips[G.LANG_ID, 0]);
                    return false;
                }
                else if (comm.boot_info.boot_state == BOOT_STATE.BOOTING || comm.boot_info.boot_state == BOOT_STATE.TEST_FORM)
                {
                    // Refuses while a detection (TEST_FORM) or an upgrade (BOOTING) is in
                    // progress.
                    tips = new string[2, 1] { { "正在升级状态" }, { "In process of upgrade" } };
                    MessageBox.Show(tips[G.LANG_ID, 0]);
                    return false;
                }
                else
                {
                    // The binFilePath field changes only when every check passes, so a failed
                    // check keeps the previous path.
                    binFilePath = newBinFilePath;
                    return true;
                }
            }
        }
        /// <summary>
        /// 获取bin运行文件路径
        /// </summary>
        /// <param name="devName">待升级的设备</param>
        /// <param name="bootFolder">bin文件所在目录</param>
        /// <returns>"" 失败 | binFilePath 成功</returns>
        private string getBinFilePath(string devName, string bootFolder)
        {
            // Maps a Chinese or English device name to the package prefixes it accepts. For
            // Master, Main, Ibu and Slave, the second prefix is the BootPackNames entry that lies
            // start (4) places after the one chosen by the BOOT_NAME value. The folder must then
            // contain exactly one .bin file whose name before the first 'V' equals one of those
            // prefixes.
            string binFilePath = "";
            string FileNamePrefix = "";
            string[] prefixs = null;
            int start = 4;
            // MASTER
            string[,] tips = new string[2, 1] { { "' 或者 '" }, { "' or '" } };
            if (devName == "总控" || devName == "Master")
            {
                int i = (int)BOOT_NAME.MASTER;
                FileNamePrefix = "'" + BootPackNames[i] + tips[G.LANG_ID, 0] + BootPackNames[i + start] + "'";
                prefixs = new string[2] { BootPackNames[i], BootPackNames[i + start] };
            }// MAIN
            else if (devName == "主控" || devName == "Main")
            {
                int i = (int)BOOT_NAME.MAIN;
                FileNamePrefix = "'" + BootPackNames[i] + tips[G.LANG_ID,0] + BootPackNames[i + start] + "'";
                prefixs = new string[2] { BootPackNames[i],  BootPackNames[i + start] };
            }// IBU
            else if (devName == "一体机" || devName == "Ibu")
            {
                int i = (int)BOOT_NAME.IBU;
                FileNamePrefix = "'" + BootPackNames[i] +  tips[G.LANG_ID, 0] +  BootPackNames[i + start] + "'";
                prefixs = new string[2] { BootPackNames[i], BootPackNames[i + start] };
            }// SLAVE
            else if (devName == "从控" || devName == "Slave")
            {
                int i = (int)BOOT_NAME.SLAVE;
                FileNamePrefix = "'" +  BootPackNames[i] + tips[G.LANG_ID, 0] + BootPackNames[i + start] + "'";
                prefixs = new string[2] { BootPackNames[i], BootPackNames[i + start] };
            }// BALANCE
            else if (devName == "均衡" || devName == "Balance")
            {
                // Balance and TempBoard accept a single prefix.
                int i = (int)BOOT_NAME.BALANCE;
                FileNamePrefix = "'" + BootPackNames[i] + "'";
                prefixs = new string[1] { BootPackNames[i] };
            }// TempBoard
            else if (devName == "温度板" || devName == "TempBoard")
            {
                int i = (int)BOOT_NAME.TEMPBOARD;
                FileNamePrefix = "'" + BootPackNames[i] + "'";
                prefixs = new string[1] { BootPackNames[i] };
            }
            else// 未发现升级设备
            {
                // An unknown device name returns "" without a message.
                return "";
            }
            DirectoryInfo TheFolder = new DirectoryInfo(bootFolder);
            FileInfo[] binFiles = TheFolder.GetFiles();
            byte index = 0;
            foreach (FileInfo NextFile in binFiles)  //遍历文件夹
            {
                if (NextFile.Extension != ".bin")
                    continue;
                // The prefix is the text before the first 'V'. For example, "AutoSlaveV1.2.bin"
                // gives "AutoSlave". A name with no 'V' keeps ".bin" in its prefix, so it can
                // never match.
                string[] nameParts = NextFile.Name.Split('V');
                string prefix = nameParts[0];
                for (byte i = 0; i < prefixs.Length; i++)
                {
                    if (prefix == prefixs[i])
                    {
                        // index counts the matching files, and binFilePath keeps the last match.
                        index++;
                        binFilePath = NextFile.FullName;
                        break;
                    }
                }
            }

            // Zero matches return "" with a rename hint; two or more matches clear the path, so
            // only a single match is returned.
            if (index <= 0)
            {
                tips = new string[2, 1] { { "未找到符合的文件，请尝试把" + devName + "的升级包文件名的前缀改成" + FileNamePrefix }, { "Can not find coincident file, please try to rename the prefix of " + devName + "'s bin filename to " + FileNamePrefix } };
                MessageBox.Show(tips[G.LANG_ID, 0]);
            }
            else if (index > 1)
            {
                binFilePath = "";
                tips = new string[2, 1] { { "找到多个符合文件，请删除多余文件！" }, { "Have found multiple coincident files,please delete superfluous files and try upgrade again" } };
                MessageBox.Show(tips[G.LANG_ID, 0]);
            }
            return binFilePath;
        }
        /// <summary>
        /// 保存当前工装控件状态至配置文件
        /// </summary>
        private void Save_Config()
        {
            // Only the path box, the passthrough check state and cmd_lucency are written here;
            // passthroughId is saved in passthrough_Checked, and the offsets are only read.
            SL.save_ctrl(tb_Source_Path, path);
            SL.save_ctrl(passthrough, path);
            SL.save_string("cmd_lucency", cmd_lucency, path);
        }
        /// <summary>
        /// 将配置文件中控件的状态还原回来
        /// </summary>
        private void Load_Config()
        {
            try
            {
                SL.load_ctrl(tb_Source_Path, path);
                SL.load_ctrl(passthrough, path);

                // This local variable shadows the field. An empty value keeps the default
                // "CanDMode 2 0 0 0".
                string cmd_lucency = SL.load_string("cmd_lucency", path);
                // devDictKeys is set only when the loaded dictionary is non-empty, so
                // bootButtonInit then creates no buttons.
                deviceDict = SL.load_bootDeviceInfo(path);
                if (deviceDict != null && deviceDict.Count > 0)
                    devDictKeys = deviceDict.Keys.ToArray();
                if (cmd_lucency != "")
                {
                    this.cmd_lucency = cmd_lucency;
                }
                // Convert.ToInt32 throws on non-numeric text, and the catch then skips the
                // remaining values, which keep their defaults. The device dictionary loads before
                // these lines, so it survives a bad offset entry.
                offset_Level1Id = Convert.ToInt32(SL.load_string("offset_Level1Id", path));
                offset_Level2Id = Convert.ToInt32(SL.load_string("offset_Level2Id", path));
                offset_Level3Id = Convert.ToInt32(SL.load_string("offset_Level3Id", path));
                passthroughId = Convert.ToInt32(SL.load_string("passthroughId", path));
            }
            catch
            {
                // 读配置文件出错说明配置文件不存在
            }
        }

        // 响应路径选择按钮
        private void btn_Source_Path_Click(object sender, RoutedEventArgs e)
        {
            string[] tips = new string[] { "选择升级包所在的目录", "choose the upgrade files' catalog" };
            System.Windows.Forms.FolderBrowserDialog folder = new System.Windows.Forms.FolderBrowserDialog();
            folder.Description = tips[G.LANG_ID];
            // The dialog opens at the current path, and the text box changes only when the user
            // confirms with OK.
            folder.SelectedPath = tb_Source_Path.Text.Trim();
            if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)       //注意，此处一定要手动引入System.Window.Forms空间，否则你如果使用默认的DialogResult会发现没有OK属性
            {
                tb_Source_Path.Text = folder.SelectedPath;
            }
        }
        /// <summary>
        /// 使能透传，设置为主控
        /// </summary>
        private void passthrough_Checked(object sender, RoutedEventArgs e)
        {
            // Only the Checked event reaches this handler; unchecking the box does not ask for an
            // id.
            if (!load_auto) return;// 界面为自动加载时不走此路径
            string[,] tips = new string[2, 2] { { "请输入要透传的主控或总控ID：", "请输入有效字符！" }, { "Please input the id of master or main board which you want to passthrough:", "Please input the valid character!" } };
            // Interaction.InputBox returns an empty string when cancelled, and that unchecks the
            // box, so a passthrough upgrade is never started without an id.
            string info = Microsoft.VisualBasic.Interaction.InputBox(tips[G.LANG_ID, 0], "passthrougId", passthroughId.ToString(), -1, -1);
            if (info == null || info == "")
            {
                passthrough.IsChecked = false;
            }
            else
            {
                try
                {
                    // When parsing fails, the previous passthroughId stays in memory and the box
                    // stays checked.
                    passthroughId = Int32.Parse(info);
                }
                catch
                {
                    MessageBox.Show(tips[G.LANG_ID, 1]);
                }
                SL.save_string("passthroughId", info, path);
            }
        }
        /// <summary>
        /// 根据设备信息获取隧道模式和帧格式
        /// </summary>
        /// <param name="deviceName">设备名</param>
        private void getTunnelModeAndFrameFomat(string deviceName, bool needBroadcastNum)
        {
            DEVICE_INFO info = new DEVICE_INFO();
            if (deviceDict.ContainsKey(deviceName))
                info = deviceDict[deviceName];
            comm.setLevelId(level1Id, level2Id, level3Id, info.level, broadcastLevel);
            comm.EnableTunnel(info.isTunnel, info.frameFomat);
        }
        /// <summary>
        /// 升级按钮的回调
        /// </summary>
        private void Boot_Start(object sender, RoutedEventArgs e)
        {
            // The sender is one of the buttons built in bootButtonInit, so removing the language's
            // bootStr leaves the device key used in deviceDict.
            Button button = sender as Button;
            string devName = button.Content.ToString().Replace(bootStr[G.LANG_ID],"");

            // A fresh list is created for each run, so device ids that responded in an earlier run
            // are not counted again.
            comm.boot_info.receiveRespDevsId = new List<byte>();
            // 升级前的检查操作
            if (!PreCheck(devName))
            {
                return;
            }
            bootDevice = devName;
            pb_Progress.Value = 0;
            lb_Boot_Prog.Content = 0 + "/" + 100;
            // TEST_FORM is what makes Boot_Refresh start reacting, and it also blocks a second
            // start through PreCheck.
            comm.boot_info.boot_state = BOOT_STATE.TEST_FORM;
            Save_Config();

            string[,] tips;
            if (passthrough.IsChecked == true)// 透传升级
            {
                // 将待检测和最终升级的主从控ID重置为主控，且设置广播
                // 默认透传升级的簇本身就只有一个级别
                broadcastLevel = 7;
                // 设置目标设备为1级则设置升级使用的ID为对应的1级ID
                level3Id = 1 + offset_Level3Id;
                // In passthrough, Main or Ibu (name index 1 or 2) is addressed at level 3 by
                // passthroughId plus offset_Level3Id, with level2Id 15, level1Id 31, and the
                // Master entry (index 0) as the device checked first. Slave, Balance or TempBoard
                // (index 3–5) are addressed at level 2 by passthroughId plus offset_Level2Id, with
                // level3Id 1 plus offset_Level3Id, and the Main entry (index 1) checked first. For
                // example, with passthroughId 2 and the default offsets, a Slave gets level2Id 3,
                // level3Id 1 and level1Id 31. Master matches neither branch.
                if (bootDevice == BootDeviceName[G.LANG_ID, 1] || bootDevice == BootDeviceName[G.LANG_ID, 2])
                {
                    level3Id = passthroughId + offset_Level3Id;
                    level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
                    level1Id = 31;
                    lastDevIndex = 0;
                }
                else if (bootDevice == BootDeviceName[G.LANG_ID, 3] || bootDevice == BootDeviceName[G.LANG_ID, 4] || bootDevice == BootDeviceName[G.LANG_ID, 5])
                {
                    level2Id = passthroughId + offset_Level2Id;
                    level1Id = 31;
                    lastDevIndex = 1;
                }

                // Boot_Refresh first waits for this detection of the device named by lastDevIndex.
                // getBroadcastNumFlag is cleared for this first stage, whereas detectBootDevPreSet
                // sets it.
                detectLastDeviceFlag = true;
                comm.boot_info.getBroadcastNumFlag = false;
                // 查询应使用的隧道模式和帧格式
                // 根据设备类型获取隧道模式，Tunnel中设置了帧格式
                try
                {
                    // A missing key throws and is caught, so the defaults are tunnel on and frame
                    // form 0 (standard frame).
                    comm.boot_info.bootTunnelFlag = deviceDict[BootDeviceName[G.LANG_ID, lastDevIndex]].isTunnel;
                }
                catch
                {
                    comm.boot_info.bootTunnelFlag = true;
                }
                try
                {
                    comm.boot_info.bootFrameForm = deviceDict[BootDeviceName[G.LANG_ID, lastDevIndex]].frameFomat;
                }
                catch
                {
                    comm.boot_info.bootFrameForm = 0;
                }

                // Debug output is enabled before the tunnel is set, and then detection starts with
                // the ids cast to bytes.
                Enable_Debug(null, null);
                comm.EnableTunnel(comm.boot_info.bootTunnelFlag, comm.boot_info.bootFrameForm);
                comm.Detect_Start(binFilePath, (byte)level1Id, (byte)level2Id, (byte)level3Id, (byte)broadcastLevel);
            }
            else// 非透传
            {
                // Without passthrough, detection targets the device to upgrade at once, using its
                // configured type and level.
                detectBootDevPreSet();
            }
            tips = new string[2, 1] { { "正在检测帧格式和隧道模式...\r\n" }, { "Detecting tunnel mode and frame form...\r\n" } };
            // Appended on both paths; Boot_Refresh copies BootRxInfo into the text box on a later
            // tick.
            comm.boot_info.BootRxInfo += tips[G.LANG_ID, 0];
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        private void Boot_End(object sender, RoutedEventArgs e)
        {
            // && binds tighter than ||, so a cancel is accepted during BOOTING or any state from
            // TEST_FORM to TEST_FAIL. bootEndOperate then logs the failure text and returns the
            // state to NOT_BOOT.
            if (comm.boot_info.boot_state == BOOT_STATE.BOOTING ||
                comm.boot_info.boot_state >= BOOT_STATE.TEST_FORM &&
                comm.boot_info.boot_state <= BOOT_STATE.TEST_FAIL)
            {
                string[,] tips = { { "取消升级！" }, { "Cancel Upgrade!" } };
                // 取消升级
                comm.try_count = G.TRY_MAX + 1;
                lb_Boot_Prog.Content = tips[G.LANG_ID, 0];
                bootEndOperate(false);
            }
        }

        /// <summary>
        /// 模块中一个重要函数，主要用来刷新界面以及向通讯类传递接收数据；
        /// 感觉也可以将其移动至 通讯类 中以Observer模式设计。
        /// </summary>
        private void Boot_Refresh(object sender, EventArgs e)
        {
            // This block advances the detection stages. In passthrough, stage one detects the
            // device that is checked first; the next stage detects the device to upgrade; success
            // then leads to the reset and the wait below.
            if (comm.boot_info.boot_state >= BOOT_STATE.TEST_FORM &&
                comm.boot_info.boot_state <= BOOT_STATE.TEST_FAIL)
            {
                // 在透传中先检测最后一个设备
                if (passthrough.IsChecked==true && detectLastDeviceFlag)
                {
                    // 检测完成则开始检测设备类型
                    if (comm.boot_info.boot_state == BOOT_STATE.TEST_SUCCESS)
                    {
                        // When stage one succeeds, the tunnel and frame settings found for that
                        // device are saved. The cmd_lucency command is sent, and then
                        // detectBootDevPreSet sets the state back to TEST_FORM for stage two.
                        detectLastDeviceFlag = false;

                        detectBootDeviceFlag = true;
                        if (deviceDict.ContainsKey(BootDeviceName[G.LANG_ID, lastDevIndex]))
                            saveFormConfig(BootDeviceName[G.LANG_ID, lastDevIndex]);
                        // 开启调试
                        Enable_Debug(null, null);
                        Enable_Lucency(null, null);
                        detectBootDevPreSet();
                    }
                    else if (comm.boot_info.boot_state == BOOT_STATE.TEST_FAIL)
                    {
                        // 检测最后一个设备的时候不考虑自动检测的方式
                        bootEndOperate(false);
                        return;
                    }
                }
                else if (detectBootDeviceFlag)// 检测完设备类型之后执行的操作
                {
                    // Any failure in stage two ends the run. Both this branch and the stage-one
                    // failure return, so the TEST_FAIL handling further down only sees failures
                    // that occur with neither flag set.
                    if (comm.boot_info.boot_state == BOOT_STATE.TEST_FAIL)
                    {
                        bootEndOperate(false);
                        return;
                    }
                    if (comm.boot_info.boot_state == BOOT_STATE.TEST_SUCCESS)
                    {
                        string[,] tips = { { "广播数量为0，", "检测完成，正在复位...\r\n" }, { "broadcast number is 0, ", "Msg form test finished,start reseting\r\n" } };
                        detectBootDeviceFlag = false;
                        // A broadcast count of zero or less ends the run with the "broadcast
                        // number is 0" message instead of resetting the BMS.
                        if (comm.boot_info.broadcastNum <= 0)
                        {
                            comm.boot_info.BootRxInfo += tips[G.LANG_ID, 0];
                            bootEndOperate(false);
                            return;
                        }
                        // The detection is stopped, then the detected tunnel and frame settings
                        // are applied again before the reset command is sent. waitReset starts the
                        // countdown below, and saveFormConfig stores the detected settings for
                        // this device.
                        comm.Boot_Stop();
                        comm.boot_info.BootRxInfo += tips[G.LANG_ID, 1];
                        comm.EnableTunnel(comm.boot_info.bootTunnelFlag, comm.boot_info.bootFrameForm);
                        Enable_Debug(null, null);
                        Reset_Bms(null, null);
                        waitReset = true;
                        waitCount = 0;
                        // 保存升级的设备的信息至配置文件
                        saveFormConfig(bootDevice);
                    }
                }
            }
            // 复位后等待设备上电稳定后开始维护升级，目的是由于实际系统的设备4s内才正式启动
            if (comm.boot_info.boot_state == BOOT_STATE.TEST_SUCCESS && waitReset)
            {
                // The boot starts on the 501st tick after the reset. Setting the state to BOOTING
                // means this block does not run again, even though waitReset stays true.
                // resp_offset is cleared first so that no old result is shown as progress.
                if (++waitCount > 500)
                {
                    string[] tips = { "复位成功，开始升级\r\n", "reset over,start upgrading\r\n" };
                    comm.boot_info.BootRxInfo += tips[G.LANG_ID];

                    comm.boot_info.resp_offset = int.MaxValue;
                    // 开始升级
                    comm.boot_info.boot_state = BOOT_STATE.BOOTING;
                    Enable_Debug(null, null);
                    // broadcastNum comes from the detection stage, and the uart and hex flags
                    // choose how comm sends the image.
                    comm.Boot_Start(binFilePath, (byte)level1Id, (byte)level2Id, (byte)level3Id, (byte)broadcastLevel, comm.boot_info.broadcastNum, MainWindow.uart_flag, translate_hex_flag);
                }
            }
            else if (comm.boot_info.boot_state == BOOT_STATE.TEST_FAIL)
            {
                // This handles TEST_FAIL states that the branches above did not already handle and
                // return from.
                string[] _tips = { "隧道模式和帧格式检测失败，停止升级！\r\n", "Form test failed,stop upgrading\r\n " };
                comm.boot_info.BootRxInfo += _tips[G.LANG_ID];
                bootEndOperate(false);
            }

            // resp_offset works as a mailbox: int.MaxValue means nothing new, -1 means success, -2
            // means failure, and a positive value is the number of bytes sent so far.
            if (comm.boot_info.resp_offset != int.MaxValue)
            {
                int resp_offset = comm.boot_info.resp_offset;
                if (resp_offset == -1 || resp_offset == -2)
                {
                    // 升级成功
                    if (resp_offset == -1)
                    {
                        pb_Progress.Value = 100;
                        lb_Boot_Prog.Content = bootResult[G.LANG_ID, 0];
                        // After a passthrough upgrade the user must power-cycle the device;
                        // otherwise a reset command is sent to the BMS.
                        if (passthrough.IsChecked==true)
                        {
                            string[,] tips = new string[2, 1] { { "升级成功，请断电复位！" }, { "Upgrade success,please power off and reset the device!" } };
                            MessageBox.Show(tips[G.LANG_ID, 0]);
                        }
                        else
                        {
                            // 复位
                            Enable_Debug(null, null);
                            Reset_Bms(null, null);
                        }
                        // 显示升级所用的帧格式和隧道模式
                        string[,] tips2 = new string[2, 7] {
                                                              { "隧道模式", "非隧道模式", "标准帧", "扩展帧", "本次共升级了", "个设备,采用", "和" },
                                                              { "tunnel on ", "tunnel off ", "standard frame ", "extend frame ", "Have upgraded ", " devices by using ", "and " }
                                                           };
                        // The summary line reports the tunnel mode and frame form used, and the
                        // device count from broadcastNum.
                        string boot_tunnel = comm.boot_info.bootTunnelFlag ? tips2[G.LANG_ID, 0] : tips2[G.LANG_ID, 1];
                        string boot_frame_form = comm.boot_info.bootFrameForm == 0 ? tips2[G.LANG_ID, 2] : tips2[G.LANG_ID, 3];
                        comm.boot_info.BootRxInfo += tips2[G.LANG_ID, 4] + comm.boot_info.broadcastNum + tips2[G.LANG_ID, 5] + boot_tunnel + tips2[G.LANG_ID, 6] +  boot_frame_form + "\r\n";
                    }
                    else if (resp_offset == -2)// 升级失败
                    {
                        lb_Boot_Prog.Content = bootResult[G.LANG_ID, 1];
                        MessageBox.Show(bootResult[G.LANG_ID,1]);
                    }
                    // Setting it back to int.MaxValue makes sure the final result is handled only
                    // once.
                    comm.boot_info.resp_offset = int.MaxValue;
                }
                else if (resp_offset > 0)
                {
                    // Progress needs data_length greater than zero and an offset no larger than
                    // it. For example, an offset of 5120 out of 20480 shows 25 and "5120/20480".
                    if (comm.boot_info.data_length > 0 && resp_offset <= comm.boot_info.data_length)
                    {
                        pb_Progress.Value = resp_offset * 100 / comm.boot_info.data_length;
                        lb_Boot_Prog.Content = resp_offset.ToString() + "/" + comm.boot_info.data_length.ToString();
                    }
                }
            }

            // The log only grows by appending, so the text box is replaced only when it no longer
            // contains the whole log. Clearing sets both to "", and Contains("") is true, so
            // nothing is rewritten after a clear.
            if (!tb_BootRxInfo.Text.Contains(comm.boot_info.BootRxInfo))
            {
                tb_BootRxInfo.Text = comm.boot_info.BootRxInfo;
            }
        }

        // 同步TextBox的滚动条
        private void tb_BootRxInfo_TextChanged(object sender, TextChangedEventArgs e)
        {
            tb_BootRxInfo.ScrollToEnd();
        }
        private void Clear_TxRxInfo(object sender, RoutedEventArgs e)
        {
            // Both are cleared together so that the Contains check in Boot_Refresh stays in step.
            comm.boot_info.BootRxInfo = "";
            tb_BootRxInfo.Text = "";
        }
        private void Reset_Eeprom(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("EepromReset");
        }
        /// <summary>
        /// Called before the detection, reset and boot steps as well as from the UI; the command
        /// string is sent exactly as written.
        /// </summary>
        private void Enable_Debug(object sender, RoutedEventArgs e)
        {
            // 设置调试信息
            Send_DebugCmd("SetDebugPara 0x12345678 0 0x12345678");
        }
        private void Enable_Lucency(object sender, RoutedEventArgs e)
        {
            // The command comes from the ini file, and the field default is used when the file has
            // none; it is only sent during the passthrough stage change.
            Send_DebugCmd(cmd_lucency);
        }
        private void Read_Version(object sender, RoutedEventArgs e)
        {
            Send_DebugCmd("ShowVersion");
        }
        private void Reset_Bms(object sender, RoutedEventArgs e)
        {
            // 复位bms
            Send_DebugCmd("reset");
        }
        /// <summary>
        /// The current level ids are pushed to comm before each command, so during an upgrade
        /// commands go to the ids set for detection or boot. UART is used when MainWindow.uart_flag
        /// is set, and CAN otherwise. Any returned log text is appended, and the settings are saved
        /// after every command.
        /// </summary>
        public void Send_DebugCmd(string cmd)
        {
            comm.Set_IdInfo(level1Id, level2Id, level3Id, deviceLevel, broadcastLevel);
            string debug = comm.CreatDebugCmd(cmd);
            m_Port = MainWindow.uart_flag ? COMM_PORT_TYPE.UART_TYPE : COMM_PORT_TYPE.CAN_TYPE;
            string log = comm.Send_DebugCmd(debug, m_Port, true);
            if (log != null)
                comm.boot_info.BootRxInfo += log;
            Save_Config();
        }
        /// <summary>
        /// 跳转至帮助文档
        /// </summary>
        private void tb_help_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The help page is opened with the shell's default handler, and any failure is
                // ignored.
                string file = G.SOFTWARE_DIR + "help\\ClientLevelBoot.html";
                System.Diagnostics.Process.Start(file);
            }
            catch
            {
            }
        }
        private void cb_del_item(ComboBox cb, string item)
        {
            if (cb.Items != null && cb.Items.Contains(item))
            {
                cb.Items.Remove(item);
                if (cb.Items != null)
                {
                    cb.SelectedIndex = 0;
                }
            }
        }
        private void cb_add_item(ComboBox cb, string item)
        {
            if (cb.Items != null && !cb.Items.Contains(item))
            {
                cb.Items.Add(item);
            }
        }

        /// <summary>
        /// 设置广播帧对应的ID
        /// </summary>
        private void setBroadCastLevelsId()
        {
            level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
            level3Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
        }
        /// <summary>
        /// 将设备信息存储至配置文件
        /// </summary>
        /// <param name="devName">设备名</param>
        private void saveFormConfig(string devName)
        {
            // Writes "NameLV<level>#<type>#<1|0>#<std|ext>", for example "SlaveLV2#4#1#std", under
            // the key "deviceType" plus the language tag plus the device's position in
            // devDictKeys. deviceDict[devName] throws when the name is missing, so the stage-one
            // caller checks ContainsKey first.
            string split = "#";
            string isTunnel = comm.boot_info.bootTunnelFlag ? "1":"0";
            string frameFomformat = comm.boot_info.bootFrameForm == 0 ? "std" : "ext";
            string devInfoStrValue = devName+ "LV" + deviceDict[devName].level
                + split + deviceDict[devName].type
                + split + isTunnel 
                + split + frameFomformat;
            // The index is the position of the key in devDictKeys, the array built from
            // deviceDict.Keys in Load_Config.
            byte devIndex = 0;// 找到升级的设备对应的索引值
            for (byte i = 0; i < devDictKeys.Length; i++)
            {
                if(devDictKeys[i] == devName)
                {
                    devIndex = i;
                    break;
                }
            }
            SL.save_string("deviceType" + G.LANG[G.LANG_ID] + devIndex, devInfoStrValue, path);
        }
        /// <summary>
        /// 检测BOOT设备信息前的变量设置
        /// </summary>
        private void detectBootDevPreSet()
        {
            // The device to upgrade is addressed by its configured type as level1Id and by 15 at
            // levels 2 and 3, with its configured level as the broadcast level.
            // getBroadcastNumFlag is set so that detection also gathers the broadcastNum used in
            // Boot_Refresh. deviceDict[bootDevice] is read outside any try block, so the name must
            // be a dictionary key, which button captions provide.
            detectBootDeviceFlag = true;
            comm.boot_info.boot_state = BOOT_STATE.TEST_FORM;
            level3Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
            level2Id = BMS_HWID_LEVEL_3_MASK_SHIFT;
            level1Id = deviceDict[bootDevice].type;
            broadcastLevel = deviceDict[bootDevice].level;
            comm.boot_info.getBroadcastNumFlag = true;
            try
            {
                comm.boot_info.bootTunnelFlag = deviceDict[bootDevice].isTunnel;
            }
            catch
            {
                comm.boot_info.bootTunnelFlag = true;
            }
            try
            {
                comm.boot_info.bootFrameForm = deviceDict[bootDevice].frameFomat;
            }
            catch
            {
                comm.boot_info.bootFrameForm = 0;
            }
            // 执行升级
            comm.EnableTunnel(comm.boot_info.bootTunnelFlag, comm.boot_info.bootFrameForm);
            // Debug output is enabled before Detect_Start, after the tunnel settings have been
            // applied.
            Enable_Debug(null, null);
            comm.Detect_Start(binFilePath, (byte)level1Id, (byte)level2Id, (byte)level3Id, (byte)broadcastLevel);
        }
        /// <summary>
        /// Clears both detection flags and returns the state to NOT_BOOT, so Boot_Refresh stops
        /// advancing stages and PreCheck accepts a new upgrade.
        /// </summary>
        private void bootEndOperate(bool isSuccess)
        {
            if (isSuccess)
            {
                comm.boot_info.BootRxInfo += bootResult[G.LANG_ID, 0];
            }
            else
                comm.boot_info.BootRxInfo += bootResult[G.LANG_ID, 1];
            detectLastDeviceFlag = false;
            detectBootDeviceFlag = false;
            comm.boot_info.boot_state = BOOT_STATE.NOT_BOOT;
            comm.Boot_Stop();
        }

    }
}
