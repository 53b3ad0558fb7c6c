/*
 * Reads device flash records, erases flash and exports rule-based logs from a WPF control. A read
 * starts in readPreProcess. In time mode it turns the two time boxes into second stamps; in index
 * mode it turns the index boxes into a record count. It then starts a 10 ms DispatcherTimer, and
 * TimerProcess counts ticks in timeout and dispatches on flashData.readFlashStage to the stage
 * handlers. Those handlers send commands through comm, poll and clear flags in the shared
 * flashData object, move the stage forward, and end in readStop. Choosing index mode runs a
 * separate prompt stage that only fetches the last saved index, while log export is handed to comm
 * and a second timer mirrors its text into the display until its state returns to NOT_BOOT.
 */
using System;
using System.Linq;
using BMSTool.Communication;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO;

namespace BMSTool.UI
{
    /// <summary>
    /// Master_FlashData.xaml 的交互逻辑
    /// </summary>
    public partial class Master_FlashData : UserControl
    {
        /// <summary>
        /// Shared instances from GetInstance; flashData carries the read stage, mode, index,
        /// receive flags and received bytes that the timer handlers poll and update.
        /// </summary>
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private FlashDataClass flashData = FlashDataClass.GetInstance;
        /// <summary>
        /// Checks rule files before a log export.
        /// </summary>
        private BinAnalyze binAnalyze = new BinAnalyze();

        #region Flash数据全局变量

        /// <summary>
        /// Highest valid record index: indices run 0..28655, so the flash holds 28656 records, and
        /// reads wrap from here back to 0.
        /// </summary>
        private const ushort FLASH_MAX_INDEX_NUM = 28655;
        /// <summary>
        /// Number of resends of a single record read command after timeouts before the read is
        /// abandoned.
        /// </summary>
        private const byte maxSendAgainTime = 5;
        /// <summary>
        /// In timer ticks: the time-range query is resent every 25 ticks, nominally every 250 ms at
        /// the 10 ms interval.
        /// </summary>
        private const uint sendCycleTime = 25;
        /// <summary>
        /// Working copy of flashData.readIndex inside inreadStageProcess, written back after each
        /// step.
        /// </summary>
        private ushort readIndex;
        /// <summary>
        /// Records still to receive; it counts down, and reaching 0 moves the read to
        /// SUCCEED_STAGE.
        /// </summary>
        private ushort surplusReadAmount;
        /// <summary>
        /// Resends used for the current record; reset when a record arrives or a fresh first read
        /// command goes out.
        /// </summary>
        private byte sendAgainTime;
        /// <summary>
        /// Limit for timeout in ticks, nominally 5 s, shared by the prompt, prepare and in-read
        /// stages.
        /// </summary>
        private uint readTimeOut = 500;
        /// <summary>
        /// timer drives the read stages; logTimer only refreshes the display during log export.
        /// </summary>
        private DispatcherTimer timer;
        private DispatcherTimer logTimer;

        /// <summary>
        /// Lets UserControl_Loaded apply default selections and ids once, since Loaded fires again
        /// each time the control is put back into the visual tree.
        /// </summary>
        private bool UI_FirstLoad = true;
        /// <summary>
        /// Tick count since the last command or received record; TimerProcess increments it and the
        /// stage handlers compare and reset it.
        /// </summary>
        private uint timeout;
        //格式化后的时间戳，精确到秒
        private uint startTime;
        //格式化后的时间戳，精确到秒
        private uint endTime;
        /// <summary>
        /// Index range of the current read; in time mode startIndex comes from the device reply,
        /// and endIndex is only set in index mode.
        /// </summary>
        private ushort startIndex;
        private ushort endIndex;

        /// <summary>
        /// Mirrors cbx_Tunnel, with index 0 meaning true and 1 meaning false; it is sent together
        /// with frame_format_flag on every change of either combo.
        /// </summary>
        private bool tunnel_flag = false;

        //帧格式选项，0为标准帧，1为扩展帧
        private byte frame_format_flag = 0;
        #endregion

        #region 导出日志变量

        /// <summary>
        /// Values match cbx_LogStyle's SelectedIndex and pick the rule file prefix in
        /// Export_Log_Click.
        /// </summary>
        private const int LOG_TYPE_WARN = 0;
        private const int LOG_TYPE_TIMING = 1;
        private const int LOG_TYPE_RESET = 2;
        private const int LOG_TYPE_ABNORMAL = 3;
        private const int LOG_TYPE_OCV = 4;

