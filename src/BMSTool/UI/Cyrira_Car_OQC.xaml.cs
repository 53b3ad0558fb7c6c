/*
 * Shows charger stage text, polls slave boards over CAN, and saves their data to a tab-separated
 * log when a barcode is scanned. The constructor reads the master config ini, sizes the per-board
 * arrays and fills the shared SLAVE_GLOBAL_INFO.slaveBoard. On the Loaded event the control
 * creates the display model, stores the log header row and builds the CAN query list from that
 * shared array, then passes the list to the communication singleton. Key presses build a
 * 33-character barcode. Enter starts a one-second countdown, and when it reaches zero every
 * board's data is appended to m_list and all rows are written to a file in a dated folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using BMSTool.Communication;
using static BMSTool.DataApiClass;

namespace BMSTool.UI
{
    public partial class Cyrira_Car_OQC : UserControl
    {
        /// <summary>
        /// Config flags are enabled only when the ini value is exactly this string; any other text,
        /// including "true", leaves the flag false.
        /// </summary>
        private const string TRUE = "1";
        /// <summary>
        /// Passed to MasterDataSave_oneLine to pick title-plus-unit columns (HEAD) or current
        /// values (DATA).
        /// </summary>
        private const UInt32 XSL_SAVE_TYPE_HEAD = 0x01;
        private const UInt32 XSL_SAVE_TYPE_DATA = 0x02;
        /// <summary>
        /// Values for SaveTypeFlag, set by the automatic and manual save radio handlers.
        /// </summary>
        private const UInt32 AUTOMATIC_DATA_SAVE = 0x01;
        private const UInt32 HANDLE_DATA_SAVE = 0x00;

        /// <summary>
        /// Enter is accepted only when exactly this many counted keys were typed; the first 32 form
        /// the code and the 33rd is the type digit read by File_scanDataSave.
        /// </summary>
        private const int INSERT_KEY_NUM = 33;  //条形码有33个字符
        /// <summary>
        /// Start value of iCount; with the one-second timer the save happens on the fifteenth tick.
        /// </summary>
        private const int WAIT_SECONDS = 15;    //15S  回传数据时间15S

        /// <summary>
        /// Shared communication singleton, assigned in the constructor before any query list is
        /// built.
        /// </summary>
        Communication.Communication comm;
        /// <summary>
        /// Set from BmuNumber in Init_Params and reset from the length of
        /// SLAVE_GLOBAL_INFO.slaveBoard in Init_QueryList.
        /// </summary>
        private int bmu_number = 1;                 //从控的数目

        /// <summary>
        /// Each per-board array has bmu_number entries; index i holds the config values for board
        /// i+1.
        /// </summary>
        private short[] cell_number = null;         //保存一个从控板上的电池容量    
        private short[] temp_number = null;         
        private short[] balance = null;             //无源均衡
        private short[] balanceTemp = null;         //无源均衡测温

        /// <summary>
        /// Each query group in Init_QueryList runs only when its flag is set.
        /// </summary>
        private bool chk_Slave_Cell = false;    //要主动查询的信息由配置文件中决定
        private bool chk_Slave_Temp = false;
        private bool chk_Slave_Connection = false;
        private bool chk_Slave_Balance = false;
        private bool chk_Slave_Pole_Temp = false;
        private bool chk_Slave_Version = false;
        private bool chk_Slave_ChargeStage = false;
        private bool chk_Can_Query = false;
        //数据保存文件的相关参数
        System.IO.Stream myStream = null;
        System.IO.StreamWriter sw = null;
        //显示框相关参数
        DataUIManifestFormMaster one = null;
        //数据保存文件的相关参数
        Dictionary<int, List<string>> m_list = new Dictionary<int, List<string>>();
        /// <summary>
        /// Next free key in m_list, raised after every row is stored. Example: after load it is 1;
        /// a save with two boards fills keys 1 and 2, the blank row goes to 3, and ListCount
        /// becomes 4.
        /// </summary>
        int ListCount = 0;

        /// <summary>
        /// Ticks every 500 ms to refresh the charge stage label through Load_Params.
        /// </summary>
        DispatcherTimer load_param_timer;
        /// <summary>
        /// Ticks once a second for the save countdown; only the Enter handler starts it.
        /// </summary>
        DispatcherTimer keyBoard_insert_timer;

        UInt32 SaveTypeFlag = HANDLE_DATA_SAVE;
        /// <summary>
        /// Seconds left before saving. It is unsigned, so it is reset to WAIT_SECONDS after each
        /// save or failure before it can go below zero.
        /// </summary>
        UInt32 iCount = WAIT_SECONDS;
        /// <summary>
        /// Counts only accepted keys (digits, N, E, A, P, minus) since the last Enter or reset.
        /// </summary>
        UInt32 keyNumCount = 0;
        
        /// <summary>
        /// Barcode text built from key presses; the save path and reset paths empty it.
        /// </summary>
        private string m_keyboardInsert;
        /// <summary>
        /// Set once per instance as yyyyMMddHHmmss plus "_log.xls", so every save from this control
        /// uses the same file name inside that day's folder.
        /// </summary>
        private string FileTimer;

        public Cyrira_Car_OQC()
        {
            InitializeComponent();

            //初始化界面刷新定时器
            load_param_timer = new System.Windows.Threading.DispatcherTimer();
            // The refresh timer starts at once, before the config is read, so the label updates
            // even if Init_Params fails.
            load_param_timer.Tick += new EventHandler(Load_Params);
            load_param_timer.Interval = TimeSpan.FromMilliseconds(500);
            comm = BMSTool.Communication.Communication.GetInstance;

            load_param_timer.Start();
            comm.EnableTunnel(true, 1);

            //读取键盘条形码线程
            this.keyBoard_insert_timer = new System.Windows.Threading.DispatcherTimer();
            keyBoard_insert_timer.Tick += new EventHandler(keyBoardInsertData);
            // Not started here; Grid_KeyDown_1 starts it after a valid 33-key scan.
            keyBoard_insert_timer.Interval = TimeSpan.FromMilliseconds(1000);
            //数据保存名称
            FileTimer = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_log.xls";

            bool result = true;

            //初始化参数
            result = Init_Params();

            //参数初始化失败则直接退出界面
            if (result == false)
            {
                // On failure only a message is shown. The control stays open and refreshFlag is
                // not changed.
                MessageBox.Show("读取参数文件失败");
            }
            else
            {
                SLAVE_GLOBAL_INFO.refreshFlag = false;
            }
        }
        ~Cyrira_Car_OQC()
        {

        }
        /// <summary>
        /// Converts the stage number in DataApi.chargeUnload.Value and the sub-code in
        /// chargeUnload1 into label text. Stages 1, 5 and 9 show dashes. A stage or sub-code not
        /// listed leaves the previous text in place.
        /// </summary>
        private void Load_Params(object sender, EventArgs e)
        {
            switch (DataApi.chargeUnload.Value)
            {
                case 1:
                    ChargeUnload1.Content = "---------------";
                    break;

                case 2:
                    if (DataApi.chargeUnload1 == 1)
                    {
                        ChargeUnload1.Content = "收到BMS识别前充电机确认码";
                    }
                    else if (DataApi.chargeUnload1 == 2)
                    {
                        ChargeUnload1.Content = "接收充电机AA确认码";
                    }
                    else if (DataApi.chargeUnload1 == 3)
                    {
                        ChargeUnload1.Content = "放电错误码";
                    }
                    break;
                case 3:
                    if (DataApi.chargeUnload1 == 1)
                    {
                        ChargeUnload1.Content = "电池充电参数";
                    }
                    else if (DataApi.chargeUnload1 == 2)
                    {
                        ChargeUnload1.Content = "充电准备OK";
                    }
                    else if (DataApi.chargeUnload1 == 3)
                    {
                        ChargeUnload1.Content = "充电参数ERR";
                    }
                    break;
                case 4:
                    if (DataApi.chargeUnload1 == 1)
                    {
                        ChargeUnload1.Content = "充电总状态及需求";
                    }
                    else if (DataApi.chargeUnload1 == 2)
                    {
                        ChargeUnload1.Content = "充电详细信息";
                    }
                    else if (DataApi.chargeUnload1 == 3)
                    {
                        ChargeUnload1.Content = "充电停止";
                    }
                    else if (DataApi.chargeUnload1 == 4)
                    {
                        ChargeUnload1.Content = "充电ERR";
                    }
                    break;
                case 5:
                    ChargeUnload1.Content = "---------------";
                    break;
                case 9:
                    ChargeUnload1.Content = "---------------";
                    break;
            }
        }
        //初始化读取配置文件
        private bool Init_Params()
        {
            bool result = true;
            //主控参数读取   
            string path = G.SOFTWARE_DIR + "Master_Config_Value.ini";

            if (System.IO.File.Exists(path) == false)
            {
                MessageBox.Show("没有主控配置文件");
                return false;
            }
            try
            {
                bmu_number = int.Parse(SL.load_string("BmuNumber", path));
                // Arrays are sized after BmuNumber is parsed, so a bad count stops parsing before
                // any per-board key is read.
                cell_number = new Int16[bmu_number];
                temp_number = new Int16[bmu_number];
                balance = new Int16[bmu_number];
                balanceTemp = new Int16[bmu_number];
                for (int i = 0; i < bmu_number; i++)
                {
                    cell_number[i] = Int16.Parse(SL.load_string("CellNumber" + (i + 1).ToString(), path));
                    temp_number[i] = Int16.Parse(SL.load_string("TempNumber" + (i + 1).ToString(), path));
                    balance[i] = Int16.Parse(SL.load_string("BalanceNumber" + (i + 1).ToString(), path));
                    balanceTemp[i] = Int16.Parse(SL.load_string("BalanceTempNumber" + (i + 1).ToString(), path));
                }
                chk_Slave_Cell = (SL.load_string("chk_Slave_Cell", path) == TRUE ? true : false);
                chk_Slave_Temp = (SL.load_string("chk_Slave_Temp", path) == TRUE ? true : false);
                chk_Slave_Connection = (SL.load_string("chk_Slave_Connection", path) == TRUE ? true : false);
                chk_Slave_Balance = (SL.load_string("chk_Slave_Balance", path) == TRUE ? true : false);
                chk_Slave_Pole_Temp = (SL.load_string("chk_Slave_Pole_Temp", path) == TRUE ? true : false);
                chk_Slave_Version = (SL.load_string("chk_Slave_Version", path) == TRUE ? true : false);

                // These two flags are forced on whatever the config file says.
                chk_Slave_ChargeStage = true;
                chk_Can_Query = true;

                // Replaces the shared board array. Init_QueryList later takes its board count from
                // this length, so it depends on this method having succeeded.
                SLAVE_GLOBAL_INFO.slaveBoard = new SLAVE_BOARD_INFO[bmu_number];
                for (uint i = 0; i < bmu_number; i++)
                {
                    SLAVE_GLOBAL_INFO.slaveBoard[i] = new SLAVE_BOARD_INFO();

                    SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum = balance[i];
                    SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp = balanceTemp[i];
                    SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber = cell_number[i];
                    SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber = temp_number[i];
                }
            }
            catch
            {
                MessageBox.Show("解析配置文件过程中出现问题");
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Builds read requests with CANRBUS_Create_Msg(mId 2, length 3, cluster id, register
        /// address, value) in a fixed group order. The groups are cell volts, temps, connection,
        /// pole temps, stage registers, balance temps/switches/faults, versions, then the
        /// CanQuery.ini parameters. The whole list goes to comm.Init_CanTxQryList at the end.
        /// </summary>
        private void Init_QueryList()
        {
#region 
            UInt32 mId = 2;
            UInt32 dataLength = 3;
            UInt32 id;
            UInt32 addr = 0;
            Int16 value = 0;
            List<CAN_MSG> can_lists = new List<CAN_MSG>();
            bmu_number = SLAVE_GLOBAL_INFO.slaveBoard.Length;
            //查询从控电芯电压
            if (chk_Slave_Cell)
            {
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    // Board numbers start at 1, so loop index i maps to board i+1's cluster id.
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    addr = G.db["SlaveVolStart"];
                    // For voltage and temperature reads the value field carries the board's
                    // configured count; most other requests pass 0x01.
                    value = SLAVE_GLOBAL_INFO.slaveBoard[i].cellNumber;
                    can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                }
            }
            //查询从控温度
            if (chk_Slave_Temp)
            {
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    addr = G.db["SlaveTempStart"];  //温度地址
                    value = SLAVE_GLOBAL_INFO.slaveBoard[i].tempNumber;
                    can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                }
            }
            //查询从控集线站通讯状态
            if (chk_Slave_Connection)
            {
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    addr = G.db["SlaveCorrespondLose"];
                    value = 0x01;
                    can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                }
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    addr = G.db["SlaveSimpleLineWarn"];
                    value = 0x01;
                    can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                }
            }
            //查询从控极柱温度
            if (chk_Slave_Pole_Temp)
            {
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    addr = G.db["SlaveAnodeTemp"];
                    value = 0x01;
                    can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                }
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    addr = G.db["SlaveCathodeTemp"];
                    value = 0x01;
                    can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                }
            }
            //查询从控阶段状态
            if (chk_Slave_ChargeStage)
            {
                // Stage registers are read once from the cluster G.CLUSTER_LENGTH, not once per
                // board, giving four messages.
                id = G.CLUSTER_LENGTH;
                value = 0x01;
                addr = G.db["PrechargeStage"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                addr = G.db["ChargeRequireStage"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                addr = G.db["UnloadCarCharge"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                addr = G.db["UnloadCarCharge2"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
            }

            if (chk_Slave_Balance)
            {
                value = 0x01;
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    // One request per balance temperature register, at consecutive addresses from
                    // PassiveBalanceTempStart.
                    for (uint j = 0; j < SLAVE_GLOBAL_INFO.slaveBoard[i].balancetemp; j++)
                    {
                        addr = G.db["PassiveBalanceTempStart"] + j;
                        can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                    }
                }
            }
            if (chk_Slave_Balance)
            {
                value = 0x01;
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);
                    // The switch count is rounded up to whole groups of 16. Example: balanceNum 20
                    // gives 20/16 = 1, the remainder 4 adds one, so addresses start+0 and start+1
                    // are read.
                    int BalanceNumCount = ((SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum) / 16);
                    if ((SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum) % 16 > 0) BalanceNumCount++;
                    for (uint j = 0; j < BalanceNumCount; j++)
                    {
                        addr = G.db["PassiveBalanceSwitchStart"] + j;
                        can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                    }
                }
            }
            if (chk_Slave_Balance)
            {
                value = 0x01;
                for (uint i = 0; (long)i < bmu_number; i++)
                {
                    id = comm.R_Cluster_From_BmuId(i + 1);

                    // Fault registers use the same rounded-up count of 16-wide groups as the
                    // switch registers above.
                    int BalanceNumCount = ((SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum) / 16);

                    if ((SLAVE_GLOBAL_INFO.slaveBoard[i].balanceNum) % 16 > 0) BalanceNumCount++;
                    for (uint j = 0; j < BalanceNumCount; j++)
                    {
                        addr = G.db["PassiveBalanceHitchStart"] + j;
                        can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                    }
                }
            }
            //查询从控项目版本号
            value = 0x01;
            // Sent for every board whatever the flags above say: five requests per board for the
            // project number and the soft and hard version parts.
            for (uint i = 0; (long)i < bmu_number; i++)
            {
                id = comm.R_Cluster_From_BmuId(i + 1);
                addr = G.db["SlaveProjectNum"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                //查询从控软件版本号
                addr = G.db["SlaveSoftObjVersion"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                addr = G.db["SlaveSoftSubVersion"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                //查询从控硬件版本号
                addr = G.db["SlaveHardObjVersion"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
                addr = G.db["SlaveHardSubVersion"];
                can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, value));
            }
#endregion
            if (chk_Can_Query)
            {
                #region
                //查询从控显示界面所需参数
                string canQueryPath = G.SOFTWARE_DIR + "CanQuery.ini";
                string warnMapPath = G.SOFTWARE_DIR + "WarnBitMap.ini";

                // Groups parameters by the catalog read from CanQuery.ini; only the first four
                // groups are merged into the request list.
                Dictionary<string, UInt32> Catalog = CONFIG_FILE.Master_Config_Load_MainUiCatalog(canQueryPath);
                List<Parameter>[] Can_Lists1 = CONFIG_FILE.Master_Config_load_MainUiPara(canQueryPath, Catalog);

                List<Parameter> Master_Can_Lists = new List<Parameter>();
                Master_Can_Lists.AddRange(Can_Lists1[0]);
                Master_Can_Lists.AddRange(Can_Lists1[1]);
                Master_Can_Lists.AddRange(Can_Lists1[2]);
                Master_Can_Lists.AddRange(Can_Lists1[3]);

                // One request per parameter, using its own cluster and address with value 0x01.
                for (int i = 0; i < Master_Can_Lists.Count; i++)
                {
                    id = Master_Can_Lists[i].Cluster;
                    addr = Master_Can_Lists[i].Addr;
                    value = Int16.Parse(Master_Can_Lists[i].Value);
                    can_lists.Add(comm.CANRBUS_Create_Msg(mId, dataLength, id, addr, 0x01));
                }

                Dictionary<string, UInt32> warnCatalog = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(warnMapPath);
                List<Parameter>[] map = CONFIG_FILE.Master_Config_load_MainUiParaBitMap(warnMapPath, warnCatalog);
                // Needs `one` to already exist, which UserControl_Loaded ensures by creating it
                // before calling this method.
                one.MapInitializationVitalInfo(Can_Lists1, map, warnCatalog);
                #endregion
            }
            // Hands the finished list to the communication layer.
            comm.Init_CanTxQryList(can_lists);
        }

        /// <summary>
        /// Returns a new list of the parameters whose Property equals type, in their original
        /// order; it is empty when none match.
        /// </summary>
        public List<Parameter> AssortmentList(List<Parameter> paraList, string type)
        {
            List<Parameter> curParameterList = new List<Parameter>();
            for (int i = 0; i < paraList.Count; i++)
            {
                if (paraList[i].Property == type)
                {
                    curParameterList.Add(paraList[i]);
                }
            }
            return curParameterList;
        }

        /// <summary>
        /// Runs its setup only while Master_Parameter.load is false and sets the flag at the end,
        /// so later loads skip both the query list and the data bindings.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {   //引用并设置公共参数兼对应标识符
            if (Master_Parameter.load == false)
            {
                one = new DataUIManifestFormMaster();

                // The header row takes key 0 on first load. Its per-cell and per-temp columns
                // follow board 1's data, so every data row is expected to have the same shape.
                m_list[ListCount] = ScanCodeTime_oneLine("条形码：", "时间;   ");
                // Post-increment: this adds to the same row as the line above, then moves
                // ListCount to the next free key.
                m_list[ListCount++].AddRange(SlaveHeadSave_oneLine(DataApi.Dict_Bmu_Data[1]));//第一块从控采集数据
                //底层函数送指令
                Init_QueryList();

                lvb_volt.DataContext = one.cell;
                lvb_temp.DataContext = one.temp;
                ManifestCrucialInform.DataContext = one.vitalInfo;
                lvb_warn.DataContext = one.warn;
                lvb_poleTemperature.DataContext = one.pillarTemp;
                lvb_mainConnectWarn.DataContext = one.connet;
                lvb_status.DataContext = one.mosSwitch;
                PrepareState.DataContext = DataApi.prepareStatus;
                ChargeRequire.DataContext = DataApi.chargeRequire;
                ChargeUnload.DataContext = DataApi.chargeUnload;
                ChargeUnload1.DataContext = DataApi.chargeUnload1;

                Master_Parameter.load = true;
            }
        }

        /// <summary>
        /// Builds the first two log columns; the time column gets "  *" appended.
        /// </summary>
        List<string> ScanCodeTime_oneLine(string scanCode, string timer)
        {
            return new List<string>() { scanCode, timer + "  *" };
        }
        /// <summary>
        /// Produces one column per vitalInfo entry. Any type other than the two XSL constants gives
        /// an empty list.
        /// </summary>
        List<string> MasterDataSave_oneLine(UInt32 type)
        {
            List<string> one_master_line = new List<string>();
            for (int i = 0; i < one.vitalInfo.Length; i++)
            {
                if (type == XSL_SAVE_TYPE_DATA)
                    one_master_line.Add(one.vitalInfo[i].Value);
                else if (type == XSL_SAVE_TYPE_HEAD)
                    one_master_line.Add(one.vitalInfo[i].Title + one.vitalInfo[i].Unit);
            }
            return one_master_line;
        }
        /// <summary>
        /// Builds one board's data row in the same column order as SlaveHeadSave_oneLine. Indices
        /// from the min/max helpers are shown 1-based, so a maximum found at index 1 appears as
        /// cell 2. The voltage difference comes from converting the max and min strings back to
        /// int, e.g. 3350 and 3290 give "60".
        /// </summary>
        List<string> SlaveDataSave_oneLine(BMU_DATA data)
        {
            List<string> one_slave_line = new List<string>();
            one_slave_line.Add(data.Protocol_Version.ToString());
            one_slave_line.Add( data.VersionHardwareObj.ToString() + "." +   data.VersionHardwareSub.ToString()  + "  V");
            one_slave_line.Add(data.VersionsoftwareMain.ToString()  + "." +  data.VersionsoftwareSub.ToString()  + "  V");

            int index_max_cell = 0;
            int index_min_cell = 0;
            string max_cell_volt = "";
            string min_cell_volt = "";
            string sum_cell_volt = "";
            string diff_cell_volt = "";

            max_cell_volt = (DATA_CALCU<UInt16>.CalculateMaxValue(data.Cell_Vol, ref index_max_cell)).ToString();
            min_cell_volt = (DATA_CALCU<UInt16>.CalculateMinValue(data.Cell_Vol, ref index_min_cell)).ToString();
            sum_cell_volt = (DATA_CALCU<UInt16>.CalculateSumValue(data.Cell_Vol)).ToString();
            diff_cell_volt = (Convert.ToInt32(max_cell_volt) - Convert.ToInt32(min_cell_volt)).ToString();

            one_slave_line.Add(sum_cell_volt);

            for (int i = 0; i < data.Cell_Vol.Length; i++)
            {
                one_slave_line.Add(data.Cell_Vol[i].Value.ToString());
            }

            one_slave_line.Add((index_max_cell+1).ToString());
            one_slave_line.Add(max_cell_volt);
            one_slave_line.Add((index_min_cell + 1).ToString());
            one_slave_line.Add(min_cell_volt);
            one_slave_line.Add(diff_cell_volt);

            // Temperatures are already strings and are copied unchanged.
            for (int i = 0; i < data.Cell_Temp.Length; i++)
            {
                one_slave_line.Add(data.Cell_Temp[i].Value);
            }

            int index_max_temp = 0;
            int index_min_temp = 0;
            string max_cell_temp = "";
            string min_cell_temp = "";

            // Temperature extremes use the string-typed helper, again turning the ref index into a
            // 1-based sensor number.
            max_cell_temp = (DATA_CALCU<string>.CalculateMaxValue(data.Cell_Temp, ref index_max_temp)).ToString();
            min_cell_temp = (DATA_CALCU<string>.CalculateMinValue(data.Cell_Temp, ref index_min_temp)).ToString();

            one_slave_line.Add((index_max_temp+1).ToString());
            one_slave_line.Add(max_cell_temp);
            one_slave_line.Add((index_min_temp+1).ToString());
            one_slave_line.Add(min_cell_temp);
            one_slave_line.Add(data.AnodeTemp.Value);
            one_slave_line.Add(data.CathodeTemp.Value);

            return one_slave_line;
        }

        /// <summary>
        /// Header row for a board: fixed version and total columns, one column per cell and per
        /// temperature sensor of the given board, then the summary titles in the data-row order.
        /// </summary>
        List<string> SlaveHeadSave_oneLine(BMU_DATA data)
        {
            List<string> one_slave_line = new List<string>();
            one_slave_line.Add("从控项目版本号：");
            one_slave_line.Add("从控硬件版本号：");
            one_slave_line.Add("从控软件版本号：");
            one_slave_line.Add("总电压 V");

            for (int i = 0; i < data.Cell_Vol.Length; i++)
            {
                one_slave_line.Add("电池" + (i + 1).ToString() + "  mV");
            }
            one_slave_line.Add("最大单体编号.");
            one_slave_line.Add("最大电压 mV");
            one_slave_line.Add("最小单体编号.");
            one_slave_line.Add("最小电压. mV");
            one_slave_line.Add("压差. mV");

            for (int i = 0; i < data.Cell_Temp.Length; i++)
            {
                one_slave_line.Add("温度" + (i + 1).ToString() + "  ℃");
            }

            one_slave_line.Add("最高单体编号.");
            one_slave_line.Add("最高温度.℃");
            one_slave_line.Add("最低单体编号.");
            one_slave_line.Add("最低温度.℃");
            one_slave_line.Add("从控正极极柱温度.℃");
            one_slave_line.Add("从控负极极柱温度.℃");

            return one_slave_line;
        }
        /// <summary>
        /// Appends one row per board, labelled with the scan code, a dash and the board number
        /// (e.g. code-1, code-2) plus the current time. It then appends a blank row and writes
        /// every stored row through sw, so sw must be open before the call.
        /// </summary>
        private void File_SaveSlaveData(string scanCode)
        {
            //写头信息
            List<string> one_blank_line = new List<string>();
            one_blank_line.Add(" ");

            //总的从控数目
            for (int i = 0; i < bmu_number; i++)
            {
                //保存从控的保存信息与采集到的数据
                m_list[ListCount] = ScanCodeTime_oneLine(scanCode + "-" + (i + 1).ToString(), System.DateTime.Now.ToString());
                // Board numbers 1..bmu_number are used as keys into DataApi.Dict_Bmu_Data.
                m_list[ListCount++].AddRange(SlaveDataSave_oneLine(DataApi.Dict_Bmu_Data[i + 1]));
            }
            m_list[ListCount++] = one_blank_line;

            //数据保存处理
            Save_Log_ConsistentAction(m_list);
       }
        private void File_CreatAndInitialise()
        {
            // Files go into a folder named yyyyMMdd under G.CFG_DIR, created when missing.
            string path = G.CFG_DIR + System.DateTime.Now.ToString("yyyyMMdd") + "\\";
            if (System.IO.Directory.Exists(path) == false)
            {
                System.IO.Directory.CreateDirectory(path);
            }
            string fnDataSave = path + FileTimer;
            // The dialog is never shown; only its preset FileName and OpenFile are used to get the
            // stream.
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();

            saveFileDialog.FileName = fnDataSave;
            myStream = saveFileDialog.OpenFile();

            // Code page 0 selects the system's default encoding.
            sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
        }
        /// <summary>
        /// Safe to call repeatedly; each handle is closed only when non-null and then cleared.
        /// </summary>
        private void File_SaveAndClose()
        {
            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
            if (myStream != null)
            {
                myStream.Close();
                myStream = null;
            }
        }
        /// <summary>
        /// Writes each row as its columns joined by tabs, one line per row, in key order starting
        /// at 0. Example: ["code-1", "time  *", "3.1  V"] becomes "code-1\ttime  *\t3.1  V". Any
        /// exception is swallowed, so a failed write leaves whatever lines were already written.
        /// </summary>
        private void Save_Log_ConsistentAction(Dictionary<int, List<string>> list)
        {
            try
            {
                string oneLog_line = "";

                for (int i = 0; i < (ListCount+1); i++)
                {
                    for (int j = 0; j < list[i].Count; j++)
                    {
                        if (j == 0)
                        {
                            oneLog_line = list[i][j];
                        }
                        else
                        {
                            oneLog_line = oneLog_line + "\t" + list[i][j];
                        }
                    }

                    sw.WriteLine(oneLog_line);
                }
            }
            catch (Exception)
            {
            }
        }
        private void HandleDataSave_Checked(object sender, RoutedEventArgs e)
        {
            // Switching to manual mode also closes any open log file.
            SaveTypeFlag = HANDLE_DATA_SAVE;
            File_SaveAndClose();
        }
        private void AutomaticSave_Checked(object sender, RoutedEventArgs e)
        {
            SaveTypeFlag = AUTOMATIC_DATA_SAVE;
        }

        //使能从机数据采集
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            m_keyboardInsert = "";
            //显示界面复位操作
            Identifier.Text = m_keyboardInsert;
            keyBoard_insert_timer.Stop();
            keyNumCount = 0;
            iCount = WAIT_SECONDS;
            DataSaveFlag.Content = "数据保存：未保存数据";

            //从控数据清除
            comm.Clr_Bmu_Data();
        }
        
        //扫描键盘条形码数获取、数据库保存
        private void File_scanDataSave(string scanCode)
        {
            int typeFlag = Convert.ToInt16(scanCode.Substring(32, 1));
            //初始化合并文件！！！
            scanCode = scanCode.Substring(0, 32);
            if (typeFlag == 1)
            {
                File_CreatAndInitialise();

                //进行文件存储操作管理
                //1‘N’新的电池数据
                File_SaveSlaveData(scanCode);
                File_SaveAndClose();
            }
            else
            {
                m_keyboardInsert = "";
                //显示界面复位操作
                Identifier.Text = m_keyboardInsert;
                keyBoard_insert_timer.Stop();
                keyNumCount = 0;
                DataSaveFlag.Content = "数据保存：未保存数据";

                //从控数据清除
                comm.Clr_Bmu_Data();
                MessageBox.Show("请输入每组第一个条形码！！！");
            }
        }
        
        //从控数据读取及保存操作
        private void keyBoardInsertData(object sender, EventArgs e)
        {	

            // Shows the remaining seconds and then decrements, so the tick that displays "1s"
            // drops iCount to 0 and saves in the same tick.
            DataSaveFlag.Content = "数据保存：" + iCount.ToString() + "s";
            iCount--;
            
            if (iCount == 0)
            {   
                try             //扫码窗口保存处理
                {
                    keyBoard_insert_timer.Stop();
                    // The timer is stopped before saving so a slow save cannot trigger another
                    // tick.
                    File_scanDataSave(m_keyboardInsert);
                    //从控数据清除
                    comm.Clr_Bmu_Data();

                    m_keyboardInsert = "";
                    DataSaveFlag.Content = "数据保存：成功";
                    iCount = WAIT_SECONDS;
                }
                catch 
                {
                    MessageBox.Show("扫码中含有非法字符，请仔细核对条形码！！！");
                    m_keyboardInsert = "";
                    //显示界面复位操作
                    Identifier.Text = m_keyboardInsert;
                    keyBoard_insert_timer.Stop();
                    DataSaveFlag.Content = "数据保存：未保存数据";
                    iCount = WAIT_SECONDS;
                }
            }
        }
        //扫码解析操作
        private void Grid_KeyDown_1(object sender, KeyEventArgs e)
        {
            //识别对应按键
            if (e.Key >= Key.D0 && e.Key <= Key.D9)
            {
                string tempStr = e.Key.ToString();
                m_keyboardInsert = m_keyboardInsert + tempStr.Substring(1, 1);
                Identifier.Text = m_keyboardInsert;
                keyNumCount++;
            }
            if (e.Key == Key.N || e.Key == Key.E || e.Key == Key.A || e.Key == Key.P)
            {
                m_keyboardInsert = m_keyboardInsert + e.Key;
                Identifier.Text = m_keyboardInsert;
                keyNumCount++;
            }
            if (e.Key == Key.OemMinus)
            {
                m_keyboardInsert = m_keyboardInsert + "-";
                Identifier.Text = m_keyboardInsert;
                keyNumCount++;
            }
            if (e.Key == Key.Enter)
            {
                if (keyNumCount == INSERT_KEY_NUM)
                {
                    // iCount is not reset here; every reset and save path has already restored it
                    // to WAIT_SECONDS.
                    keyNumCount = 0;
                    //开始倒计时保存数据操作命令
                    keyBoard_insert_timer.Start();
                }
                else
                {
                    m_keyboardInsert = "";
                    Identifier.Text = m_keyboardInsert;
                    keyNumCount = 0;
                    DataSaveFlag.Content = "扫码字符不对其，请仔细检查扫码条！！！";
                }
            }
        }
    }
}
