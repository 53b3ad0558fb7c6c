/*
 * Runs a list of test description files against a device over CAN and UART as a polled state
 * machine, one instance per worker thread identified by curThreadNum. Start drives runTestProcess
 * every 10 ms, which moves each case through preparing conditions, sending commands while waiting
 * for replies, and checking the received values. Expected reply messages are stored in a shared
 * dictionary keyed by thread number, and the wait and check stages read their receive flags and
 * contents from it. resultDisplayProcess reports each outcome into testResultString and logString,
 * advances the case counter and returns the machine to the preparing stage. Each CONFIG_FILE call
 * here is made under the shared TTEClass.callFuncLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using SharpConfig;
using BMSTool.Communication;

namespace BMSTool.UI
{
    public partial class TTE_AIO_RunTestClass
    {
        /// <summary>
        /// Counted in loop ticks, not milliseconds: rxTimeTick rises by one per pass of the wait
        /// stage, so 1000 ticks is roughly ten seconds at the 10 ms loop pace.
        /// </summary>
        const ushort DEFAULT_RX_TIMEOUT = 1000;
        /// <summary>
        /// Resend period in ticks: commands go out whenever rxTimeTick % 300 is 0 (CAN) or 1
        /// (UART), i.e. at ticks 0, 300, 600 and so on while a case is waiting or being rechecked.
        /// </summary>
        private const ushort sendMsgCycle = 300;

        /// <summary>
        /// Shared singleton whose checkDict holds the expected reply messages of every running
        /// thread, keyed by thread number.
        /// </summary>
        public TTEClass TTEData = TTEClass.GetInstance;

        /// <summary>
        /// Set true only after the last file in testFilePath has been handled and the loop in Start
        /// is about to end.
        /// </summary>
        public bool testOver = false;
        /// <summary>
        /// Progress text of the current wait, written by runTestProcess as a percentage of
        /// rxTimeTick against rxTimeOut.
        /// </summary>
        public string testCourseValue = null;
        /// <summary>
        /// Files run in order; curThreadFileIndex points into this array and startTest_Click reads
        /// element 0 without a length check, so it must hold at least one path before Start.
        /// </summary>
        public string[] testFilePath;
        public string filePath;
        public string testResultString; //测试结果
        public string logString;        //日志显示

        /// <summary>
        /// Zero-based index of the current case in summaryInfo.processStruct; it is also compared
        /// against module startIndex and endIndex.
        /// </summary>
        ushort curTestNum = 0;         //当前测试编号
        /// <summary>
        /// Key used for this instance's entry in the shared checkDict, so each concurrently running
        /// instance needs its own number.
        /// </summary>
        public byte curThreadNum;
        /// <summary>
        /// Index into testFilePath of the file being run; incremented when a file has no cases or
        /// all of its cases are done, after which runTestProcess loads the next file.
        /// </summary>
        byte curThreadFileIndex = 0;

        /* 启动测试状态 */
        TEST_STAGE testStage = TEST_STAGE.PREPARE_CONDITION;

        /* 测试开始标志 */
        bool runTestFlag = false;

        string fileName;
        string enalbeFilePath;
        string testTitle;
        string[] logStrArr;
        string moduleLogStr;

        /// <summary>
        /// Ticks spent on the current case; reset to 0 when a case is prepared and when a result is
        /// reported.
        /// </summary>
        ushort rxTimeTick = 0 ;          //接收超时计时
        public enum TEST_STAGE
        {
            PREPARE_CONDITION = 0,
            WAIT_RESULT_RETURN = 1,
            RESULT_CHECK = 2,
        }

        byte[] rxMsgBitMask = {0x01,0x02,0x04,0x08,0x10,0x20,0x40,0x80 };

        string savePath = G.SOFTWARE_DIR + "TestFilePath.ini";

        uint surplusTestTime = 0;       //剩余测试时间
        uint testOkNum = 0;              //通过用例数
        uint enableTestAmount = 0;       //可用测试数量
        uint currentMoudleIndex = 0;     //当前执行的函数单元
        bool resultDisplayFlag = true;  //结果输出标志位
        const byte receiveType = 0x01;
        const byte sendType = 0x02;
        const bool fail = false;
        const bool success = true;
        const byte unsignedType = 1;
        const byte signedType = 2;
        string moduleTitle = null;

        /// <summary>
        /// Wait limit in ticks for the current case, taken from the case's timeout divided by 10 or
        /// DEFAULT_RX_TIMEOUT when the case gives none.
        /// </summary>
        ushort rxTimeOut = 0;    //发送指令后接收报文超时时间
        struct timeStruct
        {
            public int year;
            public int month;
            public int day;
            public uint hour;
            public uint minute;
            public uint second;
        }
        /// <summary>
        /// Parsed summary of the current file: case count, per-case process entries and optional
        /// module ranges grouping several cases under one title.
        /// </summary>
        SUMMARY_STRUCT summaryInfo;         //测试基本信息
        CONDITION_STRUCT conditionInfo;     //测试前置条件
        RESULT_STRUCT resultInfo;           //期望结果
        CHECK_STRUCT checkInfo;             //检查方式

        /// <summary>
        /// Holds the AND of all receive flags of this thread's expected messages; stays true only
        /// when every message has arrived.
        /// </summary>
        bool receiveTestMsg = true;
        /// <summary>
        /// Set when a CAN state check reaches its timeout, which the check stage reads as the CAN
        /// bus having failed.
        /// </summary>
        bool canFail = false;

        string list_name = "Item_Config";

        byte setValueIndex = 1;

        BMSTool.Communication.Communication comm = BMSTool.Communication.Communication.GetInstance;

        int[] Millisecond = new int[3];   //毫秒

        uint forOnesecond = 0;

        /// <summary>
        /// The constructor only resets counters; testFilePath and curThreadNum still have to be set
        /// by the caller before Start.
        /// </summary>
        public TTE_AIO_RunTestClass()
        {
            enalbeFilePath = G.SOFTWARE_DIR + list_name + ".ini";
            testResultString = null;
            paramInit();
        }
        /// <summary>
        /// Blocks the calling thread until runTestFlag is cleared, either by Stop or by
        /// testFileAnalyze when every file has been run.
        /// </summary>
        public void Start()
        { 
            // Both fields are reset before startTest_Click so a repeated Start begins from the
            // preparing stage with testOver false.
            testStage = TEST_STAGE.PREPARE_CONDITION;
            testOver = false;
            startTest_Click();
            while (runTestFlag)
            {
                runTestProcess();
                Thread.Sleep(10); //同时启动多线程，减少资源，10ms执行一次
            }
        }

        public void Stop()
        {
            // Only clears the flag; the loop in Start sees it on its next pass, at most one
            // runTestProcess call later.
            runTestFlag = false;
        }
        

        /// <summary>
        /// Definitions file used to resolve check values that start with "$".
        /// </summary>
        private static string def_filepath = G.SOFTWARE_DIR + @"testFile\0define.ini";
        /*************************************************
           function：        paramsInit
           description:      查找文件，读取参数分析
           Parameter:        NULL
           return:           NULL
        *************************************************/
        void paramInit()
        {
            // Resets per-file progress; file index, thread number and paths are left untouched.
            curTestNum = 0;
            testOkNum = 0;
            enableTestAmount = 0;
            currentMoudleIndex = 0;
            resultDisplayFlag = true;
            moduleTitle = null;
            logStrArr = null;
            testStage = TEST_STAGE.PREPARE_CONDITION;          
        }


        /*************************************************
           function：        startTest_Click
           description:      tt文件初始化
           Parameter:        tt文件中有8个参数
                             1：测试Case的数量；2：Case的序号；3：模块名（必选）；
                             4：子功能项（非必选）；5：该子功能对应的代码函数名（非必须）；
                             6：等级（非必选）；7：优先级（非必选）；8：写日志（非必选）
           return:           NULL
        *************************************************/
        void startTest_Click()
        {
            // Clears the previous report and rewinds to the first file in testFilePath.
            testResultString = null;
            curThreadFileIndex = 0;

            // Splitting on backslashes and keeping the last piece leaves only the file name of the
            // first path, e.g. "a\b\case.txt" gives "case.txt".
            string[] getFileName = testFilePath[0].Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
            fileName = getFileName[getFileName.Length - 1];

            lock (TTEClass.callFuncLock)
            {
                // Parsed once here so runTestProcess has a summary on its first tick; it is parsed
                // again by testFileAnalyze whenever the file is exhausted.
                summaryInfo = CONFIG_FILE.string_classify(testFilePath[0]);
            }
            // A first file with no cases is skipped by moving the index on, so the first
            // runTestProcess tick loads the second file.
            if (summaryInfo.testCaseAmount == 0)
            {
                curThreadFileIndex++;
            }

            // Set before the loop in Start checks it; without it Start would return at once.
            runTestFlag = true;

            bool[] flagArr = new bool[summaryInfo.testCaseAmount];

            // Called after the summary is read so counters start at zero for the loaded file.
            paramInit();

            // Clearing this thread's entry drops expected messages left from an earlier run, so
            // the wait stage does not see stale receive flags.
            if (TTEData.checkDict != null)
            {
                if (TTEData.checkDict.ContainsKey(curThreadNum))
                {
                    TTEData.checkDict[curThreadNum] = null;
                }
            }
        }

        /*************************************************
           function：        testFileAnalyze
           description:      文件分析 
           Parameter:        fileIndex：tttxt的文件ID
           return:           NULL
        *************************************************/
        SUMMARY_STRUCT testFileAnalyze(byte testFileIndex)
        {
            // An empty summary is returned when the list is exhausted; its zero case count keeps
            // later ticks from running any case.
            SUMMARY_STRUCT summaryInfo = new SUMMARY_STRUCT();        
            // Reached once curThreadFileIndex has passed the last path; this is the normal end of
            // the whole run.
            if(testFileIndex >= testFilePath.Length)
            {
                /* 启动测试停止 */
                runTestFlag = false;
                // The pause lets the caller pick up this final message before testOver signals
                // completion.
                testResultString = "线程" + curThreadNum.ToString() + "的文件已测试完成！" + "\r\n";
                Thread.Sleep(100);
                testOver = true;
                return summaryInfo;
            }
            else  
            {
                /* 测试摘要信息：测试总数、case_num等信息 */
                lock(TTEClass.callFuncLock)
                {
                    // Loads the file at the given index; the caller assigns the result to the
                    // summaryInfo field.
                    summaryInfo = CONFIG_FILE.string_classify(testFilePath[testFileIndex]);
                }

                /* 测试过程 */
                //测试计数复位
                curTestNum = 0;
                // Module index and display flag are reset with the case number so module ranges of
                // the new file are matched from the start.
                currentMoudleIndex = 0;
                resultDisplayFlag = true;
                moduleTitle = null;
                testStage = TEST_STAGE.PREPARE_CONDITION;
                return summaryInfo;
            }
        }

        /// <summary>
        /// Decides whether the current case lies inside a module range and returns that module's
        /// title, or null for a standalone case.
        /// </summary>
        string moduleTestPreOperate()
        {
            string testStr = null;
            if (summaryInfo.moduleTest != null)
            {
                // Inside means startIndex <= curTestNum <= endIndex; e.g. with a module 3..5, case
                // 4 returns the module title with resultDisplayFlag false, while case 6 returns
                // null with the flag true.
                if ((currentMoudleIndex < summaryInfo.moduleTest.Length) && (curTestNum >= summaryInfo.moduleTest[currentMoudleIndex].startIndex))
                {
                    if (curTestNum <= summaryInfo.moduleTest[currentMoudleIndex].endIndex)
                    {
                        // A false flag means results are not shown per case but held until the
                        // module ends or fails, in resultDisplayProcess.
                        resultDisplayFlag = false;
                    }
                    else
                    {
                        resultDisplayFlag = true;
                    } 
                }
                else
                {
                    resultDisplayFlag = true;
                }
                /* 如果resultDisplay为真则testStr为null，否则testStr为当前执行的函数的名字 */
                testStr = resultDisplayFlag ? null : summaryInfo.moduleTest[currentMoudleIndex].moduleTitle;
            }
            else
            {
                resultDisplayFlag = true;
            }


            // Null also when the file defines no modules at all.
            return testStr;

        }
        /*************************************************
           function：        runTestProcess
           description:      测试状态机
           Parameter:        NULL
           return:           NULL
        *************************************************/
        void runTestProcess()
        {
            // Integer percentage of the wait used so far, e.g. tick 50 of a 200-tick limit gives
            // "25/100"; skipped while rxTimeOut is still 0.
            if(rxTimeOut!=0)
                testCourseValue = (rxTimeTick * 100 / rxTimeOut).ToString() + "/" + "100";
            // Reloads the file at curThreadFileIndex when all its cases are done, when it has no
            // cases, or before any file has been parsed; the index was already advanced by
            // whichever stage finished the file.
            if ((summaryInfo.testCaseAmount > 0 ) && (curTestNum+1 > summaryInfo.testCaseAmount)
                || summaryInfo.testCaseAmount <= 0 || summaryInfo.processStruct == null)
            {
                // When the index is past the last file, this call also ends the run.
                summaryInfo = testFileAnalyze(curThreadFileIndex); //文件分析    
            }

            // Only one stage runs per tick; each stage sets testStage for the next tick.
            switch (testStage)
            {
                // Picks the next enabled case and loads its expectations.
                case TEST_STAGE.PREPARE_CONDITION:
                    preConditionProcess();
                    break;
                // Sends commands and waits for replies or timeout.
                case TEST_STAGE.WAIT_RESULT_RETURN:
                    waitResultProcess();
                    break;
                // Compares received data with the expected values.
                case TEST_STAGE.RESULT_CHECK:
                    resultCheckProcess();
                    break;
            }
        }

        /*************************************************
          function：        preConditionProcess
          description:      测试前置条件处理
          Parameter:        summaryInfo：存储指令列表
          return:           NULL
       *************************************************/
        void preConditionProcess()
        {
            // Skips forward over disabled or unknown cases until an enabled one is found or the
            // file runs out.
            while (curTestNum < summaryInfo.testCaseAmount)
            {

                // Also updates resultDisplayFlag, which selects below which text is looked up in
                // the enable list.
                moduleTitle = moduleTestPreOperate();

                string conditionStr = null;
                lock(TTEClass.callFuncLock)
                {
                    conditionStr = CONFIG_FILE.condition_value_analyze(summaryInfo.processStruct[curTestNum].conditionContent);
                }
                
                // Standalone cases are enabled by their own condition text; cases inside a module
                // share one entry keyed by the module title, so one setting turns a whole module
                // on or off.
                string testStr = resultDisplayFlag ? conditionStr : summaryInfo.moduleTest[currentMoudleIndex].moduleTitle;
                // Reads the value from the Item_Config file; a disabled entry reads as the text of
                // false.ToString(), i.e. "False".
                string isEnable = findParaValue(testStr);


                // A case runs only when it has a lookup text and a value other than "False";
                // anything else moves past it.
                if (testStr == null || isEnable == null || isEnable == false.ToString())
                {
                    if (isEnable == null)
                    {
                        // Reports a lookup text that is missing from the configuration file; the
                        // case is then skipped like a disabled one.
                        testResultString = "配置页面中没有  " + testStr + "  项" + "\r\n";
                    }
                    curTestNum++;
                    // Moving past the end of the current module advances to the next module so
                    // later cases are matched against the right range.
                    if (!resultDisplayFlag)
                    {
                        if (summaryInfo.moduleTest != null)
                            if (currentMoudleIndex < summaryInfo.moduleTest.Length)
                            {
                                if (curTestNum > summaryInfo.moduleTest[currentMoudleIndex].endIndex)
                                {
                                    currentMoudleIndex++;
                                }
                            }
                    }
                }
                else
                {
                    // Clears the previous case's log lines; they are rebuilt from the new case's
                    // check content below.
                    logStrArr = null;
                    // Counts a module once, at its first case, and each standalone case once;
                    // later cases inside a module add 0.
                    if (summaryInfo.moduleTest != null && currentMoudleIndex < summaryInfo.moduleTest.Length
                        && curTestNum == summaryInfo.moduleTest[currentMoudleIndex].startIndex)
                        enableTestAmount += 1;
                    else
                        enableTestAmount += resultDisplayFlag ? 1U : 0;
                    // Leaves the loop with curTestNum on the enabled case to run.
                    break;
                }
            }
            // Every remaining case was skipped, so the file is done; the stage stays at preparing
            // and the next tick loads the next file.
            if (curTestNum >= summaryInfo.testCaseAmount)
            {
                curThreadFileIndex++;
                return;
            }

            // A standalone case is titled by its condition text alone and has no module log to
            // carry.
            if (moduleTitle == null)
            {
                lock(TTEClass.callFuncLock)
                {
                    testTitle = CONFIG_FILE.condition_value_analyze(summaryInfo.processStruct[curTestNum].conditionContent);
                }
                moduleLogStr = null;
            }
            else
            {
                // The trailing spaces keep titles like "A " and "AB " from matching each other in
                // the Contains and EndsWith checks.
                string moduleTitleStr = moduleTitle + " ";
                string conditionStr;
                lock(TTEClass.callFuncLock)
                {
                    conditionStr = CONFIG_FILE.condition_value_analyze(summaryInfo.processStruct[curTestNum].conditionContent) + " ";
                }
                // A title that does not yet contain this module's name means a new module has
                // started, so the title and its collected log are reset.
                if (testTitle == null || !testTitle.Contains(moduleTitleStr))
                {
                    testTitle = moduleTitleStr;
                    moduleLogStr = null;
                }

                // Each case of a module appends its condition once, so the title grows e.g. "Mod
                // c1 " then "Mod c1 c2 ".
                if (!testTitle.EndsWith(conditionStr))
                {
                    testTitle += conditionStr;
                }
   
            }



            // The tick count must be zero here because the wait stage sends commands when
            // rxTimeTick % sendMsgCycle is 0, so the first send happens on the first wait tick.
            rxTimeTick = 0;  //等待报文计时清0
            lock (TTEClass.callFuncLock)
            {
                resultInfo = CONFIG_FILE.result_value_analyze(summaryInfo.processStruct[curTestNum].resultContent);
                checkInfo = CONFIG_FILE.check_value_analyze(summaryInfo.processStruct[curTestNum].checkContent);

                // The raw check lines become the base of this case's log; the check stage updates
                // entries of logStrArr through creatLogString.
                logStrArr = new string[summaryInfo.processStruct[curTestNum].checkContent.Length];
                summaryInfo.processStruct[curTestNum].checkContent.CopyTo(logStrArr, 0);
            }

            // Only cases that expect reply messages register anything; for others the wait stage
            // goes straight to checking.
            if (resultInfo.rxMsg != null)
            {
                uint rxMsgAmount = (uint)resultInfo.rxMsg.Length;
                CHECK_MSG_CONTENT[] checkMsgArr = new CHECK_MSG_CONTENT[rxMsgAmount];

                // Each expected message keeps its ID and expected bytes; entries in the shared
                // dictionary are then read back by position as msgIndex in the check stage.
                for (byte i = 0; i < resultInfo.rxMsg.Length; i++)
                {
                    checkMsgArr[i] = new CHECK_MSG_CONTENT();
                    checkMsgArr[i].rxMsgId = resultInfo.rxMsg[i].ID;
                    checkMsgArr[i].byteData = resultInfo.rxMsg[i].ByteData;
                }
                // Replaces this thread's previous entry, so receive flags always belong to the
                // case being run.
                Add_TTE_Check_Data(curThreadNum, checkMsgArr);
            }

            // Dividing by 10 converts the case timeout to ticks at the 10 ms loop pace, e.g. 2000
            // becomes 200 ticks, roughly two seconds.
            if (resultInfo.timeout != 0)
                rxTimeOut = (ushort)(resultInfo.timeout / 10);
            else
                rxTimeOut = DEFAULT_RX_TIMEOUT;
            // Cleared so a CAN failure seen by an earlier case does not carry over.
            canFail = false;
            //状态转移
            testStage = TEST_STAGE.WAIT_RESULT_RETURN;
        }

        /*************************************************
          function：        waitResultProcess
          description:      发送指令，等待CAN接收结果
          Parameter:        NULL
          return:           NULL
       *************************************************/
        void waitResultProcess()
        {
            /****************************************/
            /* 测试条件设置、清除错误信息、can数据发送 */
            /****************************************/
            if (resultInfo.txMsg != null)
            {
                // Sends all CAN commands at ticks 0, 300, 600 and so on, so commands are repeated
                // while the wait goes on.
                if (rxTimeTick % sendMsgCycle == 0)
                {
                    for (byte j = 0; j < resultInfo.txMsg.Length; j++)
                    {
                        comm.TTE_SendMsg(resultInfo.txMsg[j]);

                        #region  发送指令后延时
                        if (resultInfo.sleepMsgIndex != null)
                        {
                            // sleepMsgIndex lists which command indexes are followed by a pause; only
                            // entries with sleepMsgType canTxType pause, for sleepTime milliseconds,
                            // which blocks this thread's state machine.
                            int index = Array.IndexOf(resultInfo.sleepMsgIndex, j);
                            if (index >= 0 && resultInfo.sleepMsgType[index] == CONFIG_FILE.canTxType)
                            {
                                Thread.Sleep((int)resultInfo.sleepTime[index]);
                            }
                        }
                        #endregion
                    }
                }
            }

            // UART commands are sent one tick after the CAN commands, at ticks 1, 301 and so on.
            if (resultInfo.uartTxMsg != null)
            {
                if (rxTimeTick % sendMsgCycle == 1)
                {
                    try
                    {
                        for (byte j = 0; j < resultInfo.uartTxMsg.Length; j++)
                        {
                            // Each command text is sent as its UTF-8 bytes.
                            comm.UartTx(Encoding.UTF8.GetBytes(resultInfo.uartTxMsg[j]));
                            #region  发送指令后延时
                            if (resultInfo.sleepMsgIndex != null)
                            {
                                int index = Array.IndexOf(resultInfo.sleepMsgIndex, j);
                                if (index >= 0 && resultInfo.sleepMsgType[index] == CONFIG_FILE.canTxType)
                                {
                                    Thread.Sleep((int)resultInfo.sleepTime[index]);
                                }
                            }
                            #endregion
                        }
                    }
                    catch
                    {
                        // A send exception ends the case as failed; resultDisplayProcess advances
                        // to the next case and the stage is set to preparing.
                        string failStr = "    原因：  串口指令发送失败" + "\r\n";
                        resultDisplayProcess(fail, testTitle, failStr, ref resultDisplayFlag);
                        //清空发送数据，切换状态机
                        testStage = TEST_STAGE.PREPARE_CONDITION;
                        return;
                    }
                }
            }

            /*************/
            /* 接收等待  */
            /*************/
            rxTimeTick++;

            // rxTimeTick was just incremented, so the wait lasts rxTimeOut + 1 ticks before this
            // branch runs.
            if (rxTimeTick > rxTimeOut)
            {
                // For CAN state checks (checkCanState) a timeout is the expected outcome being
                // tested, so it goes to checking with canFail set instead of reporting a failure.
                if (checkInfo.checkType == CONFIG_FILE.checkCanState)
                {
                    canFail = true;
                    testStage = TEST_STAGE.RESULT_CHECK;
                }
                else
                {
                    // The timed-out case is reported as failed, and the flags are cleared so the
                    // next case does not inherit partial receipts.
                    rxTimeTick = 0;
                    stateClear();
                    string failStr = "    原因：  接收报文或获取CAN状态 超时" + "\r\n";
                    resultDisplayProcess(fail, testTitle, failStr, ref resultDisplayFlag);
                }
                return;
            }

            // Without expected replies there is nothing to wait for, so checking starts on the
            // next tick.
            if (resultInfo.rxMsg == null)
            {
                testStage = TEST_STAGE.RESULT_CHECK;
            }
            else
            {
                // Returns to keep waiting until this thread's expected list is registered; the
                // timeout above still ends the wait.
                if (TTEData.checkDict == null) return;
                if (!TTEData.checkDict.ContainsKey(curThreadNum)) return;
                if (TTEData.checkDict[curThreadNum] == null) return;

                receiveTestMsg = true;   //没有接收到所有的报文均为假
                // All entries must have their receive flag set; a single missing message keeps the
                // case waiting.
                for (byte i = 0; i < TTEData.checkDict[curThreadNum].Length; i++)
                {
                    receiveTestMsg &= TTEData.checkDict[curThreadNum][i].rxMsgFlag;
                }
                if (receiveTestMsg == true)
                {
                    // Receiving every expected message within the limit means the CAN bus is
                    // working for this check.
                    if (checkInfo.checkType == CONFIG_FILE.checkCanState)
                    {
                        canFail = false;
                    }
                    // Flags are cleared before checking; the check stage reads only rxMsgContent,
                    // not the flags.
                    stateClear();
                    testStage = TEST_STAGE.RESULT_CHECK;
                    return;
                }
            }
        }

        //等待接口测试时间清零，报文接收标志位清0
        void stateClear()
        {
            // Resets the aggregate flag and every receive flag of this thread's entry, if the
            // entry exists.
            receiveTestMsg = true;
            if (TTEData.checkDict != null)
            {
                if (TTEData.checkDict.ContainsKey(curThreadNum))
                {
                    if (TTEData.checkDict[curThreadNum] != null)
                    {
                        for (uint i = 0; i < TTEData.checkDict[curThreadNum].Length; i++)
                        {
                            TTEData.checkDict[curThreadNum][i].rxMsgFlag = false;
                        }
                    }
                }
            }
        }
        /*************************************************
          function：        resultCheckProcess
          description:      结果检查 
          Parameter:        NULL
          return:           NULL
       *************************************************/
        void resultCheckProcess()
        {
            /* 无结果检查 */
            if (checkInfo.checkDetails == null)
            {
                // A case without check details passes as soon as its wait stage ends.
                resultDisplayProcess(success, testTitle, null, ref resultDisplayFlag);
                return;
            }

            else
            {
                // While a failing check is retried, commands keep being resent on the same
                // 300-tick cycle as the wait stage.
                if (resultInfo.txMsg != null)
                {
                    if (rxTimeTick % sendMsgCycle == 0)
                    {
                        for (byte j = 0; j < resultInfo.txMsg.Length; j++)
                        {
                            // For titles containing the given keyword the message with ID 0x7FD is
                            // left out of the resend, while all other messages are still sent.
                            if (testTitle.Contains("唤醒") && resultInfo.txMsg[j].ID == 0x7FD)
                            {

                            }
                            else
                            {
                                comm.TTE_SendMsg(resultInfo.txMsg[j]);
                            }
                        }
                    }
                }
            }


            bool checkFail = false;         //结果不正确标志位
            string resultCheckFail = null;  //不正确字符串
            decimal rxMsgData = 0;        //接收CAN数据

            /* 遍历检查列表 */
            for (uint i = 0; i < checkInfo.checkDetails.Length; i++)
            {
                // Check type 2 is excluded here so CAN state entries, which carry no byte or bit
                // value, are not skipped.
                if (checkInfo.checkType != 2)
                {
                    //当类型不是，且字节数为空，位字节数为空，判断的单位被识别，跳出该次循环
                    if ((checkInfo.checkDetails[i].byteValue == null) && (checkInfo.checkDetails[i].bitValue == null))
                    {
                        continue;
                    }

                }

                //或逻辑：前面检查失败时重新判断，前面检查通过时结束检查
                if (checkInfo.checkDetails[i].logicType == CONFIG_FILE.logicOrType)
                {
                    if (checkFail)
                        checkFail = false;
                    else
                        break;
                }

                // checkDataType 1 compares a whole value from one or more bytes; checkDataType 2
                // compares a value from selected bits.
                if (checkInfo.checkType == CONFIG_FILE.checkData) //报文检查
                {
                    if (checkInfo.checkDetails[i].checkDataType == unsignedType)//带U信号
                    {
                        // Splitting on the operators must leave exactly one token, the expected
                        // value, e.g. ">=0x10U" gives "0x10U".
                        string[] checkDataArr = checkInfo.checkDetails[i].byteValue.Split(new string[] { ">=", "<=", ">", "<", "=" }, StringSplitOptions.RemoveEmptyEntries);//不带U信号
                        long valueData = 0;
                        decimal byteLittleValueLong = 0; //低字节预期值
                        byte signFlag = 0;

                        // With no single value token the method returns without a result and the
                        // stage stays at checking, so the same case is checked again on the next
                        // tick.
                        if (checkDataArr.Length != 1) return;

                        checkDataArr[0] = checkDataArr[0].Trim();

                        // A value starting with "$" is looked up in the definitions file, and
                        // looked up a second time when the first result is itself a "$" name.
                        if (checkDataArr[0].StartsWith("$"))
                        {
                            checkDataArr[0] = TTE_LegalityDetect.getDefineValue(checkDataArr[0], def_filepath);
                            if (checkDataArr[0].StartsWith("$"))
                            {
                                checkDataArr[0] = TTE_LegalityDetect.getDefineValue(checkDataArr[0], def_filepath);
                            }
                        }


                        // A trailing U selects unsigned extraction of the received bytes and is
                        // removed before parsing; otherwise the bytes are read as signed.
                        if (checkDataArr[0].EndsWith("U"))
                        {
                            signFlag = unsignedType;
                            checkDataArr[0] = checkDataArr[0].Replace("U", "");
                        }
                        else //带符号
                        {
                            signFlag = signedType;
                        }
                        // "0x" values are parsed as hexadecimal, e.g. "0x10" gives 16; other
                        // values are parsed as decimal numbers.
                        if (checkDataArr[0].StartsWith("0x"))
                        {
                            valueData = Convert.ToInt64(checkDataArr[0].Replace("0x", ""), 16);
                            byteLittleValueLong = Convert.ToDecimal(valueData);
                        }
                        else
                        {
                            byteLittleValueLong = Convert.ToDecimal(checkDataArr[0]);
                        }

                        //低字节检查
                        byte msgIndex = checkInfo.checkDetails[i].msgIndex;

                        // A missing expected list ends the checking loop with checkFail unchanged.
                        if (TTEData.checkDict == null) break;
                        if (!TTEData.checkDict.ContainsKey(curThreadNum)) break;
                        if (TTEData.checkDict[curThreadNum] == null) break;

                        // msgIndex must address one of the expected messages registered for this
                        // case; a larger index fails the case.
                        if (msgIndex >= TTEData.checkDict[curThreadNum].Length)
                        {
                            checkFail = true;
                            resultCheckFail += "    " + checkInfo.checkDetails[i].byteDataStr + "   data索引超出can_rx的数量" + "\r\n";
                            logStrArr = creatLogString(logStrArr, checkInfo.checkDetails[i].byteDataStr, 0, "data索引超出can_rx的数量" + "\r\n");
                            break;
                        }

                        byte[] dataVal = TTEData.checkDict[curThreadNum][msgIndex].rxMsgContent;
                        // Builds the received value from the byte positions listed in byteAdd; see
                        // getDataFromRxMsg.
                        rxMsgData = getDataFromRxMsg(ref dataVal, checkInfo.checkDetails[i].byteAdd, null, signFlag, 0);
                        // The log shows the message ID in hexadecimal with its received bytes.
                        string msg = "ID: " + TTEData.checkDict[curThreadNum][msgIndex].rxMsgId.ToString("X")
                                    + "  msg: " + byteDataArrJointToStr(dataVal);
                        logStrArr = creatLogString(logStrArr, checkInfo.checkDetails[i].byteDataStr, rxMsgData, msg);
                        //比较测试结果是否正确
                        if (checkInfo.checkDetails[i].byteValue.StartsWith(">="))
                        {
                            if (rxMsgData < byteLittleValueLong)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].byteDataStr + "\r\n" + "    实际值："+"Data="+rxMsgData+"\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].byteValue.StartsWith("<="))
                        {
                            if (rxMsgData > byteLittleValueLong)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].byteDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].byteValue.StartsWith(">"))
                        {
                            if (rxMsgData <= byteLittleValueLong)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].byteDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].byteValue.StartsWith("<"))
                        {
                            if (rxMsgData >= byteLittleValueLong)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].byteDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].byteValue.StartsWith("="))
                        {
                            // Exact equality of the received and expected decimal values.
                            if ((rxMsgData != byteLittleValueLong) && (rxMsgData != Convert.ToDecimal(byteLittleValueLong)))
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].byteDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }

                    }
                    else if (checkInfo.checkDetails[i].checkDataType == signedType)//不带U信号
                    {
                        // A bit check needs the byte positions, the bit positions and the expected
                        // value; without any of them the method returns and the check repeats next
                        // tick.
                        if (checkInfo.checkDetails[i].bitByteAdd == null || checkInfo.checkDetails[i].bitAdd == null ||
                            checkInfo.checkDetails[i].bitValue==null) return;

                        string[] bitCheckDataArr = checkInfo.checkDetails[i].bitValue.Split(new string[] { ">=", "<=", ">", "<", "=" }, StringSplitOptions.RemoveEmptyEntries);//不带U信号
                        long bitValueData = 0;
                        decimal bitIndexValue = 0;  //位值
                        byte signFlag = 0;

                        if (bitCheckDataArr.Length != 1)
                            return;
                        bitCheckDataArr[0] = bitCheckDataArr[0].Trim();

                        if (bitCheckDataArr[0].StartsWith("$"))
                        {
                            bitCheckDataArr[0] = TTE_LegalityDetect.getDefineValue(bitCheckDataArr[0], def_filepath);
                            if (bitCheckDataArr[0].StartsWith("$"))
                            {
                                bitCheckDataArr[0] = TTE_LegalityDetect.getDefineValue(bitCheckDataArr[0], def_filepath);
                            }
                        }

                        // As for byte checks, a trailing U selects unsigned reading of the bytes
                        // the bits are taken from.
                        if (bitCheckDataArr[0].EndsWith("U"))
                        {
                            signFlag = unsignedType;
                            bitCheckDataArr[0] = bitCheckDataArr[0].Replace("U", "");
                        }
                        else 
                        {
                            signFlag = signedType;
                        }
                        if (bitCheckDataArr[0].StartsWith("0x"))
                        {
                            bitValueData = Convert.ToInt64(bitCheckDataArr[0].Replace("0x", ""), 16);
                            bitIndexValue = Convert.ToDecimal(bitValueData);
                        }
                        else
                        {
                            bitIndexValue = Convert.ToDecimal(bitCheckDataArr[0]);
                        }
                        //字节的位检查
                        byte msgIndex = checkInfo.checkDetails[i].msgIndex;

                        if (TTEData.checkDict == null) break;
                        if (!TTEData.checkDict.ContainsKey(curThreadNum)) break;
                        if (TTEData.checkDict[curThreadNum] == null) break;

                        if (msgIndex >= TTEData.checkDict[curThreadNum].Length)
                        {
                            checkFail = true;
                            resultCheckFail += "    " + checkInfo.checkDetails[i].bitDataStr + "   data索引超出can_rx的数量" + "\r\n";
                            logStrArr = creatLogString(logStrArr, checkInfo.checkDetails[i].bitDataStr, 0, "data索引超出can_rx的数量" + "\r\n");
                            break;
                        }

                        byte[] dataVal = TTEData.checkDict[curThreadNum][msgIndex].rxMsgContent;
                        // The bytes in bitByteAdd are combined first, then the bits listed in
                        // bitAdd are picked out of that value.
                        rxMsgData = getDataFromRxMsg(ref dataVal,
                            checkInfo.checkDetails[i].bitByteAdd, checkInfo.checkDetails[i].bitAdd, signFlag, 0);
                        string msg = "ID: " + TTEData.checkDict[curThreadNum][msgIndex].rxMsgId.ToString("X")
                                    + "  msg: " + byteDataArrJointToStr(dataVal);
                        logStrArr = creatLogString(logStrArr, checkInfo.checkDetails[i].bitDataStr, rxMsgData, msg);

                        // Prefix order again tests two-character operators before their
                        // one-character forms.
                        if (checkInfo.checkDetails[i].bitValue.StartsWith(">="))
                        {
                            if (rxMsgData < bitIndexValue)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].bitDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].bitValue.StartsWith("<="))
                        {
                            if (rxMsgData > bitIndexValue)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].bitDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].bitValue.StartsWith(">"))
                        {
                            if (rxMsgData <= bitIndexValue)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].bitDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].bitValue.StartsWith("<"))
                        {
                            if (rxMsgData >= bitIndexValue)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].bitDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                        else if (checkInfo.checkDetails[i].bitValue.StartsWith("="))
                        {
                            if (rxMsgData != bitIndexValue)
                            {
                                checkFail = true;
                                resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].bitDataStr + "\r\n" + "    实际值：" + "Data=" + rxMsgData + "\r\n";
                            }
                        }
                    }
                }

                else if (checkInfo.checkType == CONFIG_FILE.checkCanState)
                {
                    //Beep就是当前can状态跳出去，就一个命令beep
                    decimal failInfo = canFail ? 1 : 0;
                    logStrArr = creatLogString(logStrArr, checkInfo.checkDetails[i].canCheckStr, failInfo, null);

                    // An expected fail state passes only if the wait stage timed out; an expected
                    // normal state passes only if all replies arrived in time.
                    if (checkInfo.checkDetails[i].canState == CONFIG_FILE.CAN_FailState)
                    {
                        if (canFail == false)
                        {
                            checkFail = true;
                            resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].canCheckStr + "\r\n";
                        }
                    }
                    else if (checkInfo.checkDetails[i].canState == CONFIG_FILE.CAN_NormalState)
                    {
                        if (canFail == true)
                        {
                            checkFail = true;
                            resultCheckFail += "    Fail on:  " + checkInfo.checkDetails[i].canCheckStr + "\r\n";
                        }
                    }
                }
            }

            /* 检查输出结果 */
            if (checkFail)           //有一个结果不正确，输出测试结果为错误
            {
                //超时失败
                if (rxTimeTick > rxTimeOut)
                {
                    resultDisplayProcess(fail, testTitle, resultCheckFail, ref resultDisplayFlag);
                }
                else
                {
                    rxTimeTick++;
                }
                return;
            }
            else                       //输出测试结果为正确
            {
                // A pass is reported at once, even on a retry tick.
                resultDisplayProcess(success, testTitle, null, ref resultDisplayFlag);
                return;
            }



        }

        /// <summary>
        /// Returns a new array with Second appended after the elements of First, or a one-element
        /// array when First is null; First itself is left unchanged.
        /// </summary>
        static CHECK_MSG_CONTENT[] MergerArray(CHECK_MSG_CONTENT[] First, CHECK_MSG_CONTENT Second)
        {
            CHECK_MSG_CONTENT[] returnStrArr;
           
            if (First == null)
            {
                returnStrArr = new CHECK_MSG_CONTENT[1];
                returnStrArr[0] = Second;
            }
            else
            {
                returnStrArr = new CHECK_MSG_CONTENT[First.Length + 1];
                First.CopyTo(returnStrArr, 0);
                CHECK_MSG_CONTENT[] SecondArr = new CHECK_MSG_CONTENT[1] { Second };

                SecondArr.CopyTo(returnStrArr, First.Length);
            }
            return returnStrArr;
        }

        /*************************************************
           function：        getDataFromRxMsg
           description:      分析接收到的CAN数据 
           Parameter:        rxMsgData：读取到的CAN数据
                             dataByteIndex：数据的字符位
                             valueType：数据类型
                             setValue：(1:设置IO high)(2:设置IO low)(0:获取电压值)
           return:           decimal
        *************************************************/
        decimal getDataFromRxMsg(ref byte[] byteData,string byteIndex,string bitIndex,byte valueType, uint setValue)
        {
            // Byte positions are 1-based and combined big-endian in the listed order, e.g. "3,4"
            // with bytes[2]=0x12 and bytes[3]=0x34 gives 0x1234 = 4660; a null byte array gives 0.
            decimal retValue = 0;
            decimal byteRxValue = 0;
            byte valAddIndex = 0;
            string[] valAddIndexArr;
            byte bitAddIndex = 0;
            string[] bitAddIndexArr;
            byte i = 0;
            if (byteData == null)
                return retValue;
            valAddIndexArr = byteIndex.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (bitIndex != null)
                bitAddIndexArr = bitIndex.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            else
                bitAddIndexArr = null;

            #region //字节索引  byte数据
            // For signed reads the number of listed bytes picks the width, 1, 2, 4 or 8, so the
            // top bit becomes the sign, e.g. one byte 0xFF gives -1 and 0xFF,0xFE gives -2; a
            // count of 3 or any other count leaves the value 0.
            if (valueType == signedType)//带符号数 signed
            {
                switch (valAddIndexArr.Length)
                {
                    case 1:
                        {
                            sbyte rxByteData = 0;
                            for (i = 0; i < valAddIndexArr.Length; i++)
                            {
                                valAddIndex = (byte)(Convert.ToByte(valAddIndexArr[i]) - 1);
                                rxByteData = (sbyte)((rxByteData << 8) | byteData[valAddIndex]);
                            }
                            byteRxValue = rxByteData;
                        }
                        break;
                    case 2:
                        {
                            short rxByteData = 0;
                            for (i = 0; i < valAddIndexArr.Length; i++)
                            {
                                valAddIndex = (byte)(Convert.ToByte(valAddIndexArr[i]) - 1);
                                rxByteData = (short)((rxByteData << 8) | byteData[valAddIndex]);
                            }
                            byteRxValue = rxByteData;
                        }
                        break;
                    case 4:
                        {
                            int rxByteData = 0;
                            for (i = 0; i < valAddIndexArr.Length; i++)
                            {
                                valAddIndex = (byte)(Convert.ToByte(valAddIndexArr[i]) - 1);
                                rxByteData = (int)((rxByteData << 8) | byteData[valAddIndex]);
                            }
                            byteRxValue = rxByteData;
                        }
                        break;
                    case 8:
                        {
                            long rxByteData = 0;
                            for (i = 0; i < valAddIndexArr.Length; i++)
                            {
                                valAddIndex = (byte)(Convert.ToByte(valAddIndexArr[i]) - 1);
                                rxByteData = (long)((rxByteData << 8) | byteData[valAddIndex]);
                            }
                            byteRxValue = rxByteData;
                        }
                        break;
                    case 3:
                        break;
                }
            }
            else //无符号数 unsigned
            {
                // Unsigned reads accept any number of bytes and combine them into a ulong, so 0xFF
                // gives 255.
                if (valAddIndexArr.Length > 1)
                {
                    ulong rxByteData = 0;
                    for (i = 0; i < valAddIndexArr.Length; i++)
                    {
                        valAddIndex = (byte)(Convert.ToByte(valAddIndexArr[i]) - 1);
                        rxByteData = (ulong)((rxByteData << 8) | byteData[valAddIndex]);
                    }
                    byteRxValue = rxByteData;
                }
                else if (valAddIndexArr.Length > 0)
                {
                    valAddIndex = (byte)(Convert.ToByte(valAddIndexArr[0]) - 1);
                    byteRxValue = byteData[valAddIndex];
                }
            }
            #endregion

            //位索引 bit数据
            if (bitAddIndexArr == null)
                retValue = byteRxValue;  //无需读取相应的位数值
            else
            {
                uint bitRetValue = 0;
                // Bit positions are 1-based and the list is walked from last to first, so the
                // first listed bit ends up least significant: for value 6 (binary 110) and "2,3",
                // bit 3 gives 1, then bit 2 gives (1<<1)|1 = 3.
                if (bitAddIndexArr.Length > 1)
                {
                    for (int j = bitAddIndexArr.Length - 1; j >= 0; j--)
                    {
                        bitAddIndex = (byte)(Convert.ToByte(bitAddIndexArr[j]) - 1);
                        bitRetValue = (bitRetValue << 1) | (((uint)(long)byteRxValue >> bitAddIndex) & 0x01);
                    }
                    retValue = bitRetValue;
                }
                else if (bitAddIndexArr.Length > 0)
                {
                    // A single bit position gives 0 or 1, e.g. position 1 of value 6 gives 0.
                    bitAddIndex = (byte)(Convert.ToByte(bitAddIndexArr[0]) - 1);
                    retValue = (((uint)(long)byteRxValue >> bitAddIndex) & 0x01);
                }

            }
            return retValue;
        }

        /*************************************************
           function：        Add_TTE_Check_Data
           description:      把需要返回的报文列表保存
           Parameter:        threadNum：线程号
           Parameter:        checkDataArr：需要检查的报文列表
           return:           无
        *************************************************/
        void Add_TTE_Check_Data(byte threadNum, CHECK_MSG_CONTENT[] checkDataArr)
        {
            // The shared lock keeps threads from creating or writing the dictionary at the same
            // time.
            lock (TTEClass.callFuncLock)
            {
            if(TTEClass.Data.checkDict == null)
            {
                TTEClass.Data.checkDict = new Dictionary<byte, CHECK_MSG_CONTENT[]>();
            }

            if (checkDataArr != null)
            {
                {
                    // Assigning by key adds a new entry or replaces this thread's previous one.
                    TTEClass.Data.checkDict[threadNum] = checkDataArr;
                }
            }
            }

        }
        /**************************************
           function：        byteDataArrJointToStr
           description:      字节数组拼接为十六进制字符串
           Parameter:        byte[]
           return:           string
        *******************************************/
        string byteDataArrJointToStr(byte[] byteData)
        {
            // Each byte becomes two uppercase hex digits followed by a space, e.g. {0x0A, 0xFF}
            // gives "0A FF "; an empty array gives null.
            string retStr = null;
            for(byte i = 0;i<byteData.Length;i++)
            {
                string str = byteData[i].ToString("X");
                if(str.Length < 2)
                {
                    if (str.Length < 1)
                        str = "00";
                    else
                        str = "0" + str;
                }
                retStr += (str + " ");
            }
            return retStr;
        }

        /*************************************************
           function：        oneTestOverProcess
           description:      单次测试结束处理过程
           Parameter:        NULL
           return:           NULL
        *************************************************/
        void oneTestOverProcess()
        {
            // Reached after curTestNum has been incremented, so reaching the case count means the
            // file is done and the next tick loads the next file.
            if (curTestNum >= summaryInfo.testCaseAmount)
            {
                surplusTestTime = 0;
                forOnesecond = 0;
                curThreadFileIndex++;
              
            }
            else
            {
                //计算当前时间到结束时间的时间间隔
                surplusTestTime -= ((uint)(rxTimeOut * 15) / 1000);
            }
            // Every finished case, passed or failed, returns the machine to preparing the next
            // case.
            testStage = TEST_STAGE.PREPARE_CONDITION;
        }

        /*************************************************
           function：        jointLogStr
           description:      拼接log的字符串
           Parameter:        logStrArr：被拼接的字符串
           return:           retLogStr：拼接完的字符串
        *************************************************/
        string jointLogStr(string[] logStrArr)
        {
            // The log block starts on a new line and indents each line by four spaces; a null
            // array gives null.
            string retLogStr ="\r\n";
            if (logStrArr == null)
                return null;
            for(uint i = 0;i<logStrArr.Length;i++)
            {
                retLogStr += "    " + logStrArr[i] + "\r\n";
            }
            return retLogStr;
        }

        /*************************************************
           function：        resultDisplayProcess
           description:      测试结果显示
           Parameter:        successFlag：成功失败标志
           Parameter:        testTitle：  测试标题
           Parameter:        failStr：    失败日志
           Parameter:        displayFlag：显示标志
           return:           NULL
        *************************************************/
        void resultDisplayProcess(bool successFlag, string testTitle, string failStr, ref bool displayFlag)
        {
            // Cleared first so that a module case which passes before its last case leaves
            // testResultString null, which is what the log handling below tests.
            testResultString = null;
            string testTitleStr = testTitle;
            string logInfoStr = jointLogStr(logStrArr);
            // An empty title returns before the case counter moves.
            if (testTitleStr == "") return;
            if (successFlag == false)
            {
                // Any failure sets the shared flag, whether or not the result is shown now.
                TTEData.haveFailItem = true;
            }
            // Standalone cases report each pass or failure on its own line.
            if (displayFlag == true)
            {
                if (successFlag == true)
                {
                    testResultString = "√  " + testTitleStr + "\r\n";
                    testOkNum += 1;
                }
                else
                {
                    testResultString = "×  " + testTitleStr + "\r\n";
                    testResultString += failStr;
                    testOkNum += 0;
                }
            }
            else
            {
                // Inside a module the first failure ends the module: curTestNum jumps to endIndex
                // and is incremented below, so with module 3..5 a failure at case 3 resumes at
                // case 6.
                if (successFlag == false)  //显示错误
                {
                    if (curTestNum <summaryInfo.moduleTest[currentMoudleIndex].endIndex)
                        failStr += "    中途失败，还有部分用例未测试完" + "\r\n";
                    testResultString = "× " + testTitleStr + "\r\n";
                    testResultString += failStr;
                    curTestNum = (ushort)(summaryInfo.moduleTest[currentMoudleIndex].endIndex);
                    currentMoudleIndex++;
                    displayFlag = true;
                }
                else                   //正确
                {
                    // Passing cases before the module's end print nothing; the module is reported
                    // once as passed after its last case.
                    if (curTestNum >= summaryInfo.moduleTest[currentMoudleIndex].endIndex)
                    {
                        displayFlag = true;  //正确
                        testResultString = "√" + " " + testTitleStr + "\r\n";
                        currentMoudleIndex++;
                        testOkNum += 1;
                    }
                }
            }

            
            // With nothing to display, this case's log lines are held in moduleLogStr until the
            // module reports.
            if (testResultString == null)
            {
                moduleLogStr += logInfoStr;
            }
            else
            {
                if (moduleLogStr != null)
                {
                    // A module report carries the logs of all its earlier cases followed by those
                    // of the current one.
                    logString = testResultString + moduleLogStr + logInfoStr + "\r\n";
                }
                else
                {
                    logString = testResultString + logInfoStr + "\r\n";
                }
            }
            rxTimeTick = 0;  //等待报文计时清0
            // Moves to the next case, then oneTestOverProcess finishes the file or resets the
            // stage.
            curTestNum++;
            oneTestOverProcess();
            // Pauses briefly only after a result has been shown.
            if (displayFlag == true)
                Thread.Sleep(100);
        }




        /// <summary>
        /// Reads the Item_Config file on every call and returns the Value of the first parameter
        /// whose Title equals paraName, or null when none matches.
        /// </summary>
        public string findParaValue(string paraName)
        {
            string str = G.SOFTWARE_DIR + list_name + ".ini";
            List<Parameter> paraList = new List<Parameter>();
            try
            {
                lock (TTEClass.callFuncLock)
                {
                    paraList = CONFIG_FILE.ParamFile_To_ParamList(str);
                }
            }
            catch
            {
                // A read failure shows a message box and returns null, so preConditionProcess
                // treats the case as missing from the configuration and skips it.
                MessageBox.Show("不存在" + list_name + ".ini文件！！");
                return null;
            }

            for (int i = 0; i < paraList.Count; i++)
            {
                if (paraList[i].Title == paraName)
                {
                    return paraList[i].Value;
                }
            }
            return null;
        }

    }
}