        private ushort logType;
        private ushort curLogIndex;

        private byte dev_id;
        private byte slave_id = 0xFF;
        private byte cluster_id = 0x00;
        private int devLevel = 3;
        /// <summary>
        /// Last parsed time; resolveTime falls back to it when a text box does not parse, so a
        /// first failure yields DateTime's default of 0001-01-01.
        /// </summary>
        private DateTime currentTime = default(DateTime);


        /// <summary>
        /// Calendar and clock fields for timeTransferToSecond; hourAndMinuteCalculate and
        /// surplusTimeDisplay use only hour, minute and second.
        /// </summary>
        struct TIME
        {
            public int year;
            public int month;
            public int day;
            public uint hour;
            public uint minute;
            public uint second;
        }
        #endregion

        public Master_FlashData()
        {
            InitializeComponent();

            // 10 ms tick; every count in timeout, readTimeOut and sendCycleTime is in these ticks,
            // though a DispatcherTimer can fire later than asked when the UI thread is busy.
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Tick += TimerProcess;
            timer.Interval = TimeSpan.FromMilliseconds(10);
            timeout = 0;

            // Polls comm's export text as often as the dispatcher allows; stopped by
            // exportLog_RefreshUI when the export finishes, or by Stop_Export_Click.
            logTimer = new System.Windows.Threading.DispatcherTimer();
            logTimer.Tick += exportLog_RefreshUI;
            logTimer.Interval = TimeSpan.FromMilliseconds(1);
        }


        /* -------------------------------报文显示区主要事件处理--------------------- */
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Defaults are set only on the first load, so later loads keep the user's selections.
            if (UI_FirstLoad)
            {
                Start_Time.Text = DateTime.Now.ToString();
                End_Time.Text = DateTime.Now.ToString();
                // The mode combo follows the mode stored in flashData, whose enum values are used
                // as combo indices.
                readModeSelect.SelectedIndex = (byte)flashData.flashReadMode;
                flashData.flashReadState = FLASH_STATE.NOT_READ;

                //如果使能了485通信，设置初始化通讯为485的方式
                if ((G.CAN_485_SHOW & 1) == 1)
                {
                    // Bit 0 of CAN_485_SHOW makes UART the default port; setting the combo index
                    // also raises ChangeComPortType if the index changes.
                    flashData.comPortType = COMM_PORT_TYPE.UART_TYPE;
                    cbx_comPort.SelectedIndex = (byte)flashData.comPortType;
                }

                // The database prefix picks tunnel and frame defaults and the ids; DEBUG_MODE 0
                // uses cluster, slave and dev ids, and any other value uses the three level ids.
                if (G.DB.StartsWith("AUTO_MAIN"))
                {
                    // Each SelectedIndex change raises its handler, which calls EnableTunnel; the
                    // tunnel call made here still carries the previous frame format until the next
                    // line changes it.
                    cbx_Tunnel.SelectedIndex = 0;
                    cbx_FrameFormat.SelectedIndex = 1;
                    if (G.DEBUG_MODE == 0)
                    {
                        flashData.cluster_id = 2;
                        flashData.slave_id = 0xFF;
                        flashData.dev_id = 2;
                    }
                    else
                    {
                        flashData.level3_id = 15;
                        flashData.level2_id = 2;
                        flashData.level1_id = 31;
                    }
                }
                else if (G.DB.StartsWith("SE_MAIN"))
                {
                    cbx_Tunnel.SelectedIndex = 1;
                    cbx_FrameFormat.SelectedIndex = 1;
                    if (G.DEBUG_MODE == 0)
                    {
                        // The cast to byte keeps only the low 8 bits of BCU_SELECTED_DEV_ID.
                        flashData.cluster_id = (byte)G.BCU_SELECTED_DEV_ID;
                        flashData.slave_id = 0xFF;
                        flashData.dev_id = (byte)G.BCU_SELECTED_DEV_ID;
                    }
                    else
                    {
                        flashData.level3_id = 15;
                        flashData.level2_id = (byte)G.BCU_SELECTED_DEV_ID;
                        flashData.level1_id = 31;
                    }
                }
                UI_FirstLoad = false;
            }

            // Repeated on every load so that the ids follow the BCU device selected at that time.
            if (G.DB.StartsWith("SE_MAIN"))
            {
                if (G.DEBUG_MODE == 0)
                {
                    flashData.cluster_id = (byte)G.BCU_SELECTED_DEV_ID;
                    flashData.slave_id = 0xFF;
                    flashData.dev_id = (byte)G.BCU_SELECTED_DEV_ID;
                }
                else
                {
                    flashData.level3_id = 15;
                    flashData.level2_id = (byte)G.BCU_SELECTED_DEV_ID;
                    flashData.level1_id = 31;
                }
            }


