/*
 * Shows the live balance-board status of one selected battery module and sends balance, reset and
 * voltage-setting commands over CAN. On its first Loaded event it reads the config files, fills
 * the shared BalanceInfoMap arrays with "no data" values, binds them to the lists and starts two
 * dispatcher timers. Each data section has a received flag that is true when a reply arrived since
 * the last tick; Refresh resets any section whose flag is still false to its no-data value and
 * then clears the flag, so data stays shown only while replies keep coming. Send_Msg re-sends the
 * last chosen open or close command once per second, after the switch handlers have queued it once
 * at selection time. A production test button checks the balance state against the pattern for the
 * reported cell count and appends the result to a daily CSV log.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using BMSTool.Communication;
using static BMSTool.DataApiClass;
using System.Collections.Generic;

using Microsoft.VisualBasic.FileIO;

namespace BMSTool.UI.Balance_V1_5
{
    public partial class BalanceV15_Info_Show : UserControl
    {
        /// <summary>
        /// Number of inter-box (GR) entries; the load step names them GR0 and GR1, and Refresh sets
        /// both back to 255 when no inter-box reply arrived.
        /// </summary>
        public const byte BALANCE_BOX_NUMBER = 2;
        public const byte BALANCE_UA_NUMBER = 12; //均衡UA数量
        public const byte BALANCE_UB_NUMBER = 6;
        /// <summary>
        /// These defaults are replaced by Init_Params before any array is sized; MODULE_NUMBER sets
        /// the length of the module, temperature and per-module flag arrays and the number of
        /// entries in the module selector.
        /// </summary>
        public static byte MODULE_NUMBER = 16;
        /// <summary>
        /// Taken from the WarnRegister entry of the query catalog; it sizes MODULE_RECV_WARN_FLAG
        /// and bounds the Refresh loop over BalanceInfoMap.balance_errors.
        /// </summary>
        public static byte ERROR_NUMBER = 16;
        /// <summary>
        /// Number of balance channels U1..Un; both the Refresh reset and the TTE test walk exactly
        /// this many entries.
        /// </summary>
        public static byte BALANCE_NUMBER = 24;
        /// <summary>
        /// Init_Params recomputes this as BALANCE_NUMBER + 1, so the default 25 matches the default
        /// 24 channels.
        /// </summary>
        public static byte DISCONNECTION_NUMBER = 25;//断线数量
        /// <summary>
        /// Zero-based index of the shown module; DataApi.Dict_Bmu_Data is keyed by this value plus
        /// 1, and SettingVoltage shifts it left by 4 into the CAN ID.
        /// </summary>
        public static volatile byte SELECTED_MODULE_ID = 0;
        /// <summary>
        /// '#'-separated decimal module IDs gathered between ticks; Refresh sorts them into
        /// tb_module_load_ids and then empties this string, so the box lists only IDs seen during
        /// the last interval.
        /// </summary>
        public static volatile string MODULE_IDS = "";
        /// <summary>
        /// Header texts of the shown module; Refresh puts them back to "--" whenever warn register
        /// 0 got no reply, and the TTE test picks its expected pattern from MODULE_CELL_NUMBER.
        /// </summary>
        public static volatile string MODULE_SOFT_VERSION = "--";
        public static volatile string MODULE_HARD_VERSION = "--";
        public static volatile string MODULE_CELL_NUMBER = "--";
        public static volatile string MODULE_CURRENT_ID = "--";
        /// <summary>
        /// A true flag means a reply arrived since the last tick; Refresh resets the matching
        /// display to its no-data value when the flag is false and clears it either way.
        /// </summary>
        public static volatile bool MODULE_RECV_VOL_FLAG = false;
        public static volatile bool MODULE_RECV_BALANCE_FLAG = false;
        public static volatile bool MODULE_RECV_DISCONNECTION_FLAG = false;
        public static volatile bool MODULE_RECV_BOX_BALANCE_FLAG = false;
        private BalanceInfoMap one;
        private string[] BALANCE_ERROR_TYPE;
        /// <summary>
        /// Refresh indexes these arrays on every tick, so they must be allocated before the refresh
        /// timer starts, which UserControl_Loaded does.
        /// </summary>
        public static volatile bool[] MODULE_RECV_STATUS_FLAG;
        public static volatile bool[] MODULE_RECV_TEMP_FLAG;
        public static volatile bool[] MODULE_RECV_SWITCH_FLAG;
        public static volatile bool[] MODULE_RECV_WARN_FLAG;
        /// <summary>
        /// Refresh timer period in milliseconds, replaced by RefreshInterval from the config file.
        /// </summary>
        private int refreshInterval = 2000;  //刷新界面参数的时间间隔
        /// <summary>
        /// Set before loading, so later Loaded events, which WPF raises again when the control is
        /// re-shown, neither reinitialize the shared arrays nor add second timers.
        /// </summary>
        private volatile bool USER_CONTROL_LOAD = false;
        /// <summary>
        /// Latched balance command: the switch handlers keep at most one of each open/close pair
        /// true, and Send_Msg repeats the matching frame every second until index 2 clears both.
        /// </summary>
        private volatile bool BALANCE_OPEN_FLAG = false;
        private volatile bool BALANCE_CLOSE_FLAG = false;
        private volatile bool BOX_BALANCE_OPEN_FLAG = false;
        private volatile bool BOX_BALANCE_CLOSE_FLAG = false;
        private DispatcherTimer refresh_param_timer;
        private DispatcherTimer send_msg_timer; //发送用户指令的定时器
        private Communication.Communication comm = Communication.Communication.GetInstance;
        /// <summary>
        /// Holds the 36 values that SettingVoltage packs four per frame into nine frames.
        /// </summary>
        private string[] GetNumber = new string[36];//电压值

        public BalanceV15_Info_Show()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!USER_CONTROL_LOAD)
            {
                USER_CONTROL_LOAD = true;
                // USER_CONTROL_LOAD is already true here, so a failure is not retried on later
                // Loaded events and no timers start; the user sees Init_Params' own message
                // followed by this one.
                if (!Init_Params()) //加载参数
                {
                    System.Windows.MessageBox.Show("读取参数文件失败");
                    return;
                }
                // Created only when nothing has filled it yet; every board starts with a cell
                // count of 1.
                if (SLAVE_GLOBAL_INFO.slaveBoard == null)
                {
                    SLAVE_GLOBAL_INFO.slaveBoard = new SLAVE_BOARD_INFO[SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER];
                    for (uint i = 0; i < SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER; i++)
                    {
                        SLAVE_GLOBAL_INFO.slaveBoard[i] = new SLAVE_BOARD_INFO();
                        SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber = 1;
                    }
                }
                // Refresh reads the shown module's entry (SELECTED_MODULE_ID, 0 until a module is
                // picked) once CAN is open, so the entry exists before the first tick.
                DataApi.Create_Bmu_Data(SELECTED_MODULE_ID + 1);
                // one holds the warning list bound below and the cell list that Refresh and the
                // module selector rebuild.
                one = new BalanceInfoMap();
                comm.Clear_CanTxCfgFifo();//清除发送缓冲并使能CAN发送
                MODULE_RECV_STATUS_FLAG = new bool[MODULE_NUMBER];
                MODULE_RECV_TEMP_FLAG = new bool[MODULE_NUMBER];
                MODULE_RECV_SWITCH_FLAG = new bool[MODULE_NUMBER];
                MODULE_RECV_WARN_FLAG = new bool[ERROR_NUMBER];

                // No-data values used throughout: 255 for module switch state, -40 for
                // temperature, 11 for balance state, 255 for inter-box state and 2 for
                // disconnection; Refresh writes the same values back whenever a reply is missing,
                // and the TTE test reads a balance value below 11 as proof of a reply.
                BalanceInfoMap.balance_modules = new ModuleStatus[MODULE_NUMBER];
                for (byte i = 0; i < MODULE_NUMBER; i++)
                {
                    BalanceInfoMap.balance_modules[i] = new ModuleStatus();
                    BalanceInfoMap.balance_modules[i].Title = "模组" + (i).ToString() + ":";
                    BalanceInfoMap.balance_modules[i].Data = 255;
                    BalanceInfoMap.balance_modules[i].BoxData = 255;
                }
                BalanceInfoMap.balance_temps = new ModuleTemp[MODULE_NUMBER];
                for (byte i = 0; i < MODULE_NUMBER; i++)
                {
                    BalanceInfoMap.balance_temps[i] = new ModuleTemp();
                    BalanceInfoMap.balance_temps[i].Title = "模组" + (i).ToString() + "温度:";
                    BalanceInfoMap.balance_temps[i].Data = -40;
                }
                BalanceInfoMap.balance_status = new BalanceStatus[BALANCE_NUMBER];
                for (byte i = 0; i < BALANCE_NUMBER; i++)
                {
                    BalanceInfoMap.balance_status[i] = new BalanceStatus();
                    // Balance titles are one-based, so index 8 is shown as U9; the TTE failure
                    // list reports these titles.
                    BalanceInfoMap.balance_status[i].Title = "U" + (i + 1).ToString();
                    BalanceInfoMap.balance_status[i].Data = 11;
                }
                for (byte i = 0; i < BALANCE_BOX_NUMBER; i++)
                {
                    // These two arrays are filled in place rather than allocated here, so their
                    // length must already cover BALANCE_BOX_NUMBER and DISCONNECTION_NUMBER
                    // entries.
                    BalanceInfoMap.inter_balance_statues[i] = new InterBalanceStatus();
                    BalanceInfoMap.inter_balance_statues[i].baseTitle = "GR" + i.ToString();
                    BalanceInfoMap.inter_balance_statues[i].Title = "GR" + i.ToString();
                    BalanceInfoMap.inter_balance_statues[i].Data = 255;
                }

                for (byte i = 0; i < DISCONNECTION_NUMBER; i++)
                {
                    BalanceInfoMap.balance_disconnections[i] = new Disconnection();
                    BalanceInfoMap.balance_disconnections[i].Title = "BAT" + i.ToString();
                    BalanceInfoMap.balance_disconnections[i].Data = 2; //1表示断线，2表示无效
                }

                // Periodic query frames come from CanQuery.ini; an empty list leaves the
                // communication layer's query list untouched.
                string file_CAN_Query = G.SOFTWARE_DIR + @"CanQuery.ini";
                List<CAN_MSG> Catalog_Query = CONFIG_FILE.Get_CanQuery(file_CAN_Query);
                if (Catalog_Query.Count > 0)
                {
                    comm.Init_CanTxQryList(Catalog_Query);
                }
                // lvb_vol is not bound here; Refresh and the module selector bind it to one.cell.
                lvb_all_modules.DataContext = BalanceInfoMap.balance_modules;
                lvb_warn.DataContext = one.warn;
                lvb_temp.DataContext = BalanceInfoMap.balance_temps;
                lvb_balance_status.DataContext = BalanceInfoMap.balance_status;
                lvb_interBalance_status.DataContext = BalanceInfoMap.inter_balance_statues;
                // DispatcherTimer ticks run on the UI thread, so Refresh and Send_Msg can set
                // control properties directly.
                refresh_param_timer = new DispatcherTimer();
                refresh_param_timer.Tick += new EventHandler(Refresh);
                refresh_param_timer.Interval = TimeSpan.FromMilliseconds(Convert.ToInt32(refreshInterval));
                refresh_param_timer.Start();

                // Independent of refreshInterval, latched commands are repeated once per second.
                send_msg_timer = new DispatcherTimer();
                send_msg_timer.Tick += new EventHandler(Send_Msg);
                send_msg_timer.Interval = TimeSpan.FromMilliseconds(1000);
                send_msg_timer.Start();
            }
        }

        /// <summary>
        /// Both config files must exist; a missing key or unparsable number throws into the catch,
        /// which reports it and returns false, while values parsed before the failing one stay
        /// assigned.
        /// </summary>
        private bool Init_Params()
        {
            bool return_result = true;
            //第一步读取上位机配置文件的参数
            string file_Software_Config = G.SOFTWARE_DIR + @"Balance_Config_Value.ini";
            string file_balance_V15_Query = G.SOFTWARE_DIR + @"BalanceV15_Query.ini";
            if (!System.IO.File.Exists(file_Software_Config) || !System.IO.File.Exists(file_balance_V15_Query))
            {
                MessageBox.Show(@"没有均衡配置文件");
                return false;
            }
            try
            {
                var dict = CONFIG_FILE.Master_Config_Load_MainUiCatalog(file_balance_V15_Query);
                ERROR_NUMBER = (byte)dict["WarnRegister"];
                refreshInterval = int.Parse(SL.load_string("RefreshInterval", file_Software_Config));
                MODULE_NUMBER = byte.Parse(SL.load_string("ModuleNumber", file_Software_Config));
                BALANCE_NUMBER = byte.Parse(SL.load_string("BalanceNumber", file_Software_Config));
                // With the default 24 channels this gives 25; the unchecked byte cast turns a
                // BALANCE_NUMBER of 255 into 0.
                DISCONNECTION_NUMBER = (byte)(BALANCE_NUMBER + 1);
            }
            catch
            {
                MessageBox.Show("解析配置文件过程中出现问题");
                return_result = false;
            }
            return return_result;
        }

        /// <summary>
        /// Each tick ages out every section that got no reply since the previous tick, refreshes
        /// the module header labels, lists the module IDs seen and rebuilds the selected module's
        /// cell-voltage view.
        /// </summary>
        private void Refresh(object sender, EventArgs e)
        {
            for (byte i = 0; i < MODULE_NUMBER; i++)
            {
                if (!MODULE_RECV_SWITCH_FLAG[i])//如果上一次检测模块没有收到回复就清除界面上的数据
                {
                    BalanceInfoMap.balance_modules[i].Data = 255;
                    BalanceInfoMap.balance_modules[i].BoxData = 255;
                }
                // Cleared after the check, so a module that stops replying is blanked on the first
                // tick that finds no reply since the tick before.
                MODULE_RECV_SWITCH_FLAG[i] = false;
            }
            for (byte i = 0; i < MODULE_NUMBER; i++)//刷新温度状态
            {
                if (!MODULE_RECV_TEMP_FLAG[i])
                {
                    BalanceInfoMap.balance_temps[i].Data = -40;
                }
                MODULE_RECV_TEMP_FLAG[i] = false;
            }
            // Warn register 0 also drives the header: without a reply the version, cell count and
            // ID reset to "--" and the header labels turn grey, with one they get the active
            // colours. The label texts are rewritten on every pass of this loop, so with
            // ERROR_NUMBER of 0 they are not updated at all.
            for (byte i = 0; i < ERROR_NUMBER; i++)
            {
                if (!MODULE_RECV_WARN_FLAG[i])//如果上一次检测模块没有收到回复就清除界面上的数据
                {
                    BalanceInfoMap.balance_errors[i].Data.Value = "NO_RECV";
                    if (i == 0)
                    {
                        MODULE_SOFT_VERSION = "--";
                        MODULE_HARD_VERSION = "--";
                        MODULE_CELL_NUMBER = "--";
                        MODULE_CURRENT_ID = "--";
                        lb_soft_version.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207));
                        lb_hard_version.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207));
                        lb_cell_number.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207));
                        lb_current_id.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207));
                        lb_extreme_vol.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207));
                        bd_module_warn.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207));
                    }
                }
                else
                {
                    if (i == 0)
                    {
                        lb_soft_version.Background = new SolidColorBrush(Color.FromRgb(224, 201, 201));
                        lb_hard_version.Background = new SolidColorBrush(Color.FromRgb(224, 201, 201));
                        lb_cell_number.Background = new SolidColorBrush(Color.FromRgb(224, 201, 201));
                        {
                            lb_current_id.Background = new SolidColorBrush(Color.FromRgb(224, 201, 201));
                        }

                        lb_extreme_vol.Background = new SolidColorBrush(Color.FromRgb(224, 201, 201));
                        bd_module_warn.Background = new SolidColorBrush(Color.FromRgb(185, 209, 234));
                    }
                }
                lb_soft_version.Content = "软件版本号：" + (MODULE_SOFT_VERSION);
                lb_hard_version.Content = "硬件版本号：" + (MODULE_HARD_VERSION);
                lb_cell_number.Content = "电池串数：" + (MODULE_CELL_NUMBER);
                lb_current_id.Content = "当前ID：" + (MODULE_CURRENT_ID);
                string result = "--";
                // A missing dictionary entry for the selected module, or any other failure reading
                // it, shows "--" instead of stopping the tick.
                try
                {
                    result = (DataApi.Dict_Bmu_Data[SELECTED_MODULE_ID + 1].ExtremeVoltage.Value) + "mV";
                }
                catch
                {
                    result = "--";
                }
                lb_extreme_vol.Content = "单体电压极差：" + result;
                tb_module_warn.Text = "模组 " + MODULE_CURRENT_ID + " 告警信息";
                MODULE_RECV_WARN_FLAG[i] = false;
            }

            //均衡开关状态
            if (!MODULE_RECV_BALANCE_FLAG)//如果没有收到回复就默认是均衡关闭状态
            {
                // Without a reply every channel returns to 11 and the section greys out; with one
                // the received values stay and the section turns blue.
                for (byte i = 0; i < BALANCE_NUMBER; i++)
                {
                    BalanceInfoMap.balance_status[i].Data = 11;
                }
                bd_balance_status.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207));
            }
            else
            {
                bd_balance_status.Background = new SolidColorBrush(Color.FromRgb(185, 209, 234));
            }
            tb_balance_status.Text = "模组 " + MODULE_CURRENT_ID + " 均衡信息";
            MODULE_RECV_BALANCE_FLAG = false;

            //箱间均衡
            if (!MODULE_RECV_BOX_BALANCE_FLAG)//如果没有收到回复就默认是均衡关闭状态
            {
                // Both inter-box entries go back to 255 when no inter-box reply arrived.
                for (byte i = 0; i < BALANCE_BOX_NUMBER; i++)
                {
                    BalanceInfoMap.inter_balance_statues[i].Data = 255;
                }
                bd_interBalance_status.Background = new SolidColorBrush(Color.FromRgb(207, 207, 207)); ;
            }
            else
            {
                bd_interBalance_status.Background = new SolidColorBrush(Color.FromRgb(185, 209, 234));
            }
            tb_inter_balance_status.Text = "模组 " + MODULE_CURRENT_ID + " 箱间均衡信息";
            MODULE_RECV_BOX_BALANCE_FLAG = false;


            //断线检测
            if (!MODULE_RECV_DISCONNECTION_FLAG)//如果没有收到回复就默认是断线无效状态
            {
                // All DISCONNECTION_NUMBER entries return to 2, the invalid value, when no
                // disconnection reply arrived.
                for (byte i = 0; i < DISCONNECTION_NUMBER; i++)
                {
                    BalanceInfoMap.balance_disconnections[i].Data = 2;
                }
                bd_disconnect.Background =  new SolidColorBrush(Color.FromRgb(207, 207, 207));
            }
            else
            {
                bd_disconnect.Background = new SolidColorBrush(Color.FromRgb(185, 209, 234));
            }
           
           
            tb_vol.Text = "模组 " + MODULE_CURRENT_ID + " 电压信息";
          
            MODULE_RECV_DISCONNECTION_FLAG = false;

            //查询模组电压
            //一打开软件就查找模组的Id start
            tb_module_load_ids.Clear();
            // Example: "#5#2#9" splits into "5", "2", "9" (RemoveEmptyEntries drops the empty
            // piece before the first '#'), sorts to 2, 5, 9 and is shown as "#2#5#9"; an empty
            // string shows nothing. Each piece must be a decimal unsigned number for UInt32.Parse.
            string[] new_bmu_id_array = MODULE_IDS.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            UInt32[] uintNewBmuIds = new UInt32[new_bmu_id_array.Count()];

            for (int i = 0; i < new_bmu_id_array.Count(); i++)
            {
                uintNewBmuIds[i] = UInt32.Parse(new_bmu_id_array[i]);
            }

            if (uintNewBmuIds != null)
            {
                // Bubble sort: each outer pass moves the largest remaining ID to the end, so after
                // Count-1 passes the array is ascending; duplicate IDs stay and are shown twice.
                for (int j = 1; j < uintNewBmuIds.Count(); j++)
                {
                    for (int i = 0; i < uintNewBmuIds.Count() - j; i++)
                    {
                        if (uintNewBmuIds[i] > uintNewBmuIds[i + 1])
                        {
                            UInt32 tmp = uintNewBmuIds[i];
                            uintNewBmuIds[i] = uintNewBmuIds[i + 1];
                            uintNewBmuIds[i + 1] = tmp;
                        }
                    }
                }
                for (int i = 0; i < uintNewBmuIds.Count(); i++)
                {
                    tb_module_load_ids.Text += '#' + uintNewBmuIds[i].ToString();
                }
            }
            // Emptied after display so the next tick shows only IDs added in the meantime.
            MODULE_IDS = "";
            //一打开软件就查找模组的Id end

            one.Initail_Voltage(); //初始化电压
            // Rebuilt and rebound on every tick so the voltage list follows the current selection.
            lvb_vol.DataContext = one.cell;
            // Only when CAN is connected without RS485, or the UART status is 1, are the selected
            // module's stored voltages zeroed after the view is rebuilt; a voltage is then
            // non-zero at the next tick only if it was written again in between. The Dict_Bmu_Data
            // entry must exist, which Create_Bmu_Data ensures on load and on each selection
            // change.
            if (((comm.ConnectionStatus.Value & (uint)ConnectionTypeEnum.CAN_CONNECTED) > 0 && ((comm.ConnectionStatus.Value & (uint)ConnectionTypeEnum.RS485_CONNECTED) == 0))
                || comm.uartConnetStatus.Data == 1)
            {
                for (uint i = 0; i < DataApi.Dict_Bmu_Data[SELECTED_MODULE_ID + 1].Cell_Vol.Length; i++)
                {
                    DataApi.Dict_Bmu_Data[SELECTED_MODULE_ID + 1].Cell_Vol[i].Value = 0;
                }
            }
        }

        /// <summary>
        /// 周期发送对应模组的用户指令
        /// </summary>
        private void Send_Msg(object sender, EventArgs e)
        {
            // Open wins over close if both were set; the 0x700 balance pair and the 0x720
            // inter-box pair are checked independently, so one tick can queue two frames.
            if (BALANCE_OPEN_FLAG)
            {
                byte[] DATA = new byte[] { 0xFF, 0xFF };
                CAN_MSG msg = new CAN_MSG(0x700, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
            }
            else if (BALANCE_CLOSE_FLAG)
            {
                byte[] DATA = new byte[] { 0x00, 0x00 };
                CAN_MSG msg = new CAN_MSG(0x700, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
            }
            if (BOX_BALANCE_OPEN_FLAG)//打开箱间均衡
            {
                byte[] DATA = new byte[] { 0xFF, 0x09, 0x01, 0x01 };
                CAN_MSG msg = new CAN_MSG(0x720, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
            }
            else if (BOX_BALANCE_CLOSE_FLAG)//关闭箱间均衡
            {
                byte[] DATA = new byte[] { 0xFF, 0x09, 0x00, 0x01 };
                CAN_MSG msg = new CAN_MSG(0x720, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
            }
        }

        /// <summary>
        /// Items are added only on the first Loaded, so re-showing the control neither duplicates
        /// entries nor picks up a changed MODULE_NUMBER.
        /// </summary>
        private void cbx_module_select_Loaded(object sender, RoutedEventArgs e)
        {
            if (cbx_module_select.Items.Count == 0)
            {
                for (byte i = 0; i < MODULE_NUMBER; i++)
                {
                    cbx_module_select.Items.Add("模组" + i.ToString());
                }
            }

            // The selection can only be applied once the items exist.
            // SLAVE_GLOBAL_INFO.balance_DevId is one-based and the combo index is zero-based,
            // which is why 1 is subtracted.
            cbx_module_select.SelectedIndex = SLAVE_GLOBAL_INFO.balance_DevId - 1;
        }

        /// <summary>
        /// Index 3 selects dictionary key and device ID 4. The entry is created so Refresh can read
        /// it, queryMsgChanged is raised on balanceV20_Class.GetInstance, and the voltage list is
        /// rebound at once instead of on the next tick.
        /// </summary>
        private void cbx_module_select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SELECTED_MODULE_ID = (byte)cbx_module_select.SelectedIndex;
            SLAVE_GLOBAL_INFO.balance_DevId = SELECTED_MODULE_ID + 1;
            balanceV20_Class.GetInstance.queryMsgChanged = true;
            DataApi.Create_Bmu_Data(SELECTED_MODULE_ID + 1);
            one.Initail_Voltage();
            lvb_vol.DataContext = one.cell; //改下具体模块后重新设置模块电压
        }

        /// <summary>
        /// Index 0 opens and 1 closes balancing: the frame is queued at once and the flag makes
        /// Send_Msg repeat it every second; index 2 sends nothing and stops the repetition.
        /// </summary>
        private void cbx_balance_switch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbx_balance_switch.SelectedIndex == 0)
            {
                byte[] DATA = new byte[] { 0xFF, 0xFF };
                CAN_MSG msg = new CAN_MSG(0x700, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
                BALANCE_CLOSE_FLAG = false;
                BALANCE_OPEN_FLAG = true;
            }
            else if (cbx_balance_switch.SelectedIndex == 1)
            {
                byte[] DATA = new byte[] { 0x00, 0x00 };
                CAN_MSG msg = new CAN_MSG(0x700, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
                BALANCE_OPEN_FLAG = false;
                BALANCE_CLOSE_FLAG = true;
            }
            else if (cbx_balance_switch.SelectedIndex == 2)
            {
                BALANCE_OPEN_FLAG = false;
                BALANCE_CLOSE_FLAG = false;
            }
        }

        /// <summary>
        /// Same latching as the balance switch, except that index 2 also queues one frame whose
        /// last byte is 0x00 before it stops the repetition.
        /// </summary>
        private void cbx_box_balance_switch_SelectionChanged(object sender, SelectionChangedEventArgs e)//箱间均衡开关控制
        {
            if (cbx_box_balance_switch.SelectedIndex == 0)
            {
                byte[] DATA = new byte[] { 0xFF, 0x09, 0x01, 0x01 };//B0P80-2023箱间均衡已改为两个GR分开打开关闭，此处为两者一起打开
                CAN_MSG msg = new CAN_MSG(0x720, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
                BOX_BALANCE_CLOSE_FLAG = false;
                BOX_BALANCE_OPEN_FLAG = true;
            }
            else if (cbx_box_balance_switch.SelectedIndex == 1)
            {
                byte[] DATA = new byte[] { 0xFF, 0x09, 0x00, 0x01 };
                CAN_MSG msg = new CAN_MSG(0x720, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
                BOX_BALANCE_OPEN_FLAG = false;
                BOX_BALANCE_CLOSE_FLAG = true;
            }
            else if (cbx_box_balance_switch.SelectedIndex == 2)
            {
                byte[] DATA = new byte[] { 0xFF, 0x09, 0x00, 0x00 };
                CAN_MSG msg = new CAN_MSG(0x720, 0, 0, (byte)DATA.Length, DATA);
                comm.AddMsg_To_CanTxCfgFifo(msg);
                BOX_BALANCE_OPEN_FLAG = false;
                BOX_BALANCE_CLOSE_FLAG = false;
            }
        }

        /// <summary>
        /// Queued once; Send_Msg does not repeat it.
        /// </summary>
        private void btn_all_reset_Click(object sender, RoutedEventArgs e)
        {
            byte[] DATA = new byte[] { 0xFF, 0x0A };
            CAN_MSG msg = new CAN_MSG(0x720, 0, 0, (byte)DATA.Length, DATA);//模块复位改为由箱间均衡命令来实现，该消息在板卡App中的操作屏蔽
            comm.AddMsg_To_CanTxCfgFifo(msg);
        }
        private void btn_clear_sn_Click(object sender, RoutedEventArgs e)
        {
            tb_serial_number.Clear();
            System.Windows.Input.Keyboard.Focus(tb_serial_number);
        }
        /// <summary>
        /// Requires a serial number, then checks every channel's balance state against the pattern
        /// for the reported cell count: channels expected unused must read 0, the others at least
        /// 4; failing titles go to the result box and the log.
        /// </summary>
        private void btn_TTE_test_Click(object sender, RoutedEventArgs e)
        {
            bool result = true;
            string msg = "";
            if (!PreCheck())
            {
                return;
            }
            try
            {
                // Sleeps on the UI thread, so no timer tick, and thus no Refresh reset, runs
                // during this pause.
                System.Threading.Thread.Sleep(100);
                // If balance_status[0] is still 11, Refresh found no balance reply; only a warning
                // is shown and nothing is logged.
                if (BalanceInfoMap.balance_status[0].Data < 11)//已收到响应
                {
                    for (int i = 0; i < BALANCE_NUMBER; i++)
                    {
                        // A cell count other than "24" or "16", including "--", matches neither
                        // case, so no channel is checked and the result stays a pass.
                        switch (MODULE_CELL_NUMBER)
                        {
                            case "24":
                                // With 24 channels, index 23 (U24) must read 0 and U1 to U23 at
                                // least 4.
                                if (i == BALANCE_NUMBER - 1)
                                {
                                    if (BalanceInfoMap.balance_status[i].Data != 0)
                                    {
                                        result = false;
                                        msg += BalanceInfoMap.balance_status[i].Title + "\n";
                                    }
                                }
                                else
                                {
                                    if (BalanceInfoMap.balance_status[i].Data < 4)
                                    {
                                        result = false;
                                        msg += BalanceInfoMap.balance_status[i].Title + "\n";
                                    }
                                }
                                break;
                            case "16":
                                bool bFlag;
                                switch (i)
                                {
                                    // With 24 channels these nine indexes (U9 to U12, U17, U18,
                                    // U22 to U24) must read 0 and the remaining 15 at least 4.
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 16:
                                    case 17:
                                    case 21:
                                    case 22:
                                    case 23:
                                        bFlag = false;
                                        break;
                                    default:
                                        bFlag = true;
                                        break;
                                }
                                if (!bFlag)
                                {
                                    if (BalanceInfoMap.balance_status[i].Data != 0)
                                    {
                                        result = false;
                                        msg += BalanceInfoMap.balance_status[i].Title + "\n";
                                    }
                                }
                                else
                                {
                                    if (BalanceInfoMap.balance_status[i].Data < 4)
                                    {
                                        result = false;
                                        msg += BalanceInfoMap.balance_status[i].Title + "\n";
                                    }
                                }
                                break;
                        }
                    }
                    // The log gets "ALL PASS!" or the failed titles with each newline replaced by
                    // '；', e.g. "U3\nU9\n" becomes "U3；U9；".
                    if (result == true)
                    {
                        MessageBox.Show(tb_serial_number.Text.Trim() + "：ALL PASS!", "测试结果", MessageBoxButton.OK,
                        MessageBoxImage.Information);
                        msg = "ALL PASS!";
                    }
                    else
                    {
                        MessageBox.Show(tb_serial_number.Text.Trim() + "：Fail!\n" + msg, "测试结果", MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    }
                    //保存log到文件
                    Log(msg.Replace("\n", "；"));
                    return;
                }
                else
                {
                    MessageBox.Show("未收到模块状态信息！", "警告", MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from writing the log, is shown in full instead of
                // leaving the click handler.
                MessageBox.Show(ex.ToString(), "信息", MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// A serial number that is empty after trimming blocks the test and puts the focus back in
        /// the serial box.
        /// </summary>
        private bool PreCheck()
        {
            string sn = tb_serial_number.Text.Trim();
            if (sn.Length <= 0)
            {
                MessageBox.Show("请输入一个条形码！", "信息", MessageBoxButton.OK,
                    MessageBoxImage.Information);
                System.Windows.Input.Keyboard.Focus(tb_serial_number);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends one comma-separated line per test to the daily file
        /// &lt;LOG_DIR&gt;dalvivia\yyyyMMdd.csv; time, serial number and job number each carry a
        /// trailing '*'.
        /// </summary>
        private void Log(string result)
        {
            string sn = tb_serial_number.Text.Trim() + "*";
            string job_number = tb_job_number.Text.Trim() + "*";
            string time_dir = DateTime.Now.ToString("yyyyMMdd");
            string log_file = "";
            string oneLog = "";
            // DateTime.ToString() uses the current culture, so the timestamp format follows the
            // machine's settings.
            oneLog += DateTime.Now.ToString() + "*";
            oneLog += "," + sn;
            oneLog += "," + job_number;
            oneLog += "," + MODULE_SOFT_VERSION;
            oneLog += "," + MODULE_HARD_VERSION;
            oneLog += "," + result;
            log_file = G.LOG_DIR + @"dalvivia\";
            if (!System.IO.Directory.Exists(log_file))
            {
                System.IO.Directory.CreateDirectory(log_file);
            }

            string sTotalFileName = log_file + @"\" + time_dir + ".csv";
            // A new file gets the header first; since each write starts with "\r\n", a new file
            // begins with an empty line.
            if (!System.IO.File.Exists(sTotalFileName))
            {
                string sHead = "时间";
                sHead += ",条形码";
                sHead += ",工号";
                sHead += ",软件版本号";
                sHead += ",硬件版本号";
                sHead += ",检测结果";
                oneLog = sHead + "\r\n" + oneLog;
            }
            // Encoding.Default depends on the runtime and system settings, so the Chinese header
            // may be encoded differently on different machines.
            System.IO.File.AppendAllText(sTotalFileName, "\r\n" + oneLog, System.Text.Encoding.Default);//主机页记录总测试状态日志

            if (sn.Length > 0)
            {
                // The serial box is left focused with its text selected, ready for the next entry
                // to replace it.
                tb_serial_number.Focus();
                tb_serial_number.SelectAll();
            }
        }
        /// <summary>
        /// UI_FUNC.PreCheck(3) gates the send; the voltages actually sent come from the parameter
        /// list read below.
        /// </summary>
        private void btn_set_voltage_Click(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.PreCheck(3))
            {
                return;
            }
            string strings = "3800, 2500, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333, 3333 ";
            string[] s = strings.Split(new char[24] { ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',', ',' });
            uint i = 0;
            foreach (string t in s)
            {
                GetNumber[i++] = t;
            }
            // Entries 8 to 43 of the BalanceV15_Param_ReadWrite.list_name parameter list fill all
            // 36 slots, so that list must hold at least 44 entries.
            for (byte i1 = 0; i1 < 36; i1++)
            {
                GetNumber[i1] = comm.param_dict[BalanceV15_Param_ReadWrite.list_name][8 + i1].Value;
            }
            SettingVoltage(GetNumber);
        }
        /// <summary>
        /// ByValArray with SizeConst 4 marshals Voltage as four inline 16-bit values, 8 bytes in
        /// all, the size of one CAN data field.
        /// </summary>
        public struct SETTING_VOLTAGE_ARRAY
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U2)]
            public UInt16[] Voltage;
        }
        /// <summary>
        /// All 36 strings are converted before anything is queued, so a non-numeric value, one
        /// outside the Int16 range or fewer than 36 strings lands in the catch with no frame sent.
        /// </summary>
        public void SettingVoltage(string[] voltage)
        {
            try
            {
                int packNumber = 9;
                SETTING_VOLTAGE_ARRAY[] setVoltageArray = new SETTING_VOLTAGE_ARRAY[packNumber];
                for (uint j = 0; j < packNumber; j++)
                {
                    setVoltageArray[j].Voltage = new UInt16[4];
                }
                uint index = 0;
                for (int i = 0; i < packNumber; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // Bit 15 is set after the Int16 conversion; e.g. "3333" is 0x0D05 and
                        // becomes 0x8D05 before EXCHANGE_BYTE_POSITION. A negative input already
                        // has bit 15 set.
                        setVoltageArray[i].Voltage[j] = (UInt16)((UInt16)(Convert.ToInt16(voltage[index++])) | 0x8000);
                        setVoltageArray[i].Voltage[j] = DataFormChange.EXCHANGE_BYTE_POSITION(setVoltageArray[i].Voltage[j]);
                    }
                }

                for (uint i = 0; i < packNumber; i++)
                {
                    // Frame IDs are 0x117 + (module << 4) + pack, so module 2 uses 0x137 to 0x13F;
                    // with nine packs per module the ranges of neighbouring modules don't overlap.
                    uint module_id_macro = (uint)SELECTED_MODULE_ID << 4;
                    byte[] DATA = DataFormChange.StructToBytes(setVoltageArray[i]);
                    CAN_MSG msg = new CAN_MSG(0x117 + module_id_macro + i, 0, 0, (byte)DATA.Length, DATA);
                    comm.AddMsg_To_CanTxCfgFifo(msg);
                }
            }
            catch
            {
                MessageBox.Show("请检查模组配置中设置的电压值！", "警告", MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                return;
            }
        }

        /// <summary>
        /// Opens the HTML help with the program the shell associates with it; a missing file makes
        /// Process.Start throw.
        /// </summary>
        private void Open_HelpDoc(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string helpDir = G.SOFTWARE_DIR + "help\\BalanceV15.html";
            System.Diagnostics.Process.Start(helpDir);
        }

    }
}
