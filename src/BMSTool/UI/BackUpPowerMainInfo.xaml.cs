/*
 * Shows live data for one selected battery control unit (BCU) and can log it to a file. It first
 * sizes one data record per slave-board slot from Master_Config_Value.ini and CanQuery.ini and
 * registers each record with DataApi. A 20 ms DispatcherTimer then drives the serial link on every
 * tick: it clears the display on a link fault, wakes the board, or sends the automatic query. When
 * logging is switched on, each tick also appends a row. The header and data builders read the same
 * per-BCU counts in the same order, so the columns stay aligned. Changing the BCU selection
 * rebuilds the display form, rebinds the lists and, while logging, starts a new header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using BMSTool.Communication;
using BMSTool.Driver;
using System.Windows.Threading;

namespace BMSTool.UI
{
    /// <summary>
    /// BackupPowerMainInfo.xaml 的交互逻辑
    /// </summary>
    public partial class BackUpPowerMainInfo : UserControl
    {
        #region 匹配电池信息
        /// <summary>
        /// Init_Params sets each flag from the Master_Config_Value.ini key of the same name. A flag
        /// is true only when the stored text is exactly "1"; a missing key or any other value gives
        /// false.
        /// </summary>
        public static bool chk_Slave_Cell = false;
        public static bool chk_Slave_Temp = false;
        public static bool chk_Slave_Connection = false;
        public static bool chk_Slave_Balance = false;
        public static bool chk_Slave_Balance_Temp = false;
        public static bool chk_Slave_Pole_Temp = false;
        public static bool chk_Slave_Version = false;
        #endregion

        #region 匹配电池信息配置区
        private const string TRUE = "1";//从配置文件中获取电池信息的配置选项
        private const int ROW_NUMBER_PER_FILE = 10000;
        #endregion
        private const int INTERVAL_LOG = 500;
        private const int INTERVAL_FRESH = 20;//界面显示刷新时间间隔20ms
        private const short DEFAULT_CELL_NUM = 12;//默认单体电压12个
        private const short DEFAULT_TEMP_NUM = 8;//默认温度个数
        private const short DEFAULT_BALANCE_NUM = 12;//默认均衡电压个数
        private const short DEFAULT_BALANCE_TEMP_NUM = 4;//默认均衡温度个数
        /// <summary>
        /// Holds one entry per slave-board slot, indexed from zero. The index matches
        /// BcuId_Choose.SelectedIndex and DataApi.Bcu_Id.
        /// </summary>
        private BCU_DATA[] bcuData; //BCU信息
        private BackUpPowerUIManifestForm one;//电池信息用于界面构造
        /// <summary>
        /// Slots below this count take their sizes from the ini file. Slots from this count up to
        /// SLAVE_BOARD_MAX_NUMBER get the DEFAULT_* sizes.
        /// </summary>
        private ushort bcu_number = 1;//BCU的数量，通过配置文件来确定
        private ushort cell_number = 0;//单体电压的数量，通过配置文件来确定
        private ushort temp_number = 0;//单体温度的数量，通过配置文件来确定
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private UartApi UartApi = UartApi.GetInstance;
        private DispatcherTimer UpdateWindowTimer;

        /// <summary>
        /// Toggled only by Log_Portal. While true, every timer tick writes a data row, and every
        /// BCU change writes a new header row.
        /// </summary>
        private bool b_SaveLog = false;
        private G g = G.GetInstance;
        private LOG log = null; //日志记录
        /// <summary>
        /// Makes the bindings in UserControl_Loaded happen only the first time; Loaded can fire
        /// again when the control re-enters the visual tree.
        /// </summary>
        private bool load = false;

        /// <summary>
        /// Exposes the timer interval as whole milliseconds. Setting 20 gives a 20 ms tick, and the
        /// getter truncates any fractional milliseconds.
        /// </summary>
        public int UpdateWindowTimeOutPerTask
        {
            get
            {
                return (int)this.UpdateWindowTimer.Interval.TotalMilliseconds;
            }
            set
            {
                this.UpdateWindowTimer.Interval = TimeSpan.FromMilliseconds(value);
            }
        }

        //BackupPowerMainInfo
        public BackUpPowerMainInfo()
        {
            InitializeComponent();
            //从DB.ini读配置文件
            string db_filepath = G.SOFTWARE_DIR + "DB.ini";
            // Fills the G settings from DB.ini before the log, the timer and the parameter loading
            // use them.
            G.Load_DB_Info(db_filepath);
            //创建log对象
            log = new LOG();
            //参数初始化
            InitialData();

            BcuId_Choose.Items.Clear();
            // Adds one entry per slot, labelled "BCU01", "BCU02" and so on. Entry i-1 corresponds
            // to bcuData[i-1].
            for (int i = 1; i <= (int)SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER; i++)
                BcuId_Choose.Items.Add("BCU" + i.ToString("00"));

            bool b_ret = true;
            b_ret = Init_Params();
            // The index is set only after Init_Params has run. Setting it raises
            // BcuId_SelectionChanged, which reads bcuData[0].
            BcuId_Choose.SelectedIndex = 0;
            if (!b_ret)
            {
                MessageBox.Show("读取参数文件失败！");
            }

        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the control, so the moment the log file
        /// is closed here is not deterministic.
        /// </summary>
        ~BackUpPowerMainInfo()
        {
            log.Close_LogFile();
        }

        //初始化参数
        private bool Init_Params()
        {
            // Returns false if either ini file is missing or if parsing throws. In both cases it
            // has already shown a message box.
            bool b_ret = true;
            string curPath = G.SOFTWARE_DIR + "Master_Config_Value.ini";
            string path = G.SOFTWARE_DIR + "CanQuery.ini";

            // The array is allocated before the file check, so it exists even after the early
            // return, but its entries are then still null.
            bcuData = new BCU_DATA[(int)SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER];

            if (!File.Exists(curPath) || !File.Exists(path))
            {
                MessageBox.Show("没有配置文件！");
                return false;
            }

            #region 界面版本显示
            // Rows are chosen by G.LANG_ID and columns by level. For example, with WARN_HIGH_LEVEL
            // 3 and LANG_ID 1 the high label shows "Lev3" and the low label "Lev1"; any other
            // level swaps the two.
            string[,] tmp_lang = new string[2, 2] { { "三级", "一级" }, { "Lev3", "Lev1" } };
            if (G.WARN_HIGH_LEVEL == 3)
            {
                lb_warnHighLevel.Content = tmp_lang[G.LANG_ID, 0];
                lb_warnLowLevel.Content = tmp_lang[G.LANG_ID, 1];
            }
            else
            {
                lb_warnHighLevel.Content = tmp_lang[G.LANG_ID, 1];
                lb_warnLowLevel.Content = tmp_lang[G.LANG_ID, 0];
            }
            #endregion

            // The UInt32 and UInt16 parses throw on a missing or invalid value, and the catch
            // below turns that into a false result. This includes bcu_number exceeding the slot
            // count, because bcuData[i] then throws on the index.
            try
            {
                //读配置文件信息
                G.BMU_TEMP_RESOLUTION = UInt32.Parse(SL.load_string("BmuTempResolution", curPath));
                //最大操作寄存器数量
                G.MAX_OPERATE_REGISTER_NUM = UInt16.Parse(SL.load_string("MaxOperateRegisterNum", curPath));
                bcu_number = UInt16.Parse(SL.load_string("BcuNumber", curPath)); //BCU_ID数量
                ushort[] cell = new ushort[bcu_number];
                ushort[] temp = new ushort[bcu_number];
                ushort[] balance = new ushort[bcu_number];
                ushort[] balanceTemp = new ushort[bcu_number];
                // Entry 0 of the parameter map sets SummaryParaNum and entry 1 sets WarnNum, and
                // both are applied to every BCU slot.
                Dictionary<string, uint> mapUiCatalogBps = CONFIG_FILE.Master_Config_Load_MainUiCatalog(path);
                var mapUiParaAppKeyToBps = CONFIG_FILE.Master_Config_load_MainUiPara(path, mapUiCatalogBps);
                for (int i = 0; i < bcu_number; i++)
                {
                    // Key numbers start at 1, so slot 0 reads CellNumber1. A failed TryParse
                    // leaves the count at 0 instead of aborting.
                    ushort.TryParse(SL.load_string("CellNumber" + (i + 1), curPath), out cell[i]);
                    ushort.TryParse(SL.load_string("TempNumber" + (i + 1), curPath), out temp[i]);
                    ushort.TryParse(SL.load_string("BalanceNumber" + (i + 1), curPath), out balance[i]);
                    ushort.TryParse(SL.load_string("BalanceTempNumber" + (i + 1), curPath), out balanceTemp[i]);

                    bcuData[i] = new BCU_DATA();
                    bcuData[i].CellNum = cell[i];
                    bcuData[i].TempNum = temp[i];
                    bcuData[i].BalaNum = balance[i];
                    bcuData[i].BalanTemNum = balanceTemp[i];
                    bcuData[i].SummaryParaNum = mapUiParaAppKeyToBps[0].Count;
                    bcuData[i].WarnNum = mapUiParaAppKeyToBps[1].Count;
                    // Registers the sized record with DataApi under slot index i. The display and
                    // logging code later reach it through Dict_Bcu_Data.
                    DataApiClass.DataApi.Create_Bcu_Data(i, bcuData[i]);

                }

                chk_Slave_Cell  = SL.load_string("chk_Slave_Cell", curPath) == TRUE;
                chk_Slave_Temp  = SL.load_string("chk_Slave_Temp", curPath) == TRUE;
                chk_Slave_Connection = SL.load_string("chk_Slave_Connection", curPath) == TRUE;
                chk_Slave_Balance = SL.load_string("chk_Slave_Balance", curPath) == TRUE;
                chk_Slave_Balance_Temp = SL.load_string("chk_Slave_Balance_Temp", curPath) == TRUE;
                chk_Slave_Pole_Temp = SL.load_string("chk_Slave_Pole_Temp", curPath) == TRUE;
                chk_Slave_Version = SL.load_string("chk_Slave_Version", curPath) == TRUE;

                // Fills every slot that was not configured with 12 cells, 8 temperatures, 12
                // balance voltages and 4 balance temperatures. For example, with bcu_number 2,
                // slots 2 onward receive these defaults, so any BCU chosen in the combo has a
                // record.
                for (int i = (int)bcu_number; i < (int)SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER; i++)
                {
                    bcuData[i] = new BCU_DATA();
                    bcuData[i].CellNum = DEFAULT_CELL_NUM;
                    bcuData[i].TempNum = DEFAULT_TEMP_NUM;
                    bcuData[i].BalaNum = DEFAULT_BALANCE_NUM;
                    bcuData[i].BalanTemNum = DEFAULT_BALANCE_TEMP_NUM;
                    bcuData[i].SummaryParaNum = mapUiParaAppKeyToBps[0].Count;
                    bcuData[i].WarnNum = mapUiParaAppKeyToBps[1].Count;
                    DataApiClass.DataApi.Create_Bcu_Data(i, bcuData[i]);
                }
            }
            catch
            {
                MessageBox.Show("解析配置文件过程中出现问题");
                b_ret = false;
            }

            return b_ret;
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void InitialData()
        {
            // A DispatcherTimer ticks on the dispatcher thread that created it, which is why
            // UpdateWindowTimerEvent can touch the bound form directly.
            UpdateWindowTimer = new DispatcherTimer();
            UpdateWindowTimer.Tick += UpdateWindowTimerEvent;
            UpdateWindowTimeOutPerTask = INTERVAL_FRESH;
            //循环定时器启动
            UpdateWindowTimer.Start();
        }

        /// <summary>
        /// 更新界面数据
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            one = new BackUpPowerUIManifestForm();
            if (!load)
            {
                lvb_volt.DataContext = one.cell;
                lvb_temp.DataContext = one.temp;
                lvb_warnRank.DataContext = one.warnRankStatus;
                lvb_warn.DataContext = one.warnStatus;
                // Binds to the summaryPara of whichever BCU is selected when the page first loads.
                ManifestCrucialInform.DataContext = DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].summaryPara;
                load = true;
            }
        }

        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The display is cleared when the OK bit of ConnectionStatus is set but the OK_Real bit is
        /// clear, or when uartConnetStatus.Data is 1. When Data is 1, only the wake-up is sent and
        /// both the query and the logging are skipped. Otherwise the auto query runs only if both
        /// UartFlag and uartSendQuery are true. At the 20 ms interval, logging can add about 50
        /// rows per second.
        /// </summary>
        private void UpdateWindowTimerEvent(object sender, EventArgs e)
        {
            //通讯故障情况下显示默认值//灭
            if (((comm.ConnectionStatus.Value & (ushort)State_Fault.Uart_Connet_OK) > 0
                && (comm.ConnectionStatus.Value & (ushort)State_Fault.Uart_Connet_OK_Real) == 0)||comm.uartConnetStatus.Data == 1)
            {
                one.ClearAllParam();
            }

            if (comm.uartConnetStatus.Data == 1)//HeartBeat
            {
                comm.UART_AWAKE_BOARD();
            }
            else
            {
                if (comm.UartFlag && comm.uartSendQuery)
                {
                    comm.UART_AUTO_QUERY();
                }

                //开启保存标志位
                if (b_SaveLog)
                {
                    Log_BCU_BMU_Data();
                }
            }

        }

        /// <summary>
        /// Changing the BCU re-registers that slot's record, creates a fresh form and rebinds every
        /// list to it. While logging is on, a new header is written because the column counts
        /// depend on the selected BCU's sizes.
        /// </summary>
        private void BcuId_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comm != null)
            {
                DataApiClass.DataApi.Bcu_Id = BcuId_Choose.SelectedIndex;
                DataApiClass.DataApi.Create_Bcu_Data(DataApiClass.DataApi.Bcu_Id, bcuData[DataApiClass.DataApi.Bcu_Id]);
                one = new BackUpPowerUIManifestForm();
                lvb_volt.DataContext = one.cell;
                lvb_temp.DataContext = one.temp;
                lvb_warnRank.DataContext = one.warnRankStatus;
                lvb_warn.DataContext = one.warnStatus;
                ManifestCrucialInform.DataContext = DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].summaryPara;

                if (b_SaveLog)
                {
                    List<string> fistrow = Create_BCU_BMU_Header();
                    log.Log_One(fistrow, true);
                }
            }
        }

        /// <summary>
        /// Enabling the log is refused if any summary value of the current BCU is still null,
        /// meaning no data has arrived. In that case the checkbox is cleared and nothing else
        /// changes. The check runs only while the box is checked, so unchecking always falls
        /// through to closing the file.
        /// </summary>
        private void Log_Portal(object sender, RoutedEventArgs e)
        {
            // check log display before log to file
            for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].SummaryParaNum; i++)
            {
                if (chk_SaveLog.IsChecked == true && DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].summaryPara[i].Value == null)
                {
                    string[,] tmp_lang = new string[2, 1]
                    {
                        {"未接收到下位机数据，保存数据没有意义！"},
                        {"There is no data upload, so it doesn't make sense to save log!"}
                    };
                    MessageBox.Show(tmp_lang[G.LANG_ID, 0]);
                    chk_SaveLog.IsChecked = false;
                    return;
                }
            }

            b_SaveLog = (bool)chk_SaveLog.IsChecked;
            if (b_SaveLog)
            {
                List<string> fistrow = Create_BCU_BMU_Header();
                // Each time logging is enabled, a new LOG object and a new file are created, and
                // the header is the first row written to it.
                log = new LOG();
                log.Create_LogFile(fistrow);
                string[,] tmp_lang = new string[2, 2]
                    {
                        {"记录保存在 ", " 目录下，文件名采用时间命名！"},
                        {"Log File Path: ", ". Log file is named after Time. "}
                    };
                MessageBox.Show(tmp_lang[G.LANG_ID, 0] + G.LOG_DIR + tmp_lang[G.LANG_ID, 1]);
            }
            else
            {
                log.Close_LogFile();
                string[,] tmp_lang = new string[2, 1]
                    {
                        {"已经停止保存记录！"},
                        {"Stop Record Log File!"}
                    };
                MessageBox.Show(tmp_lang[G.LANG_ID, 0]);
            }
        }

        /// <summary>
        /// The column order is Time, BCU_ID, the cell voltages and temperatures, the summary
        /// parameters as "Title(Unit)", then the warning columns. Log_BCU_BMU_Data must produce its
        /// values in this same order.
        /// </summary>
        private List<string> Create_BCU_BMU_Header()
        {
            List<string> row = new List<string>();
            int bcu_id = DataApiClass.DataApi.Bcu_Id;
            row.Add("Time");
            row.Add("BCU_ID");
            row.AddRange(Create_BMU_Header(bcu_id));
            for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].SummaryParaNum; i++)
            {
                row.Add(DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].summaryPara[i].Title + "(" + DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].summaryPara[i].Unit + ")");
            }
            row.AddRange(Create_Warn_Header(bcu_id));

            return row;
        }

        /// <summary>
        /// With CellNum 12 and TempNum 8 this yields CellVol01(mV) through CellVol12(mV), followed
        /// by CellTemp01(℃) through CellTemp08(℃).
        /// </summary>
        private List<string> Create_BMU_Header(int bcu_id)
        {
            List<string> row = new List<string>();
            for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].CellNum; i++)
            {
                row.Add("CellVol" + (i + 1).ToString("00") + "(mV)");
            }
            for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].TempNum; i++)
            {
                row.Add("CellTemp" + (i + 1).ToString("00") + "(℃)");
            }


            return row;
        }

        /// <summary>
        /// After WarnData01 to WarnDataNN come five fixed columns, which match the five trailing
        /// values that Get_WarnData appends.
        /// </summary>
        private List<string> Create_Warn_Header(int bcu_id)
        {
            List<string> row = new List<string>();
            for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].WarnNum; i++)
            {
                row.Add("WarnData" + (i + 1).ToString("00"));
            }
            row.Add("WarnInfo");
            row.Add("WarnLevel1Data");
            row.Add("WarnLevel2Data");
            row.Add("WarnLevel3Data");
            row.Add("WarnRankInfo");
            return row;
        }

        /// <summary>
        /// The timestamp has a resolution of one second, for example "20240101_120000". The BCU_ID
        /// column is one-based, so slot 0 is written as "1", the same as its combo label.
        /// </summary>
        private void Log_BCU_BMU_Data()
        {
            List<string> row = new List<string>();
            int bcu_id = DataApiClass.DataApi.Bcu_Id;
            row.Add(DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            row.Add((DataApiClass.DataApi.Bcu_Id + 1).ToString());
            row.AddRange(Get_BMU_Data(bcu_id));
            row.AddRange(Get_Bcu_VitalData(bcu_id));
            row.AddRange(Get_WarnData(bcu_id));

            log.Log_One(row, true);
        }
        private List<string> Get_BMU_Data(int bcu_id)
        {
            List<string> bmu_Data_List = new List<string>();
            for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].CellNum; i++)
            {
                bmu_Data_List.Add(DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].Cell_Vol[i].Value.ToString());
            }
            for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].TempNum; i++)
            {
                bmu_Data_List.Add(DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].Cell_Temp[i].Value);
            }
            return bmu_Data_List;
        }

       private List<string> Get_Bcu_VitalData(int bcu_id)
       {
           List<string> bcu_vital = new List<string>();
           for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].SummaryParaNum; i++)
           {
               bcu_vital.Add(DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].summaryPara[i].Value);
           }
           return bcu_vital;
       }

       /// <summary>
       /// Each warning value is parsed as a decimal unsigned integer and written as hex with at
       /// least two digits. For example, "5" becomes "0x05", "26" becomes "0x1A" and "300" becomes
       /// "0x12C". A null value stays null.
       /// </summary>
       private List<string> Get_WarnData(int bcu_id)
       {
           List<string> Warn_Data = new List<string>();
           string tmp_data = null;
           //一二三级告警信息字段（hex）
           for (int i = 0; i < DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].WarnNum; i++)
           {
               tmp_data = DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].warn[i].Data.Value;
               if (tmp_data != null)
               {
                   tmp_data = "0x" + (UInt32.Parse(tmp_data)).ToString("X2");
               }
               Warn_Data.Add(tmp_data);
           }

           //一二三级故障类型
           tmp_data = null;
           // Appends "#Title" for each status above STATE_WORKING. Two active faults give "#A#B",
           // and the result stays null when none are active.
           for (uint i = 0; i < one.warnStatus.Length; i++)
           {
               if ((int)one.warnStatus[i].Value > (int)STATE_COLOR_TYPE.STATE_WORKING)
                   tmp_data += "#" + one.warnStatus[i].Title;
           }
           Warn_Data.Add(tmp_data);

           //分级故障
           tmp_data = DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].warnRankLevel1.Value;
           if (tmp_data != null)
           {
               tmp_data = "0x" + (UInt32.Parse(tmp_data)).ToString("X2");
           }
           Warn_Data.Add(tmp_data);
           tmp_data = DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].warnRankLevel2.Value;
           if (tmp_data != null)
           {
               tmp_data = "0x" + (UInt32.Parse(tmp_data)).ToString("X2");
           }
           Warn_Data.Add(tmp_data);
           tmp_data = DataApiClass.DataApi.Dict_Bcu_Data[bcu_id].warnRankLevel3.Value;
           if (tmp_data != null)
           {
               tmp_data = "0x" + (UInt32.Parse(tmp_data)).ToString("X2");
           }
           Warn_Data.Add(tmp_data);

           //告警等级
           tmp_data = null;
           // ERROR is labelled as a level-three alarm, ALARM as level two and WARNING as level
           // one. Each matching item is appended as "#Title" plus its label.
           for (uint i = 0; i < one.warnRankStatus.Length; i++)
           {
               if (one.warnRankStatus[i].Value == STATE_COLOR_TYPE.STATE_ERROR)
                   tmp_data += "#" + one.warnRankStatus[i].Title + "三级告警";
               else if (one.warnRankStatus[i].Value == STATE_COLOR_TYPE.STATE_ALARM)
                   tmp_data += "#" + one.warnRankStatus[i].Title + "二级告警";
               else if (one.warnRankStatus[i].Value == STATE_COLOR_TYPE.STATE_WARNING)
                   tmp_data += "#" + one.warnRankStatus[i].Title + "一级告警";
           }
           Warn_Data.Add(tmp_data);

           return Warn_Data;
       }
        
        #region 串口abort
        /// <summary>
        /// Empties the BMU id list held by the shared Communication instance and clears its BMU
        /// data.
        /// </summary>
        private void Clear_All_Bmu_Ids(object sender, RoutedEventArgs e)
        {
            comm.All_Bmu_Ids = "";
            comm.Clr_Bmu_Data();
        }
        #endregion

        private void Open_HelpDoc(object sender, MouseButtonEventArgs e)
        {
            string path = G.SOFTWARE_DIR + "help\\SlaveIntroduction.htm";
            // Hands the help HTML path to the shell, which opens it with the default handler for
            // .htm files.
            System.Diagnostics.Process.Start(path);
        }

    }
}
