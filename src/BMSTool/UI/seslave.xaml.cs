/*
 * Drives a WPF panel for one slave battery-management board on a CAN bus: it shows the board's
 * cell voltages, temperatures and fault lamps, writes its factory parameters, and reads and writes
 * the addresses of its DS18B20 temperature sensors. A 10 ms DispatcherTimer (tte_timer, started
 * once in UserControl_Loaded) polls board data from the shared Communication instance, refreshes
 * the lists and lamps, collects replies to pending ID reads and parameter reads, and follows
 * whichever board id is reporting. A second 10 ms timer (tempId_timer) runs the sensor-ID read
 * sequence and the batch ID write from a file, passing each step along through shared flags such
 * as TempSumIdFlag, SetSumTempIdflag and IndexCount. m_brdId is the CAN device id used by every
 * send, and the board number shown to the user is that id minus 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using System.Windows.Threading;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO.Ports;
using static BMSTool.DataApiClass;
using BMSTool.Communication;
using System.Diagnostics;
using System.Xaml;

namespace BMSTool.UI
{
    /// <summary>
    /// SE_SLAVE.xaml 的交互逻辑
    /// </summary>
    public partial class SE_SLAVE : UserControl
    {
        /// <summary>
        /// IDs loaded from the chosen CSV by SetSumTempId, one per sensor and indexed from 0;
        /// SendExameMcuId checks against them.
        /// </summary>
        private string[] mtTempString;
        bool? result;
        /// <summary>
        /// dlg is kept as a field because SetSumTempId reads dlg.FileName on a later timer tick,
        /// after Button_Click_3 has returned.
        /// </summary>
        Microsoft.Win32.OpenFileDialog dlg;
        BMSTool.Communication.Communication comm;
        /// <summary>
        /// Polling timer whose tick is TTE_Slave_Function; started in UserControl_Loaded.
        /// </summary>
        private DispatcherTimer tte_timer;
        /// <summary>
        /// Runs the sensor-ID read or batch-write sequence; started by Button_Click_1 or
        /// Button_Click_3 and stopped when the sequence ends or fails.
        /// </summary>
        private DispatcherTimer tempId_timer;
        /// <summary>
        /// Recreated whenever m_brdId changes in ChangeDeviceID or Button_Click_2; it stays null
        /// until a board id has been seen or typed.
        /// </summary>
        private Ds18B20IdConfig m_configTempId;
        public UiUlongTwoParameter[] BalanceBuck;
        public UiUlongTwoParameter[] BalanceBoost;
        /// <summary>
        /// Makes the one-time setup in UserControl_Loaded run on the first Loaded event only; WPF
        /// raises Loaded again when the control re-enters the visual tree.
        /// </summary>
        private bool load = false;
        /// <summary>
        /// While true, ChangeDeviceID follows the reporting board id. Button_Click_2 clears it to
        /// pin a typed id, and TTE_Slave_Function sets it again once a full parameter read-back
        /// succeeds.
        /// </summary>
        private bool ChangeIdFlag = true;
        /// <summary>
        /// CAN device id of the target board, equal to the shown board number plus 3, so board 2 is
        /// id 5; Button_Click_4 sets it to int.MaxValue so it differs from any reported id.
        /// </summary>
        private int m_brdId = 0;
        /// <summary>
        /// Set by all_Config_Click after every write passed; while it is true, each tick copies
        /// replies into ProductsConfig until all rows are confirmed.
        /// </summary>
        private bool ReadFuctionFlag = false;
        /// <summary>
        /// True while one sensor-ID query waits for its 8-byte reply; tempId_timer_query sends a
        /// query only when it is false, and TTE_Slave_Function clears it when the reply arrives.
        /// </summary>
        private bool TempSumIdFlag = false;
        /// <summary>
        /// Zero-based index of the sensor ID being read; the address sent is IndexCount * 8.
        /// </summary>
        private uint IndexCount = 0;
        /// <summary>
        /// Ticks since the last ID query was sent; at 100 the read is abandoned.
        /// </summary>
        private uint tempId_count = 0;
        /// <summary>
        /// One entry per board number 0 to 39; receiveFlag records which boards have reported since
        /// the last reset by Button_Click_4.
        /// </summary>
        private RECEIVE_SLAVEBOARD_ID[] proofSlaveId = new RECEIVE_SLAVEBOARD_ID[40];
        public struct RECEIVE_SLAVEBOARD_ID
        {
            public byte SlaveID;
            public bool receiveFlag;
        }
        /// <summary>
        /// Tells the next tempId_timer tick to run the batch write in SetSumTempId instead of the
        /// read sequence.
        /// </summary>
        private bool SetSumTempIdflag = false;
        public class TIME
        {
            /// <summary>
            /// Derived values follow from TTE_INTERVAL, for example VOL_ADJ_ACTION is 5 * 1000 =
            /// 5000 ms; the timers in the constructor use a literal 10 ms, not INTERVAL.
            /// </summary>
            public const uint INTERVAL = 10;                    // DispatcherTimer间隔 10ms
            public const uint TTE_INTERVAL = 1000;              // TTE 执行间隔 1s
            public const int CELL_VOL_PASS = 2 * 1000;          // 电压驻留检测 2s
            public const int SELF_INSPECTION_PASS = 2 * 2000;   // 自检 4s

            public const int VOL_ADJ_WAIT = 1 * (int)TTE_INTERVAL;   // 上电等待 1s
            public const int VOL_ADJ_ACTION = 5 * (int)TTE_INTERVAL; // 5s

            public const int VOL_ONLY_COMPARE = 5 * (int)TTE_INTERVAL; // 5s

            public const int RELAY_ACTION = 5 * (int)TTE_INTERVAL;   // 5s

        }
        /// <summary>
        /// Latest data for board slot 0, replaced on every tick.
        /// </summary>
        BMU_DATA bmu_data = new BMU_DATA();
        /// <summary>
        /// Values are indexes into task_list, so they must stay below its length of 10.
        /// </summary>
        private enum TASK_ID
        {
            SELF_INSPECTION,
            PASS_BALANCE,
            BALANCE,
            TEMP,
            RELAY,
            CELL_VOL,
        }
        public struct TASK
        {
            public bool flag;
            public bool start;
        }
        /// <summary>
        /// Function codes of the board's configuration parameters; initialParameter uses the same
        /// values as Parameter.Addr, and TTE_Slave_Function matches replies against them.
        /// </summary>
        public enum FUNCTION_ADDRESS
        {
            AMENDMENT_ID      = 0,
            CONFIG_6803_1     = 1,
            CONFIG_6803_2     = 2,
            CONFIG_18B20      = 3
        }
        /// <summary>
        /// Indexed by TASK_ID; flag marks a selected test and is the only field HaveTask scans.
        /// </summary>
        private TASK[] task_list = new TASK[10];                                     // 测试列表

        /// <summary>
        /// PASSIVE_BALANCE_SWITCH (28) is the function address Switch_Passive_Balance writes to.
        /// </summary>
        public enum VOL_MODIFY
        {
            VOLTAGE1_MODIFY = 4,
            VOLTAGE_MODIFY_BUT = 27,
            PASSIVE_BALANCE_SWITCH = 28
        }
        public enum STEP
        {
            NOT_TTE_MODE = 0,

            VOL_ADJ1_WAIT,
            VOL_ADJ1_ACTION,

            VOL_ADJ2_WAIT,
            VOL_ADJ2_CLEAR_OLD,
            VOL_ADJ2_COMPARE,
            VOL_ADJ2_ACTION,

            VOL_ADJ_FAIL,
            VOL_RESET,

            VOL_RESULT_PASS,
            VOL_RESULT_FAIL,

            VOL_ONLY_COMPARE,
            VOL_COMPARE_RESULT_PASS,
            VOL_COMPARE_RESULT_FAIL,

            TEMP_COMPARE,
            TEMP_RESULT_PASS,
            TEMP_RESULT_FAIL,

            TEMP_PASSIVE_COMPARE,
            TEMP_PASSIVE_RESULT_PASS,
            TEMP_PASSIVE_RESULT_FAIL,

            TTE_UNIVERSAL,

            SELF_INSPECTION_ACTION,
            SELF_INSPECTION_RESULT_PASS,
            SELF_INSPECTION_RESULT_FAIL,

            PASSIVE_BALANCE_ACTION,
            PASSIVE_BALANCE_RESULT_PASS,
            PASSIVE_BALANCE_RESULT_FAIL,

            BALANCE_WAIT,
            BALANCE,
            BALANCE_RESULT_PASS,
            BALANCE_RESULT_FAIL,

            RELAY_OPEN,
            RELAY_CLOSE,
            RELAY_RESULT_PASS,
            RELAY_RESULT_FAIL,
        }
        public struct TTE_STEP
        {
            public STEP step;
            public bool flag;
        }

        public enum ADJUST_STYLE                    //调校方式
        {
            ONE_STEP = 1,
            TWO_STEP = 2,
        }
        /// <summary>
        /// Current test step; PreCheck refuses to start while it is anything but NOT_TTE_MODE, and
        /// Switch_Step changes it.
        /// </summary>
        private TTE_STEP tte_step = new TTE_STEP();
        private bool b_NeedBalance = false;
        private string log = "";
        /// <summary>
        /// Cell and sensor counts used for list layout, logs and comparisons, so Cell_Vol and
        /// Cell_Temp must hold at least this many entries; they equal the values 24 and 26 that
        /// Format_Query_List writes to the board.
        /// </summary>
        private int i_CellNumber = 24;
        private int i_TempNumber = 26;
        /// <summary>
        /// Each item holds two readings per row; the items are created once in TTE_Slave_Initial
        /// and updated in place by TTE_Slave_Refresh.
        /// </summary>
        ObservableCollection<UI_BMU_INFO> infosVoltage = new ObservableCollection<UI_BMU_INFO>();
        ObservableCollection<UI_BMU_INFO> infosTemperature = new ObservableCollection<UI_BMU_INFO>();
        /// <summary>
        /// The four writable board parameters, filled by initialParameter and bound to dgData.
        /// </summary>
        List<Parameter> ProductsConfig = new List<Parameter>();
        public SE_SLAVE()
        {
            InitializeComponent();
            comm = BMSTool.Communication.Communication.GetInstance;
            
            // Only the tick handlers are wired here; tte_timer starts in UserControl_Loaded, and
            // tempId_timer starts only from the ID buttons.
            tempId_timer = new DispatcherTimer();
            tempId_timer = new DispatcherTimer();
            tempId_timer.Interval = TimeSpan.FromMilliseconds(10);                 //时间间隔
            tempId_timer.Tick += new EventHandler(tempId_timer_query);

            tte_timer = new DispatcherTimer();
            tte_timer.Interval = TimeSpan.FromMilliseconds(10);               //时间间隔
            tte_timer.Tick += new EventHandler(TTE_Slave_Function);

            // Slot 0 must exist before TTE_Slave_Initial and WarnElementJudge read
            // DataApi.Dict_Bmu_Data[0].
            DataApi.Create_Bmu_Data(0);
            // All lamps start green, and WarnElementJudge recolours them from the first data
            // received.
            WarnElementColorSetting(Brushes.MediumSpringGreen);
            ActiveBalanceSwitch.Background = Brushes.MediumSpringGreen;
            IdOverBoundry.Background = Brushes.MediumSpringGreen;
            VolOverBoundry.Background = Brushes.MediumSpringGreen;
            AcronymSlaveBoardId();
        }
        #region 函数
        /// <summary>
        /// Builds one CAN frame. The cluster is shifted to bit 12 and added to the address, so
        /// cluster 2 with address 0x10 gives 0x2010; the OR with the cluster again leaves that sum
        /// unchanged while the address is below 0x1000. The value goes through Reverse.Reverse16
        /// before StructToBytes, and the frame length is the resulting byte count.
        /// </summary>
        private CAN_MSG UI_Send_Canrbus_Msg(uint dev_id, uint cluster, uint address, uint cmdCode,short value)
        {
            cluster = cluster << 12;
            uint address_protocol = cluster + address;
            uint comID = comm.CanRBus_Can_ID(dev_id, cmdCode, (address_protocol | cluster));
            byte[] data = StructAndByteHandle.StructToBytes(Reverse.Reverse16((ushort)value));
            CAN_MSG canMessage = new CAN_MSG(comID, (byte)0, (byte)1, (byte)data.Length, data);
            return canMessage;
        }
        /// <summary>
        /// 将所有任务转换成CAN报文并添加到发送列表中
        /// </summary>
        private void Add_Task_Into_List()
        {
            try
            {
                // Shows the last saved sensor ID in Temp_Id; a load failure is reported, but the
                // query list is still built below.
                Temp_Id.Text = CONFIG_FILE.DS18B20_ID_LOAD(G.SOFTWARE_DIR + "DS18B20_ID.ini");
            }
            catch
            {
                MessageBox.Show("Query配置文件出现问题，请注意检查！！！");
            }
            // Replaces the Communication query list for the current m_brdId; this runs again
            // whenever the target board changes, so the queries follow it.
            List<CAN_MSG> list = Format_Query_List();
            if (list.Count > 0)
            {
                comm.Init_CanTxQryList(list);
            }
        }
        /// <summary>
        /// 写EEP的List
        /// </summary>
        /// <returns></returns>
        private List<CAN_MSG> Format_Query_List()
        {
            // Three writes with command code 3 into cluster 2: 24 to SlaveVolStart, 26 to
            // SlaveTempStart and 23 to SlaveActBalaStarAdd. These equal i_CellNumber, i_TempNumber
            // and the balance array length used in RegisterBalance.
            List<CAN_MSG> List = new List<CAN_MSG>()
            {
                UI_Send_Canrbus_Msg((uint)m_brdId, 2, G.db["SlaveVolStart"],3,24),
                UI_Send_Canrbus_Msg((uint)m_brdId, 2, G.db["SlaveTempStart"],3,26),
                UI_Send_Canrbus_Msg((uint)m_brdId, 2, G.db["SlaveActBalaStarAdd"],3,23)
            };
            return List;
        }
        /// <summary>
        /// Installs the same active-balance entry as the third item of Format_Query_List, this time
        /// as the whole query list.
        /// </summary>
        private void Add_ActiveBalance_List()
        {
            List<CAN_MSG> list = new List<CAN_MSG>();
            list.Add(UI_Send_Canrbus_Msg((uint)m_brdId, 2, G.db["SlaveActBalaStarAdd"], 3, 23));
            comm.Init_CanTxQryList(list);
        }
        #endregion
        #region UI响应函数
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Order matters here. RegisterBalance must create the arrays before they become
            // DataContext, and TTE_Slave_Initial must build both lists before tte_timer starts,
            // because TTE_Slave_Refresh indexes into them.
            if (!load)
            {
                Add_Task_Into_List();
                initialParameter();
                dgData.DataContext = ProductsConfig;
                RegisterBalance();
                BalanceSwtich.DataContext = BalanceBuck;
                PassiveBalanceState.DataContext = BalanceBoost;
                TTE_Slave_Initial();
                tte_timer.Start();
                load = true;
            }
        }
        /// <summary>
        /// 设置温度ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Config_Id_Click(object sender, RoutedEventArgs e)
        {
            // Periodic queries are paused while the ID is sent, and every path below sets
            // SendQuery back to true.
            comm.SendQuery = false;
            string strInput = Temp_Id.Text;
            // The ID must be exactly 16 characters, the same form TTE_Slave_Function builds from 8
            // received bytes at two hex digits each.
            if (strInput == "" || strInput == null || strInput.Length != 16)
            {
                MessageBox.Show("请输入温度ID！！！");
                comm.SendQuery = true;
            }
            else
            {
                try
                {
                    // Temp_Num is 1-based, and sensor n is written at address (n - 1) * 8, so
                    // sensor 3 goes to 16; a non-numeric entry throws and reaches the catch below.
                    if (uint.Parse(Temp_Num.Text) == 0)
                    {
                        MessageBox.Show("温度ID地址从1开始计算");
                        comm.SendQuery = true;
                        return;
                    }
                    bool flag = m_configTempId.SendIdCommand(strInput, (uint.Parse(Temp_Num.Text) - 1) * 8);
                    if (flag)
                    {

                        MessageBox.Show("温度ID配置成功！！！");
                        // Saved only on success, so Add_Task_Into_List later shows the last ID
                        // that was accepted.
                        CONFIG_FILE.DS118B20_ID_SAVE(G.SOFTWARE_DIR + "DS18B20_ID.ini", strInput);
                    }
                    else
                        MessageBox.Show("温度ID配置失败！！！");
                }
                catch
                {
                    MessageBox.Show("输入含有非法字符，请输入正确的ID码！！！");
                }
                comm.SendQuery = true;

            }

        }

        /// <summary>
        /// Resets the table so that entry i holds board number i and no entry is marked received.
        /// </summary>
        public void AcronymSlaveBoardId()
        {
            for (byte i = 0; i < proofSlaveId.Length; i++)
            {
                proofSlaveId[i].SlaveID = i;
                proofSlaveId[i].receiveFlag = false;
            }
        }
        /// <summary>
        /// Marks GroupId as received when it is 0 to 39, then lists every received number in
        /// ascending order with a trailing space: after boards 5 and 2 report, the result is "2 5
        /// ". A number outside that range changes nothing but still returns the list.
        /// </summary>
        private string CompareAndGenerateString(byte GroupId)
        {
            string generate = "";
            for (byte i = 0; i < proofSlaveId.Length; i++)
            {
                if (GroupId == proofSlaveId[i].SlaveID)
                    proofSlaveId[i].receiveFlag = true;
                if (proofSlaveId[i].receiveFlag)
                    generate += proofSlaveId[i].SlaveID.ToString() + " ";
            }
            return generate;
        }
        private void ChangeDeviceID()
        {
            // Runs on every tick but acts only when the reporting id differs from m_brdId and is
            // at least 3, which is board number 0 or more.
            if (m_brdId != SLAVE_GLOBAL_INFO.present_BmuId)
            {
                if (SLAVE_GLOBAL_INFO.present_BmuId - 3 >= 0)
                {
                    Slave_Id.Text = CompareAndGenerateString((byte)(SLAVE_GLOBAL_INFO.present_BmuId - 3));
                    // While ChangeIdFlag is false, m_brdId stays on the typed id, so this branch
                    // repeats on each tick while the ids differ, and the current-board fields show
                    // "-".
                    if (ChangeIdFlag)
                    {
                        m_brdId = SLAVE_GLOBAL_INFO.present_BmuId;
                        CurrentTemp_Id.Text = (SLAVE_GLOBAL_INFO.present_BmuId - 3).ToString();
                        DeviceId_Second.Text = (SLAVE_GLOBAL_INFO.present_BmuId - 3).ToString();
                        // A newly followed board gets its own Ds18B20IdConfig and query list:
                        // reported id 5 is shown as board 2 and queried as id 5.
                        m_configTempId = new Ds18B20IdConfig(2, (uint)m_brdId, (uint)m_brdId);
                        Add_Task_Into_List();
                    }
                    else
                    {
                        CurrentTemp_Id.Text = "-";
                        DeviceId_Second.Text = "-";
                    }
                }
            }
        }
        private void initialParameter()
        {
            // Each row's Addr must keep its FUNCTION_ADDRESS value, because replies are matched by
            // Addr and row 0 makes Read_Param send a reset.
            Parameter parameter = new Parameter();
            parameter.Title = "从控ID配置";
            parameter.Value = "0";
            parameter.Description = "从控板出厂ID配置";
            parameter.Addr = 0;
            ProductsConfig.Add(parameter);
            parameter = new Parameter();
            parameter.Title = "6803-1电压个数配置";
            parameter.Value = "0";
            parameter.Description = "从控板6803采样电压串数配置";
            parameter.Addr = 1;
            ProductsConfig.Add(parameter);
            parameter = new Parameter();
            parameter.Title = "6803-2电压个数配置";
            parameter.Value = "0";
            parameter.Description = "从控板6803采样电压串数配置";
            parameter.Addr = 2;
            ProductsConfig.Add(parameter);
            parameter = new Parameter();
            parameter.Title = "温度的个数";
            parameter.Value = "0";
            parameter.Description = "从控板18B20温度个数配置，不包含2个NTC温度";
            parameter.Addr = 3;
            ProductsConfig.Add(parameter);
        }
        /// <summary>
        /// Writes the selected row's value to its function address, then waits up to four 100 ms
        /// sleeps for comm.WriteResPosFlag. The sleeps run on the UI thread, so the panel does not
        /// update meanwhile, and any exception, such as a non-integer Value, shows the integer
        /// prompt.
        /// </summary>
        private void Read_Param(object sender, RoutedEventArgs e)
        {
            ReadFuctionFlag = false;
            try
            {
                comm.SendFunctionData((uint)m_brdId, ((ushort)ProductsConfig[dgData.SelectedIndex].Addr), Convert.ToUInt16(ProductsConfig[dgData.SelectedIndex].Value));
                comm.WriteResPosFlag = false;
                uint times = 0;
                // The loop exits with times 1 or 2 when the flag arrives after the first or second
                // sleep. Success is recorded only for times below 3, so an acknowledgement after
                // the third sleep, or none at all (times 4), leaves Success false.
                while (!comm.WriteResPosFlag && times <= 3)
                {
                    Thread.Sleep(100);
                    ProductsConfig[dgData.SelectedIndex].Success = false;
                    // For the ID row, a "reset" string is sent to the board on each waiting pass.
                    if (ProductsConfig[dgData.SelectedIndex].Addr == (ushort)FUNCTION_ADDRESS.AMENDMENT_ID)
                    {
                        string strTemp = "reset";
                        byte[] ch = System.Text.Encoding.UTF8.GetBytes(strTemp);
                        m_configTempId.SendStrCommand(strTemp);
                    }
                    times++;
                }
                if (times < 3)
                {
                    ProductsConfig[dgData.SelectedIndex].Success = true;
                }
            }
            catch
            {
                MessageBox.Show("请输入整数！！！");
            }

        }
        /// <summary>
        /// Writes every row in order with the same wait rule as Read_Param; an exception stops the
        /// remaining writes.
        /// </summary>
        private void all_Config_Click(object sender, RoutedEventArgs e)
        {
            ReadFuctionFlag = false;
            int times = 0;
            try
            {
                for (int i = 0; i < ProductsConfig.Count; i++)
                {
                    comm.SendFunctionData((uint)m_brdId, ((ushort)ProductsConfig[i].Addr), Convert.ToUInt16(ProductsConfig[i].Value));
                    comm.WriteResPosFlag = false;
                    times = 0;
                    while (!comm.WriteResPosFlag && times <= 3)
                    {
                        Thread.Sleep(100);
                        ProductsConfig[i].Success = false;
                        times++;
                    }
                    if (times < 3)
                    {
                        ProductsConfig[i].Success = true;
                    }
                }
            }
            catch
            {
                MessageBox.Show("请输入整数！！！");
            }
            times = 0;
            bool flag = false;
            // Walks the rows from the first, setting each passed row to null and moving on, and
            // stops at the first row that did not pass after clearing that one too. With four rows
            // where row 2 failed, rows 0 to 2 become null, row 3 keeps its value, and the failure
            // text is shown.
            do
            {
                // When all rows passed, the board is told to reset with queries paused, and
                // ReadFuctionFlag makes TTE_Slave_Function confirm each value from the board's
                // replies, turning the nulls back to true.
                if (times == ProductsConfig.Count)
                {
                    ReadFuctionFlag = true;
                    comm.SendQuery = false;
                    string strTemp = "reset";
                    byte[] ch = System.Text.Encoding.UTF8.GetBytes(strTemp);
                    m_configTempId.SendStrCommand(strTemp);
                    comm.SendQuery = true;
                    break;
                }
                flag = (ProductsConfig[times].Success == true);
                ProductsConfig[times].Success = null;
                times++;
            } while (flag);
            if (!flag)
                Config_Result.Content = "结果：...配置失败！！！";
        }
        /// <summary>
        /// 读取温度个数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // TempNum is filled from the board's CONFIG_18B20 reply in TTE_Slave_Function, so
            // reading waits until that count is known.
            if (TempNum.Text == "" || int.Parse(TempNum.Text) < 1)
            {
                MessageBox.Show("请稍等，请等待上位机接收到下位机温度个数后再读取温度ID！");
                return;
            }
            // Starts the read from index 0: tempId_timer_query sends one query per sensor, and
            // TTE_Slave_Function collects each reply.
            tempId_timer.Start();
            IndexCount = 0;
            Temp_Sum_Id.Text = "";
        }

        /// <summary>
        /// Runs every 10 ms while tempId_timer is on. It sends the query for IndexCount * 8 only
        /// when no reply is pending, and resets tempId_count at each send; with TempNum 4 the
        /// addresses are 0, 8, 16 and 24. After 100 ticks with no reply, the sequence stops and
        /// IndexCount is reset.
        /// </summary>
        private void tempId_timer_query(object sender, EventArgs e)
        {
            tempId_count++;
            Thread.Sleep(1);
            // A pending batch write takes priority over reading, and SetSumTempId stops the timer
            // itself.
            if (SetSumTempIdflag)
                SetSumTempId();
            else
            {
                if (!TempSumIdFlag)
                {
                    tempId_count = 0;
                    TempSumIdFlag = true;
                    m_configTempId.SendCommandQuryStm8Id(IndexCount * 8);
                }
                if (tempId_count == 100)
                {
                    TempSumIdFlag = false;
                    MessageBox.Show("温度访问故障，未收到上位机数据");
                    IndexCount = 0;
                    tempId_timer.Stop();
                }
            }

        }
        /// <summary>
        /// Pins the target to the typed board number, so board 2 becomes id 5. ChangeIdFlag stays
        /// false until a full parameter read-back succeeds, so ChangeDeviceID does not move away
        /// meanwhile; an empty box does nothing.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            if (PointAtId.Text == "") { }
            else
            {
                try
                {
                    ChangeIdFlag = false;
                    m_brdId = int.Parse(PointAtId.Text) + 3;
                    m_configTempId = new Ds18B20IdConfig(2, (uint)m_brdId, (uint)m_brdId);
                    Add_Task_Into_List();
                }
                catch
                {
                    MessageBox.Show("输入字符不正确！！！");
                }
            }
        }

        /// <summary>
        /// Only picks the file; the parsing and writing run on the next tempId_timer tick through
        /// SetSumTempIdflag.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            Temp_Sum_Id.Text = "";
            dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Configuration file|*.csv;*.xlsx";

            result = dlg.ShowDialog();
            if (result == true)
            {
                SetSumTempIdflag = true;
                tempId_timer.Start();
            }
        }
        /// <summary>
        /// The number of IDs is TempIdNum.SelectedIndex + 1. For each row, the first cell is split
        /// on tabs and its second piece used, and a cell with no tab falls back to the row's second
        /// column; a row "1&lt;tab&gt;ID" gives ID. Missing rows or columns throw, which stops the
        /// timer and reports a short file. The IDs then go to addresses 0, 8, 16 and so on before
        /// the timer stops.
        /// </summary>
        private void SetSumTempId()
        {
            Temp_Sum_Id.Text = "";
            System.Data.DataTable csvTable = new System.Data.DataTable();
            csvTable = CsvClass.ReadFromCsvFile(dlg.FileName);
            mtTempString = new string[(TempIdNum.SelectedIndex + 1)];
            try
            {
            for (uint i = 0; i < TempIdNum.SelectedIndex + 1; i++)
            {
                string TempString = csvTable.Rows[(int)i][0].ToString();
                string[] strNum = TempString.Split('\t');
                if (strNum.Length >= 2)
                    mtTempString[i] = strNum[1];
                else if (strNum.Length == 1)
                    mtTempString[i] = csvTable.Rows[(int)i][1].ToString();
            }
            }
            catch
            {
                SetSumTempIdflag = false;
                tempId_timer.Stop();
                MessageBox.Show("配置文件内容不足，请检查！！！");
                return;
            }

            Temp_Sum_Id.Text += "提示：进入ID烧写模式，请稍等！" + "\r\n";
            Temp_Sum_Id.SelectionStart = Temp_Sum_Id.Text.Length;
            // If SelectedIndex is -1 the count is 0, so nothing is written though both notes are
            // shown.
            for (uint i = 0; i < TempIdNum.SelectedIndex + 1; i++)
            {
                m_configTempId.SetCommandSendIdCommand(mtTempString[i], (i * 8));
            }
            Temp_Sum_Id.Text += "提示：ID已经烧写完毕！" + "\r\n";
            Temp_Sum_Id.SelectionStart = Temp_Sum_Id.Text.Length;
            SetSumTempIdflag = false;
            tempId_timer.Stop();

            return;
        }
        /// <summary>
        /// Checks each loaded ID at startAddress + i * 8, and each result overwrites the last. It
        /// returns the final sensor's result, null when the count is 0, and false when no file was
        /// loaded.
        /// </summary>
        private bool? SendExameMcuId(uint startAddress)
        {
            if (mtTempString == null)
                return false;
            bool? flag = null;
            for (uint i = 0; i < (TempIdNum.SelectedIndex + 1); i++)
            {
                flag = m_configTempId.SendExaneOneMcuId(startAddress + i * 8, mtTempString[i]);
            }
            Temp_Sum_Id.Text += "\r\n";
            Temp_Sum_Id.SelectionStart = Temp_Sum_Id.Text.Length;
            return flag;
        }

        /// <summary>
        /// Clears the received-board list and sets m_brdId to int.MaxValue, so the next tick treats
        /// the reporting board as new and rebuilds the list from it.
        /// </summary>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            Slave_Id.Text = "";
            m_brdId = int.MaxValue;
            AcronymSlaveBoardId();
        }
        private void Open_HelpDoc(object sender, MouseButtonEventArgs e)
        {
            string helpFilePath = G.SOFTWARE_DIR + "help\\SE_SLAVE.htm"; ;
            try
            {
                // Opens the .htm with its associated program; any failure, such as a missing file,
                // shows the message.
                Process.Start(helpFilePath);
            }
            catch
            {
                MessageBox.Show("未找到help文件！！！");
                return;
            }
        }
        /// <summary>
        /// A header with the base and threshold in mV, then one line per cell numbered from 01, for
        /// example "cell[03]=3301(mV)".
        /// </summary>
        private string Get_CellVol_Log(int std_value, int delta)
        {
            string log = "基准=" + std_value.ToString() + "mV, 阈值=" + delta.ToString() + "mV\r\n";
            for (int i = 0; i < i_CellNumber; i++)
            {
                log += "cell[" + (i + 1).ToString("00") + "]=" + bmu_data.Cell_Vol[i].Value.ToString() + "(mV)\r\n";
            }
            return log;
        }
        /// <summary>
        /// One line per sensor, numbered from 1, using the raw Value string.
        /// </summary>
        private string Get_Temp_Log()
        {
            string log = "";
            for (int i = 0; i < i_TempNumber; i++)
            {
                log += "temp[" + (i + 1).ToString() + "]=" + bmu_data.Cell_Temp[i].Value + "℃\r\n";
            }
            return log;
        }
        /// <summary>
        /// Stops at the first task whose flag is set.
        /// </summary>
        private bool HaveTask()
        {
            bool have_task = false;
            for (int i = 0; !have_task && i < task_list.Length; i++)
            {
                have_task = task_list[i].flag;
            }
            return have_task;
        }
        /// <summary>
        /// Returns false with a message while a step is active, when the CAN open or link bit is
        /// missing in comm.ConnectionStatus, or when HaveTask finds no flag after the reset below;
        /// otherwise it rebuilds log with the task names.
        /// </summary>
        private bool PreCheck()
        {
            if (tte_step.step != STEP.NOT_TTE_MODE)
            {
                MessageBox.Show("测试中...");
                return false;
            }
            string[,] str = new string[,]
            {
                {"请先打开CAN！" },
                {"Please Open CAN First!" }
            };
            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
            {
                // str is indexed with G.LANG_ID as the row: 0 is Chinese and 1 is English.
                MessageBox.Show(str[G.LANG_ID, 0]);
                return false;
            }

            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_LINK) == 0)
            {
                MessageBox.Show("CAN通信已经断开");
                return false;
            }
            // Every task's flag and start are cleared here; BALANCE is then set from
            // b_NeedBalance, the only flag this method sets.
            for (int i = 0; i < task_list.Length; i++)
            {
                task_list[i].flag = false;
                task_list[i].start = false;
            }
            log = "待测项目：";
            if (task_list[(int)TASK_ID.TEMP].flag)
            {
                log += "温度,";
            }
            if (task_list[(int)TASK_ID.SELF_INSPECTION].flag)
            {
                log += "自检,";
            }
            if (b_NeedBalance)
            {
                log += "被动均衡,";
            }
            task_list[(int)TASK_ID.BALANCE].flag = b_NeedBalance;
            if (task_list[(int)TASK_ID.PASS_BALANCE].flag)
            {
                log += "组间被动均衡, ";
            }
            if (task_list[(int)TASK_ID.CELL_VOL].flag)
            {
                log += "单体电压,";
            }
            // Drops the last character, the trailing separator.
            log = log.Substring(0, log.Length - 1);
            log += "\r\n";
            if (!HaveTask())
            {
                MessageBox.Show("至少勾选一个任务");
                return false;
            }
            return true;
        }
        private void Switch_Step(STEP step)
        {
            tte_step.step = step;
            tte_step.flag = false;
        }
        /// <summary>
        /// Returns one line per fault, or an empty string. EepromHitch false counts as a fault, the
        /// same polarity that turns the lamp red in WarnElementJudge.
        /// </summary>
        string Self_Inspection_Detail()
        {
            string have_fault = "";
            if (!bmu_data.EepromHitch)
            {
                have_fault += "Eeprom故障" + "\r\n";
            }

            return have_fault;
        }
        /// <summary>
        /// Passes when every sensor is within delta of std_value and stops at the first miss: with
        /// std 25 and delta 3, a reading of 29 differs by 4 and fails.
        /// </summary>
        private bool Compare_Temp_Std(int std_value, int delta)
        {
            bool pass_state = true;

            for (int i = 0; pass_state && i < i_TempNumber; i++)
            {
                if (Math.Abs(Convert.ToDecimal(bmu_data.Cell_Temp[i].Value) - std_value) > delta)
                {
                    pass_state = false;
                }
            }

            return pass_state;
        }
        /// <summary>
        /// Writes BalanceValue to function address 28 and waits 50 ms; WriteResPosFlag is cleared
        /// after the send and not checked here.
        /// </summary>
        private void Switch_Passive_Balance(ushort BalanceValue)
        {
            comm.SendFunctionData((uint)m_brdId, (ushort)VOL_MODIFY.PASSIVE_BALANCE_SWITCH, BalanceValue);
            comm.WriteResPosFlag = false;
            Thread.Sleep(50);
        }
        /// <summary>
        /// Packs the lowest cell voltage into the upper 16 bits and the highest into the lower 16:
        /// min 3200 and max 3350 give (3200 &lt;&lt; 16) | 3350.
        /// </summary>
        private uint MinMax_CellVol()
        {
            ushort min = 65535;
            ushort max = 0;
            for (int i = 0; i < i_CellNumber; i++)
            {
                if (min > bmu_data.Cell_Vol[i].Value)
                    min = bmu_data.Cell_Vol[i].Value;
                if (max < bmu_data.Cell_Vol[i].Value)
                    max = bmu_data.Cell_Vol[i].Value;
            }
            return ((uint)min << 16 | max);
        }
        /// <summary>
        /// Same rule as Compare_Temp_Std, applied to cell voltages: with std 3300 and delta 20, a
        /// cell at 3325 fails.
        /// </summary>
        private bool Compare_CellVol_Std(int std_value, int delta)
        {
            bool pass_state = true;

            for (int i = 0; pass_state && i < i_CellNumber; i++)
            {
                if (Math.Abs(bmu_data.Cell_Vol[i].Value - std_value) > delta)
                {
                    pass_state = false;
                }
            }

            return pass_state;
        }
        #endregion
        #region 界面刷新
        /// <summary>
        /// Updates the rows built by TTE_Slave_Initial in place, two readings per row, so it must
        /// not run before them. Rows are the count divided by 2 and rounded up, so 24 cells make 12
        /// rows and 26 sensors make 13. Temperatures are parsed and multiplied by 10 for display,
        /// and a null Value shows "-".
        /// </summary>
        private void TTE_Slave_Refresh()
        {
            // Reads slot 0 from DataApi.Dict_Bmu_Data, replacing the object the tick fetched.
            bmu_data = DataApi.Dict_Bmu_Data[0];
            int rows = i_CellNumber / 2;
            if (i_CellNumber % 2 == 1)
            {
                rows += 1;
            }
            for (int i = 0; i < rows; i++)
            {
                infosVoltage[i].Value1 = "   " + bmu_data.Cell_Vol[2 * i].Value.ToString() + " mV ";
                // With an odd count, the last row has only Value1.
                if (2 * i + 1 < i_CellNumber)
                {
                    infosVoltage[i].Value2 = "   " + bmu_data.Cell_Vol[2 * i + 1].Value.ToString() + " mV ";
                }
            }
            rows = i_TempNumber / 2;
            if (i_TempNumber % 2 == 1)
            {
                rows += 1;
            }
            for (int i = 0; i < rows; i++)
            {
                if (bmu_data.Cell_Temp[2 * i].Value != null)
                    infosTemperature[i].Value1 = "   " + decimal.Parse(bmu_data.Cell_Temp[2 * i].Value) * 10 + " ℃ ";
                else
                    infosTemperature[i].Value1 = "    -℃";
                if (2 * i + 1 < i_TempNumber)
                {
                    if (bmu_data.Cell_Temp[2 * i + 1].Value != null)
                        infosTemperature[i].Value2 = "   " + decimal.Parse(bmu_data.Cell_Temp[2 * i + 1].Value) * 10 + " ℃ ";
                    else
                        infosTemperature[i].Value2 = "    -℃";
                }
            }
        }
        /// <summary>
        /// Builds the voltage and temperature rows labelled V1, V2… and T1, T2… in the layout
        /// TTE_Slave_Refresh later updates, and binds them to the lists.
        /// </summary>
        private void TTE_Slave_Initial()
        {
            bmu_data = DataApi.Dict_Bmu_Data[0];
            int rows;
            UI_BMU_INFO info;
            bool temp = false;
            rows = i_CellNumber / 2;
            if (i_CellNumber % 2 == 1)
            {
                rows += 1;
            }
            for (int i = 0; i < rows; i++)
            {
                info = new UI_BMU_INFO();
                info.Id1 = "   V" + (2 * i + 1).ToString();
                info.Value1 = "   " + bmu_data.Cell_Vol[2 * i].Value.ToString() + " mV ";
                if (2 * i + 1 < i_CellNumber)
                {
                    info.Id2 = "   V" + (2 * i + 2).ToString();
                    info.Value2 = "   " + bmu_data.Cell_Vol[2 * i + 1].Value.ToString() + " mV ";
                }
                infosVoltage.Add(info);
            }
            Lv_BmuVol.ItemsSource = infosVoltage;
            temp = false;
            rows = i_TempNumber / 2;
            if (i_TempNumber % 2 == 1)
            {
                rows += 1;
            }
            for (int i = 0; i < rows; i++)
            {
                info = new UI_BMU_INFO();
                info.Id1 = "   T" + (2 * i + 1).ToString();
                if (bmu_data.Cell_Temp[2 * i].Value != null)
                    info.Value1 = "   " + decimal.Parse(bmu_data.Cell_Temp[2 * i].Value) * 10 + " ℃ ";
                else
                    info.Value1 = "    -℃";
                if (2 * i + 1 < i_TempNumber)
                {
                    info.Id2 = "   T" + (2 * i + 2).ToString();
                    if (bmu_data.Cell_Temp[2 * i + 1].Value != null)
                        info.Value2 = "   " + decimal.Parse(bmu_data.Cell_Temp[2 * i + 1].Value) * 10 + " ℃ ";
                    else
                        info.Value2 = "    -℃";
                }
                infosTemperature.Add(info);
            }
            Lv_BmuTemp.ItemsSource = infosTemperature;
        }
        /// <summary>
        /// Row item for the reading lists; only Value1 and Value2 raise PropertyChanged, while Id1
        /// and Id2 are set once when the row is built.
        /// </summary>
        public class UI_BMU_INFO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public string Id1 { get; set; }
            private string _value1;
            public string Value1
            {
                get { return _value1; }
                set
                {
                    _value1 = value;
                    if (PropertyChanged != null)
                    {
                        this.PropertyChanged(this, new PropertyChangedEventArgs("Value1"));
                    }
                }
            }
            public string Id2 { get; set; }
            private string _value2;
            public string Value2
            {
                get { return _value2; }
                set
                {
                    _value2 = value;
                    if (PropertyChanged != null)
                    {
                        this.PropertyChanged(this, new PropertyChangedEventArgs("Value2"));
                    }
                }
            }
        }

        #endregion
        #region TTE自研任务调度
        /// <summary>
        /// The 10 ms polling step, in this order: refresh readings and lamps when data exists,
        /// collect a pending sensor-ID reply, copy configuration values from the latest function
        /// reply, confirm the read-back after a full write, follow the reporting board id, and
        /// enable the config table from comm.WriteAuthority.
        /// </summary>
        private void TTE_Slave_Function(object sender, EventArgs e)
        {
            bmu_data = comm.Get_Bmu_Data(0);
            if (bmu_data != null)
            {
                TTE_Slave_Refresh();
                WarnElementJudge();
            }
            if (TempSumIdFlag)
            {
                // A reply is taken only when exactly 8 bytes are present. It is printed as 16 hex
                // digits, two IDs per line, then cleared so the next timer tick sends the next
                // query.
                if (comm.tte_se_info_byte != null)
                {
                    if (comm.tte_se_info_byte.Length == 8)
                    {
                        string strId = "";
                        for (uint i = 0; i < comm.tte_se_info_byte.Length; i++)
                            strId += comm.tte_se_info_byte[i].ToString("X2");
                        Temp_Sum_Id.Text += "第" + (IndexCount + 1).ToString() + "个ID: " + strId + "  ";
                        if (IndexCount % 2 == 1)
                            Temp_Sum_Id.Text += "\r\n";
                        comm.tte_se_info_byte = null;
                        TempSumIdFlag = false;
                        IndexCount++;
                        // The sequence ends after reply number TempNum, for example the fourth of
                        // four.
                        if (IndexCount == int.Parse(TempNum.Text))
                        {
                            IndexCount = 0;
                            tempId_timer.Stop();
                        }
                    }
                }
            }
            // These lines read bmu_data.FuctionCode only when the Get_Bmu_Data result above
            // was not null.
            if (bmu_data != null && bmu_data.FuctionCode == (uint)FUNCTION_ADDRESS.CONFIG_6803_1)
                VoltageChip1.Text = bmu_data.FuctionValue.ToString();
            if (bmu_data != null && bmu_data.FuctionCode == (uint)FUNCTION_ADDRESS.CONFIG_6803_2)
                VoltageChip2.Text = bmu_data.FuctionValue.ToString();
            if (bmu_data != null && bmu_data.FuctionCode == (uint)FUNCTION_ADDRESS.CONFIG_18B20)
                TempNum.Text = bmu_data.FuctionValue.ToString();

            // Each tick fills the row whose Addr matches the latest FuctionCode. Once every row is
            // true, success is shown and ChangeIdFlag is restored; a row left null keeps
            // ReadFuctionFlag on.
            if (ReadFuctionFlag && bmu_data != null)
            {
                for (int i = 0; i < ProductsConfig.Count; i++)
                {
                    if (bmu_data.FuctionCode == ProductsConfig[i].Addr)
                    {
                        ProductsConfig[i].Value = bmu_data.FuctionValue.ToString();
                        ProductsConfig[i].Success = true;
                    }
                }
                int times = 0;
                bool flag = false;
                do
                {
                    if (times == ProductsConfig.Count)
                    {
                        ReadFuctionFlag = false;
                        Config_Result.Content = "结果：...配置成功";
                        ChangeIdFlag = true;
                        break;
                    }
                    flag = (ProductsConfig[times].Success == true);
                    times++;
                } while (flag);
            }

            ChangeDeviceID();
            #region 控制程序是否写权限
            // Re-evaluated every tick, so the table follows changes in comm.WriteAuthority.
            if (comm.WriteAuthority)
                ConfigTable.IsEnabled = true;
            else
                ConfigTable.IsEnabled = false;
            #endregion

        }
        #endregion
        #region 告警信息灯设置及判断
        /// <summary>
        /// Paints the eight status lamps with one brush; the two self-inspection lamps are set
        /// separately.
        /// </summary>
        private void WarnElementColorSetting(Brush varia)
        {
            BrokenLine.Background = varia;
            TempHitch.Background = varia;
            TempIdErr.Background = varia;
            EepError.Background = varia;
            VolHitch.Background = varia;
            NtcHitch.Background = varia;
            Stm8Erro.Background = varia;
            BalaErro.Background = varia;
        }
        /// <summary>
        /// Each status flag shows red when false and green when true. The SelfInspection bits use
        /// the opposite polarity, so a set bit is red: value 2 leaves the ID lamp green and turns
        /// the voltage lamp red.
        /// </summary>
        private void WarnElementJudge()                      //异常状态判断
        {
            if (!DataApi.Dict_Bmu_Data[0].DisConnect)
                BrokenLine.Background = Brushes.Red;
            else
                BrokenLine.Background = Brushes.MediumSpringGreen;
            if (!DataApi.Dict_Bmu_Data[0].DS18B20Hitch)
                TempHitch.Background = Brushes.Red;
            else
                TempHitch.Background = Brushes.MediumSpringGreen;
            if (!DataApi.Dict_Bmu_Data[0].DS18B20IdWrong)
                TempIdErr.Background = Brushes.Red;
            else
                TempIdErr.Background = Brushes.MediumSpringGreen;
            if (!DataApi.Dict_Bmu_Data[0].EepromHitch)
                EepError.Background = Brushes.Red;
            else
                EepError.Background = Brushes.MediumSpringGreen;
            if (!DataApi.Dict_Bmu_Data[0].SampleChip)
                VolHitch.Background = Brushes.Red;
            else
                VolHitch.Background = Brushes.MediumSpringGreen;
            if (!DataApi.Dict_Bmu_Data[0].NtcTempHitch)
                NtcHitch.Background = Brushes.Red;
            else
                NtcHitch.Background = Brushes.MediumSpringGreen;
            if (!DataApi.Dict_Bmu_Data[0].TempCorrespond)
                Stm8Erro.Background = Brushes.Red;
            else
                Stm8Erro.Background = Brushes.MediumSpringGreen;
            if (!DataApi.Dict_Bmu_Data[0].Balance_Hitch)
                BalaErro.Background = Brushes.Red;
            else
                BalaErro.Background = Brushes.MediumSpringGreen;
            if (((DataApi.Dict_Bmu_Data[0].SelfInspection >> 0) & 1) == 0)
                IdOverBoundry.Background = Brushes.MediumSpringGreen;
            else
                IdOverBoundry.Background = Brushes.Red;
            if (((DataApi.Dict_Bmu_Data[0].SelfInspection >> 1) & 1) == 0)
                VolOverBoundry.Background = Brushes.MediumSpringGreen;
            else
                VolOverBoundry.Background = Brushes.Red; ;
        }
        #endregion
        #region 均衡器变量注册
        /// <summary>
        /// Creates 23 buck entries, 23 boost entries and a new shared DataApiClass.ActiveBalaState
        /// array of 23, then registers BMU_Buck01 to BMU_Buck23 and BMU_Boost01 to BMU_Boost23,
        /// binding entry i of both arrays to the same ActiveBalaState[i]. It must run before the
        /// arrays become DataContext in UserControl_Loaded.
        /// </summary>
        private void RegisterBalance()
        {
            BalanceBuck = new UiUlongTwoParameter[23];
            BalanceBoost = new UiUlongTwoParameter[23];
            DataApiClass.ActiveBalaState = new Variable<ushort>[23];
            for (uint i = 0; i <DataApiClass.ActiveBalaState.Length; i++)
                DataApiClass.ActiveBalaState[i] = new Variable<ushort>();
            for (uint i = 0; i < BalanceBuck.Length; i++)
            {
                string balance = "BMU_Buck" + (i + 1).ToString("00");
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(balance, ref BalanceBuck[i], 1, 3, ref DataApiClass.ActiveBalaState[i]);
            }
            // Bounded by BalanceBuck.Length; both arrays have 23 entries.
            for (uint i = 0; i < BalanceBuck.Length; i++)
            {
                string balance = "BMU_Boost" + (i + 1).ToString("00");
                REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(balance, ref BalanceBoost[i], 0, 2, ref DataApiClass.ActiveBalaState[i]);
            }
        }
        #endregion
    }
}
