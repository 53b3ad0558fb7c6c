/*
 * Runs a folder of CAN test scripts and shows their results. A start click checks file names and
 * script contents, then sorts the scripts into worker threads by the number before "thread" in
 * each name. It then starts a DispatcherTimer that polls each worker's result strings on the UI
 * thread. When 0specialTest.ini exists, it runs first on its own thread, and the timer starts the
 * numbered workers only after it reports testOver. The run ends when all workers finish, when CAN
 * is closed, or when several workers check the same message; testResultProcess then adds in the
 * panel buttons' pass/fail state, shows PASS or FAIL, appends the log file and stops the timer.
 * The TTEClass singleton and the static testFinish flag hold the state shared with the workers.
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
using System.IO;
using BMSTool.Communication;

namespace BMSTool.UI
{
    /// <summary>
    /// TTE_Run_testCase.xaml 的交互逻辑
    /// </summary>
    public partial class Run_testCase : UserControl
    {
        public enum TEST_STAGE
        {
            PREPARE_CONDITION,
            WAIT_RESULT_RETURN,
            RESULT_CHECK,
        }

        const byte sendTxMsgCyle = 2;//发送can的周期
        const ushort DEFAULT_RX_TIMEOUT = 666;//默认超时时间
        const byte receiveMsg = 1;//测试步骤为接收can报文
        const byte sendMsg = 2;//测试步骤为发送can报文


        private const bool fail = false;//本地测试给出的测试失败
        private const bool success = true;
        /// <summary>
        /// Because it is static, every instance of this control shares it. It is set to false only
        /// after all start-up checks pass, and set back to true by testResultProcess or the stop
        /// button.
        /// </summary>
        public static bool testFinish = true;//主界面显示测试的状态，值为true为空闲，false为测试中
        private DispatcherTimer displayTimer;//测试结果刷新时钟
        private string testFolderPath;//测试用例文件夹路径
        private string specialTestPath;//特殊测试文件路径
        private bool firstLoad = true;//控件第一次加载
        /// <summary>
        /// Taken from the number before "thread" in the last file of the folder listing. It is 0
        /// when that name has no "thread", which makes the timer finish the run at once.
        /// </summary>
        private int threadAmount = 0;//用例的并行线程数
        private Thread[] testThread;//测试执行线程
        private TTE_AIO_RunTestClass[] testClass;//测试执行线程中的类
        private byte[] rxMsgBitMask = new byte[8] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };//接收can时解析接收的数据时使用的掩码
        /// <summary>
        /// The timer resets it to 0 on each tick and recounts the workers whose testOver is set, so
        /// it counts finished workers as of that tick.
        /// </summary>
        private byte testOverAmount = 0;//所有线程测试结束时标记所使用，当testOverAmount==threadAmount表示所有线程结束
        /// <summary>
        /// Rebuilt before each scan. Code elsewhere indexes its GetFiles() result in parallel with
        /// Directory.GetFiles, so both listings must give the same order.
        /// </summary>
        private DirectoryInfo theFolder;//文件夹类的实例，文件夹中都文件列表在这里面储存
        private string logPath;//log文件保存路径
        private string testStartTime;//测试开始时间，用于log文件的命名
        /// <summary>
        /// Holds the whole log of the current run. It is reset to null at start, filled from the
        /// workers' logString on each tick, extended by the panel button results and written out by
        /// resultSave.
        /// </summary>
        private string logSaveStr = null;//log字符串
        private Thread specialTestThread;//特殊测试文件的执行线程
        private TTE_AIO_RunTestClass specialTestClass;//特殊测试文件执行线程中的类
        /// <summary>
        /// While true, each timer tick polls only the special script. The numbered workers have
        /// already been created but are not yet started.
        /// </summary>
        private bool runSpecialTest = false;//标记是否正在进行特殊测试用例
        /// <summary>
        /// Keys are the generated button names ("button" plus the config index). Entries are
        /// updated by reading a value, changing it and storing it back under the same key.
        /// </summary>
        private Dictionary<string, CONTROL_INFO> ctlInfoDict;//采用界面加载的控件，控件信息以控件名为key保存在这个字典里
        private Color greenColor = Color.FromRgb(124, 205, 124);//panel界面底色
        private Color redColor = Color.FromRgb(205, 38, 38);//panel界面底色

        /// <summary>
        /// 获取BMS下位机通讯实例
        /// </summary>
        private BMSTool.Communication.Communication comm = BMSTool.Communication.Communication.GetInstance;
        /// <summary>
        /// Singleton shared with the TTE_AIO_RunTestClass workers. This file reads and writes
        /// haveFailItem, reads sameMsgThreadNum and resets checkDict before each run.
        /// </summary>
        private TTEClass Data = TTEClass.GetInstance;

        public Run_testCase()
        {
            InitializeComponent();//初始化界面
        

            //设置刷新测试结果显示的时钟间隔
            displayTimer = new DispatcherTimer();
            displayTimer.Tick += resultRefreshProcess;
            // With a zero interval the timer ticks again as soon as the dispatcher gets to it, so
            // results are polled as often as the UI thread allows while a run is active.
            displayTimer.Interval = TimeSpan.FromMilliseconds(0);
            testFolderPath = G.SOFTWARE_DIR + "testFile";//设置默认的测试用例文件夹
            // The special script lives inside the test folder itself. The file scans skip index 0
            // of the listing for it, which relies on its leading "0" sorting it first.
            specialTestPath = G.SOFTWARE_DIR + "testFile\\0specialTest.ini";//设置默认的特殊测试用例文件
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree. The flag makes
            // sure the config buttons are built only once.
            if (firstLoad)
            {
                firstLoad = false;
                loadControlFromFile();
            }
        }

        /// <summary>
        /// 开始按钮事件
        /// </summary>
        private void startTest_Click(object sender, RoutedEventArgs e)
        {
            // These slave commands are sent on every click while no test is running, before
            // PreCheck, so they go out even when the test does not start.
            if (testFinish)
            {
                comm.KD_Slave_Relay(0xAA);
                comm.TTE_Slave_Temp(0xFF, 1m, 3065);
                uint sourceId = 26;
                uint targetId = 27;
                byte[] data = new byte[6] { 0, 0, 0, 0, 0, 0 };
                comm.TTE_Slave_Universal((byte)sourceId, (byte)targetId, data);
                comm.KD_Slave_GPIO_LOW_SIDE(0xAA);
            }
            // Starts as null; string concatenation treats null as empty, so the first += just
            // gives the appended text.
            string titleDisplayString = null;
            bool tempErrorFlag = false;
            // Runs before the busy check, so a failed PreCheck returns without touching any run
            // state.
            if (!UI_FUNC.PreCheck(3u))
            {
                return;
            }
            if (!testFinish)
            {
                MessageBox.Show("正在测试中...");
                return;
            }
            // These resets and the FIFO clear happen before file checking. A start that later
            // fails validation still leaves the displays cleared and haveFailItem false.
            testTitleDisply.Text = "";
            processBox.Text = "";
            resultLabel.Content = "";
            comm.Clear_CanTxCfgFifo();
            testOverAmount = 0;
            logSaveStr = null;
            Data.haveFailItem = false;
            //测试文件合法性检测并显示合法性检测结果
            if (!testFileNamelegalityDetect())
            {
                MessageBox.Show("检测到非法文件名，请检查文件命名是否正确！");
                return;
            }
            processBox.Text = "正在检测合法性";
            // testFileNamelegalityDetect returns true for an empty folder, so an empty folder is
            // stopped here instead.
            string[] testFilesPath = Directory.GetFiles(testFolderPath);
            if (testFilesPath == null || testFilesPath.Length <= 0)
            {
                processBox.Text = testFolderPath + "  文件夹中没有测试文件";
                return;
            }
            //遍历测试文件的检测结果
            for (uint i = 0; i < testFilesPath.Length; i++)
            {
                // The displayed name and the checked path come from two separate listings at the
                // same index, so both listings must be in the same order.
                theFolder = new DirectoryInfo(testFolderPath);
                string fileName = theFolder.GetFiles()[i].Name;
                processBox.Text += "正在检测  " + fileName + "  文件的合法性";
                // An empty string means the script passed. Otherwise the string is the error text,
                // which is shown under the file name. For example, a good a.ini and a bad b.ini
                // give "√ a.ini", "× b.ini" and then b's error text.
                string legalityResult = TTE_LegalityDetect.fileLegalityDetect(testFilesPath[i]);
                if (legalityResult != "")
                {
                    tempErrorFlag = true;
                    titleDisplayString += "× " + fileName + "\r\n" + TTE_LegalityDetect.fileLegalityDetect(testFilesPath[i]);
                }
                else titleDisplayString += "√ " + fileName + "\r\n";
            }
            // If any file fails, the run does not start and testFinish stays true. The full
            // tick/cross list is shown so that every bad file can be fixed at once.
            if (tempErrorFlag)
            {
                processBox.Text = "合法性检测完成！";
                testTitleDisply.Text = titleDisplayString;
                return;
            }
            //提示合法检测通过
            processBox.Text = "合法性检测通过！";
            testTitleDisply.Text = "";

            // From here on the control counts as busy. Another start click shows the "testing"
            // message, and the slave commands at the top of the method are skipped.
            testFinish = false;
            //初始化log文件相关字符串,log文件保存路径目录中不存在log文件夹就创建一个
            if (!Directory.Exists(G.LOG_DIR))
            {
                Directory.CreateDirectory(G.LOG_DIR);
            }
            // The yyyyMMdd_HHmmss stamp becomes part of the log file name, so each run writes to
            // its own file.
            testStartTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            //文件名分析创建线程
            fileNameAnalyzeAndCreatThread(testFolderPath);
            //启动时钟，开始测试
            displayTimer.Start();
        }

        /// <summary>
        /// 点击结束按钮的事件
        /// </summary>
        private void endTest_Click(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.PreCheck(3u))
            {
                return;
            }
            if (testFinish)
            {
                MessageBox.Show("测试已停止！");
                return;
            }
            // Set before the threads are aborted, so a timer tick that runs afterwards does not
            // treat the control as idle.
            testFinish = true;

            //停止所有线程
            allThreadStopProcess();
            // allThreadStopProcess has just set haveFailItem, so a run that has shown results is
            // saved with FAIL and the manual-stop note. If nothing was shown, only the timer is
            // stopped and no log file is written.
            if (testTitleDisply.Text != "")
            {
                testResultProcess("--中途手动停止\r\n");
            }
            else
            {
                displayTimer.Stop();
            }

        }

        /// <summary>
        /// 显示最终结果，即PASS或FAIL
        /// </summary>
        private void finalResultDisplay()
        {
            // PASS only if no worker and no panel button set haveFailItem during this run.
            if (Data.haveFailItem)
            {
                resultLabel.Content = "  FAIL";
                resultLabel.Foreground = new SolidColorBrush(Colors.Red);
            }
            else
            {
                resultLabel.Content = "  PASS";
                resultLabel.Foreground = new SolidColorBrush(Colors.Blue);
            }
            // The progress label is forced to full, whatever the workers last reported.
            testCourse.Content = "100/100";
        }

        /// <summary>
        /// 保存log文件，命名格式为barCode.Text+"-(" + testStartTime + ").txt"
        /// </summary>
        /// <param name="finalResult"> 测试结果Pass或Fail </param>
        private void resultSave(string finalResult)
        {
            try
            {
                // barCode.Text becomes part of the file path. Any exception from building the path
                // or writing the file lands in the catch below.
                logPath = G.LOG_DIR + barCode.Text + "-(" + testStartTime + ").txt";
                string firstLineString = "**************************************************\r\n";
                firstLineString += "工号：" + workerID.Text + "\r\n";
                firstLineString += "条码：" + barCode.Text + "\r\n";
                firstLineString += "结果：" + finalResult + "\r\n";
                firstLineString += "\r\n\r\n" + logSaveStr;
                // AppendAllText creates the file if it is missing and otherwise adds to its end.
                // Encoding.Default uses a code page that depends on the runtime and the system.
                File.AppendAllText(logPath, firstLineString, Encoding.Default);
                // A null sender makes the clear handler select the barcode instead of emptying it,
                // ready for the next scan to overwrite it.
                BarCode_Clr_Click(null, null);
            }
            catch
            {
                MessageBox.Show("log文件保存失败！");
            }

        }
        /// <summary>
        /// 电池条码输入框的回车事件
        /// </summary>

        private void Sn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)//如果回车
            {
                // Enter in the barcode box starts a run exactly like the start button, with null
                // arguments.
                startTest_Click(null, null);
            }
        }
        /// <summary>
        /// 清空电池条码输入框的事件
        /// </summary>
        private void BarCode_Clr_Click(object sender, RoutedEventArgs e)
        {
            // A real button click empties the box. A call from code (sender null, as after saving)
            // only selects the text.
            if (sender != null) barCode.Text = "";
            else barCode.SelectAll();
            barCode.Focus();
        }

        /// <summary>
        /// 当testTitleDisply的内容发生变化时，让scroll总是处于末尾的位置
        /// </summary>
        private void testTitleDisply_TextChanged(object sender, TextChangedEventArgs e)
        {
            testTitleDisply.ScrollToEnd();
        }

        /// <summary>
        /// Toggles a generated panel button between pass (green, "√") and fail (red, "×"). It finds
        /// the clicked button in ctl_grid by name and looks up its entry in ctlInfoDict.
        /// </summary>
        private void config_Control_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            foreach (object item in ctl_grid.Children)
            {
                if (item is Button)
                {
                    Button btn1 = (Button)item;
                    if (btn1.Name == btn.Name)
                    {
                        string key = btn1.Name;
                        if (ctlInfoDict != null && ctlInfoDict.Count > 0 && ctlInfoDict.ContainsKey(key))
                        {
                            CONTROL_INFO value = ctlInfoDict[key];
                            // The label is rebuilt from the stored title rather than the current
                            // Content, so repeated clicks never stack marks.
                            if (ctlInfoDict[key].isSucceed)
                            {
                                btn1.Content = "×  " + ctlInfoDict[key].titile;
                                btn1.Background = new SolidColorBrush(redColor);
                                value.isSucceed = false;
                            }
                            else
                            {
                                btn1.Content = "√  " + ctlInfoDict[key].titile;
                                btn1.Background = new SolidColorBrush(greenColor);
                                value.isSucceed = true;
                            }
                            // The changed value is stored back, because the local copy alone would
                            // not update the dictionary entry.
                            ctlInfoDict[key] = value;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 根据读取的文件内容解析并创建控件，放在ctl_grid中
        /// </summary>
        private void loadControlFromFile()
        {
            // When this file is missing, no buttons are created and ctlInfoDict stays null.
            // GetConfigControlResult then counts the panel as passed.
            string filePath = G.SOFTWARE_DIR + "Control_Config.ini";
            FileInfo fi = new FileInfo(filePath);
            if (fi.Exists)
            {
                ctlInfoDict = new Dictionary<string, CONTROL_INFO>();
                List<CONTROL_CONFIG> ctlcfgList = CONFIG_FILE.ControlFile_To_ControlList(filePath);
                double  vesselHeight = ctl_grid.Height - 8;//ctl_grid.Height为285，vesselHeight=277
                double  vesselWidth = ctl_grid.Width;

                // With a height of 277: (277 - 10) / 50 = 5.34, which truncates to 5 buttons per
                // column. Config index 5 starts the second column.
                int oneColumnControlNum = (int)((vesselHeight-10) / 50);//每一列最大控件数目=单列控件高度/单个按钮高度，单列控件高度是除去10个像素间距外的高度
                for (int i = 0; i < ctlcfgList.Count; i++)
                {
                    Thickness margin = new Thickness();
                    CONTROL_INFO controlInfo = new CONTROL_INFO();//控件信息
                    string controlType = ctlcfgList[i].type;
                    // Only the "Button" type creates a control. Other entries still use up an
                    // index, so with entries [Label, Button] the button is named "button1" and
                    // placed in slot 1.
                    switch (controlType)
                    {
                        case "Button":
                            {
                                Button button = new Button();
                                button.Name = "button" + i;
                                button.Content = ctlcfgList[i].title;
                                controlInfo.titile = ctlcfgList[i].title;
                                // Only the exact text "Success" starts a button as passed. Any
                                // other value, including an empty one, starts it red and failed.
                                if (ctlcfgList[i].defaultState == "Success")
                                {
                                    button.Background = new SolidColorBrush(greenColor);
                                    controlInfo.isSucceed = true;
                                }
                                else
                                {
                                    button.Background = new SolidColorBrush(redColor);
                                    controlInfo.isSucceed = false;
                                }
                                //点击按钮时切换测试结果和按钮颜色
                                button.Click += new RoutedEventHandler(config_Control_Click);

                                // FindResource throws if the style key cannot be resolved. The
                                // style also decides button.Width, which stays NaN when unset;
                                // GetControlMargin handles that.
                                Style style = (Style)this.FindResource("ConfigButtonStyle");
                                button.Style = style;
                                //根据idx计算位置
                                margin = GetControlMargin(oneColumnControlNum, i, 40, button.Width, vesselHeight, vesselWidth);
                                button.Margin = margin;
                                //ctl_grid加载控件
                                this.ctl_grid.Children.Add(button);
                                //测试的是否成功结果保存下来
                                ctlInfoDict[button.Name] = controlInfo;
                            }
                            break;
                    }
                }
            }
            // The grid is shown only when it holds more than one child; with one or none it
            // collapses.
            if (ctl_grid.Children.Count > 1)
                this.ctl_grid.Visibility = Visibility.Visible;
            else
                this.ctl_grid.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 获取控件显示的位置，控件以Margin的方式显示在容器中，有两列排序方式，每列oneColumnControlNum个控件，多余的就放在第二列中
        /// </summary>
        /// <param name="oneColumnControlNum">一列最大个数</param>
        /// <param name="controlId">控件ID，从第一列开始，第一个为0</param>
        /// <param name="controlHeight">控件高度</param>
        /// <param name="controlWidth">控件宽度</param>
        /// <param name="vesselHeight">控件所在容器高度</param>
        /// <param name="vesselWidth">控件所在容器宽度</param>
        /// <returns></returns>
        private Thickness GetControlMargin(int oneColumnControlNum, int controlId, double controlHeight, double controlWidth,
                                            double vesselHeight, double vesselWidth)
        {
            // Places a control by margins alone. The first oneColumnControlNum indices go in the
            // left column and the next oneColumnControlNum in the right column. Any higher index
            // gets an all-zero Thickness.
            Thickness margin = new Thickness();
            //计算上边距 , 高度,起始高度 *（1+行)，左边距，右边距是控件最大相连的；下边距作为容器下边最大值；所以设置左右，上下
            if (controlId < oneColumnControlNum)//第一列控件从左边开始，右边是在第二列的左边开始
            {
                margin.Left = 2;
                // Each row adds a 10-pixel gap plus one control height. With a height of 40, index
                // 2 gets Top = 3*10 + 2*40 = 110, and in a 277-high grid Bottom = 277 - 110 - 40 =
                // 127.
                margin.Top = (controlId + 1) * 10 + controlId * controlHeight;

                //计算左右边距，如果宽度是一个数值，就按照每列按钮宽度的平均值计算，否则就左右边距各默认为2，平均两边的宽度
                if (double.IsNaN(controlWidth))
                    margin.Right = vesselWidth / 2 + 2;
                else
                {
                    // With a fixed width of 150 in a 400-wide grid: 200 - 2 - 2 - 150 = 46. A
                    // result of zero or less falls back to 2.
                    margin.Right = vesselWidth / 2 - 2 - margin.Left - controlWidth;
                    margin.Right = margin.Right > 0 ? margin.Right : 2;
                }
                margin.Bottom = vesselHeight - margin.Top - controlHeight;
                // A control that would reach past the grid's lower edge gets a 10-pixel bottom
                // margin instead of a negative one.
                margin.Bottom = margin.Bottom > 0 ? margin.Bottom : 10;
            }
            else if (controlId < oneColumnControlNum * 2)//第二列控件右边开始，左边是在第一列的右边开始
            {
                // Re-indexes into the right column. With 5 per column, index 6 becomes row 1,
                // giving the same Top as left-column index 1.
                controlId = controlId - oneColumnControlNum;

                //计算左右边距，如果宽度是一个数值，就按照每列按钮宽度的平均值计算，否则就左右边距各默认为2，平均两边的宽度
                if (double.IsNaN(controlWidth))
                    margin.Left = vesselWidth / 2 + 2;
                else
                {
                    // Right is still 0 here because it is set only below. With a 400-wide grid and
                    // width 150, Left = 200 - 2 - 150 = 48.
                    margin.Left = vesselWidth / 2 - 2 - margin.Right - controlWidth;
                    margin.Left = margin.Left > 0 ? margin.Left : 2;
                }
                margin.Top = (controlId + 1) * 10 + controlId * controlHeight;
                margin.Right = 2;
                margin.Bottom = vesselHeight - margin.Top - controlHeight;
                margin.Bottom = margin.Bottom > 0 ? margin.Bottom : 10;
            }
            return margin;
        }

        /// <summary>
        /// 获取这次测试的panel配置按钮的测试是否成功，将结果保存在测试log字符串里面
        /// </summary>
        /// <returns>true表示测试成功，否则表示测试失败</returns>
        private bool GetConfigControlResult()
        {
            // Starts as true and is ANDed with each configured button, so one failed button fails
            // the panel. A grid without configured buttons passes.
            bool isTestSuccess = true;

            foreach (object item in ctl_grid.Children)
            {
                if (item is Button)
                {
                    Button btn = (Button)item;
                    string key = btn.Name;
                    if (ctlInfoDict != null && ctlInfoDict.Count > 0 && ctlInfoDict.ContainsKey(key))
                    {
                        CONTROL_INFO value = ctlInfoDict[key];
                        isTestSuccess &= value.isSucceed;
                        string btnContent = btn.Content.ToString();
                        // A button never clicked still shows its bare title. The log line gets the
                        // mark that matches its stored state, so every logged line carries √ or ×.
                        if (!(btnContent.Trim().StartsWith("×") || btnContent.Trim().StartsWith("√")))
                        {
                            if (value.isSucceed) btnContent = "√  " + btnContent;
                            else btnContent = "×  " + btnContent;
                        }
                        logSaveStr += btnContent + "\r\n";
                    }
                    else
                    {
                        // Buttons not in the dictionary add their content to the log without a
                        // line break.
                        logSaveStr += btn.Content;
                    }
                }
            }
            return isTestSuccess;
        }

        /// <summary>
        /// 检测测试文件的文件名是否合法
        /// </summary>
        /// <returns> true是合法，否则不合法 </returns>
        private bool testFileNamelegalityDetect()
        {
            bool isLegal = true;
            byte fileOffset = 0;

            // An empty folder counts as legal; startTest then reports that no test files exist.
            int fileAmount = Directory.GetFiles(testFolderPath).Length;
            if (fileAmount <=0)
            {
                return true;
            }
            theFolder = new DirectoryInfo(testFolderPath);
            if (File.Exists(specialTestPath))
            {
                // The special script sits in the same folder and is skipped by starting the
                // thread-number search at index 1 instead of index 0. With exactly two files
                // present, the check passes without looking at names at all.
                fileOffset = 1;
                if (fileAmount == 2) return true;
            }

            // The thread count is read from the text before "thread" in the last file of the
            // folder listing, so the highest-numbered thread file must sort last. The check
            // fails if that prefix is not a number in the range 0 to 255.
            string[] ms = (theFolder.GetFiles()[fileAmount - 1].Name).Split(new string[] { "thread" }, StringSplitOptions.RemoveEmptyEntries);
            // For "3thread_a.ini", splitting on "thread" gives "3", so threads 1 to 3 must each
            // have a file. A last name without "thread" leaves the whole name in ms[0], which does
            // not parse, so the check fails.
            byte num;
            if (!byte.TryParse(ms[0], out num)) return false;
            // For each thread number from 1 to num, the listing is scanned for a name starting
            // with that number followed by "thread". Reaching the last file without a match makes
            // the folder illegal. For example, 1thread_a plus 3thread_b fails at number 2.
            // "10thread" does not match the prefix "1thread".
            for (int i = 1; i <= num; i++)
            {
                if (!isLegal) break;
                for (int j = fileOffset; j < fileAmount; j++)
                {
                    if ((theFolder.GetFiles()[j].Name).StartsWith(i + "thread")) break;
                    if (j >= (fileAmount - 1))
                    {
                        isLegal = false;
                        break;
                    }
                }
            }
            return isLegal;
        }

        /// <summary>
        /// 分析文件名根据文件名创建执行测试的线程
        /// </summary>
        /// <param name="folderPath">测试文件夹路径</param>
        private void fileNameAnalyzeAndCreatThread(string folderPath)
        {
            // Keyed by zero-based worker slot, so files for thread N go to key N-1.
            Dictionary<byte, string[]> threadFilesDict = new Dictionary<byte, string[]>();//每个线程对应的测试文件列表
            int fileAmount = 0;
            byte fileOffset = 0;

            fileAmount = Directory.GetFiles(testFolderPath).Length;
            if (fileAmount <= 0)
            {
                MessageBox.Show("testFolderPath路径下不存在测试文件！");
                return;
            }
            theFolder = new DirectoryInfo(testFolderPath);
            // Cleared before any worker starts, so checks from a previous run do not carry into
            // this one.
            Data.checkDict = null;
            processBox.Text = "开始测试\r\n";

            //存在特殊测试文件时，先执行特殊测试文件
            if (File.Exists(specialTestPath))
            {
                fileOffset = 1;
                runSpecialTest = true;
                specialTestClass = new TTE_AIO_RunTestClass();
                specialTestClass.testFilePath = new string[] { specialTestPath };
                specialTestClass.curThreadNum = 0;
                specialTestThread = new Thread(new ThreadStart(specialTestClass.Start));
                specialTestThread.Start();
                processBox.Text = "正在测试特殊测试文件...\r\n";
            }

            //最后一个文件名中的线程号即为线程总数
            string lastFileName = theFolder.GetFiles()[fileAmount - 1].Name;
            if (!lastFileName.Contains("thread"))
            {
                // With no "thread" in the last name, no numbered workers are created. The timer
                // finishes the run after the special script, or at once if there is none.
                threadAmount = 0;
                return;
            }
            string[] nameParts = lastFileName.Split(new string[] { "thread" }, StringSplitOptions.RemoveEmptyEntries);
            // Same split as in testFileNamelegalityDetect: "3thread..." gives three slots for the
            // worker arrays.
            threadAmount = Convert.ToByte(nameParts[0]);
            testThread = new Thread[threadAmount];
            testClass = new TTE_AIO_RunTestClass[threadAmount];

            //按文件名中的线程号把测试文件分配到各个线程
            for (int i = fileOffset; i < fileAmount; i++)
            {
                FileInfo testFile = theFolder.GetFiles()[i];
                nameParts = testFile.Name.Split(new string[] { "thread" }, StringSplitOptions.RemoveEmptyEntries);
                // Files whose name does not split into at least two parts around "thread", or
                // whose thread number is 0 or not a number, are not assigned to any thread.
                byte fileThreadNum;
                if (nameParts == null || nameParts.Length < 2 || !byte.TryParse(nameParts[0], out fileThreadNum) || fileThreadNum <= 0)
                {
                    continue;
                }
                // A file numbered higher than threadAmount gets a key outside the slot range, so
                // the creation loop below never reads it.
                byte threadIndex = (byte)(fileThreadNum - 1);
                if (!threadFilesDict.ContainsKey(threadIndex))
                {
                    threadFilesDict[threadIndex] = null;
                }
                // The slot's list starts as null, and each matching file's full path is merged in
                // through CSharpArray.MergerArray in listing order.
                threadFilesDict[threadIndex] = CSharpArray.MergerArray(threadFilesDict[threadIndex], testFile.FullName);
            }

            //创建测试线程，有特殊测试文件时等特殊测试完成后再启动
            for (byte threadIndex = 0; threadIndex < threadAmount; threadIndex++)
            {
                // A slot without files gets neither a class nor a thread. The timer and
                // allThreadStopProcess skip such null entries.
                if (!threadFilesDict.ContainsKey(threadIndex))
                {
                    continue;
                }
                testClass[threadIndex] = new TTE_AIO_RunTestClass();
                testClass[threadIndex].testFilePath = threadFilesDict[threadIndex];
                // Worker numbers are 1-based here, because 0 is used for the special script.
                testClass[threadIndex].curThreadNum = (byte)(threadIndex + 1);
                testThread[threadIndex] = new Thread(new ThreadStart(testClass[threadIndex].Start));
                if (!runSpecialTest)
                {
                    testThread[threadIndex].Start();
                    processBox.Text = "正在测试普通测试文件...\r\n";
                }
            }
        }


        /// <summary>
        /// 完成文件名分析根据文件名分配线程以后，开始测试时，用时钟不停的刷新测试的结果
        /// </summary>
        private void resultRefreshProcess(object sender, EventArgs e)
        {
            // Polls comm's close flag on each tick. allThreadStopProcess sets haveFailItem, so
            // this run is saved as FAIL with the CAN note.
            if (comm.canCloseClick)//当测试过程中点击了can关闭按钮时，就关闭相关线程，停止测试
            {
                allThreadStopProcess();
                testResultProcess("--CAN关闭造成测试中途停止！\r\n");
                MessageBox.Show("CAN关闭，停止测试！");
                return;
            }
            // The workers raise this count. More than one worker checking the same message stops
            // the run and saves it as FAIL.
            if (Data.sameMsgThreadNum > 1)//当多个线程同时check同一条报文时，就关闭相关线程，停止测试
            {
                allThreadStopProcess();
                testResultProcess("--多线程同时check同一条报文造成测试中途停止！\r\n");
                MessageBox.Show("多线程同时check同一条报文！已停止测试，请检查测试脚本文件！", "renvinix", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Reset on each tick because finished workers keep testOver set and are counted again
            // below.
            testOverAmount = 0;
            string tempTitle;
            if (runSpecialTest)//正在执行特殊测试文件
            {
                if (specialTestClass == null) return;
                testCourse.Content = specialTestClass.testCourseValue;
                tempTitle = specialTestClass.testResultString;
                // A log string is added only when the collected log does not already contain it,
                // so a value read again on later ticks is logged once.
                if (logSaveStr == null || (specialTestClass.logString != null && !logSaveStr.Contains(specialTestClass.logString)))
                {
                    logSaveStr += specialTestClass.logString;
                }
                // Once the special script is done, its thread is aborted and the UI thread waits
                // 100 ms. Then every created numbered worker is started, runSpecialTest is cleared
                // and the transmit FIFO is emptied for them.
                if (specialTestClass.testOver)//特殊测试文件测试完成，启动普通测试文件的线程
                {
                    specialTestClass.Stop();
                    specialTestThread.Abort();
                    specialTestThread = null;
                    processBox.Text = "特殊测试文件测试完成！\r\n";
                    Thread.Sleep(100);
                    // Null entries are slots with no files; they have no thread to start.
                    for (uint i = 0; i < threadAmount; i++)
                    {
                        if (testThread[i] != null)
                        {
                            testThread[i].Start();
                        }
                    }
                    runSpecialTest = false;
                    comm.Clear_CanTxCfgFifo();
                    processBox.Text = "正在测试普通测试文件...\r\n";
                }
                else
                {
                    // The special script has not reported anything yet, so nothing is shown on
                    // this tick.
                    if (specialTestClass.testResultString == null)
                    {
                        return;
                    }
                    // Text holding the test-complete marker goes once into processBox. Any other
                    // text is added to the title box only if it is not already there.
                    if (tempTitle != null && tempTitle.Contains("测试完成"))
                    {
                        if (!processBox.Text.Contains(tempTitle))
                        {
                            processBox.Text += tempTitle;
                            tempTitle = null;
                        }
                    }
                    else if (testTitleDisply.Text == "" || (tempTitle != null && !testTitleDisply.Text.Contains(tempTitle)))
                    {
                        testTitleDisply.Text += tempTitle;
                    }
                }
            }
            else
            {
                // With no numbered workers the run ends on the first tick after the special
                // script, and the loop below does nothing.
                if (threadAmount <= 0)//没有测试项
                {
                    processBox.Text = "无其他测试文件，测试完成！";
                    testResultProcess(null);
                }
                for (uint i = 0; i < threadAmount; i++)
                {
                    if (testClass[i] == null)
                    {
                        continue;
                    }
                    tempTitle = testClass[i].testResultString;
                    if (logSaveStr == null || (testClass[i].logString != null && !logSaveStr.Contains(testClass[i].logString)))
                    {
                        logSaveStr += testClass[i].logString;
                    }
                    // The stop and abort happen only once per worker: the thread entry is then set
                    // to null, while later ticks keep counting the finished class.
                    if (testClass[i].testOver)//该线程测试完成
                    {
                        if (testThread[i] != null)
                        {
                            testClass[i].Stop();
                            testThread[i].Abort();
                            testThread[i] = null;
                        }
                        testOverAmount++;
                    }
                    else
                    {
                        // Each unfinished worker overwrites the progress label, so it ends up
                        // showing the last unfinished worker in slot order.
                        testCourse.Content = testClass[i].testCourseValue;

                        //提示测试结果是status变化的内容，就累积显示出来，其他的话用最新的值替换，log字符串定位累积的形式
                        if (tempTitle != null && tempTitle.Contains("测试完成"))
                        {
                            if (!processBox.Text.Contains(tempTitle))
                            {
                                processBox.Text += tempTitle;
                                tempTitle = null;
                            }
                        }
                        else if (tempTitle != null && (testTitleDisply.Text == "" || !testTitleDisply.Text.Contains(tempTitle)))
                        {
                            testTitleDisply.Text += tempTitle;
                        }
                    }
                    // Checked after each slot but true only when every slot counted as finished on
                    // this tick. testResultProcess then stops the timer.
                    if (testOverAmount >= threadAmount)//所有线程测试结束
                    {
                        processBox.Text = "测试完成！";
                        testResultProcess(null);
                    }
                }
            }
        }

        /// <summary>
        /// 一轮测试完成以后的测试结果处理
        /// </summary>
        private void testResultProcess(string appendStr)
        {
            // Also adds the panel button lines to logSaveStr before the log file is written.
            bool isTestSuccess = GetConfigControlResult();//检查相关测试控件的测试结果

            // The OR keeps any failure already raised by a worker or by a stop.
            Data.haveFailItem |= !isTestSuccess;
            finalResultDisplay();//显示测试结果
            // The saved result is the label text plus the optional note, e.g. "  FAIL" followed by
            // the CAN-closed note. A null note adds nothing.
            resultSave(resultLabel.Content + appendStr);//保存log文件
            testFinish = true;//主界面显示测试的状态，值为true为空闲，false为测试中
            testOverAmount = 0;//线程测试结束的总数
            comm.Clear_CanTxCfgFifo();//下位机发送的缓存清空
            // Stopping the timer ends the polling; testFinish, set just above, lets the next start
            // click run.
            displayTimer.Stop();//测试结果刷新时钟的关闭
        }

        /// <summary>
        /// 其他手段清除其他线程时的线程关闭处理
        /// </summary>
        private void allThreadStopProcess()
        {
            processBox.Text += "已停止测试！";
            Data.haveFailItem = true;//测试过程手动终止，测试结果的最终结果就是false，即FAIL
            // While the special script runs, only its thread is stopped. The numbered workers were
            // created but never started, so they are left alone.
            if (runSpecialTest)
            {
                if (specialTestThread.IsAlive)
                {
                    // Stop is called on the class before Abort, which raises a
                    // ThreadAbortException in that thread.
                    specialTestClass.Stop();
                    specialTestThread.Abort();
                    specialTestThread = null;
                    runSpecialTest = false;
                }
                return;
            }
            // Null thread entries belong to workers that already finished or to slots without
            // files.
            for (uint i = 0; i < threadAmount; i++)
            {
                if (testThread[i] != null)
                {
                    testClass[i].Stop();
                    testThread[i].Abort();
                    testThread[i] = null;
                }
            }
        }
    }
}
