/*
 * Polls and configures a battery control unit over a serial link using Modbus-style frames: read
 * (0x03), single write (0x06) and multi write (0x10). A public entry point starts a worker thread
 * that walks the main query list. For each entry it splits the register range into frames no
 * larger than G.MAX_OPERATE_REGISTER_NUM, sends them through comm.TxRx and checks each reply's
 * address, function code, length and CRC. The payloads are then joined into one byte array, and
 * the poller picks a decoder by where the start address falls, writing the big-endian registers
 * into the current BCU's entry in DataApi. The debug read and write methods reuse the same split,
 * send and merge path and mark entries of param_dict successful from the replies. Every Modbus
 * frame goes to address Bcu_Id + 1, and replies from any other address are rejected.
 */
using BMSTool.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Windows.Forms;
using SharpConfig;
namespace BMSTool.Communication
{
    public partial class Communication
    {
        /// <summary>
        /// Milliseconds of pause the wake-up routine takes after its 0xAA burst before sending the
        /// confirming read.
        /// </summary>
        private const int waitRxMsgTime = 200;                  //设置BUS间隔时间
        private const ushort MASTER_CLUSTER = 0x2000;           //通信主机集群号
        /// <summary>
        /// 0xDDFF and 0x2200 share no bits and together cover all 16. The first warn-rank register
        /// therefore splits into level-two bits and level-three bits (bits 9 and 13), with nothing
        /// lost or counted twice.
        /// </summary>
        private const ushort WARN_LEVEL_ONE_TWO_MASK = 0xDDFF;  //主二级故障掩码
        private const ushort WARN_LEVEL_THREE_MASK = 0x2200;    //三级故障掩码
        /// <summary>
        /// Number of warn-rank registers decoded; the warn-rank branch reads exactly this many from
        /// the reply whatever registerAmount the list entry gives.
        /// </summary>
        private const ushort warnRegisterAmount = 2;            //设定通信模块故障信息寄存器个数
        private const byte MAX_SEND_TIMES = 5;                  //最大发送次数
        private const uint BMS_INVALID_HW_SUBID = 0x0f;         //无效的子机集群号
        private const uint BMS_INVALID_HW_ID = 0xffffffff;      //无效的ID值

        private const int BOOT_END = 0x01;                              //boot启动结束
        private const int BOOTING = 0x02;                               //boot正在启动
        private const int LOG_TYPE_WARN = 0x00;                         //warnlog 类型
        private const int LOG_TYPE_TIMING = 0x01;                       //timing log 类型
        private const int LOG_TYPE_RESET = 0x02;                        //reset log 类型
        private const int LOG_TYPE_ABNORMAL = 0x03;                     //异常 log 类型
        private const int LOG_TYPE_OCV = 0x04;                          //OCV log 类型

        private const int CANRBUS_DEBUG_HEADER_FLAG = 0x1000;           //debug cmd header flag
        /// <summary>
        /// Passed as the cluster to CreateModbusSendMsg, so it is added to every serial debug
        /// register address. Write replies must echo address plus this flag to pass RecvMsg_Check.
        /// </summary>
        private const int CANRBUS_DEBUG_DATA_FLAG = 0x2000;             //debug data flag
        private const int CANRBUS_DEBUG_INVALID_FLAG = 0x3000;          //debug invalid flag
        private const int CANRBUS_DEBUG_CMD_BUF_SIZE = 40;              //canreceive buffer length
        private const int R_DEBUG_MSG_NUMBER = 80;                      //R_Debug CAN msg amount


        public const ushort FLASH_MAX_SAVE_AMOUNT = 28656; //无分页方式最大允许读取的数据量
        private const uint CANID_MASK = 0x00000F00;
        private const uint LECU_ADDRES_MASK = 0x000000FF;
        private const uint RIGHT_MOVE_EIGHT_BITS = 8;
        private const uint LECU_REGISTER_REQUEST = 1;
        private const uint LECU_RESPONSE_SUMMARY = 2;
        private const uint LECU_RESPONSE_DETAI = 3;
        private const uint LECU_RESPONSE_CONFIG = 4;
        private const uint LECU_RESPONSE_CHARGING_CURRENT = 5;
        private const uint FIFTEEN_BITS_MASK = 0x7FFF;
        private const uint SEVENTH_BITS_MASK = 0x7F;
        public const uint SE_CURRENT_CAN1_FIX_ID = 0x1F080000;
        public const uint SE_CURRENT_CAN2_FIX_ID = 0x1E080000;
        private const uint STATUS_ERR = 0xFFFFFFFF;

        /**************uart debug defined*/
        private const uint USART_MAX_DATA_NUMBER = 1024;
        /// <summary>
        /// Function codes for read registers, write single register and write multiple registers.
        /// The error codes below are the same codes with the high bit set, 0x03 | 0x80 = 0x83.
        /// </summary>
        private const byte MODBUS_READ_CMD_CODE = 0x03;
        private const byte MODBUS_SINGLE_WRITE_CMD_CODE = 0x06;
        private const byte MODBUS_MULTI_WRITE_CMD_CODE = 0x10;
        private const byte MODBUS_READ_ERR_CMD_CODE = 0x83;
        private const byte MODBUS_SINGLE_WRITE_ERR_CMD_CODE = 0x86;
        private const byte MODBUS_MULTI_WRITE_ERR_CMD_CODE = 0x90;

        private const byte CF_DATA_LENGTH_MAX = 255; //CF帧最大数据长度
        const int SF = 0;	       //single frame
        const int FF = 1;	       //first frame
        const int CF = 2;	       //consecutive frame
        const int FC = 3;	       //flow control

        private const uint ACC_UDSDEMO_KEY_MASK = 0x534D4233;
        private const int RX_FIFO_MAX = 2000;

        /// <summary>
        /// Reset to Bcu_Id + 1 before each serial transaction, so the broadcast default holds only
        /// until the first one.
        /// </summary>
        private byte masterDeviceAddr = G.BROADCAST_DEVICE_ADDR;
        public readonly float ONE_BYTE_MIN_WAIT_TIME;
        /// <summary>
        /// Per-byte time factor: serial timeouts are this times an expected byte count. For
        /// example, an 8-byte read request for 10 registers waits 8 + 20 = 28 byte-times.
        /// </summary>
        public float sendOneByteWaitTime;  //串口发送一个字节等待时间
        private byte uartSendTimes = 0; //串口当前发送次数
        public Thread UartAutoQueryThread;
        public Thread UartAwakeBoardThread;
        /// <summary>
        /// Set while a poll thread runs; UART_AUTO_QUERY starts no other until TxRx_Start clears
        /// it.
        /// </summary>
        private bool UART_TXRX_START_FLAG = false;
        private ushort cellNumber; //电压采样的总路数
        private ushort tempNumber; //温度采样的总路数
        public bool queryMainInfo = false;

