/*
 * Runs a current-box test from a WPF panel: a 10 ms DispatcherTimer drives a polling loop that
 * starts a procedure thread when the current check is selected, then collects its pass, fail or
 * fault outcome. Do_Action only checks the CAN state and arms task_list. On the next tick the
 * portal sees the armed but unstarted task, builds the calibrate-then-compare procedure array and
 * starts the thread. Each tick the result pool reads the thread's step flag, updates the labels,
 * appends to the shared log text and resets the procedure objects. Once no task flag is left after
 * an armed run, the portal writes the log file and clears the input boxes.
 */
using BMSTool.Communication;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BMSTool.UI
{
    public partial class TTE_SE_CURRENT : UserControl
    {
        int i_CurrentZeroMin = 0;
        int i_CurrentZeroMax = 0;

        private Communication.Communication comm;

        /// <summary>
        /// One slot per TASK_ID entry; TASK_BUTT is a count sentinel, so the array has a single
        /// slot, for the current check.
        /// </summary>
        private TASK[] task_list = new TASK[(int)TASK_ID.TASK_BUTT];

        private enum TASK_ID
        {
            TASK_CURRENT_CHECK,
            TASK_BUTT
        }

        /// <summary>
        /// flag marks a task as selected and not yet finished. start marks that its procedure
        /// thread has already been launched, so the portal launches it only once.
        /// </summary>
        public struct TASK
        {
            public bool flag;
            public bool start;
        }

        private System.Windows.Threading.DispatcherTimer tte_timer;
        private bool b_NeedLog = false;
        TTE_SE_CURRENT_Class Test_Current;
        string Log_Name;

        #region TEST STEP
        /// <summary>
        /// In this file only NOT_TTE_MODE and ISOLATION_START are ever assigned. PreCheck treats
        /// any step other than NOT_TTE_MODE as a test in progress.
        /// </summary>
        public enum STEP
        {
            NOT_TTE_MODE,
            ISOLATION_START,
            ISOLATION_SETTING,
            ISOLATION_WAITTING,
            ISOLATION_COMPARE,
            ISOLATION_PASS,
            ISOLATION_FAIL,
            THREE_STEPS_START,
            THREE_STEPS_SETTING,
            THREE_STEPS_COMPARE,
            THREE_STEPS_PASS,
            THREE_STEPS_FAIL,
            TEMP_COMPARE,
            TEMP_RESULT_PASS,
            TEMP_RESULT_FAIL,
            TEMP_PASSIVE_COMPARE,
            TEMP_PASSIVE_RESULT_PASS,
            TEMP_PASSIVE_RESULT_FAIL,
        }

        public struct TTE_STEP
        {
            public STEP step;
            public bool flag;
        }
        #endregion

        private TTE_STEP tte_step = new TTE_STEP();
        private int loop_count = 0, loop_number = 1;

        private bool pass_result = false;
        private int pass_number = 0, pass_count = 0;

        private string log = "", result = "", detail_all = "", detail_one = "";

        public enum WORKER
        {
            ADJUST = 1,
            INSPECT = 2,
        }

        /// <summary>
        /// Defaults to inspect, so logs go to the _JC folder until the adjust radio button is
        /// chosen.
        /// </summary>
        private WORKER tte_worker_style = WORKER.INSPECT;

        private bool load = false;

        string param_file_path = G.SOFTWARE_DIR + "TTE_SE_CURRENT_Param_Value.ini";
        #region
        /// <summary>
        /// Carries the item name and its task_list index (TestItemNum) to the result pool, which
        /// uses the index to clear the finished task's flag.
        /// </summary>
        TTE_PROCESS_STRUCT m_CurrentTteObj;
        TTE_Procedure_Thread CurrentThread = new TTE_Procedure_Thread();
        #endregion
        public TTE_SE_CURRENT()
        {
            InitializeComponent();
            // Created before Load_Param runs, because Load_Param writes the parsed limits into
            // this object.
            Test_Current = new TTE_SE_CURRENT_Class();
            comm = Communication.Communication.GetInstance;
            tte_timer = new System.Windows.Threading.DispatcherTimer();
            tte_timer.Interval = TimeSpan.FromMilliseconds(10);
            tte_timer.Tick += TTE_Slave_Function;
            tte_timer.Start();
            // The limits are read from the ini file at construction, so they are in place before
            // any run. Save_Param updates the same fields when settings are saved.
            Load_Param(null, null);
        }

        /* COMMON ACTIONS */

        private void Do_Action(object sender, RoutedEventArgs e)
        {
            // Besides validating, PreCheck sets the task flags. The timer's next tick then starts
            // the test; this handler only resets the per-run state.
            if (!PreCheck()) return;

            // Tells the portal to write a log file once every task has finished.
            b_NeedLog = true;
            pass_count = 0;
            log = "";
            Log_Name = "";
            result = "";
            detail_all = "";
            Lb_Result.Content = "结果";
            Lb_Result.Foreground = new SolidColorBrush(Colors.Blue);
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree. The guard keeps
            // the current tables from being reloaded each time.
            if (!load)
            {
                string path1 = G.SOFTWARE_DIR + "DIVERT_CURRENT.ini";        //列表算法电流采集点数值的文档
                string path2 = G.SOFTWARE_DIR + "HALL_CURRENT.ini";

                Test_Current.TTE_curentValue = CONFIG_FILE.DIVERTER_CURRENT_TABLE_RELOAD(path1);

                Test_Current.current_table = CONFIG_FILE.HALL_CURRENT_TABLE_RELOAD(path2);

                load = true;

            }
        }


        private void Sn_KeyDown(object sender, RoutedEventArgs e)
        {

        }

        /* COMMON FUNCTIONS */

        private bool PreCheck()
        {
            // Row chosen by G.LANG_ID: row 0 holds the Chinese text, row 1 the English.
            string[,] cn_en = { { "请先打开CAN！" },
                                  { "Please Open CAN First!" } };

            // Both the CAN_OPEN and the CAN_LINK bit of the status mask must be set. Either bit at
            // zero blocks the run.
            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
            {
                MessageBox.Show(cn_en[G.LANG_ID, 0]);
                return false;
            }

            if (tte_step.step != STEP.NOT_TTE_MODE)
            {
                MessageBox.Show("测试中...");
                return false;
            }

            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_LINK) == 0)
            {
                MessageBox.Show("CAN通信已经断开");
                return false;
            }

            // Clears leftovers from an earlier run, including one that ended in FAULT, before
            // arming only the checked items.
            for (int i = 0; i < task_list.Length; i++)
            {
                task_list[i].flag = false;
                task_list[i].start = false;
            }

            task_list[(int)TASK_ID.TASK_CURRENT_CHECK].flag = chk_Current.IsChecked.Value;
            return true;
        }
        private void Load_Param(object sender, RoutedEventArgs e)
        {
            // SL.load_ctrl returns the stored values, and only the first element is used.
            // int.Parse throws a FormatException if the stored text is not an integer.
            string[] Ret = new string[9];
            bool error = false;
            Ret = SL.load_ctrl(tb_CurrentCaliRange, param_file_path);
            Test_Current.TTE_SeCalibraRange = int.Parse(Ret[0]);

            Ret = SL.load_ctrl(tb_CurrentCaliValue, param_file_path);
            Test_Current.TTE_SeCalibraValue = int.Parse(Ret[0]);

            Ret = SL.load_ctrl(tb_CurrentRange, param_file_path);
            Test_Current.TTE_SeComparaRange = int.Parse(Ret[0]);
        }

        private void Save_Param(object sender, RoutedEventArgs e)
        {
            bool error = false;
            Test_Current.TTE_SeCalibraRange = int.Parse(SL.save_ctrl(tb_CurrentCaliRange, param_file_path));
            Test_Current.TTE_SeCalibraValue = int.Parse(SL.save_ctrl(tb_CurrentCaliValue, param_file_path));
            Test_Current.TTE_SeComparaRange = int.Parse(SL.save_ctrl(tb_CurrentRange, param_file_path));
        }


        /// <summary>
        /// Called every 10 ms on the UI thread. Starting tasks comes before reading results, so a
        /// finished step is picked up on the same tick.
        /// </summary>
        private void TTE_Slave_Function(object sender, EventArgs e)
        {
            TTE_SE_CURRENT_Portal();
            TTE_ProcessResultPool();
        }

        private void Post_Changed(object sender, RoutedEventArgs e)
        {
            // 校准/检验 (adjust/inspect) picks the log folder (_JZ/_JC) of the runs.
            tte_worker_style = rdbtn_Worker_Adjust.IsChecked.Value ? WORKER.ADJUST : WORKER.INSPECT;
        }

        private void TTE_SE_CURRENT_Portal()
        {
            {
                // While a step is active, loop_count counts 10 ms ticks; Switch_Step resets it to
                // zero.
                if (tte_step.step != STEP.NOT_TTE_MODE)
                {
                    loop_count += 1;
                }
            }

            // While the task is still flagged, the method returns early. The logging branch below
            // is reached only after the result pool has cleared the flag.
            if (task_list[(int)TASK_ID.TASK_CURRENT_CHECK].flag)                       //电流检测
            {
                if (task_list[(int)TASK_ID.TASK_CURRENT_CHECK].start == false)
                {
                    task_list[(int)TASK_ID.TASK_CURRENT_CHECK].start = true;
                    detail_one = "正在测试电流盒...";
                    Lb_Detail.Content = detail_all + detail_one;
                    // Log_Name was reset to "" in Do_Action, so the log file name becomes the
                    // serial number plus this suffix.
                    Log_Name += "_电流盒";
                    Switch_Step(STEP.ISOLATION_START);
                    TTE_Current_InterfaceInit();
                }
                return;
            }

            if (HaveTask() == false)
            {

                if ((b_NeedLog == true))
                {
                    b_NeedLog = false;
                    Log();
                    Btn_Clr_Click(null, null);
                }
            }
        }

        private void Btn_Clr_Click(object sender, RoutedEventArgs e)
        {
            Tb_Board_Sn.Text = "";
            Tb_Board_Sn.Focus();
            Tb_Worker.Text = "";
        }

        public uint TTE_Current_InterfaceInit()
        {
            uint TTE_SE_RET = 0;
            // The order of entries pairs each WORKING_FLOW state with its handler on Test_Current.
            // Calibration, its wait and its compare come before the setting, wait and compare
            // phases.
            CurrentThread.fProcessTread.TteProcedureArray = new TTE_Procedure_STRU[]{
                                          new TTE_Procedure_STRU(WORKING_FLOW.WORK_CALIBRATION, (TTE_Procedure_Func)Test_Current.TTE_SE_CURRENT_CALIBRATION, null),                                     
                                          new TTE_Procedure_STRU(WORKING_FLOW.WORK_CALIBRATION_WAITTING, (TTE_Procedure_Func)Test_Current.TTE_SE_CURRENT_CALIBRATION_WAITTING, null),
                                           new TTE_Procedure_STRU(WORKING_FLOW.WORK_CALIBRATION_COMPARING, (TTE_Procedure_Func)Test_Current.TTE_SE_CURRENT_CALIBRATION_COMPARING, null),
                                           new TTE_Procedure_STRU(WORKING_FLOW.WORK_START, (TTE_Procedure_Func)Test_Current.TTE_SE_CURRENT_FIRST, null),
                                          new TTE_Procedure_STRU(WORKING_FLOW.WORK_SETTING, (TTE_Procedure_Func)Test_Current.TTE_SE_CURRENT_SETTING, null),
                                          new TTE_Procedure_STRU(WORKING_FLOW.WORK_WAITING, (TTE_Procedure_Func)Test_Current.TTE_SE_CURRENT_WAITTING, null),
                                          new TTE_Procedure_STRU(WORKING_FLOW.WORK_COMPARING, (TTE_Procedure_Func)Test_Current.TTE_SE_CURRENT_COMPARING, null)
                                          
                                      };
            CurrentThread.fProcessTread.TteProcessStep.Flag = WORKING_FLOW.WORK_CALIBRATION;                      //首先标定
            m_CurrentTteObj.TteFinishedFlag = true;
            m_CurrentTteObj.TestItem = "电流盒";
            // 0 is the index of TASK_CURRENT_CHECK, which the result pool clears on pass.
            m_CurrentTteObj.TestItemNum = 0;
            CurrentThread.Start();
            // Always returns 0.
            return TTE_SE_RET;
        }

        private void TTE_ProcessResultPool()
        {
            TTE_ProcedureResult(ref CurrentThread.fProcessTread, ref m_CurrentTteObj);
        }


        /// <summary>
        /// Both arguments are passed by ref, so the reassignments below replace the control's own
        /// procedure and result objects.
        /// </summary>
        private void TTE_ProcedureResult(ref TTE_PROCEDURE_FLOW TteObjFlag, ref TTE_PROCESS_STRUCT TteObj)
        {
            // Until TTE_Current_InterfaceInit assigns a procedure array, there is nothing to
            // check.
            if (TteObjFlag.TteProcedureArray == null)
                return;
            #region  WORK_PASS
            if (TteObjFlag.TteProcessStep.Flag == WORKING_FLOW.WORK_PASS)
            {
                #region   依据序号判断Tasklist中的标志位
                // With the only task cleared, HaveTask returns false, so Show_Result_Pass shows
                // "All Pass". On the next tick the portal then writes the log.
                task_list[(int)TteObj.TestItemNum].flag = false;
                #endregion
                result = TteObj.TestItem + "故障检测--Pass" + "\r\n";
                log = log + result + TteObjFlag.TteProcessStep.ResultString;
                Show_Result_Pass(result, result);
                // After Do_Action, b_NeedLog is true, so the portal writes the log instead. This
                // call covers runs where b_NeedLog is already false.
                if (!b_NeedLog) Log();
                TteObj = new TTE_PROCESS_STRUCT();
                TteObjFlag = new TTE_PROCEDURE_FLOW();
            }
            #endregion
            #region  WORK_FAIL
            else if (TteObjFlag.TteProcessStep.Flag == WORKING_FLOW.WORK_FAIL)
            {
                result = TteObj.TestItem + "故障检测--Fail" + "\r\n"; ;
                log = log + result + TteObjFlag.TteProcessStep.ResultString;
                // The detail label shows the thread's ResultString. Show_Result_Fail also clears
                // every task flag, which lets the portal log the run.
                Show_Result_Fail(result, TteObjFlag.TteProcessStep.ResultString);
                if (!b_NeedLog) Log();
                TteObj = new TTE_PROCESS_STRUCT();
                TteObjFlag = new TTE_PROCEDURE_FLOW();
            }
            #endregion
            #region  WORK_FAULT
            else if (TteObjFlag.TteProcessStep.Flag == WORKING_FLOW.FAULT)
            {
                MessageBox.Show("检测上位机设置界面，串口及Can通信！");
                // Task flags are left as they are here; the next PreCheck clears them.
                Switch_Step(STEP.NOT_TTE_MODE);
                TteObj = new TTE_PROCESS_STRUCT();
                TteObjFlag = new TTE_PROCEDURE_FLOW();
            }
            #endregion
        }

        private void Show_Result_Percent(string txt)
        {
            // Integer arithmetic; with loop_number 1 and loop_count 3 this shows "3 00/100" as
            // "300/100".
            Lb_Result.Content = txt + " :" + (((loop_count * 100) / loop_number).ToString()) + "/100";
        }

        private void Show_Result_Pass(string result, string detail_all)
        {
            if (HaveTask() == false)
                result = "All Pass";

            Lb_Result.Foreground = new SolidColorBrush(Colors.Blue);
            Lb_Result.Content = result;
            Lb_Detail.Content = detail_all;

            Switch_Step(STEP.NOT_TTE_MODE);
        }

        private void Show_Result_Fail(string result, string detail_all)
        {
            Lb_Result.Foreground = new SolidColorBrush(Colors.Red);
            Lb_Result.Content = result;
            Lb_Detail.Content = detail_all;

            for (int i = 0; i < task_list.Length; i++)
            {
                task_list[i].flag = false;
                task_list[i].start = false;
            }

            Switch_Step(STEP.NOT_TTE_MODE);
        }

        private bool HaveTask()
        {
            bool flag = false;

            // Stops at the first flagged task, so the result is true if any task is still pending.
            for (int i = 0; (flag == false) && (i < task_list.Length); i++)
            {
                flag = task_list[i].flag;
            }

            return flag;
        }

        private void Switch_Step(STEP step)
        {
            tte_step.step = step;
            // Also zeroes the tick counter, so loop_count measures time spent in the new step.
            tte_step.flag = false;
            loop_count = 0;
        }

        private void Log()
        {
            string sn = Tb_Board_Sn.Text.Trim(), sn2 = sn;

            // Without a serial number, the file is named by timestamp and the record's ID reads
            // "null".
            if (sn.Length == 0)
            {
                sn = DateTime.Now.ToString("yyyyMMdd_HHmmss"); ;
                sn2 = "null";
            }

            string log_dir = "";
            string text = "**************************************************\r\n";
            text += "Test time: " + DateTime.Now.ToString() + "\r\n";
            text += "ID: " + sn2 + "\r\n";
            text += "结果：" + Lb_Result.Content.ToString() + "\r\n";
            text += log;

            if (tte_worker_style == WORKER.ADJUST)
            {
                // One folder per day and mode: _JZ for adjust, _JC for inspect.
                log_dir = G.LOG_DIR + DateTime.Now.ToString("yyyyMMdd") + "_JZ\\";
            }
            else
            {
                log_dir = G.LOG_DIR + DateTime.Now.ToString("yyyyMMdd") + "_JC\\";
            }

            if (System.IO.Directory.Exists(log_dir) == false)
            {
                System.IO.Directory.CreateDirectory(log_dir);
            }

            string log_path = log_dir + "\\" + sn + Log_Name + ".txt";

            // An existing file for the same serial number keeps its old records, and the new
            // record is appended after them.
            if (System.IO.File.Exists(log_path))
            {
                text = System.IO.File.ReadAllText(log_path) + "\r\n" + text;
            }

            System.IO.File.WriteAllText(log_path, text);
            // Concatenation treats null as empty, and Do_Action resets it to "" anyway, so the
            // next run's suffix starts fresh.
            Log_Name = null;
        }
    }
}