            // The ids are pushed to comm on every load, so comm matches flashData each time this
            // view loads.
            if (G.DEBUG_MODE == 0)
                comm.Set_IdInfo(
                    flashData.cluster_id,
                    flashData.slave_id,
                    flashData.dev_id
                    );
            else
                comm.Set_IdInfo(
                    flashData.level1_id,
                    flashData.level2_id,
                    flashData.level3_id,
                    devLevel,
                    7
                );
        }

        private void StartRead_Click(object sender, RoutedEventArgs e)
        {
            // The port check comes before any state change, so with a closed port a running read
            // is left as it is.
            if(!UI_FUNC.PortOpenPreCheck(flashData.comPortType, 3))
            {
                return;
            }

            // Stops any running stage, including an index-mode prompt, before the new read is set
            // up.
            timer.Stop();

            // Leaving EXPORT_LOG also makes exportLog_RefreshUI stop logTimer on its next tick,
            // since it stops on NOT_BOOT.
            if(comm.boot_info.boot_state == BOOT_STATE.EXPORT_LOG)
            {
                comm.boot_info.boot_state = BOOT_STATE.NOT_BOOT;
            }
            timeout = 0;

            display.Text = "";
 
            comm.SendQuery = false;
            readPreProcess();
        }

        private void EndRead_Click(object sender, RoutedEventArgs e)
        {
            readStop();
        }