        public bool queryPassiveBalanceInfo = false;
        private Thread rxLogMsgThread;
        private ushort curLogIndex = 0;                 //当前log索引
        private ushort logType = LOG_TYPE_WARN;
        public EXPROT_LOG_STATE exportState = EXPROT_LOG_STATE.STOP;
        private ushort[] boxBalanceFaultMask = {0xE000, 0x000F}; //箱均衡故障掩码 0:mask value,1:mask count
        private ushort[] boxBalanceNormalMask = {0x1000, 0x000F}; //箱均衡正常掩码 0:mask value,1:mask count

        public BOOT_INFO boot_info;                     //BOOT信息
        private int TRY_MAX;                            //最大重发次数
        private byte[] data_buf = new byte[255];        //发送数据格式为Modbus格式，第一字节为地址串，第二字节为命令字，之后为数据，除去长度和地址后。
        private bool bReadPack;                         //是否是0x03或0x04命令以及错误应答。
        private bool bTranslateHex;                     //是否需要字符串转换为16进制数。
        private int data_offset;                        //data_buf + data_offset
        public int try_count;                           //发送次数
        private byte[] pack_msg;                        //temp buf to extract data pack.
        private int pack_data_length;                   //存储检测到的可用数据长度，与pack_msg对应
        private UInt32 cluster_id;                      //cluster_id当前报文的源通信地址
        private UInt32 slave_id;                        //子机id
        private UInt32 dev_id;                          //设备id
        private byte slave_number;                      //子机个数
        private bool broadcast_flag;                    //广播标志
        private bool uart_flag;                         //串口标志
        private int log_type;                           //log类型
        private int message_length_max;                 //最大报文长度
        private COMM_PORT_TYPE comPortType;             //接口类型
        private string[] analyzeRules;
        private string resultSavePath;
        private string statFolderPath;
        private int level1Id;
        private int level2Id;
        private int level3Id;
        private int broadcastLevel;
        private int devLevel;
        private string[,] bootResult;                   //ONE_STEP模式下模块启动日志结果
        private long boot_tick;                         //log和电脑时间差
        private long diff_tick;                         //电脑 tick值
        private ushort tx_log_cmd_count;                //当前导出log命令计数器
        private BinAnalyze analyze;
        private int TimeOut;
        public byte[] debugdata = new byte[1024 * 2];   //用于存放数据
        public CAN_MSG re_Rxmsg;                        //用于存储接收到的CAN消息、
        private R_DEBUG_RECV R_DebugRecv;               //数据接收使能标志、消息计数
        private Dictionary<UInt32, Dictionary<uint, CAN_RBUS_DEBUS_RECV>> debugRxFrames;    //用于存储CAN消息、总长度和数据长度
        private uint resp_msg_count;                    //报文应答计数器
        public RECEIVE_FLASH_MAIN_COMMAND flashMainInfo;
        private Thread RxUartMsgThread;
        private TRANFERS_MSG_STRU receiveMsg;
        public byte TTE_Relay_State = 0;
        private byte Pwm_Value = 0;
        private byte CC1_Value = 0;
        private byte CC2_Value = 0;
        public string tte_se_info = "";
        public byte[] tte_se_info_byte = null;
        public TTE_DATA TTE_RECIEVE_DATA = new TTE_DATA();
        public DRS_INFO drs_info = new DRS_INFO();
        private UartApi UartApi;
        private int iUartTxFailCount = 0;
        public Queue<UART_MONITOR_MSG> UartMonitorFifo = new Queue<UART_MONITOR_MSG>();
        public bool UartFlag = false;
        private ushort TTE_HvModbusAddr = 0;
        public ushort[] TTE_HvBoardData = new ushort[2] { 0, 0 };
        private DataUdsClass data_uds;
        private byte[] data;
        private byte g_data_length;                 //数据长度，包含0x36
        private byte dtc_status_avail_msk;          //注意该字段是计算value值的
        private byte data_type;
        private bool flag_load_snapshot_ini;
        private bool flag_load_did_ini;

        private string err_rr_string;
        private int ST_MIN; // milliseconds;
        private int FC_BLOCK_SIZE;
        private int N_Bs; // milliseconds;
        private int BLOCK_DOWNLOAD_TIMEOUT; // milliseconds;
        private int RESET_TIMEOUT; // milliseconds;
        private int SESSION_TIMEOUT; // milliseconds;
        private int REQUEST_DOWNLOAD_TIMEOUT; // milliseconds;
        private int ROUTINE_TIMEOUT; // milliseconds;
        private int UDS_OTHER_TIMEOUT; // milliseconds;
        private volatile bool FC_FLAG;              //重要标志位，流控帧判断全局变量     
        private bool RESP_PENDING_FLAG;             //响应延迟响应标志位，用于收到响应延迟响应后再收到其他响应刷新定时器状态
        private byte BLOCK_DOWNLOAD_FLAG;           //块数据下载成功标志位
        private byte RESET_FLAG;                    //下载完成复位应答标志位
        private byte SESSION_FLAG;                  //扩展会话应答标志位，接收到该回复后，会话时间刷新成5秒
        private byte REQUSET_DOWNLOAD_FLAG;         //请求下载0x34应答标志位
        private byte[] ROUTINE_FLAG;                //服务例程0x31应答标志位
        private byte DTC_FLAG;
        private byte COMMCTRL_FLAG;
        public byte SEED_FLAG;                      //种子完整性校验标志位
        private byte END_DOWNLOAD_FLAG;             //0x37传输完成
        private byte[] WRITE_DATA_FLAG;             //0x2E写数据应答标志位
        private UInt32 uds_demo_seed;
        private UInt32 uds_demo_key;
        public Byte[] uds_demo_key_bytes;
        private long real_pgs;                      //当前升级进度 
        private Thread UDS_Reprogram_Thread;        //UDS   
        public Dictionary<ushort, CONFIG> ssdict = new Dictionary<ushort, CONFIG>();	//0x10
        public Dictionary<ushort, CONFIG> diddict = new Dictionary<ushort, CONFIG>();   //0x22
        public Dictionary<int, ushort> ssnum = new Dictionary<int, ushort>();           //编号ID 存放0x10读出字节数
        public Dictionary<int, ushort> didnum = new Dictionary<int, ushort>();          //编号ID 存放0x22读出字节数
        public string All_Bmu_Ids = "";
        public string All_Temp_Plate_Ids = "";
        public byte[] UsartRecieve = new byte[USART_MAX_DATA_NUMBER];
        public string UsartAscII = null;

