/*
 * A WPF user control that shows active-balance data for one slave board chosen in BmuId_Choose.
 * Choosing or reloading a board builds a fresh ActiveBalanceInfoMap, builds the board's CAN
 * read-request list and hands it to Communication, then binds the page's lists to the map's arrays
 * and the board's DataApi entry. SLAVE_GLOBAL_INFO.present_BmuId and the balanceV20_Class.Data
 * flags slaveChanged and queryMsgChanged carry the selection to the other classes. A 100 ms timer
 * copies the latest fault id into a label and clears it on a fixed tick count.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using BMSTool.Communication;

namespace BMSTool.UI
{
    /// <summary>
    /// SlaveActiveBalanceInfo.xaml 的交互逻辑
    /// </summary>
    public partial class SlaveActiveBalanceInfo : UserControl
    {
        /// <summary>
        /// Counted in 100 ms refresh ticks: the fault id is cleared once the count exceeds 30, on
        /// the 31st tick, about 3.1 s.
        /// </summary>
        private const byte CLEAR_FAULT_ID_TIME = 30;
        private bool load = false;
        /// <summary>
        /// Loaded can fire each time the control is shown again, so this flag limits the timer and
        /// combo box setup to the first load.
        /// </summary>
        private volatile bool USER_CONTROL_LOAD = false;
        private volatile bool BALANCE_OPEN_FLAG = false;
        private volatile bool BALANCE_CLOSE_FLAG = false;
        private volatile bool BOX_BALANCE_OPEN_FLAG = false;
        private volatile bool BOX_BALANCE_CLOSE_FLAG = false;

        /// <summary>
        /// Replaced with a new map on every board change; InitPara binds the lists to its arrays.
        /// </summary>
        private ActiveBalanceInfoMap one;
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private DataApiClass Data = DataApiClass.GetInstance;

        private DispatcherTimer refreshWindowTimer;
        private byte refreshTickCount = 0;

        public SlaveActiveBalanceInfo()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!USER_CONTROL_LOAD)
            {
                refreshWindowTimer = new DispatcherTimer();
                refreshWindowTimer.Tick += new EventHandler(refreshWindow);
                refreshWindowTimer.Interval = TimeSpan.FromMilliseconds(100);
                // Item i-1 is "BMUnn" for board i, so the selected index plus one is the board id.
                for (int i = 1; i <= balanceV20_Class.GetInstance.slaveBoardNum; i++)
                    BmuId_Choose.Items.Add("BMU" + i.ToString("00"));
                if (balanceV20_Class.Data.chkBalncVolAd)
                {
                    vol_Bullet.Visibility = Visibility.Visible;
                    lvb_vol_border.Visibility = Visibility.Visible;
                }
                else
                {
                    // With no voltage panel, the disconnect border takes both of its rows.
                    Grid.SetRowSpan(lvb_disconnect_border, 2);
                }
            }
            // Setting SelectedIndex here can raise BmuId_SelectionChanged, which rebuilds the map
            // and the query list itself before this block continues.
            if (balanceV20_Class.Data.slaveChanged)
            {
                one = new ActiveBalanceInfoMap();
                BmuId_Choose.SelectedIndex = SLAVE_GLOBAL_INFO.present_BmuId - 1;
                InitPara();
                balanceV20_Class.Data.slaveChanged = false;
            }
            // Set on every load, not only after a board change.
            balanceV20_Class.Data.queryMsgChanged = true;
            USER_CONTROL_LOAD = true;
            refreshWindowTimer.Start();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Loaded restarts the timer later while skipping the one-time setup.
            refreshWindowTimer.Stop();
        }

        private void InitPara()
        {
            if (!Data.Dict_Bmu_Data.ContainsKey(SLAVE_GLOBAL_INFO.present_BmuId))
            {
                return;
            }
            // Init_QueryList runs first because, after a board change, it allocates one.warn,
            // which lvb_warn is bound to below.
            Init_QueryList();
            this.lvb_all_modules.DataContext = Data.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_modules;
            this.lvb_warn.DataContext = one.warn;
            this.lvb_temp.DataContext = one.temp;
            this.lvb_balance_status.DataContext = Data.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].balance_status;
            this.lvb_vol.DataContext = one.cell;
            this.matrixSwitchStatus.DataContext = Data.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].matrixSwitch;
            this.balanceWorkPeriod.DataContext = Data.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].work_period;
            this.balanceWorkState.DataContext = Data.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].work_stage;
            this.lvb_vol.DataContext = one.cell;
            this.lvb_current.DataContext = one.current;
            this.lvb_disconnect.DataContext = one.disconnect;

        }

        private void Init_QueryList()
        {
            if (!Data.Dict_Bmu_Data.ContainsKey(SLAVE_GLOBAL_INFO.present_BmuId))
            {
                return;
            }
            // Device ids are the board id plus 3, so BMU01 is device 4.
            uint destDevId = (uint)(SLAVE_GLOBAL_INFO.present_BmuId + 3);
            uint TYPE = 3;  //读写标志位，1写；3读
            G.CLUSTER_LENGTH = 2048;
            uint cluster = comm.R_Cluster_From_DevId(destDevId);
            uint _id_ = 0;
            short DLC = 0;
            List<CAN_MSG> StartList = new List<CAN_MSG>();

            string dbFilePath = G.SOFTWARE_DIR + "DB.ini";
            G.Load_DB_Info(dbFilePath);
            // G.db must be loaded from DB.ini before the address lookups below.
            bool tunnelEnabled = G.CAN_TUNNEL == 1;
            comm.EnableTunnel(tunnelEnabled, 0);

            // Each request reads DLC registers starting at an address named in DB.ini.
            _id_ = G.db["ActiveBalanceMatrixSwitch"];
            DLC = 1;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["ActiveBalanceWorkPeriod"];
            DLC = 1;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["ActiveBalanceWorkState"];
            DLC = 1;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["ActiveBalanceTempStart"];
            DLC = (short)Data.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ActiveBalncTempNum;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["IntraBalncChargeCurrent"];
            DLC = 2;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["IntraBalanceSwitchStart"];
            // The range is inclusive: a start of 0x20 and an end of 0x23 give DLC 4.
            DLC = (short)(G.db["IntraBalanceSwitchEnd"] - G.db["IntraBalanceSwitchStart"] + 1);
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));
            // The switch arrays are built only once, by the first query list; later board changes
            // reuse them at their first size.
            if (balanceV20_Class.Data.balanceSwitchValue == null)
            {
                // Eight switch entries per intra register, each built with BalanceSwitch(2); the
                // inter array below has four per register, built with BalanceSwitch(4).
                balanceV20_Class.Data.balanceSwitchValue = new BalanceSwitch[DLC * 8];
                for (byte i = 0; i < balanceV20_Class.Data.balanceSwitchValue.Length; i++)
                {
                    balanceV20_Class.Data.balanceSwitchValue[i] = new BalanceSwitch(2);
                    balanceV20_Class.Data.balanceSwitchValue[i].Data = 255;
                    balanceV20_Class.Data.balanceSwitchValue[i].Value = 255;
                }
            }

            _id_ = G.db["InterBalanceSwitch"];
            DLC = 1;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));
            if (balanceV20_Class.Data.interBalncSwitchValue == null)
            {
                balanceV20_Class.Data.interBalncSwitchValue = new BalanceSwitch[DLC * 4];
                for (byte i = 0; i < balanceV20_Class.Data.interBalncSwitchValue.Length; i++)
                {
                    balanceV20_Class.Data.interBalncSwitchValue[i] = new BalanceSwitch(4);
                    balanceV20_Class.Data.interBalncSwitchValue[i].Data = 255;
                    balanceV20_Class.Data.interBalncSwitchValue[i].Value = 255;
                }
            }

            _id_ = G.db["IntraBalanceHitchStart"];
            DLC = (short)(G.db["IntraBalanceHitchEnd"] - G.db["IntraBalanceHitchStart"] + 1);
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["InterBalanceHitch"];
            DLC = 1;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["ActiveBalanceDisconnect"];
            DLC = 1;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            _id_ = G.db["ActiveBalanceAdVolStart"];
            DLC = (short)Data.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].ActiveBalncCellNum;
            StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, DLC));

            // The fixed 0x100 message is inserted at index 0 so it precedes every read request.
            if (G.SEND_0x100)
            {
                uint startMsgId = 0x100;
                ulong startMsgData = 0x0010000000000000UL;
                CAN_MSG startMsg = new CAN_MSG(startMsgId, 0, 0, 8, startMsgData);
                StartList.Insert(0, startMsg);
            }

            //所有参数 动态
            string queryFilePath = G.SOFTWARE_DIR + "ActiveBalanceQuery.ini";
            string warnBitMapFilePath = G.SOFTWARE_DIR + "WarnBitMap.ini";
            // Every parameter in the four lists of ActiveBalanceQuery.ini adds a single-register
            // read at its Addr; each Value must parse as a short or short.Parse throws.
            Dictionary<string, uint> catalog = CONFIG_FILE.Master_Config_Load_MainUiCatalog(queryFilePath);
            List<Parameter>[] paramList = CONFIG_FILE.Master_Config_load_MainUiPara(queryFilePath, catalog);
            List<Parameter> allParams = new List<Parameter>();
            allParams.AddRange(paramList[0]);
            allParams.AddRange(paramList[1]);
            allParams.AddRange(paramList[2]);
            allParams.AddRange(paramList[3]);
            for (int i = 0; i < allParams.Count; i++)
            {
                _id_ = allParams[i].Addr;
                DLC = short.Parse(allParams[i].Value);
                StartList.Add(comm.CANRBUS_Create_Msg(destDevId, TYPE, cluster, _id_, 1));
            }

            // The warning bit map is loaded and mapped only when the board has changed; the flag
            // is still true here during Loaded because it is reset only after InitPara.
            if (balanceV20_Class.Data.slaveChanged)
            {
                Dictionary<string, uint> warnCatalog = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(warnBitMapFilePath);
                List<Parameter>[] warnBitMap = CONFIG_FILE.Master_Config_load_MainUiParaBitMap(warnBitMapFilePath, warnCatalog);
                one.MapInitializationVitalInfo(paramList, warnBitMap, warnCatalog);
            }

            if (StartList.Count > 0)
            {
                comm.Init_CanTxQryList(StartList);
            }
        }


        /// <summary>
        /// The fault id is shown before the count check, so a cleared id appears on the next tick.
        /// The counter runs regardless of when the id was set, so an id can be cleared sooner than
        /// 3.1 s after it appears.
        /// </summary>
        private void refreshWindow(object sender, EventArgs e)
        {
            balanceHitchId.Content = balanceV20_Class.Data.balanceFaultId;
            refreshTickCount++;
            if (refreshTickCount > CLEAR_FAULT_ID_TIME)
            {
                refreshTickCount = 0;
                balanceV20_Class.Data.balanceFaultId = "";
            }
        }

        private void BmuId_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comm != null)
            {
                balanceV20_Class.Data.slaveChanged = true;
                // slaveChanged is left true here, so the next Loaded event rebuilds the map and
                // query list once more.
                SLAVE_GLOBAL_INFO.present_BmuId = BmuId_Choose.SelectedIndex + 1;
                // The board's data entry must exist before the map is built from it.
                Data.Create_Bmu_Data(SLAVE_GLOBAL_INFO.present_BmuId);
                one = new ActiveBalanceInfoMap();
                InitPara();
                balanceV20_Class.Data.queryMsgChanged = true;
            }
        }

        private void Open_HelpDoc(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The help page path is built from the software directory and passed to Process.Start.
            string strFilePath = G.SOFTWARE_DIR + "help\\BalanceV15.html";
            System.Diagnostics.Process.Start(strFilePath);
        }
    }
}
