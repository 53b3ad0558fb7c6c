/*
 * A WPF user control that shows master and slave (BMU) battery data and sets up the CAN queries
 * that feed it. The constructor reads Master_Config_Value.ini through Init_Params, fills
 * SLAVE_GLOBAL_INFO.slaveBoard with per-slave counts and starts a DispatcherTimer. On first load,
 * one of the two query-list builders reads slaveBoard, turns the enabled query groups into CAN_MSG
 * entries for comm.Init_CanTxQryList, and binds the view to a DataUIManifestFormMaster. Each timer
 * tick runs Refresh, which updates the charge-stage label, appends a log row while logging is on,
 * rebuilds the BCU id text every fourth tick, and clears displayed values when the link is down.
 * Init_Params must run before the builders, because they size their loops from slaveBoard.Length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using BMSTool.Communication;
using System.IO;
using System.Diagnostics;
using static BMSTool.DataApiClass;
using System.Windows.Shapes;

namespace BMSTool.UI
{
    /// <summary>
    /// Master_Slave_Status.xaml 的交互逻辑
    /// </summary>
    public partial class Master_Slave_Status : UserControl
    {
        #region 定义

        /// <summary>
        /// Configuration flags count as set only when their ini value equals this string exactly;
        /// any other value, including an empty one, reads as false.
        /// </summary>
        private const string TRUE = "1";
        /// <summary>
        /// Default period for the refresh timer; Init_Params replaces it when SaveLogInterval
        /// parses as an integer.
        /// </summary>
        private const int SAVE_LOG_INTERVAL = 500;//数据保存时间间隔500ms  

        /// <summary>
        /// Drives Refresh on the UI thread; it is started only when Init_Params succeeds, so a
        /// failed config load leaves the page static.
        /// </summary>
        private DispatcherTimer load_param_timer;
        /// <summary>
        /// Shared communication object from Communication.GetInstance; it receives the query list,
        /// tunnel settings and the SendQuery switch.
        /// </summary>
        Communication.Communication comm;
        /// <summary>
        /// Set from BmuNumber in Init_Params, then overwritten with slaveBoard.Length by both query
        /// builders, so the two agree after a successful load.
        /// </summary>
        private int bmu_number = 1;
        /// <summary>
        /// Per-slave counts indexed from zero, read from CellNumberN, TempNumberN, BalanceNumberN
        /// and BalanceTempNumberN, then copied into slaveBoard.
        /// </summary>
        private short[] cell_number = null;
        private short[] temp_number = null;
        private short[] balance = null;
        private short[] balanceTemp = null;
        /// <summary>
        /// Read only when G.SOFTWARE is SE_MAIN; sets how many BCU entries bcu_select offers.
        /// </summary>
        private int bcu_number = 0;
        /// <summary>
        /// Counts Refresh ticks; the BCU id text is rebuilt and the counter reset when it reaches
        /// 4.
        /// </summary>
        private int bcu_load_count = 0;
        /*数据查询对象*/
        private bool chk_Slave_Cell = false;
        /// <summary>
        /// Query-group switches loaded from the ini; each one decides whether a block of messages
        /// is added to the query list.
        /// </summary>
        private bool chk_Slave_Temp = false;
        private bool chk_Slave_Connection = false;
        private bool chk_Slave_Balance = false;
        private bool chk_Slave_Pole_Temp = false;
        private bool chk_Slave_Version = false;
        /// <summary>
        /// Init_Params forces this flag and chk_Can_Query to true, so the charge-stage and
        /// CanQuery.ini blocks always run once parsing reaches those lines.
        /// </summary>
        private bool chk_Slave_ChargeStage = false;
        private bool chk_Can_Query = false;
        /// <summary>
        /// Created with a new file each time logging is switched on in Log_Portal, and written by
        /// Log_BCU_BMU_Data.
        /// </summary>
        private LOG log = null;
        /// <summary>
        /// Holds the collections the list views bind to; recreated on first load and on each BCU
        /// selection, after which every DataContext is reassigned.
        /// </summary>
        private DataUIManifestFormMaster one = null;

        #region 记录log
        /// <summary>
        /// Set from the save-log checkbox; Refresh writes a log row only while it is true.
        /// </summary>
        private bool b_SaveLog = false;
        #endregion
        /// <summary>
        /// Becomes the timer period; at 500 ms the timer ticks twice per second.
        /// </summary>
        private int SaveLogInterval = SAVE_LOG_INTERVAL;
        #endregion

        #region 构造和释放函数
        /// <summary>
        /// Init_Params must finish before the timer starts and before UserControl_Loaded builds the
        /// query list from slaveBoard.
        /// </summary>
        public Master_Slave_Status()
        {
            InitializeComponent();
            load_param_timer = new DispatcherTimer();
            load_param_timer.Tick += new EventHandler(Refresh);
            // GetInstance is read here so that comm is available to every handler, including ones
            // that run before Loaded.
            comm = Communication.Communication.GetInstance;
            bool ret = true;
            // A false result means the ini was missing or did not parse; the timer then never
            // starts.
            ret = Init_Params();
            if (!ret)
            {
                MessageBox.Show("读取参数文件失败");
            }
            else
            {
                // With the default 500 ms, Refresh rebuilds the BCU id text every 4 × 500 = 2000
                // ms.
                load_param_timer.Interval = TimeSpan.FromMilliseconds(SaveLogInterval);
                load_param_timer.Start();
                //参数定时器刷新标志位
                SLAVE_GLOBAL_INFO.refreshFlag = false;
            }  
        }
        ~Master_Slave_Status()
        {
            
        }

        #endregion

        #region 页面加载

        /// <summary>
        /// Loaded can fire more than once. The static Master_Parameter.load flag limits building
        /// the query list and binding to the first time, while tunnel settings and SendQuery are
        /// applied on every load.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Master_Parameter     参数显示底表
            if (!Master_Parameter.load)
            {
                //创建默认的查询队列
                one = new DataUIManifestFormMaster();
                // SE_MAIN uses the second query builder with device id 2, the same id that
                // selecting BCU01 in bcu_select produces.
                if (G.DB == "SE_MAIN")
                {
                    Init_SeQueryList(2);
                }
                else
                {
                    Init_QueryList();
                }
                 
                // These bindings point at the collections in the newly created one, so they must
                // come after the query builder, which fills its vital-info map.
                lvb_volt.DataContext = one.cell;
                lvb_temp.DataContext = one.temp;
                ManifestCrucialInform.DataContext = one.vitalInfo;
                lvb_warn.DataContext = one.warn;
                lvb_poleTemperature.DataContext = one.pillarTemp;
                // The main-contactor warning list is bound only when G.MAIN_CONNECT_WARN is 0;
                // otherwise it keeps whatever DataContext it already had.
                if (G.MAIN_CONNECT_WARN == 0)
                    lvb_mainConnectWarn.DataContext = one.connet;//主接触器故障信息
                lvb_status.DataContext = one.mosSwitch;
                PrepareState.DataContext = DataApi.prepareStatus;
                ChargeRequire.DataContext = DataApi.chargeRequire;
                ChargeUnload.DataContext = DataApi.chargeUnload;
                ChargeUnload1.DataContext = DataApi.chargeUnload1;
                // G.HELP decides whether the help link is shown; Hidden still reserves its layout
                // space.
                tb_Help.Visibility = G.HELP ? Visibility.Visible : Visibility.Hidden;
                Master_Parameter.load = true;
            }
       
            // Tunnelling is enabled only when CAN_TUNNEL is 1. The frame format is 0 when
            // CAN_FRAME_FORMAT is "std" in any letter case and 1 for anything else.
            bool tunnelEnable = G.CAN_TUNNEL == 1 ? true : false;
            uint frameFormat = (uint)(G.CAN_FRAME_FORMAT.ToLower() == "std" ? 0 : 1);
            comm.EnableTunnel(tunnelEnable, frameFormat);
            //查询列表发送
            if(comm.queryIsChecked && !G.BOOT_PAGE)
            {
                // Loading only turns query sending on, and not while the boot page is active; it
                // never turns it off here.
                comm.SendQuery = true;
            }           
        }
        #endregion

        #region 解析配置文件
        /// <summary>
        /// Returns false if the ini file is absent or any required key fails to parse, and shows a
        /// message box in both cases. A bad SaveLogInterval alone does not fail the load.
        /// </summary>
        private bool Init_Params()
        {
            bool ret = true;
            string ini_mstr = G.SOFTWARE_DIR + "Master_Config_Value.ini";
            if (!File.Exists(ini_mstr)) 
            {
                MessageBox.Show("没有主控配置文件");
                return false;
            }
         
            // Rows follow G.LANG_ID, with row 0 Chinese and row 1 English; column 0 is the level-3
            // label and column 1 the level-1 label.
            string[,] str_list = new string[2, 2]
            { 
                { "三级", "一级" }, { "Lev3", "Lev1" }
            };
            //无关数据显示
            if (G.WARN_HIGH_LEVEL == 3)
            {
                // When WARN_HIGH_LEVEL is 3, the high label shows level 3 and the low label shows
                // level 1; for any other value the two are swapped.
                lb_warnHighLevel.Content = str_list[G.LANG_ID, 0];
                lb_warnLowLevel.Content = str_list[G.LANG_ID, 1];
            }
            else
            {
                lb_warnHighLevel.Content = str_list[G.LANG_ID, 1];
                lb_warnLowLevel.Content = str_list[G.LANG_ID, 0];
            }

            try
            {
                // Arrays are sized from BmuNumber and the per-slave keys are numbered from 1. With
                // BmuNumber=2, the code reads CellNumber1 and CellNumber2 into indexes 0 and 1. A
                // missing or non-numeric key throws into the outer catch.
                bmu_number = int.Parse(SL.load_string("BmuNumber", ini_mstr));//BMU从控数量
                cell_number = new short[bmu_number];
                temp_number = new short[bmu_number];
                balance = new short[bmu_number];
                balanceTemp = new short[bmu_number];
                for (int i = 0; i < bmu_number; i++)
                {
                    cell_number[i] = short.Parse(SL.load_string("CellNumber" + (i + 1).ToString(), ini_mstr));
                    temp_number[i] = short.Parse(SL.load_string("TempNumber" + (i + 1).ToString(), ini_mstr));
                    balance[i] = short.Parse(SL.load_string("BalanceNumber" + (i + 1).ToString(), ini_mstr));
                    balanceTemp[i] = short.Parse(SL.load_string("BalanceTempNumber" + (i + 1).ToString(), ini_mstr));
                }
                // These flags come straight from the ini. The query builders read them later, so
                // changing the file needs a reload to take effect.
                chk_Slave_Cell = SL.load_string("chk_Slave_Cell", ini_mstr) == TRUE ? true : false;
                chk_Slave_Temp = SL.load_string("chk_Slave_Temp", ini_mstr) == TRUE ? true : false;
                chk_Slave_Connection = SL.load_string("chk_Slave_Connection", ini_mstr) == TRUE ? true : false;
                chk_Slave_Balance = SL.load_string("chk_Slave_Balance", ini_mstr) == TRUE ? true : false;
                chk_Slave_Pole_Temp = SL.load_string("chk_Slave_Pole_Temp", ini_mstr) == TRUE ? true : false;
                chk_Slave_Version = SL.load_string("chk_Slave_Version", ini_mstr) == TRUE ? true : false;
                chk_Slave_ChargeStage = true;
                chk_Can_Query = true;
                // The shared slaveBoard array is replaced wholesale, one entry per slave, so every
                // reader of SLAVE_GLOBAL_INFO sees the new counts.
                SLAVE_GLOBAL_INFO.slaveBoard = new SLAVE_BOARD_INFO[bmu_number];
                {
                    for (uint i = 0; i < bmu_number; i++)
                    {
                        SLAVE_GLOBAL_INFO.slaveBoard[i] = new SLAVE_BOARD_INFO();
                        SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum = balance[i];
                        SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp = balanceTemp[i];
                        SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber = cell_number[i];
                        SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber = temp_number[i];
                    }
                }
                // This check uses G.SOFTWARE, whereas the choice of query builder in
                // UserControl_Loaded uses G.DB.
                if (G.SOFTWARE == "SE_MAIN")
                {
                    // BmuTempResolution and BcuNumber are read only on SE_MAIN; a parse failure
                    // here fails the whole load.
                    G.BMU_TEMP_RESOLUTION = uint.Parse(SL.load_string("BmuTempResolution", ini_mstr));//温度分辨率
                    bcu_number = int.Parse(SL.load_string("BcuNumber", ini_mstr));//BCU数量
                }
                // The inner try keeps the 500 ms default when SaveLogInterval is absent or not an
                // integer, without setting ret to false.
                try
                {
                    SaveLogInterval = int.Parse(SL.load_string("SaveLogInterval", ini_mstr));//log记录文件，时间刷新间隔ms
                }
                catch
                {
                }
            }
            catch { 
                // Any exception from the parsing above lands here, so a single bad key discards
                // the whole load result.
                MessageBox.Show("解析配置文件过程中出现问题");
                ret = false;
            }
            return ret;
        }
        #endregion

        #region 创建主控数据查询队列
        /// <summary>
        /// Builds the first-generation query list in a fixed order: cells, connection, pole
        /// temperatures, charge stage, temperatures, balance temperatures, balance switches,
        /// balance hitches, versions, then CanQuery.ini entries. Every message uses sender 2 and
        /// receiver 3, and the finished list replaces the one held by comm.
        /// </summary>
        private void Init_QueryList()
        {
            uint SENDER_ID = 2;
            uint RECV_ID = 3;
            uint BASE_ID = 0;       //cluster + adrr
            uint INDEX_ID = 0;
            short DATA = 0;
            List<CAN_MSG> list = new List<CAN_MSG>();
            // The slave count is taken from slaveBoard rather than the ini, so Init_Params must
            // already have filled it.
            bmu_number = SLAVE_GLOBAL_INFO.slaveBoard.Length;
            if (chk_Slave_Cell)
            {
                for (uint i = 0; i < bmu_number; i++)
                {
                    // Slave ids passed to R_Cluster_From_BmuId start at 1, so loop index 0
                    // addresses slave 1.
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveVolStart"];
                    // The cell query carries the slave's cell count as its data value, while most
                    // other queries carry 1.
                    DATA = SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber;
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                }
            }
            if (chk_Slave_Connection)
            {
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveCorrespondLose"];
                    DATA = 1;
                    // Two loops add one communication-loss query and one line-warning query per
                    // slave. All loss queries come before all line-warning queries.
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                }
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveSimpleLineWarn"];
                    DATA = 1;
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                }
            }
            if (chk_Slave_Pole_Temp)
            {
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    // Anode queries for all slaves come first, then cathode queries for all
                    // slaves.
                    INDEX_ID = G.db["SlaveAnodeTemp"];
                    DATA = 1;
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                }
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveCathodeTemp"];
                    DATA = 1;
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                }
            }
            if (chk_Slave_ChargeStage)
            {
                // The charge-stage queries do not go to a slave. All four use G.CLUSTER_LENGTH as
                // their base and 1 as data, and differ only in index.
                BASE_ID = G.CLUSTER_LENGTH;
                DATA = 1;
                INDEX_ID = G.db["PrechargeStage"];
                list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                INDEX_ID = G.db["ChargeRequireStage"];
                list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                INDEX_ID = G.db["UnloadCarCharge"];
                list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                INDEX_ID = G.db["UnloadCarCharge2"];
                list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
            }
            if (chk_Slave_Temp)
            {
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveTempStart"];
                    // The temperature query carries the slave's temperature count as data, in the
                    // same way as the cell query.
                    DATA = SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber;
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                }
            }
            if (chk_Slave_Balance)
            {
                DATA = 1;
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    // One query per balance temperature, at indexes PassiveBalanceTempStart + 0 up
                    // to balancetemp − 1; a slave with balancetemp 0 gets none.
                    for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp; j++)
                    {
                        INDEX_ID = G.db["PassiveBalanceTempStart"] + j;
                        list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                    }
                }
            }
            if (chk_Slave_Balance)
            {
                DATA = 1;
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    int n;
                    // Rounds up to whole groups of 16. For example, balanceNum 20 gives 20/16 = 1
                    // with remainder 4, so n = 2, and queries go to PassiveBalanceSwitchStart and
                    // PassiveBalanceSwitchStart + 1.
                    n = SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum / 16;
                    if (SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum % 16 > 0) n++;
                    for (uint j = 0; j < n; j++)
                    {
                        INDEX_ID = G.db["PassiveBalanceSwitchStart"] + j;
                        list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                    }
                }
            }
            if (chk_Slave_Balance)
            {
                DATA = 1;
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    int n;
                    // Same rounding as the switch block, but at the hitch indexes; balanceNum 16
                    // gives exactly one query and 0 gives none.
                    n = SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum / 16;
                    if (SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum % 16 > 0) n++;
                    for (uint j = 0; j < n; j++)
                    {
                        INDEX_ID = G.db["PassiveBalanceHitchStart"] + j;
                        list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                    }
                }
            }
            if (chk_Slave_Version)
            {
                DATA = 1;
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    // Five version queries per slave, all with data 1, grouped by slave rather
                    // than by index.
                    INDEX_ID = G.db["SlaveProjectNum"];
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));

                    INDEX_ID = G.db["SlaveSoftObjVersion"];
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));

                    INDEX_ID = G.db["SlaveSoftSubVersion"];
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));

                    INDEX_ID = G.db["SlaveHardObjVersion"];
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));

                    INDEX_ID = G.db["SlaveHardSubVersion"];
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, DATA));
                }
            }
            if (chk_Can_Query)
            {
                // Both file paths are built from G.SOFTWARE_DIR; the loaders for CanQuery.ini and
                // WarnBitMap.ini come from CONFIG_FILE.
                string fileMaster = G.SOFTWARE_DIR + "CanQuery.ini";
                string faultBitMap = G.SOFTWARE_DIR + "WarnBitMap.ini";
                //读取首页总配置文件
                Dictionary<string, uint> MasterWarnCatalogQuery = CONFIG_FILE.Master_Config_Load_MainUiCatalog(fileMaster);
                //根据catalog，提取数据
                List<Parameter>[] MasterWarnParaListQuery = CONFIG_FILE.Master_Config_load_MainUiPara(fileMaster, MasterWarnCatalogQuery);
                // Exactly four parameter lists are merged, so the loaded array needs at least four
                // entries or the indexer throws.
                List<Parameter> MasterWarnAllInfQuery = new List<Parameter>();
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[0]);
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[1]);
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[2]);
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[3]);
                for (int i = 0; i < MasterWarnAllInfQuery.Count; i++)
                {
                    // Cluster and address come straight from the file. Each message is sent with
                    // data 1, but Value is still parsed, so a non-numeric Value throws here.
                    BASE_ID = MasterWarnAllInfQuery[i].Cluster;
                    INDEX_ID = MasterWarnAllInfQuery[i].Addr;
                    DATA = short.Parse(MasterWarnAllInfQuery[i].Value);
                    list.Add(comm.CANRBUS_Create_Msg(SENDER_ID, RECV_ID, BASE_ID, INDEX_ID, 1));

                }
                //读取位图文件
                Dictionary<string, uint> MasterWarnCatalogQueryMap = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(faultBitMap);
                List<Parameter>[] MasterWarnParaListQueryMap = CONFIG_FILE.Master_Config_load_MainUiParaBitMap(faultBitMap, MasterWarnCatalogQueryMap);
                one.MapInitializationVitalInfo(MasterWarnParaListQuery, MasterWarnParaListQueryMap, MasterWarnCatalogQueryMap);
            }

            // The list is passed only after every enabled block has been added; an empty list is
            // passed as is when no flags are set.
            comm.Init_CanTxQryList(list);
        }

        #endregion

        #region 二代查询
        /// <summary>
        /// Second-generation builder for the BCU given by deviceId. Messages are made without
        /// tunnelling and use sender 3. It has no pole-temperature or version block, and it splits
        /// cell and temperature reads into chunks of at most 100.
        /// </summary>
        private void Init_SeQueryList(uint deviceId)
        {
            uint SENDER_ID = 3;
            uint BASE_ID = 0;       //cluster + adrr
            uint INDEX_ID = 0;
            short DATA = 0;
            List<CAN_MSG> list = new List<CAN_MSG>();
            bmu_number = SLAVE_GLOBAL_INFO.slaveBoard.Length;
            if (chk_Slave_Cell)
            {
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveVolStart"];
                    // The cell count is split into reads of 100 followed by the remainder. For
                    // example, 250 cells give 100 at SlaveVolStart, 100 at +100 and 50 at +200,
                    // while a count of 0 gives no message.
                    DATA = SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber;
                    for (int j = 0; j < DATA / 100; j++)
                    {
                        list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, 100));
                        INDEX_ID = INDEX_ID + 100;
                    }
                    if (DATA % 100 > 0)
                    {
                        // The remainder message is added only when the count is not a multiple of
                        // 100, so 200 cells give exactly two reads.
                        list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, (short)(DATA % 100)));
                    }
                }
            }
            if (chk_Slave_Connection)
            {
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveCorrespondLose"];
                    DATA = 1;
                    list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, DATA));
                }
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveSimpleLineWarn"];
                    DATA = 1;
                    list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, DATA));
                }
            }
            if (chk_Slave_Temp)
            {
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    INDEX_ID = G.db["SlaveTempStart"];
                    // Temperatures are chunked the same way as cells, starting at SlaveTempStart
                    // and stepping the index by 100 for each full chunk.
                    DATA = SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber;
                    for (uint j = 0; j < DATA / 100; j++)
                    {
                        list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, 100));
                        INDEX_ID = INDEX_ID + 100;
                    }
                    if (DATA % 100 > 0)
                    {
                        list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, (short)(DATA % 100)));
                    }
                }
            }
            if (chk_Slave_Balance)
            {
                DATA = 1;
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    // The balance blocks match the first-generation builder in count and index,
                    // differing only in how the message is created and addressed.
                    for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp; j++)
                    {
                        INDEX_ID = G.db["PassiveBalanceTempStart"] + j;
                        list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, DATA));
                    }
                }
            }
            if (chk_Slave_Balance)
            {
                DATA = 1;
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    int n;
                    n = SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum / 16;
                    if (SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum % 16 > 0) n++;
                    for (uint j = 0; j < n; j++)
                    {
                        INDEX_ID = G.db["PassiveBalanceSwitchStart"] + j;
                        list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, DATA));
                    }
                }
            }
            if (chk_Slave_Balance)
            {
                DATA = 1;
                for (uint i = 0; i < bmu_number; i++)
                {
                    BASE_ID = comm.R_Cluster_From_BmuId(i + 1);
                    int n;
                    n = SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum / 16;
                    if (SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum % 16 > 0) n++;
                    for (uint j = 0; j < n; j++)
                    {
                        INDEX_ID = G.db["PassiveBalanceHitchStart"] + j;
                        list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, DATA));
                    }
                }
            }
            if (chk_Can_Query)
            {
                string fileMaster = G.SOFTWARE_DIR + "CanQuery.ini";
                string faultBitMap = G.SOFTWARE_DIR + "WarnBitMap.ini";
                //读取首页总配置文件
                Dictionary<string, uint> MasterWarnCatalogQuery = CONFIG_FILE.Master_Config_Load_MainUiCatalog(fileMaster);
                //根据catalog，提取数据
                List<Parameter>[] MasterWarnParaListQuery = CONFIG_FILE.Master_Config_load_MainUiPara(fileMaster, MasterWarnCatalogQuery);
                List<Parameter> MasterWarnAllInfQuery = new List<Parameter>();
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[0]);
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[1]);
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[2]);
                MasterWarnAllInfQuery.AddRange(MasterWarnParaListQuery[3]);
                for (int i = 0; i < MasterWarnAllInfQuery.Count; i++)
                {
                    // The base is twice the cluster from the file, so Cluster 3 is queried at base
                    // 6, unlike the first-generation builder, which uses Cluster as is.
                    BASE_ID = 2 * MasterWarnAllInfQuery[i].Cluster;
                    INDEX_ID = MasterWarnAllInfQuery[i].Addr;
                    DATA = short.Parse(MasterWarnAllInfQuery[i].Value);
                    list.Add(comm.CANRBUS_Create_Msg_WithoutTunnel(deviceId, SENDER_ID, BASE_ID, INDEX_ID, 1));
                }
                //读取位图文件
                Dictionary<string, uint> MasterWarnCatalogQueryMap = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(faultBitMap);
                List<Parameter>[] MasterWarnParaListQueryMap = CONFIG_FILE.Master_Config_load_MainUiParaBitMap(faultBitMap, MasterWarnCatalogQueryMap);
                one.MapInitializationVitalInfo(MasterWarnParaListQuery, MasterWarnParaListQueryMap, MasterWarnCatalogQueryMap);
            }
            // Replaces comm's query list; selecting another BCU calls this again with a new
            // deviceId and replaces it once more.
            comm.Init_CanTxQryList(list);
        }
        #endregion

        #region BCU 日志数据写入
        /// <summary>
        /// Header row with a Time column followed by one column per Bcu_vitalData entry, each named
        /// from its Title with empty brackets.
        /// </summary>
        private List<string> Create_BCU_Header()
        {
            List<string> headerList = new List<string>();
            headerList.Add("Time");
            for (int i = 0; i < DataApi.Bcu_vitalData.Length; i++)
            {
                headerList.Add("BMU" + DataApi.Bcu_vitalData[i].Title.ToString() + "()");
            }

            return headerList;
        }
        /// <summary>
        /// Writes one row: a timestamp, then the first Bcu_vitalDataNormalNum BCU values; log must
        /// already have been created.
        /// </summary>
        private void Log_BCU_Data()
        {
            List<string> list = new List<string>();
            // The timestamp has one-second resolution, so at a 500 ms interval two consecutive
            // rows can carry the same time.
            list.Add(DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            list.AddRange(Get_Bcu_VitalData());
            log.Log_One(list, true);
        }

        #endregion

        #region 刷新信息和记录Log
        /// <summary>
        /// Runs on every timer tick: sets the charge-stage text, logs if enabled, rebuilds BCU ids
        /// every fourth tick and clears values when the link is down.
        /// </summary>
        private void Refresh(object sender, EventArgs e)
        {
            // Row follows G.LANG_ID; columns 0 to 9 are the phase texts chosen by the switch
            // below.
            string[,] str_ConnectConform = new string[2, 10] { { "收到BMS识别前充电机确认码", "接收充电机AA确认码","放电错误码","电池充电参数","充电准备OK","充电参数ERR","充电总状态及需求","充电详细信息","充电停止","充电ERR" }, 
                                                               { "Received BMS Charger Confirmation Code", "Receiving Charger AA Confirmation Code" , "Discharge Error Code","Cell Charge Parameter","Charge Preparation Complete","Charge Parameter Error" ,"Charge State and Charge Requirement","Charge Detail Information","Charge Stop","Charge Error"} };
            // chargeUnload picks the phase and chargeUnload1 the step. For example, phase 3 with
            // step 2 shows column 4, and phase 4 with step 4 shows column 9. Phases 1, 5 and 9
            // show dashes, and any other value leaves the label unchanged.
            switch (DataApi.chargeUnload.Value)
            {
                case 1:
                    ChargeUnload1.Content = "---------------";
                    break;
                case 2:
                    if (DataApi.chargeUnload1 == 1)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 0];
                    }
                    else if (DataApi.chargeUnload1 == 2)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 1];
                    }
                    else if (DataApi.chargeUnload1 == 3)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 2];
                    }
                    break;
                case 3:
                    if (DataApi.chargeUnload1 == 1)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 3];
                    }
                    else if (DataApi.chargeUnload1 == 2)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 4];
                    }
                    else if (DataApi.chargeUnload1 == 3)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 5];
                    }
                    break;
                case 4:
                    if (DataApi.chargeUnload1 == 1)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 6];
                    }
                    else if (DataApi.chargeUnload1 == 2)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 7];
                    }
                    else if (DataApi.chargeUnload1 == 3)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 8];
                    }
                    else if (DataApi.chargeUnload1 == 4)
                    {
                        ChargeUnload1.Content = str_ConnectConform[G.LANG_ID, 9];
                    }
                    break;
                case 5:
                    ChargeUnload1.Content = "---------------";
                    break;
                case 9:
                    ChargeUnload1.Content = "---------------";
                    break;
            }

            if (b_SaveLog)
            {
                // Logging runs every tick while b_SaveLog is set, so the row rate follows
                // SaveLogInterval.
                Log_BCU_BMU_Data();
            }

            bcu_load_count++;
            if (bcu_load_count >= 4)
            {
                tb_bcu_load_ids.Clear();
                // G.MASTER_ID is a '#'-separated list that holds the ids gathered since the last
                // rebuild. For example, "#3#2" parses to [3,2], sorts to [2,3] and is shown as
                // "#02#03", after each id is reduced by 1 and formatted with two digits.
                var bcus = G.MASTER_ID.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                var ids = new uint[bcus.Count()];
                for (int i = 0; i < bcus.Count(); i++)
                {
                    ids[i] = uint.Parse(bcus[i]);
                }
                if (ids != null)
                {
                    // An in-place bubble sort in ascending order. Each outer pass moves the
                    // largest remaining id to the end, and the inner bound shrinks by j.
                    for (int j = 1; j < ids.Count(); j++)
                    {
                        for (int k = 0; k < ids.Count() - j; k++)
                        {
                            if (ids[k] > ids[k + 1])
                            {
                                uint temp = ids[k];
                                ids[k] = ids[k + 1];
                                ids[k + 1] = temp;
                            }
                        }
                    }
                    for (int j = 0; j < ids.Count(); j++)
                    {
                        tb_bcu_load_ids.Text += '#' + (ids[j] - 1).ToString("00");
                    }
                }
                bcu_load_count = 0;
                // MASTER_ID is cleared so that the next four-tick window shows only ids gathered
                // during that window.
                G.MASTER_ID = "";
                // The query toggle button's visibility follows G.SEND_QUERY_VISIBLE_FLAG and is
                // only rechecked during this four-tick rebuild.
                if(G.SEND_QUERY_VISIBLE_FLAG)
                {
                    btn_TxQry_Enable.Visibility = Visibility.Visible;
                }
                else if (!G.SEND_QUERY_VISIBLE_FLAG)
                {
                    btn_TxQry_Enable.Visibility = Visibility.Hidden;
                }
            }
            // Displayed values are cleared when the CAN port is open but has no link, or when
            // uartConnetStatus is 1; the clear repeats on every tick while that state lasts.
            if (((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) > 0 && (comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_LINK) == 0) || comm.uartConnetStatus.Data ==1 )
            {               
                one.ClearAllParam();
            }
        }
        /// <summary>
        /// Handler for the save-log checkbox. Turning it on creates a new LOG file with the
        /// combined header, and turning it off closes the current file.
        /// </summary>
        private void Log_Portal(object sender, RoutedEventArgs e)
        {
            // Starting is refused while any of the first Bcu_vitalDataNormalNum BCU values has
            // not been received yet.
            for (int i = 0; i < DataApiClass.Bcu_vitalDataNormalNum; i++)
            {
                if (chk_SaveLog.IsChecked == true && DataApi.Bcu_vitalData[i].Data.Value == null)
                {
                    string[,] str_Tip = new string[2, 1] { { "未接收到下位机数据，保存数据没有意义！" }, { "There is no data upload, so it doesn't make sense to save log!" } };
                    MessageBox.Show(str_Tip[G.LANG_ID, 0]);
                    chk_SaveLog.IsChecked = false;
                    return;
                }
            }
            // Read only after the check passes, so a refused start leaves b_SaveLog unchanged and
            // the box unchecked.
            b_SaveLog = chk_SaveLog.IsChecked.Value;
            if (b_SaveLog)
            {
                // The header is built from the current slave counts; rows from Log_BCU_BMU_Data
                // follow the same column order, so the two must change together.
                List<string> Bcu_Bmu_Header = Create_BCU_BMU_Header();
                log = new LOG();
                log.Create_LogFile(Bcu_Bmu_Header);
                string[,] str_Log = new string[2, 2] { { "记录保存在 ", " 目录下，文件名采用时间命名！" }, { "Log File Path: ", ". Log file is named after Time. " } };
                MessageBox.Show(str_Log[G.LANG_ID, 0] + G.LOG_DIR + str_Log[G.LANG_ID, 1]);
            }
            else
            {
                // Closes the file that was opened when logging was last turned on.
                log.Close_LogFile();
                string[,] tip = { { "已经停止保存记录！" }, { "Stop Record Log File!" } };
                MessageBox.Show(tip[G.LANG_ID, 0]);
            }
        }
        /// <summary>
        /// Column order is Time, then the cell and temperature columns for each BMU, then the BCU
        /// values; the BCU part is added only for MASTER_V35, MASTER_V36, IBU_V15 and SE_MAIN.
        /// </summary>
        private List<string> Create_BCU_BMU_Header()
        {
            List<string> headerList = new List<string>();
            headerList.Add("Time");
            for (int i = 0; i < bmu_number; i++)
            {
                headerList.AddRange(Create_BMU_Header(i));
            }
            if (G.SOFTWARE == "MASTER_V35")
            {
                for (int i = 0; i < DataApiClass.Bcu_vitalDataNormalNum; i++)
                {
                    headerList.Add("BCU" + DataApi.Bcu_vitalData[i].Title + '(' + DataApi.Bcu_vitalData[i].Unit + ')');
                }
            }

            if (G.SOFTWARE == "MASTER_V36")
            {
                for (int i = 0; i < DataApiClass.Bcu_vitalDataNormalNum; i++)
                {
                    headerList.Add("BCU" + DataApi.Bcu_vitalData[i].Title + '(' + DataApi.Bcu_vitalData[i].Unit + ')');
                }
            }

            if (G.SOFTWARE == "IBU_V15")
            {
                for (int i = 0; i < DataApiClass.Bcu_vitalDataNormalNum; i++)
                {
                    headerList.Add("BCU" + DataApi.Bcu_vitalData[i].Title + '(' + DataApi.Bcu_vitalData[i].Unit + ')');
                }
            }

            if (G.SOFTWARE == "SE_MAIN")
            {
                for (int i = 0; i < DataApiClass.Bcu_vitalDataNormalNum; i++)
                {
                    headerList.Add("BCU" + DataApi.Bcu_vitalData[i].Title + '(' + DataApi.Bcu_vitalData[i].Unit + ')');
                }
            }
            return headerList;
        }
        /// <summary>
        /// Column names use the one-based slave number and channel. For example, slave index 0 with
        /// 2 cells and 1 sensor gives BMU01V01(mV), BMU01V02(mV) and BMU01T01(℃).
        /// </summary>
        private List<string> Create_BMU_Header(int bmu_id)
        {
            List<string> headerList = new List<string>();
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard[bmu_id].cellNumber; i++)
            {
                headerList.Add("BMU" + (bmu_id + 1).ToString("00") + 'V' + (i + 1).ToString("00") + "(mV)");       // BMU01V01(mV)
            }
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard[bmu_id].tempNumber; i++)
            {
                headerList.Add("BMU" + (bmu_id + 1).ToString("00") + 'T' + (i + 1).ToString("00") + "(℃)");       // BMU01T01(℃)
            }
            return headerList;
        }
        /// <summary>
        /// Builds a row in the same order as Create_BCU_BMU_Header: timestamp, each BMU's values,
        /// then BCU values for the same software set.
        /// </summary>
        private void Log_BCU_BMU_Data()
        {
            List<string> list = new List<string>();
            list.Add(DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            for (int i = 0; i < bmu_number; i++)
            {
                list.AddRange(Get_BMU_Data(i));
            }
            if (G.SOFTWARE == "MASTER_V35")
            {
                list.AddRange(Get_Bcu_VitalData());
            }

            if (G.SOFTWARE == "MASTER_V36")
            {
                list.AddRange(Get_Bcu_VitalData());
            }

            if (G.SOFTWARE == "IBU_V15")
            {
                list.AddRange(Get_Bcu_VitalData());
            }
            if (G.SOFTWARE == "SE_MAIN")
            {
                list.AddRange(Get_Bcu_VitalData());
            }
            log.Log_One(list, true);
        }
        /// <summary>
        /// Dict_Bmu_Data is keyed by the one-based slave id, while slaveBoard is indexed from zero,
        /// hence bmu_id + 1. The counts from slaveBoard decide how many entries are read.
        /// </summary>
        private List<string> Get_BMU_Data(int bmu_id)
        {
            List<string> dataList = new List<string>();
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard[bmu_id].cellNumber; i++)
            {
                dataList.Add(DataApi.Dict_Bmu_Data[bmu_id + 1].Cell_Vol[i].Value.ToString()); // BMU01V01(mV)
            }
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard[bmu_id].tempNumber; i++)
            {
                dataList.Add(DataApi.Dict_Bmu_Data[bmu_id + 1].Cell_Temp[i].Value); // BMU01T01(℃)
            }
            return dataList;
        }
        /// <summary>
        /// Returns the first Bcu_vitalDataNormalNum values as stored, matching the BCU header
        /// columns.
        /// </summary>
        private List<string> Get_Bcu_VitalData()
        {
            List<string> dataList = new List<string>();
            for (int i = 0; i < DataApiClass.Bcu_vitalDataNormalNum; i++)
            {
                dataList.Add(DataApi.Bcu_vitalData[i].Data.Value);
            }
            return dataList;
        }
        #endregion

        #region 事件

        /// <summary>
        /// Passes the help page path under G.SOFTWARE_DIR to Process.Start.
        /// </summary>
        private void Open_HelpDoc(object sender, MouseButtonEventArgs e)
        {
            string file_url = G.SOFTWARE_DIR + "help\\CarMaster.html";
            Process.Start(file_url);
        }

        #endregion

        /// <summary>
        /// The BCU selector is collapsed on anything other than SE_MAIN. Items are added only while
        /// the list is empty, so repeated Loaded events do not duplicate them.
        /// </summary>
        private void bcu_select_Loaded(object sender, RoutedEventArgs e)
        {
            if (!G.SOFTWARE.Equals("SE_MAIN"))
            {
                this.bcu_select.Visibility = Visibility.Collapsed;
            }
            if (bcu_select.Items.Count == 0)
            {
                for (int i = 0; i < bcu_number; i++)
                {
                    this.bcu_select.Items.Add("BCU" + (i + 1).ToString("00"));
                }
            }
        }

        private void bcu_select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selection index maps to a device id: BCU01 at index 0 becomes id 2, and BCU02
            // becomes 3. A new one is built, the query list is rebuilt for that id and every view
            // is rebound.
            if (this.bcu_select.SelectedItem != null && this.bcu_select.SelectedItem.ToString().Contains("BCU"))
            {
                G.BCU_SELECTED_DEV_ID = (uint)(this.bcu_select.SelectedIndex + 2);
                one = new DataUIManifestFormMaster();
                Init_SeQueryList((uint)(this.bcu_select.SelectedIndex + 2));
                lvb_volt.DataContext = one.cell;
                lvb_temp.DataContext = one.temp;
                ManifestCrucialInform.DataContext = one.vitalInfo;
                lvb_warn.DataContext = one.warn;
                lvb_poleTemperature.DataContext = one.pillarTemp;
                lvb_mainConnectWarn.DataContext = one.connet;//主接触器故障信息
                lvb_status.DataContext = one.mosSwitch;
                PrepareState.DataContext = DataApi.prepareStatus;
                ChargeRequire.DataContext = DataApi.chargeRequire;
                ChargeUnload.DataContext = DataApi.chargeUnload;
                ChargeUnload1.DataContext = DataApi.chargeUnload1;
            }
        }

        private void btn_TxQry_Enable_Click(object sender, RoutedEventArgs e)
        {
            // The current mode is read from the button text, so switching flips both
            // G.SEND_QUERY_FLAG and comm.SendQuery, and the text must match exactly.
            if (this.btn_TxQry_Enable.Content.Equals("主动监控状态"))
            {
                this.btn_TxQry_Enable.Content = "被动监控状态";
                G.SEND_QUERY_FLAG = false;
                comm.SendQuery = false;
            }
            else
            {
                this.btn_TxQry_Enable.Content = "主动监控状态";
                G.SEND_QUERY_FLAG = true;
                comm.SendQuery = true;
            }
        }

        private void lb_bcu_load_Loaded(object sender, RoutedEventArgs e)
        {
            // On SE_MAIN the BCU-load label stays visible; on other software it is collapsed.
            if (!G.SOFTWARE.Equals("SE_MAIN"))
            {
                this.lb_bcu_load.Visibility = Visibility.Collapsed;
            }
        }

        private void tb_bcu_load_ids_Loaded(object sender, RoutedEventArgs e)
        {
            // The id text box that Refresh fills is collapsed outside SE_MAIN, although Refresh
            // still writes to it.
            if (!G.SOFTWARE.Equals("SE_MAIN"))
            {
                this.tb_bcu_load_ids.Visibility = Visibility.Collapsed;
            }
        }

        private void btn_TxQry_Enable_Loaded(object sender, RoutedEventArgs e)
        {
            // The query toggle is collapsed outside SE_MAIN; on SE_MAIN, Refresh may still switch
            // it between Visible and Hidden.
            if (!G.SOFTWARE.Equals("SE_MAIN"))
            {
                this.btn_TxQry_Enable.Visibility = Visibility.Collapsed;
            }
        }

        private void lb_bcu_select_Loaded(object sender, RoutedEventArgs e)
        {
            // The selector's caption is collapsed together with the selector outside SE_MAIN.
            if (!G.SOFTWARE.Equals("SE_MAIN"))
            {
                this.lb_bcu_select.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Sets Width to the current ActualWidth each time the size changes, which turns the
        /// measured width into a fixed one.
        /// </summary>
        private void TextBlock_SizeChanged_2(object sender, SizeChangedEventArgs e)
        {
            if (sender != null)
            {
                TextBlock tb = sender as TextBlock;
                tb.Width = tb.ActualWidth;
            }
        }
        /// <summary>
        /// Same handler body as TextBlock_SizeChanged_2, attached separately.
        /// </summary>
        private void TextBlock_SizeChanged_1(object sender, SizeChangedEventArgs e)
        {
            if (sender != null)
            {
                TextBlock tb = sender as TextBlock;
                tb.Width = tb.ActualWidth;
            }
        }
    }
}