        public volatile Variable<int> ConnectionStatus;
        public volatile UartSwitch uartConnetStatus;
        public Dictionary<string, List<Parameter>> param_dict = new Dictionary<string, List<Parameter>>();
        public string Page;
        public string ListName;
        private int iCanTxFailCount = 0;
        private long iRxTick = 0;
        private long iTxTick = 0;
        private int i_FailTick_Count;
        public bool canCloseClick = false;
        private CanApiClass CanApi;
        private DataApiClass DataApi;
        private Queue<CAN_MSG> CanTxCfgFifo = new Queue<CAN_MSG>();
        private List<CAN_MSG> CanTxQryList = new List<CAN_MSG>();
        private int iQueryCount = 0;
        private Queue<CAN_MSG> CanRxMsgFifo = new Queue<CAN_MSG>();
        private Queue<byte[]> UartRxMsgFifo = new Queue<byte[]>();
        private Queue<CAN_MONITOR_MSG> CanMonitorFifo = new Queue<CAN_MONITOR_MSG>();
        private Queue<CAN_MSG> ErrorCodeFifo = new Queue<CAN_MSG>();
        private Thread TxThread;
        private bool have_tx_msg = false;
        private Thread RxThread;
        // The boot code runs its thread in RxThread, so the CAN receive thread has a field of its own
        // and CloseCan stops both, also after an upgrade.
        private Thread CanRxThread;
        private bool have_rx_msg = false;
        private Thread ProcessRxDataThread;
        private Thread TickThread;
        public TIME_OUT tm = new TIME_OUT();
        private CAN_MSG msg_bak = new CAN_MSG();
        decimal tteEnvTemp = 0;
        bool uartMonitor = false;
        bool uartMonitorRealTimeSaver = false;
        /********************************
        uart debug
         * ****************************/
        public void UART_AWAKE_BOARD()
        {
            // Starts the wake-up routine on a new highest-priority thread unless the previous one
            // is still alive, so repeated calls do not stack wake-up bursts.
            if (UartAwakeBoardThread == null || !UartAwakeBoardThread.IsAlive)
            {
                UartAwakeBoardThread = new Thread(UartAwakeProcess);
                UartAwakeBoardThread.Priority = ThreadPriority.Highest;
                UartAwakeBoardThread.Start();
            }
        }
        /*
        Function Name: UartAwakeProcess
        Description: 发送唤醒序列，再读取一次寄存器确认板子已唤醒
        Input: null
        Output: None
        */
        private void UartAwakeProcess()
        {
            byte count = 0;
            byte[] AwakeBoardMsg = { 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA };
            // Sends the ten-byte 0xAA pattern 30 times, 300 bytes in all, back to back without
            // waiting for any reply.
            while (count < 30)
            {
                count++;
                UartApi.UartTx(AwakeBoardMsg);
            }
            // Gives the board time to wake before the check read.
            Thread.Sleep(waitRxMsgTime);
            ushort startAddr = (ushort)G.GetDbValue("SlaveVolStart");
            // A one-register read of the SlaveVolStart address serves as the wake check.
            byte[] tempByteArr = CreateModbusSendMsg((byte)(DataApi.Bcu_Id + 1), CANRBUS_DEBUG_DATA_FLAG, startAddr, 1, MODBUS_READ_CMD_CODE);
            // Timeout is twice the 8-byte request length in byte-times, which covers the 7-byte
            // reply to a one-register read.
            uint closeOutTime = (uint)(comm.sendOneByteWaitTime * (tempByteArr.Length * 2));
            byte[] uartRxMsg = comm.TxRx(tempByteArr, closeOutTime);
            // Only whether a reply arrived is used, not its contents. On a reply the thread aborts
            // itself; otherwise the method returns and the thread ends the same way.
            if (uartRxMsg != null)
            {
                UartAwakeBoardThread.Abort();
            }
        }
        /*
         * Function Name:UART_AUTO_QUERY()
         * Description: uart auto query thread
         * Input:None
         */
        public void UART_AUTO_QUERY()
        {
            // The flag makes this a one-shot trigger: each call runs at most one pass over the
            // query list, and calls made while a pass is running are ignored.
            if (!UART_TXRX_START_FLAG)
            {
                UART_TXRX_START_FLAG = true;
                UartAutoQueryThread = new Thread(TxRx_Start);
                //创建UartAutoQueryThread线程，绑定TxRx_Start函数
                UartAutoQueryThread.Priority = ThreadPriority.Highest; //设置线程优先级为最高
                UartAutoQueryThread.Start();       //启动线程
            }
        }

        /*
         * Function Name:TxRx_Start()
         * Description: uart receive amd transmit thread
         * Input:None
         */
        private void TxRx_Start()
        {
            Uart_Auto_Query_Process();
            // Cleared only after the pass returns, so the next UART_AUTO_QUERY call can start a
            // new pass; the pass's bool result is dropped here.
            UART_TXRX_START_FLAG = false;
        }

        /*
         * Function Name:Uart_Auto_Query_Process()
         * Description: 基础信息，电压温度被动均衡状态通过串口收发数据过程进行处理
         * Input:None
         * */