        private void readModeSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //时间段模式  
            if (readModeSelect.SelectedIndex == 0)
            {
                flashData.flashReadMode = READ_MODE.TIME_MODE;
                Start_Time.Visibility = Visibility.Visible;
                End_Time.Visibility = Visibility.Visible;
                StartTimeLabel.Visibility = Visibility.Visible;
                EndTimeLabel.Visibility = Visibility.Visible;
                Start_Index.Visibility = Visibility.Hidden;
                End_Index.Visibility = Visibility.Hidden;
                StartIndexLabel.Visibility = Visibility.Hidden;
                EndIndexLabel.Visibility = Visibility.Hidden;
                lastSaveIndexLabel.Visibility = Visibility.Hidden;
                lastSaveIndexDisplay.Visibility = Visibility.Hidden;
            }
            //顺序索引
            else if (readModeSelect.SelectedIndex == 1)
            {
                // Index mode first asks the device for its last saved index; PROMPT_STAGE waits
                // until lastIndexReceiveFlag is set or timeout reaches readTimeOut, shows the
                // result and stops the timer.
                if (UI_FUNC.PortOpenPreCheck(flashData.comPortType, 3))
                {
                    lastSaveIndexDisplay.Text = " ";
                    comm.Send_DebugCmd(comm.CreatDebugCmd("SetDebugPara 0x12345678 0 0x12345678"), flashData.comPortType);
                    comm.readLastSaveIndexStart();
                    flashData.flashReadMode = READ_MODE.INDEX_MODE;
                    flashData.readFlashStage = READ_FLASH_DATA_STAGE.PROMPT_STAGE;
                    flashData.lastIndexReceiveFlag = false;
                    timer.Start();

                    Start_Time.Visibility = Visibility.Hidden;
                    End_Time.Visibility = Visibility.Hidden;
                    StartTimeLabel.Visibility = Visibility.Hidden;
                    EndTimeLabel.Visibility = Visibility.Hidden;
                    Start_Index.Visibility = Visibility.Visible;
                    End_Index.Visibility = Visibility.Visible;
                    StartIndexLabel.Visibility = Visibility.Visible;
                    EndIndexLabel.Visibility = Visibility.Visible;
                    lastSaveIndexLabel.Visibility = Visibility.Visible;
                    lastSaveIndexDisplay.Visibility = Visibility.Visible;
                }
                else
                {
                    // A closed port reverts to time mode; this raises the handler again with index
                    // 0, which restores the time controls.
                    readModeSelect.SelectedIndex = 0;
                }
            }
        }

        private void Clear_Flash(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.PortOpenPreCheck(flashData.comPortType, 3))
            {
                return;
            }
            string caption = "确认清空flash？";
            // Defaults to No, so pressing Enter alone does not erase.
            MessageBoxResult res = System.Windows.MessageBox.Show(caption, "renvinix", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No);
            if (res == MessageBoxResult.Yes)
            {
                // The same SetDebugPara command precedes erase, the last-index query, reads and
                // log export.
                comm.Send_DebugCmd(comm.CreatDebugCmd("SetDebugPara 0x12345678 0 0x12345678"), flashData.comPortType);
                comm.Send_DebugCmd(comm.CreatDebugCmd("AllFlashErase"), flashData.comPortType);
            }
        }

        private void Open_LogDir(object sender, RoutedEventArgs e)
        {
            // Created if missing so that explorer is always handed an existing folder.
            if (!Directory.Exists(G.LOG_DIR))
            {
                Directory.CreateDirectory(G.LOG_DIR);
            }

            System.Diagnostics.Process.Start("explorer.exe", G.LOG_DIR);
        }

        private void Export_Log_Click(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.PortOpenPreCheck(flashData.comPortType, 3))
            {
                return;
            }
            string ruleDir = G.SOFTWARE_DIR + "rules\\";
            string ruleType = null;
            // Any logType outside 0..4 leaves ruleType null, which string concatenation treats as
            // empty, so a plain segment.cfg is looked for.
            switch (logType)
            {
                case LOG_TYPE_WARN:
                    ruleType = "warn_";
                    break;
                case LOG_TYPE_TIMING:
                    ruleType = "timing_";
                    break;
                case LOG_TYPE_RESET:
                    ruleType = "reset_";
                    break;
                case LOG_TYPE_ABNORMAL:
                    ruleType = "abnormal_";
                    break;
                case LOG_TYPE_OCV:
                    ruleType = "OCV_";
                    break;
            }
            string ruleFile = ruleDir + "\\" + ruleType + "segment.cfg";
            string code_path = ruleDir + "\\code";
            int lastSlash = ruleDir.LastIndexOf("\\");
            // fold is the text after the last backslash of ruleDir, or all of ruleDir when there
            // is none, and it names the output folder together with a _log suffix.
            String fold = null;
            if (lastSlash >= 0)
                fold = ruleDir.Replace(ruleDir.Substring(0, lastSlash + 1), "");
            else
                fold = ruleDir;
            //文件存储路径必须要带上规则文件夹，不同规则导出的数据不一样！否则数据混乱
            string file_path = G.LOG_DIR + fold + "_log\\";

            if (!File.Exists(ruleFile))
            {
                System.Windows.MessageBox.Show("不存在规则文件，无法正常导出！");
                return;
            }
            string[] rma;
            //规则文件合法性检查
            string checkResult = binAnalyze.rulesFileLegalCheck(ruleFile, out rma);
            if (null != checkResult)
            {
                comm.boot_info.BootRxInfo = "规则文件不合法，请检查\r\n" + checkResult;
                display.Text = comm.boot_info.BootRxInfo;
                return;
            }

            comm.Send_DebugCmd(comm.CreatDebugCmd("SetDebugPara 0x12345678 0 0x12345678"), flashData.comPortType);
            // Rules and paths are set before Export_Log_Start, and logTimer starts last, so its
            // first refresh already sees the started export.
            comm.Init_Rules_And_FilePath(rma, file_path, code_path);
            comm.Export_Log_Start(flashData.comPortType, logType);
            logTimer.Start();
        }

        private void Stop_Export_Click(object sender, RoutedEventArgs e)
        {

            // Stopping logTimer here leaves the display with the last mirrored text plus the stop
            // note.
            comm.Export_Log_Stop();
            logTimer.Stop();
            display.Text += "export log stoped\r\n";
        }

        private void ChangeLogStyle(object sender, SelectionChangedEventArgs e)
        {
            // With no selection, SelectedIndex is -1 and the cast gives 65535, which matches no
            // log type.
            logType = (ushort)cbx_LogStyle.SelectedIndex;
        }

        private void ChangeComPortType(object sender, SelectionChangedEventArgs e)
        {
            flashData.comPortType = (COMM_PORT_TYPE)cbx_comPort.SelectedIndex;
        }

        private void Clear_Display_Click(object sender, RoutedEventArgs e)
        {
            display.Clear();
        }

        private void exportLog_RefreshUI(object sender, EventArgs e)
        {
            display.ScrollToEnd();
            // The display is replaced, not appended to, whenever it does not already contain the
            // full export text, so other text added to it lasts only until the export text
            // changes.
            if (!display.Text.Contains(comm.boot_info.BootRxInfo))
            {
                display.Text = comm.boot_info.BootRxInfo;
            }

            //导出log完成
            if (comm.boot_info.boot_state == BOOT_STATE.NOT_BOOT)
            {
                // NOT_BOOT ends the refresh, including when StartRead_Click has reset the export
                // state.
                logTimer.Stop();
            }
        }

        private void cbx_Tunnel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 turns the tunnel on and 1 turns it off; any other index keeps the previous
            // flag.
            if (cbx_Tunnel.SelectedIndex == 0)
            {
                tunnel_flag = true;
            }
            else if (cbx_Tunnel.SelectedIndex == 1)
            {
                tunnel_flag = false;
            }
            // Both combo handlers send the current pair of flags, so changing either combo resends
            // the full setting.
            comm.EnableTunnel(tunnel_flag, frame_format_flag);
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
            comm.EnableTunnel(tunnel_flag, frame_format_flag);
        }
        private void cb_Config_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the config box hides the tunnel and frame format controls without changing
            // their values.
            lb_Tunnel.Visibility = Visibility.Collapsed;
            lb_FrameFormat.Visibility = Visibility.Collapsed;
            cbx_Tunnel.Visibility = Visibility.Collapsed;
            cbx_FrameFormat.Visibility = Visibility.Collapsed;
        }

        private void cb_Config_Unchecked(object sender, RoutedEventArgs e)
        {
            lb_Tunnel.Visibility = Visibility.Visible;
            lb_FrameFormat.Visibility = Visibility.Visible;
            cbx_Tunnel.Visibility = Visibility.Visible;
            cbx_FrameFormat.Visibility = Visibility.Visible;
        }

        /* -------------------------------Read Data流程--------------------- */
        /* ----------------流程启动Process-------------*/
        private void readPreProcess()
        {

            comm.Send_DebugCmd(comm.CreatDebugCmd("SetDebugPara 0x12345678 0 0x12345678"), flashData.comPortType);
            // A fresh flag array per read clears receipts from earlier reads; it has one entry for
            // each index 0..FLASH_MAX_INDEX_NUM.
            flashData.receiveOneFlashDataFlag = new Boolean[FLASH_MAX_INDEX_NUM + 1];
            if (flashData.flashReadMode == READ_MODE.TIME_MODE)
            {
                // Both boxes become seconds since 1970-01-01 from their local calendar fields,
                // with no time-zone shift; a start later than the end stops here, before the timer
                // runs.
                startTime = timeTransferToSecond(resolveTime(Start_Time));
                endTime = timeTransferToSecond(resolveTime(End_Time));
                if (startTime > endTime)
                {
                    System.Windows.MessageBox.Show("开始时间不能大于结束时间");
                    return;
                }
                // PREPARE_STAGE asks the device which index range matches the time window.
                flashData.readFlashStage = READ_FLASH_DATA_STAGE.PREPARE_STAGE;
                timer.Start();
            }
            else if (flashData.flashReadMode == READ_MODE.INDEX_MODE)
            { 
                try
                {
                    // flashData.readIndex is set before the range check, so a refused range leaves
                    // it changed although no stage starts.
                    flashData.readIndex = Convert.ToUInt16(Start_Index.Text);
                    startIndex = flashData.readIndex;
                    endIndex = Convert.ToUInt16(End_Index.Text);
                }
                catch
                {
                    System.Windows.MessageBox.Show("请根据正确索引格式输入");
                    return;
                }
                // Indices are 0..FLASH_MAX_INDEX_NUM inclusive, matching the receive-flag array of
                // FLASH_MAX_INDEX_NUM+1 entries. Empty, non-numeric or negative text is refused
                // above, before this check runs.
                if (startIndex > FLASH_MAX_INDEX_NUM || endIndex > FLASH_MAX_INDEX_NUM)
                {
                    System.Windows.MessageBox.Show("读取最大索引值为"+ FLASH_MAX_INDEX_NUM.ToString() + "！");
                    return;
                }
                // Equal start and end read one record: 5..5 gives 5-5+1 = 1.
                if (endIndex >= flashData.readIndex)
                {
                    flashData.flashMainInfo.canReadAmount = (ushort)(endIndex - startIndex + 1);
                }
                else
                {
                    // Wrap-around range: the end index is below the start, so reading runs to
                    // FLASH_MAX_INDEX_NUM and restarts at 0. Example: start 28650, end 4 gives
                    // (28655-28650+1)+(4+1) = 11 records.
                    flashData.flashMainInfo.canReadAmount = (ushort)(FLASH_MAX_INDEX_NUM - startIndex + 1 + endIndex + 1);
                }
                // Index mode skips PREPARE_STAGE because the range is already known;
                // displayAndDialogBoxProcess then sends the first read command or asks first.
                flashData.readFlashStage = READ_FLASH_DATA_STAGE.INREAD_STAGE;
                surplusReadAmount = flashData.flashMainInfo.canReadAmount;
                timer.Start();
                displayAndDialogBoxProcess(surplusReadAmount);
            }
        }


        //将UI中的文本框时间转换为结构体
        private TIME resolveTime(TextBox textBoxName)
        {

            try
            {
                // Parse uses the current culture, the same one that DateTime.Now.ToString used to
                // fill the boxes.
                currentTime = DateTime.Parse(textBoxName.Text);
            }
            catch
            {
                // After the message the method still returns a value, built from currentTime as
                // left by the last successful parse.
                System.Windows.MessageBox.Show("请根据正确时间格式输入");
            }

            TIME returnTime = new TIME
            {
                year = currentTime.Year,
                month = currentTime.Month,
                day = currentTime.Day,
                hour = (UInt32)currentTime.Hour,
                minute = (UInt32)currentTime.Minute,
                second = (UInt32)currentTime.Second
            };
            return returnTime;
        }
        //将一般格式时间转换为秒作为时间戳值参与下发判断
        private uint timeTransferToSecond(TIME time)
        {
            // Shifts to a year that starts in March so that the leap day comes last: January and
            // February count as months 11 and 12 of the previous year, and March to December
            // become 1..10.
            if (time.month <= 2)
            {
                time.month += 10;
                time.year -= 1;
            }
            else
            {
                time.month -= 2;
            }

            // Days since 1970-01-01 come from the shifted date, then hours, minutes and seconds
            // are added. Example: 1970-03-01 00:00:00 becomes month 1, year 1970, and
            // 719050+492-19+4+30-719499+1 = 59 days, so 5097600 seconds; 1970-01-01 gives 0.
            return (UInt32)((((365 * time.year + time.year / 4 - time.year / 100 + time.year / 400 + 367 * time.month / 12 - 719499 + time.day) * 24 + time.hour) * 60 + time.minute) * 60 + time.second);
        }
        //将秒转换为时分秒
        private TIME hourAndMinuteCalculate(UInt32 second)
        {
            // Splits a second count into hours, minutes and seconds; 3725 gives 62 minutes and 5
            // seconds, then 1 hour, 2 minutes and 5 seconds.
            TIME time = new TIME();
            time.second = second;
            if (second >= 60)
            {
                time.minute = second / 60;
                time.second = second - time.minute * 60;
                if (time.minute >= 60)
                {
                    time.hour = time.minute / 60;
                    time.minute = time.minute - (time.hour * 60);
                }
            }
            return time;
        }
        //Display剩余读取时间、读取开始位置等全局变量信息
        private void displayAndDialogBoxProcess(ushort surplusAmount)
        {
            // Shows the start index and total count, then sends the first read command, either
            // directly or after the user confirms.
            startIndexDisplay.Text = startIndex.ToString();
            readAmountDisplay.Text = flashData.flashMainInfo.canReadAmount.ToString();
            TIME timeDisplay = new TIME();
            timeDisplay = surplusTimeDisplay(surplusAmount);

            // Only the minute field of the estimate is compared. 15000 records give 1800 s, which
            // is 30 minutes, so the command goes out with no prompt; 28656 records give 3438 s,
            // which is 57 minutes 18 seconds, so the user is asked.
            if (timeDisplay.minute <= 30)
            {
                // Resetting timeout and sendAgainTime starts the wait and retry budget for this
                // first command.
                comm.FlashReadCommandSend(flashData.readIndex);
                timeout = 0;//等待读取命令超时时间
                sendAgainTime = 0;
                return;
            }

            {
                string caption = "读取时间预计要" + timeDisplay.hour.ToString() + "小时" + timeDisplay.minute.ToString() + "分钟,是否继续读取？";
                MessageBoxResult res = System.Windows.MessageBox.Show(caption, "renvinix", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No);
                switch (res)
                {
                    case MessageBoxResult.No:
                        // Answering No stops the timer, leaving the stage at INREAD_STAGE with no
                        // read command sent.
                        readStop();
                        break;
                    case MessageBoxResult.Yes:
                        comm.FlashReadCommandSend(flashData.readIndex);
                        timeout = 0;
                        sendAgainTime = 0;
                        break;
                    default:
                        break;
                }
            }

        }
        //计算剩余时间
        private TIME surplusTimeDisplay(UInt16 surplusAmount)
        {
            TIME time = new TIME();
            // Estimated at 0.12 s per record in integer arithmetic, so fewer than 9 records give 0
            // s (8*12/100 = 0, while 9*12/100 = 1).
            time.second = (UInt32)(surplusAmount * 12 / 100);
            time = hourAndMinuteCalculate(time.second);
            string surplusTimeText;
            if (time.hour != 0)
            {
                surplusTimeText = time.hour.ToString() + "小时" + time.minute.ToString() + "分钟" + time.second.ToString() + "秒";
            }
            else if (time.minute != 0)
            {
                surplusTimeText = time.minute.ToString() + "分钟" + time.second.ToString() + "秒";
            }
            else
            {
                surplusTimeText = time.second.ToString() + "秒";
            }
            surplusTime.Text = "预计需要" + surplusTimeText;
            return time;
        }
        /* -------------------------------ReadData-Stage-Process流程--------------------- */

        private void indexModePrePromptProcess()
        {
            // Each stage handler writes flashReadState on every tick, and readStop resets it to
            // NOT_READ.
            flashData.flashReadState = FLASH_STATE.READ_CUR_INDEX;
            // Ends on either the reply flag or timeout reaching readTimeOut, nominally about 5 s.
            if (flashData.lastIndexReceiveFlag)
            {
                lastSaveIndexDisplay.Text = flashData.lastSaveIndexAdd;
                readStop();
            }
            else if (timeout >= readTimeOut)
            {
                lastSaveIndexDisplay.Text = "获取索引超时！！";
                readStop();
            }
        }

        private void prepareStageProcess()
        {
            flashData.flashReadState = FLASH_STATE.READ_BY_TIME;
            // TimerProcess increments timeout before calling this, so the first query goes out at
            // tick 25, and with no reply it goes out at ticks 25, 50 … 500, 20 times, before
            // FAIL_STAGE.
            if ((timeout % sendCycleTime) == 0)
                comm.FlashTimeCommandSend(startTime, endTime);
            if (timeout >= readTimeOut)
            {
                flashData.readFlashStage = READ_FLASH_DATA_STAGE.FAIL_STAGE;
                timeout = 0;
            }
            else if (flashData.receiveFlashAmountFlag)
            {
                // The reply supplies the first index and the count; from here the read proceeds as
                // in index mode.
                flashData.readFlashStage = READ_FLASH_DATA_STAGE.INREAD_STAGE;
                flashData.receiveFlashAmountFlag = false;
                startIndex = flashData.flashMainInfo.canReadBeginIndex;
                surplusReadAmount = flashData.flashMainInfo.canReadAmount;
                flashData.readIndex = startIndex;
                displayAndDialogBoxProcess(surplusReadAmount);
            }
        }
        private void inreadStageProcess()
        {
            flashData.flashReadState = FLASH_STATE.READ_BY_INDEX;
            readIndex = flashData.readIndex;
            // A zero count ends the read before any timeout or flag check.
            if (flashData.flashMainInfo.canReadAmount == 0)
            {
                display.Text += "读取完成，flash数据总条数为0； \r\n";
                readStop();
                return;
            }
            // A timeout resends the same index up to 5 times, each after another readTimeOut
            // ticks, and the sixth timeout stops the read. The return means a record arriving on
            // this tick is picked up on the next tick.
            if (timeout >= readTimeOut)
            {
                if (sendAgainTime < maxSendAgainTime)
                {
                    comm.FlashReadCommandSend(readIndex);
                    sendAgainTime++;
                    timeout = 0;
                    display.Text += "尝试重发中，当前重发次数为" + sendAgainTime + "； \r\n";
                }
                else
                {
                    display.Text += "超过重发次数，读取失败，flash数据总条数为0； \r\n";
                    readStop();
                }
                return;
            }
            // Only the flag at the awaited index advances the read; flags at other indices are not
            // looked at here.
            if (flashData.receiveOneFlashDataFlag[readIndex])
            {
                flashData.receiveOneFlashDataFlag[readIndex] = false;
                timeout = 0;
                sendAgainTime = 0;
                readIndex++;
                // Steps past 28655 back to 0, matching the wrap-around count in readPreProcess.
                if (readIndex > FLASH_MAX_INDEX_NUM)
                {
                    readIndex = 0;
                }
                flashData.readIndex = readIndex;
                surplusReadAmount--;
                display.Text += "正在读取，flash数据剩余读取条数为" + surplusReadAmount + "； \r\n";
                if (display.LineCount > 200)
                {
                    int start;
                    int end;
                    start = display.GetCharacterIndexFromLineIndex(0);
                    end = display.GetCharacterIndexFromLineIndex(100);
                    display.Select(start, end);
                    display.SelectedText = "";
                }
                // surplusReadAmount is unsigned, so this is true exactly when it reaches 0.
                if (surplusReadAmount <= 0)
                {
                    flashData.readFlashStage = READ_FLASH_DATA_STAGE.SUCCEED_STAGE;
                    display.Text += "读取成功，flash数据总条数为" + flashData.flashMainInfo.canReadAmount.ToString() + "； \r\n";
                }
                else//循环发送读取命令，否则只能发送第一条读取命令！
                {
                    comm.FlashReadCommandSend(readIndex);
                    // Refreshes only the remaining-time text; the returned TIME is not needed
                    // here.
                    surplusTimeDisplay(surplusReadAmount);
                }
                return;
            }
            // indexOverSave is checked only on ticks when the awaited record has not arrived.
            if (flashData.indexOverSave)
            {
                flashData.indexOverSave = false;
                readStop();
                return;
            }
        }

        private void succeedStageProcess()
        {
            // Files go into a per-day folder under LOG_DIR; index mode names the file from the raw
            // text of the index boxes.
            string LogDir = G.LOG_DIR + DateTime.Now.ToString("yyyyMMdd") + "_flashData" + "\\";
            if (!Directory.Exists(LogDir))
            {
                Directory.CreateDirectory(LogDir);
            }
            string FileOutName = LogDir;
            FileStream nFileInFile;
            if (flashData.flashReadMode == READ_MODE.INDEX_MODE)
                FileOutName = LogDir + Start_Index.Text + "--" + End_Index.Text + ".bin";
            else
            {
                // A time box that does not parse (edited during the read, or refused when the
                // read started) gives 00010101_0000 in the name, so the data read is still saved.
                DateTime.TryParse(Start_Time.Text, out DateTime start_time);
                DateTime.TryParse(End_Time.Text, out DateTime end_time);
                FileOutName = LogDir
                + start_time.ToString("yyyyMMdd_HHmm")
                + "--"
                + end_time.ToString("yyyyMMdd_HHmm")
                + ".bin";
            }
            nFileInFile = new FileStream(FileOutName, FileMode.OpenOrCreate);
            // Writes the whole flashData.flashData buffer, from offset 0 to its length.
            nFileInFile.Write(flashData.flashData, 0, flashData.flashData.Length);  //二进制文件
            nFileInFile.Flush();
            nFileInFile.Close();
            display.Text += "保存完成，文件保存在" + G.LOG_DIR + "目录下，文件以时间命名 \r\n";
            readStop();
        }

        private void failStageProcess()
        {
            // Reached only from prepareStageProcess, after the time query gets no reply within
            // readTimeOut.
            display.Text += "读取超时，flash数据总条数为0； \r\n";
            readStop();
        }

        private void readStop()
        {
            // Leaves readFlashStage unchanged; each path that starts the timer again sets a new
            // stage first.
            timer.Stop();
            timeout = 0;
            flashData.flashReadState = FLASH_STATE.NOT_READ;
        }

        private void TimerProcess(object sender, EventArgs e)
        {
            // canCloseClick stops the timer for later ticks, but this tick still counts and
            // dispatches.
            if (comm.canCloseClick)
            {
                readStop();
            }
            display.ScrollToEnd();
            // Incremented before dispatch, so a handler sees 1 on the first tick after a reset.
            timeout++;

            switch (flashData.readFlashStage)
            {
                case READ_FLASH_DATA_STAGE.PROMPT_STAGE:
                    indexModePrePromptProcess();
                    break;
                case READ_FLASH_DATA_STAGE.PREPARE_STAGE:
                    prepareStageProcess();
                    break;
                case READ_FLASH_DATA_STAGE.INREAD_STAGE:
                    inreadStageProcess();
                    break;
                case READ_FLASH_DATA_STAGE.SUCCEED_STAGE:
                    succeedStageProcess();
                    break;
                case READ_FLASH_DATA_STAGE.FAIL_STAGE:
                    failStageProcess();
                    break;
            }

        }

    }
}