        private bool Uart_Auto_Query_Process()
        {
            UInt16 endAddr;
            UInt16 startAddr;
            UInt16 registerAmount;
            // Becomes false if any entry got no reply or a short reply, or threw. A missing or
            // short reply moves on to the next entry, while an exception ends the pass.
            bool ok = true;
            List<UART_TX_MSG_INFO> queryInfoList;
            // Only the main list is polled, so without it there is nothing to poll.
            if (DataApiClass.DataApi.uartQueryMainInfoList == null) { return false; }

            queryInfoList = DataApiClass.DataApi.uartQueryMainInfoList;

            // Every frame in this pass goes to Modbus address Bcu_Id + 1, the only address
            // RecvMsg_Check accepts.
            masterDeviceAddr = (byte)(DataApi.Bcu_Id + 1);
            for (int i = 0; i < queryInfoList.Count; i++)
            {
                try
                {
                    startAddr = queryInfoList[i].startAddr;
                    endAddr = queryInfoList[i].endAddr;
                    registerAmount = queryInfoList[i].registerAmount;

                    // Splits the entry into frames within the per-frame register limit; the merged
                    // reply holds only data bytes, two per register, high byte first.
                    UART_TX_MSG_INFO[] sendMsgInfo = JudgeWhetherRegisterIsOverMaxAmount(startAddr, endAddr, registerAmount);
                    byte[] uartRxMsg = GroupingSendAndRebuildReceive(sendMsgInfo, registerAmount, null, MODBUS_READ_CMD_CODE);


                    // Null means the first frame failed. A later failed frame leaves a shorter
                    // array instead, which the per-branch length checks catch.
                    if (uartRxMsg == null || uartRxMsg.Length <= 0) { ok = false; continue; }
                    /*****************电压数据*****************/
                    if (startAddr >= G.GetDbValue("SlaveVolStart") && startAddr <= G.GetDbValue("SlaveVolEnd"))
                    {
                        for (int j = 0; j < registerAmount; j++)
                        {
                            if (j * 2 + 1 >= uartRxMsg.Length) { ok = false; break; }
                            // Cell index j counts from this entry's startAddr, so an entry
                            // starting past SlaveVolStart still writes from Cell_Vol[0].
                            DataApiClass.DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].Cell_Vol[j].Value = (ushort)((uartRxMsg[j * 2] << 8) | uartRxMsg[j * 2 + 1]);
                        }
                    }
                    /*****************温度数据*****************/
                    else if (startAddr >= G.GetDbValue("SlaveTempStart") && startAddr <= G.GetDbValue("SlaveTempEnd"))
                    {
                        for (int j = 0; j < registerAmount; j++)
                        {
                            if (j * 2 + 1 >= uartRxMsg.Length) { ok = false; break; }
                            ushort tempData = (ushort)((uartRxMsg[j * 2] << 8) | uartRxMsg[j * 2 + 1]);  //High low transition
                            // Reinterpreting the 16 bits as a signed short keeps sub-zero
                            // readings. For example, 0xFF9C becomes -100 before it is divided by
                            // G.BMU_TEMP_RESOLUTION and formatted with one decimal.
                            short Temp = (short)tempData;    //char to short  for sign
                            DataApiClass.DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].Cell_Temp[j].Value = ((decimal)Temp / G.BMU_TEMP_RESOLUTION).ToString("0.0");
                        }
                    }
                    /*****************故障等级*****************/
                    else if (startAddr == G.GetDbValue("WarnRankLevel_2_3"))
                    {
                        // Two registers are read even if the entry asks for more. If the reply is
                        // shorter than four data bytes, the unread slots stay zero and are still
                        // published.
                        ushort[] warnRankValue = new ushort[warnRegisterAmount];
                        for (int j = 0; j < warnRegisterAmount; j++)
                        {
                            if (j * 2 + 1 >= uartRxMsg.Length) { ok = false; break; }
                            // 设定值的高低位交换，命令全部执行完毕后，再将值取出同时对降序的reg_index索引，将ColueNum的第一列的变量值赋值到上位机变量
                            warnRankValue[j] = (ushort)((uartRxMsg[j * 2]) << 8 | uartRxMsg[j * 2 + 1]);
                        }
                        // Register 1 masked with 0xDDFF gives level one; register 0 is split
                        // between level two (0xDDFF) and level three (0x2200). For register 0 =
                        // 0x2301, level two is 0x0101 = 257 and level three is 0x2200 = 8704.
                        DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel1.Value = (warnRankValue[1] & WARN_LEVEL_ONE_TWO_MASK).ToString();
                        DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel2.Value = (warnRankValue[0] & WARN_LEVEL_ONE_TWO_MASK).ToString();
                        DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].warnRankLevel3.Value = (warnRankValue[0] & WARN_LEVEL_THREE_MASK).ToString();
                    }
                    /*****************故障状态值*****************/
                    else if (startAddr >= G.GetDbValue("WarnStart") && startAddr <= G.GetDbValue("WarnEnd"))
                    {
                        ushort[] warnDataArr = new ushort[registerAmount];
                        for (int j = 0; j < registerAmount; j++)
                        {
                            if (j * 2 + 1 >= uartRxMsg.Length) { ok = false; break; }
                            // 设定值的高低位交换，命令全部执行完毕后，再将值取出同时对降序的reg_index索引，将ColueNum的第一列的变量值赋值到上位机变量
                            warnDataArr[j] = (ushort)((uartRxMsg[j * 2]) << 8 | uartRxMsg[j * 2 + 1]);
                        }
                        // Each warn parameter is placed by its own register address rather than by
                        // its position in the list.
                        Parameter[] WarnParaArr = DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].warn;
                        for (int j = 0; j < WarnParaArr.Length; j++)
                        {
                            Parameter item = WarnParaArr[j];
                            // In an unchecked context, uint subtraction wraps for an address below
                            // startAddr. That gives a huge index, which the next check skips just
                            // as it skips addresses past the fetched block.
                            uint index = item.Addr - startAddr;
                            if (index >= warnDataArr.Length) { continue; }
                            item.Data.Value = warnDataArr[index].ToString();
                        }
                    }
                    /*****************汇总信息查询*****************/
                    else if (startAddr >= G.GetDbValue("SummaryInfoStart") && startAddr <= G.GetDbValue("SummaryInfoEnd"))
                    {
                        ushort[] DataArr = new ushort[registerAmount];
                        for (int j = 0; j < registerAmount; j++)
                        {
                            if (j * 2 + 1 >= uartRxMsg.Length) { ok = false; break; }
                            DataArr[j] = (ushort)((uartRxMsg[j * 2]) << 8 | uartRxMsg[j * 2 + 1]);
                        }
                        Parameter[] SummaryParaArr = DataApiClass.DataApi.Dict_Bcu_Data[DataApiClass.DataApi.Bcu_Id].summaryPara;
                        for (int j = 0; j < SummaryParaArr.Length; j++)
                        {
                            Parameter item = SummaryParaArr[j];
                            uint index = item.Addr - startAddr;
                            if (index >= DataArr.Length) { continue; }
                            // The charge/discharge indicator is a code used as an index into
                            // chargeOrDischarge; codes outside that table show a dash pair instead
                            // of throwing.
                            if (item.Title == "充放电指示")
                            {
                                if (DataArr[index] < chargeOrDischarge.Length)
                                {
                                    item.Value = chargeOrDischarge[DataArr[index]];
                                }
                                else
                                {
                                    item.Value = "— —";
                                }
                                continue;
                            }
                            // Display rule, in order: the hex flag shows raw hex; a RerNum
                            // beginning with '-' marks a signed register, with the rest of RerNum
                            // as the format; otherwise the unsigned value is scaled. With Factor
                            // 0.1, Offset 0, RerNum "-0.0" and raw 0xFFF6, the short is -10 and
                            // the text is "-1.0".
                            if (item.HexFlag) { item.Value = DataArr[index].ToString("X"); }
                            else if (item.RerNum != null && item.RerNum.Substring(0, 1) == "-")
                            {
                                string RerNum = item.RerNum.Replace("-", "");
                                short tempdata = (short)DataArr[index];
                                item.Value = (tempdata * item.Factor + item.Offset).ToString(RerNum);
                            }
                            else { item.Value = (DataArr[index] * item.Factor + item.Offset).ToString(item.RerNum); }
                        }
                    }
                    /***************被动均衡开关状态查询***************/
                    else if (startAddr == G.GetDbValue("PassiveBalanceSwitchStatus"))
                    {
                        ushort[] DataArr = new ushort[registerAmount];
                        for (int j = 0; j < registerAmount; j++)
                        {
                            if (j * 2 + 1 >= uartRxMsg.Length) { ok = false; break; }
                            DataArr[j] = (ushort)((uartRxMsg[j * 2]) << 8 | uartRxMsg[j * 2 + 1]);
                        }
                        // Bit at of register 0 goes to passiveBalncSwitchStatus[at] and bit at of
                        // register 1 to passiveBalncHitchStatus[at]. Because DataArr[1] is read,
                        // this entry needs registerAmount of at least 2.
                        for (byte at = 0; at < DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncSwitchStatus.Length; at++)
                        {
                            DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncSwitchStatus[at].Data = (uint)((DataArr[0] >> at) & 1);
                        }
                        for (byte at = 0; at < DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncHitchStatus.Length; at++)
                        {
                            DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncHitchStatus[at].Data = (uint)((DataArr[1] >> at) & 1);
                        }
                    }
                    /**************被动均衡温度查询**************/
                    /*****************温度数据*****************/
                    else if (startAddr == G.GetDbValue("PassiveBalanceTempStart"))
                    {
                        for (int j = 0; j < registerAmount; j++)
                        {
                            if (j * 2 + 1 >= uartRxMsg.Length) { ok = false; break; }
                            ushort tempData = (ushort)((uartRxMsg[j * 2] << 8) | uartRxMsg[j * 2 + 1]);  //High low transition
                            short Temp = (short)tempData;    //char to short  for sign
                            // Same signed conversion as the cell temperatures, written to
                            // PassiveBalanceTemp[j].
                            DataApiClass.DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].PassiveBalanceTemp[j].Value = ((decimal)Temp / G.BMU_TEMP_RESOLUTION).ToString("0.0");
                        }
                    }

                }
                catch
                {
                    // Any exception, such as an index past a parameter array, ends the whole pass,
                    // so entries after the failing one are not polled until the next call.
                    ok = false;
                    break;
                }
            }
            return ok;
        }

        /*
        Function Name:JudgeWhetherRegisterIsOverMaxAmount()
        Description:根据寄存器个数，判断数据帧长度是否超出规定最大长度
        input:起始地址，结束地址，寄存器个数
        return:发送报文数组
        */
        private UART_TX_MSG_INFO[] JudgeWhetherRegisterIsOverMaxAmount(UInt16 startAddr, UInt16 endAddr, UInt16 registerAmount)
        {
            UART_TX_MSG_INFO[] sendMsgInfo;
            // Splits a register span into frames of at most G.MAX_OPERATE_REGISTER_NUM registers.
            // For a limit L and 2L + 5 registers, groupSendTimes is 2 and the remainder 5, giving
            // three frames at startAddr, startAddr + L and startAddr + 2L, the last for 5
            // registers. An exact multiple of L adds no extra frame.
            if (registerAmount > G.MAX_OPERATE_REGISTER_NUM) //地址跨段，注意强制类型转换时的字节溢出
            {
                UInt16 groupSendTimes = (UInt16)(registerAmount / (G.MAX_OPERATE_REGISTER_NUM));
                UInt16 msgRemainLength = (UInt16)(registerAmount - G.MAX_OPERATE_REGISTER_NUM * groupSendTimes);
                //剩余观测点至少1个时多发一帧
                UInt16 remainPartHaveOneMsg = (UInt16)(msgRemainLength > 0 ? 1 : 0);
                sendMsgInfo = new UART_TX_MSG_INFO[groupSendTimes + remainPartHaveOneMsg];
                for (byte i = 0; i < sendMsgInfo.Length; i++)
                {
                    sendMsgInfo[i] = default(UART_TX_MSG_INFO);
                    // Addresses are cast to UInt16, so a span running past 0xFFFF wraps to low
                    // addresses.
                    sendMsgInfo[i].startAddr = (UInt16)(G.MAX_OPERATE_REGISTER_NUM * i + startAddr);
                    if (remainPartHaveOneMsg != 0 && i == sendMsgInfo.Length - 1)
                    {
                        sendMsgInfo[i].endAddr = (UInt16)(sendMsgInfo[i].startAddr + msgRemainLength - 1);
                        sendMsgInfo[i].registerAmount = msgRemainLength;
                        continue;
                    }
                    sendMsgInfo[i].endAddr = (UInt16)(sendMsgInfo[i].startAddr + G.MAX_OPERATE_REGISTER_NUM - 1);
                    sendMsgInfo[i].registerAmount = G.MAX_OPERATE_REGISTER_NUM;
                }
            }
            else//地址没有跨段
            {
                // At or under the limit the caller's endAddr is kept as given rather than
                // recomputed from the count.
                sendMsgInfo = new UART_TX_MSG_INFO[1];
                sendMsgInfo[0] = default(UART_TX_MSG_INFO);
                sendMsgInfo[0].startAddr = startAddr;
                sendMsgInfo[0].endAddr = endAddr;
                sendMsgInfo[0].registerAmount = registerAmount;
            }
            return sendMsgInfo;
        }

        /*
        Function Name:GroupingSendAndRebuildReceive()
        Description:发送操作并合成回应报文
        input:发送报文数组，寄存器总个数，写入数据，命令字
        return:合成后的应答数据
        */
        private byte[] GroupingSendAndRebuildReceive(UART_TX_MSG_INFO[] sendMsgInfo, UInt16 totalRegisterAmount, UInt16[] writeValue, byte cmd_Code)
        {
            // Stays null until a chunk succeeds. If the first chunk fails, null is returned; a
            // later failure returns only the chunks before it.
            byte[] uartRxMsg = null;
            masterDeviceAddr = (byte)(DataApi.Bcu_Id + 1);
            // Chunks go out strictly in order, and each waits for its own reply through comm.TxRx
            // before the next one is sent.
            for (byte i = 0; i < sendMsgInfo.Length; i++)
            {
                UInt16 startAddr = sendMsgInfo[i].startAddr;
                UInt16 registerAmount = sendMsgInfo[i].registerAmount;
                byte[] tempByteArr = null;
                if (cmd_Code == MODBUS_READ_CMD_CODE)//查询数据规模比较大，可以分多次发送
                {
                    tempByteArr = CreateModbusSendMsg(masterDeviceAddr, CANRBUS_DEBUG_DATA_FLAG, startAddr, registerAmount, cmd_Code);
                    // Timeout covers sending the request plus receiving two bytes per register, in
                    // byte-times.
                    int closeOutTime = (int)(comm.sendOneByteWaitTime * (tempByteArr.Length + registerAmount * 2));
                    byte[] chunkReply = comm.TxRx(tempByteArr, closeOutTime);
                    // A read reply is address, function, byte count, data and two CRC bytes, so
                    // Length - 5 is the data size. RecvMsg_Check also requires (Length - 5) / 2 to
                    // equal this chunk's register count.
                    if (chunkReply == null || chunkReply.Length - 5 <= 0 || !RecvMsg_Check(chunkReply, masterDeviceAddr, cmd_Code, registerAmount))
                    {
                        break;
                    }
                    byte[] tempByteDataArr = new byte[chunkReply.Length - 5];
                    // Drops the 3-byte header and the CRC, keeping data only; a 4-register chunk's
                    // 13-byte reply yields bytes 3 to 10.
                    Array.Copy(chunkReply, 3, tempByteDataArr, 0, tempByteDataArr.Length);
                    uartRxMsg = CSharpArray.MergerArray(uartRxMsg, tempByteDataArr);
                }
                else if (cmd_Code == MODBUS_MULTI_WRITE_CMD_CODE)
                {
                    // Each chunk carries its own slice of the values.
                    UInt16[] chunkValue = new UInt16[registerAmount];
                    // Chunk i takes its values from offset i * G.MAX_OPERATE_REGISTER_NUM,
                    // matching the address offset JudgeWhetherRegisterIsOverMaxAmount gave it.
                    // writeValue must therefore hold the full register count.
                    Array.Copy(writeValue, i * G.MAX_OPERATE_REGISTER_NUM, chunkValue, 0, registerAmount);
                    // The multi-write overload takes the function code before the cluster, unlike
                    // the read and single-write overload.
                    tempByteArr = CreateModbusSendMsg(masterDeviceAddr, cmd_Code, CANRBUS_DEBUG_DATA_FLAG, startAddr, registerAmount, (byte)(registerAmount * 2), chunkValue);
                    int closeOutTime = (int)(comm.sendOneByteWaitTime * tempByteArr.Length);
                    byte[] chunkReply = comm.TxRx(tempByteArr, closeOutTime);
                    // A write reply is checked against the chunk's start address rather than its
                    // count.
                    if (chunkReply == null || chunkReply.Length <= 0 || !RecvMsg_Check(chunkReply, masterDeviceAddr, cmd_Code, startAddr))
                    {
                        break;
                    }
                    byte[] tempByteDataArr = new byte[2];
                    // Keeps bytes 4 and 5 of the echo, the register quantity of a 0x10 reply, so
                    // the merged result is one two-byte count per successful chunk.
                    Array.Copy(chunkReply, 4, tempByteDataArr, 0, tempByteDataArr.Length);
                    uartRxMsg = CSharpArray.MergerArray(uartRxMsg, tempByteDataArr);
                }
            }
            return uartRxMsg;
        }

        /*
        Function Name:Uart_Read_Register_Value()
        Description:uart debug 单个或多个寄存器值读取
        input:寄存器列表，起始地址，查询数据个数
        return:无
        */
        public void Uart_Read_Register_Value(string listName, int startReadIndex, UInt32 readAmount)
        {
            // startReadIndex + readAmount must stay within the list, and readAmount must be at
            // least 1, since Min over an empty array throws InvalidOperationException.
            if (!param_dict.ContainsKey(listName) || startReadIndex < 0) { return; }
            masterDeviceAddr = (byte)(DataApi.Bcu_Id + 1);
            UInt16[] addrNum = new UInt16[readAmount];
            for (int i = startReadIndex; i < startReadIndex + readAmount; i++)
            {
                addrNum[i - startReadIndex] = (UInt16)param_dict[listName][i].Addr;
                param_dict[listName][i].Success = false;
            }
            // Lets the UI repaint the cleared Success flags before the blocking serial exchange.
            App_UI.DoEvents();
            UInt16 min_addr = addrNum.Min();
            UInt16 max_addr = addrNum.Max();
            // Reads the whole span between the lowest and highest address, gaps included. Entries
            // at 0x10, 0x12 and 0x15 fetch 6 registers, and updateConfigUi picks each entry's
            // register by address.
            UInt16 registerAmount = (UInt16)(max_addr - min_addr + 1);
            UART_TX_MSG_INFO[] sendMsgInfo = JudgeWhetherRegisterIsOverMaxAmount(min_addr, max_addr, registerAmount);
            byte[] uartRxMsg = GroupingSendAndRebuildReceive(sendMsgInfo, registerAmount, null, MODBUS_READ_CMD_CODE);
            if (uartRxMsg != null && uartRxMsg.Length > 0)
            {
                // needStore true makes updateConfigUi set Value as well as Success.
                updateConfigUi(listName, startReadIndex, readAmount, uartRxMsg, min_addr, true);
            }
        }

        /*
        Function Name:Uart_Write_Single_Register_Value()
        Description:uart debug 单个寄存器值写入
        input:写寄存器列表，索引
        return:无
        */
        public void Uart_Write_Single_Register_Value(string listName, int listIndex, UInt16 value)
        {
            if (!param_dict.ContainsKey(listName)) { return; }
            // Success is cleared first and set again only when the echo passes RecvMsg_Check, so a
            // failed or unanswered write leaves it false.
            param_dict[listName][listIndex].Success = false;
            App_UI.DoEvents();
            masterDeviceAddr = (byte)(DataApi.Bcu_Id + 1);
            UInt16 addr = (UInt16)param_dict[listName][listIndex].Addr;
            // For 0x06 the new value travels in the count field of the 8-byte frame.
            byte[] tempByteArr = CreateModbusSendMsg(masterDeviceAddr, CANRBUS_DEBUG_DATA_FLAG, addr, value, MODBUS_SINGLE_WRITE_CMD_CODE);
            // Timeout is 8 byte-times, the length of both the request and its echo.
            int closeOutTime = (int)(comm.sendOneByteWaitTime * tempByteArr.Length);
            byte[] uartRxMsg = comm.TxRx(tempByteArr, closeOutTime);
            if (RecvMsg_Check(uartRxMsg, masterDeviceAddr, MODBUS_SINGLE_WRITE_CMD_CODE, addr))
            {
                param_dict[listName][listIndex].Success = true;
            }
        }

        /*
        Function Name:Uart_Write_Multi_Register_Value()
        Description:uart debug 多个寄存器值写入
        input:寄存器列表，多个写入寄存器集合：起始地址、写入数据个数、数据
        return:无
        */
        public void Uart_Write_Multi_Register_Value(string listName, int[] listIndex, WRITE_MULTI_REGISTER_MSG_INFO writeInfo)
        {
            // Clears Success on every listed entry before sending, so only acknowledged ones come
            // back true.
            if (!param_dict.ContainsKey(listName)) { return; }
            for (int i = 0; i < listIndex.Length; i++)
            {
                param_dict[listName][listIndex[i]].Success = false;
            }
            App_UI.DoEvents();
            // The end address is derived from start and count, so the registers written are
            // contiguous from writeInfo.startAddr.
            UART_TX_MSG_INFO[] sendMsgInfo = JudgeWhetherRegisterIsOverMaxAmount(writeInfo.startAddr, (UInt16)(writeInfo.startAddr + writeInfo.registerAmount - 1), writeInfo.registerAmount);
            byte[] uartRxMsg = GroupingSendAndRebuildReceive(sendMsgInfo, writeInfo.registerAmount, writeInfo.registerValue, MODBUS_MULTI_WRITE_CMD_CODE);
            if (uartRxMsg != null && uartRxMsg.Length > 0)//接受到数据
            {
                // The merged echo counts decide how many of the listed entries are marked
                // successful.
                updateConfigUi(listName, listIndex, uartRxMsg, writeInfo.startAddr);
            }
        }

        /*
        Function Name:updateConfigUi()
        Description:根据应答报文，更新界面
        input:listStartIndex:列表起始索引；listReadAmount:查询的个数；uartRxMsg：应答报文
        return:无
        */
        private void updateConfigUi(string listName, int listStartIndex, UInt32 listReadAmount, byte[] uartRxMsg, UInt16 startAddr, bool needStore)
        {
            if (!param_dict.ContainsKey(listName)) { return; }
            // Data bytes are paired into big-endian registers; an odd trailing byte is dropped.
            UInt16 startRegisterNum = (UInt16)(uartRxMsg.Length / 2);
            UInt16[] regRxData = new UInt16[startRegisterNum];
            for (int i = 0; i < startRegisterNum; i++)
            {
                if (i * 2 + 1 >= uartRxMsg.Length) { break; }
                regRxData[i] = (UInt16)((uartRxMsg[i * 2] << 8) | uartRxMsg[i * 2 + 1]);
            }
            for (int i = listStartIndex; i < listStartIndex + listReadAmount; i++)
            {
                // Register index is the entry's address minus the span start. Unsigned wrap-around
                // makes an address below startAddr skipped like one past the data.
                UInt32 index = param_dict[listName][i].Addr - startAddr;
                if (i >= param_dict[listName].Count) { break; }
                else if (index >= regRxData.Length) { continue; }

                param_dict[listName][i].Cluster = 0x00; //消除集群号的干扰
                param_dict[listName][i].Success = true;
                if (needStore)
                {
                    // Same display rule as the summary data but without Factor or Offset: hex,
                    // signed with '-' stripped from the format, or unsigned.
                    if (param_dict[listName][i].HexFlag) { param_dict[listName][i].Value = regRxData[index].ToString("X"); }
                    else if (param_dict[listName][i].RerNum != "" && param_dict[listName][i].RerNum.Substring(0, 1) == "-")
                    {
                        string RerNum = param_dict[listName][i].RerNum.Replace("-", "");
                        short tempdata = (short)regRxData[index];
                        param_dict[listName][i].Value = ((decimal)tempdata).ToString(RerNum);
                    }
                    else { param_dict[listName][i].Value = ((decimal)regRxData[index]).ToString(param_dict[listName][i].RerNum); }
                }
                // Pumps UI events after each entry so the list updates row by row.
                App_UI.DoEvents();
            }
        }

        /*
        Function Name:updateConfigUi()
        Description:根据应答报文，更新界面
        input:寄存器应答报文长度
        return:无
        */
        private void updateConfigUi(string listName, int[] listIndexArr, byte[] rxRegisterNum, UInt16 startAddr)
        {
            if (!param_dict.ContainsKey(listName)) { return; }
            int rxRegisterNumTotal = 0;
            // Sums every byte of the merged echo. Each echoed count is two bytes, high then low,
            // so for counts under 256 the high bytes add 0 and the sum is the number of registers
            // acknowledged; for example, [0, L, 0, 5] gives L + 5.
            for (int i = 0; i < rxRegisterNum.Length; i++)
            {
                rxRegisterNumTotal += rxRegisterNum[i];
            }
            if (rxRegisterNumTotal == 0) { return; }//如果没有接受到需要写入的寄存器值则返回
            // Entries are marked successful up to the last acknowledged address; the loop stops at
            // the first listed entry whose address is beyond it or whose index lies outside the
            // list.
            UInt16 endAddr = (UInt16)(startAddr + rxRegisterNumTotal - 1);
            for (int i = 0; i < listIndexArr.Length; i++)
            {
                int index = listIndexArr[i];
                if (index >= param_dict[listName].Count || param_dict[listName][index].Addr > endAddr)
                {
                    break;
                }
                param_dict[listName][index].Cluster = 0x00; //消除集群号的干扰
                param_dict[listName][index].Success = true;
                App_UI.DoEvents();
            }
        }

        /*
        Function Name:CreateModbusSendMsg()
        Description:Uart Debug create 0x03/0x06
        input:从机地址，集群号，寄存器的地址，寄存器的个数
        output:组帧后的数组
        */
        private byte[] CreateModbusSendMsg(byte Id, ushort cluster, UInt16 addr, UInt16 value, byte cmd_Code)
        {
            // Builds an 8-byte frame for 0x03 or 0x06: address, function, register address, a
            // 16-bit count or value, then the CRC.
            byte[] tempByteArr = new byte[8];
            tempByteArr[0] = Id;                                     //设备地址
            tempByteArr[1] = cmd_Code;                               //命令字
            // cluster is folded into the high address byte only, and the low byte is addr alone.
            // For cluster 0x2000 and addr 0x0123 the wire address is 0x2123.
            tempByteArr[2] = (byte)((cluster + addr) >> 8);          //寄存器地址高字节
            tempByteArr[3] = (byte)(addr);                           //寄存器地址低字节
            tempByteArr[4] = (byte)(value >> 8);                     //要读取寄存器的数量高字节
            tempByteArr[5] = (byte)(value & 0xFF);                   //要读取寄存器的数量低字节     
            // CRC.CRC_U16 covers the first six bytes and is stored low byte first.
            UInt16 crc = CRC.CRC_U16(tempByteArr, 6);
            tempByteArr[6] = (byte)(crc & 0xFF);
            tempByteArr[7] = (byte)(crc >> 8);
            return tempByteArr;
        }

        /*
        Function Name:CreateModbusSendMsg()
        Description:Uart Debug create 0x10
        input:设备地址，命令字，cluster，起始地址，寄存器个数，字节个数，数据数组
        output:生成的数组
        */
        private byte[] CreateModbusSendMsg(byte Id, byte cmd_Code, ushort cluster, UInt16 addr, UInt16 registerAmount, byte byteAmount, UInt16[] value)
        {
            // Frame is 7 header bytes, byteAmount data bytes and 2 CRC bytes. The loop writes 2 *
            // registerAmount data bytes, so byteAmount must be at least that and value must hold
            // registerAmount entries.
            byte[] tempByteArr = new byte[byteAmount + 9];
            tempByteArr[0] = Id;
            tempByteArr[1] = cmd_Code;
            tempByteArr[2] = (byte)((cluster + addr) >> 8);
            tempByteArr[3] = (byte)(addr & 0xff);
            tempByteArr[4] = (byte)(registerAmount >> 8);
            tempByteArr[5] = (byte)(registerAmount & 0xff);
            tempByteArr[6] = byteAmount;
            byte size = 0;
            // size advances twice per register, writing each value high byte then low byte at 7 +
            // 2i and 8 + 2i.
            for (byte i = 0; i < registerAmount; i++)
            {
                tempByteArr[7 + size] = (byte)(value[i] >> 8);
                tempByteArr[7 + ++size] = (byte)(value[i] & 0xff);
                size++;
            }
            // CRC over everything but the last two bytes, stored low byte first as in the short
            // frame.
            UInt16 crc = CRC.CRC_U16(tempByteArr, (byte)(tempByteArr.Length - 2));
            tempByteArr[tempByteArr.Length - 2] = (byte)(crc & 0xff);
            tempByteArr[tempByteArr.Length - 1] = (byte)(crc >> 8);
            return tempByteArr;
        }

        /*
        Function Name:RecvMsg_Check()
        Description:校验应答的报文是否合法（地址、命令码、数据）
        input:应答报文，设备地址，命令字，寄存器的个数或地址
        return:校验结果
        */
        private bool RecvMsg_Check(byte[] recvMsg, byte Id, byte cmd_Code, ushort numberOrAddr)
        {
            // Nothing passes unless Id is the current BCU's address, Bcu_Id + 1.
            if (Id != DataApi.Bcu_Id + 1) //必须是当前BCU的Modbus通信地址
            {
                return false;
            }
            if (cmd_Code == MODBUS_READ_CMD_CODE)
            {
                // For reads numberOrAddr is the register count. The reply must carry exactly that
                // many registers, match address and function code, and end with a CRC over the
                // preceding bytes; a 2-register read needs a 9-byte reply.
                if (recvMsg != null && (recvMsg.Length - 5) / 2 == numberOrAddr && recvMsg[0] == Id && recvMsg[1] == cmd_Code)
                {
                    UInt16 crc_temp = CRC.CRC_U16(recvMsg, (UInt16)(recvMsg.Length - 2));
                    if ((crc_temp & 0xff) == recvMsg[recvMsg.Length - 2] && ((crc_temp >> 8) == recvMsg[recvMsg.Length - 1]))
                    {
                        return true;
                    }
                }
            }
            else if (cmd_Code == MODBUS_SINGLE_WRITE_CMD_CODE || cmd_Code == MODBUS_MULTI_WRITE_CMD_CODE)
            {
                // For writes numberOrAddr is the register address, and the echoed address must
                // equal CANRBUS_DEBUG_DATA_FLAG plus it, the same offset CreateModbusSendMsg
                // added.
                if (recvMsg != null && recvMsg[0] == Id && recvMsg[1] == cmd_Code && ((recvMsg[2] << 8) | recvMsg[3]) == (CANRBUS_DEBUG_DATA_FLAG + numberOrAddr))
                {
                    UInt16 crc_temp = CRC.CRC_U16(recvMsg, (UInt16)(recvMsg.Length - 2));
                    if ((crc_temp & 0xff) == recvMsg[recvMsg.Length - 2] && ((crc_temp >> 8) == recvMsg[recvMsg.Length - 1]))
                    {
                        return true;
                    }
                }
            }
            // Other function codes always fail. An exception reply, whose function byte has the
            // high bit set (e.g. 0x83), also fails the checks above because its second byte no
            // longer equals cmd_Code.
            return false;
        }
    }
}
