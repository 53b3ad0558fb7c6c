/*
 * Keeps the tool's shared in-memory readings and session state in singletons that are created on
 * first use, each handed out by a GetInstance property that takes a lock. DataApiClass holds
 * per-board dictionaries keyed by integer id. Its Create_* methods add an entry only once, size
 * the entry's arrays and fill every slot with a fresh Variable or Parameter. Get_* methods look an
 * entry up and return null when it is absent, and Clr_* methods reset readings in place without
 * removing entries. The other classes hold flags, ids and results for flash reading, UDS
 * reprogramming, TTE checks and active-balance V2.0 pages.
 */
using System;
using System.Collections.Generic;

using System.IO.Ports;

using System.Windows;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace BMSTool
{
    /// <summary>
    /// Single shared store for BMU, BCU and temperature-plate readings. The private constructor
    /// makes GetInstance the only way to obtain it. The create, get and clear methods all lock on
    /// the static syncBmuData, so code that touches the public dictionaries directly is not
    /// serialized with them.
    /// </summary>
    public class DataApiClass
    {
        #region member fields
        public static int Bcu_vitalDataNormalNum;
        public static DataApiClass DataApi;
        public Parameter[] Bcu_vitalData;
        // 主控板当前工程号
        public ushort MasterProjectNum;
        // 主控板软件主功能信息
        public ushort MasterSoftObjVersion;
        // 主控板软件主功能信息
        public ushort MasterSoftSubVersion;
        // 主控板软件辨识信息
        public ushort MasterSoftCorVersion;
        // 主控板硬件对象功能信息
        public ushort MasterHardObjVersion;
        // 主控板硬件辨识信息
        public ushort MasterHardSubVersion;
        // 主控板bootloader主功能信息
        public ushort MasterBootObjVersion;
        // 主控板bootloader主功能信息
        public ushort MasterBootSubVersion;
        // 主控板bootloader辨识信息
        public ushort MasterBootCorVersion;
        //结束
        public static Variable<ushort>[] ActiveBalaState;
        public int TTE_SeCurrent;
        public bool TTE_SeEepromHitch;
        public bool TTE_SeCalibrationHitch;
        public bool TTE_SeSampleHitch;

        /// <summary>
        /// Filled only by Create_Temp_Plate_Data, which gives every plate a fixed array of 16
        /// temperature slots.
        /// </summary>
        public Dictionary<int, TEMP_PLATE_DATA> Temp_Plate_Data = new Dictionary<int, TEMP_PLATE_DATA>();



        /// <summary>
        /// Keyed by BMU id; entries are added by Create_Bmu_Data and are never removed in this
        /// class, only reset by Clr_Bmu_Data.
        /// </summary>
        public Dictionary<int, BMU_DATA> Dict_Bmu_Data = new Dictionary<int, BMU_DATA>();
        //BMU采集数据
        public Variable<string> MaxVolOfBox = new Variable<string>();
        public Variable<string> MinVolOfBox = new Variable<string>();
        public Variable<string> MaxVolSlave = new Variable<string>();
        public Variable<string> MinVolSlave = new Variable<string>();
        public Variable<string> MaxVolNum = new Variable<string>();
        public Variable<string> MinVolNum = new Variable<string>();
        public Variable<string> MaxTempOfBox = new Variable<string>();
        public Variable<string> MinTempOfBox = new Variable<string>();
        public Variable<string> MaxTempSlave = new Variable<string>();
        public Variable<string> MinTempSlave = new Variable<string>();
        public Variable<string> MaxTempNum = new Variable<string>();
        public Variable<string> MinTempNum = new Variable<string>();
        public Variable<string> MaxPoleTempOfBox = new Variable<string>();
        public Variable<string> MinPoleTempOfBox = new Variable<string>();
        public Variable<string> MaxPoleTempSlave = new Variable<string>();
        public Variable<string> MinPoleTempSlave = new Variable<string>();
        public Variable<string> MaxPoleTempNum = new Variable<string>();
        public Variable<string> MinPoleTempNum = new Variable<string>();
        public Variable<int> prepareStatus = new Variable<int>();
        public Variable<int> chargeRequire = new Variable<int>();
        public Variable<int> chargeUnload = new Variable<int>();
        public int chargeUnload1 = 1;
        //电池故障状态
        public Dictionary<int, BCU_DATA> Dict_Bcu_Data = new Dictionary<int, BCU_DATA>();

        /// <summary>
        /// Separate message lists for main-info queries and balance-info queries; they start empty
        /// and nothing in this class fills them.
        /// </summary>
        public List<UART_TX_MSG_INFO> uartQueryMainInfoList = new List<UART_TX_MSG_INFO>();
        public List<UART_TX_MSG_INFO> uartQueryBalncInfoList = new List<UART_TX_MSG_INFO>();

        #endregion
        public int Bcu_Id = 0;//电池管理器ID
        /// <summary>
        /// These TTE buffers have fixed lengths (4, 6, 3, 2 or 100 elements), so code that writes
        /// into them by index must stay inside those bounds.
        /// </summary>
        public UInt32[] TTE_RelayValue = new UInt32[4];
        public UInt32[] TTE_Contactor = new UInt32[4];
        //20190416新增高低压软件状态解析
        public UInt32[] TTE_HighVolSide = new UInt32[6];
        public UInt32[] TTE_HighLowSide = new UInt32[6];
        public UInt32[] TTE_MosValue = new UInt32[3];
        public byte[] TTE_OUTPUT = new byte[3];
        public byte[] TTE_ANALOG = new byte[2];
        public int[] TTE_GpioInput = new int[100];
        public UInt32[] TTE_SoftVersion = new uint[4];

        //软件版本
        public UInt32 ObcValue;
        public UInt32 HighVolInput;
        public UInt32 HighVolOutput;
        public byte HallCathodeValue;
        public byte HallAnodeValue;
        public byte HighLowSideSwitch;


        /// <summary>
        /// Private so that GetInstance is the only way to create the store.
        /// </summary>
        private DataApiClass()
        {

        }
        internal static readonly object syncBmuData = new object();
        /// <summary>
        /// Creates the instance on first access inside the lock, so concurrent first callers all
        /// receive the same object.
        /// </summary>
        public static DataApiClass GetInstance
        {
            get
            {
                lock (syncBmuData)
                {
                    if (DataApi == null)
                    {
                        DataApi = new DataApiClass();
                    }
                    return DataApi;
                }
            }
        }
        /// <summary>
        /// Registers a BCU entry whose array lengths come from the counts already set on the passed
        /// bcu_data (SummaryParaNum, CellNum, TempNum, BalanTemNum, BalaNum, WarnNum). The caller
        /// must set these counts before the call. The instance-level counts used by Create_Bmu_Data
        /// play no part here.
        /// </summary>
        public void Create_Bcu_Data(int bcu_id, BCU_DATA bcu_data)
        {
            lock (syncBmuData)
            {
                // If the id is already present, the passed object is neither initialized nor
                // stored, and the existing entry stays in place.
                if (!Dict_Bcu_Data.ContainsKey(bcu_id))
                {

                    bcu_data.summaryPara = new Parameter[bcu_data.SummaryParaNum];
                    bcu_data.Cell_Vol = new Variable<ushort>[bcu_data.CellNum];
                    bcu_data.Cell_Temp = new Variable<string>[bcu_data.TempNum];
                    bcu_data.PassiveBalanceTemp = new Variable<string>[bcu_data.BalanTemNum];
                    bcu_data.passiveBalncSwitchStatus = new passiveBalanceSwitch[bcu_data.BalaNum];
                    bcu_data.passiveBalncHitchStatus = new passiveBalanceHitch[bcu_data.BalaNum];
                    bcu_data.warn = new Parameter[bcu_data.WarnNum];

                    for (uint i = 0; i < bcu_data.summaryPara.Length; i++)
                    {
                        bcu_data.summaryPara[i] = new Parameter();
                    }
                    for (uint i = 0; i < bcu_data.Cell_Vol.Length; i++)
                    {
                        bcu_data.Cell_Vol[i] = new Variable<ushort>();
                    }
                    for (uint i = 0; i < bcu_data.Cell_Temp.Length; i++)
                    {
                        bcu_data.Cell_Temp[i] = new Variable<string>();
                    }
                    for (uint i = 0; i < bcu_data.PassiveBalanceTemp.Length; i++)
                    {
                        bcu_data.PassiveBalanceTemp[i] = new Variable<string>();
                    }
                    for (uint i = 0; i < bcu_data.passiveBalncSwitchStatus.Length; i++)
                    {
                        bcu_data.passiveBalncSwitchStatus[i] = new passiveBalanceSwitch();
                        // Starts every switch status at 0, so a freshly created BCU shows all
                        // switches in the zero state until real data arrives.
                        bcu_data.passiveBalncSwitchStatus[i].Data = 0;
                    }
                    for (uint i = 0; i < bcu_data.passiveBalncHitchStatus.Length; i++)
                    {
                        bcu_data.passiveBalncHitchStatus[i] = new passiveBalanceHitch();
                        bcu_data.passiveBalncHitchStatus[i].Data = 0;
                    }

                    for (uint i = 0; i < bcu_data.warn.Length; i++)
                    {
                        bcu_data.warn[i] = new Parameter();
                        // Each warning Parameter gets its own Data Variable, so callers can write
                        // warn[i].Data.Value without checking for null.
                        bcu_data.warn[i].Data = new Variable<string>();
                    }

                    Dict_Bcu_Data.Add(bcu_id, bcu_data);

                }
            }
        }
        //单体电压载入变量
        int _cellNum = DATA_CONST_INFO.BMU_CELL_VOL_NUMBER_MAX;
        int _tempNum = DATA_CONST_INFO.BMU_TEMP_NUMBER_MAX;
        /// <summary>
        /// Default passive-balance count. With 25, Create_Bmu_Data allocates two ulong words for
        /// the balance bits.
        /// </summary>
        int _balaNum = 25;
        int _balanTemNum = 56;
        /// <summary>
        /// Changing any of these counts affects only BMU entries created afterwards; entries
        /// already in Dict_Bmu_Data keep their original array lengths.
        /// </summary>
        public int CellNum
        {
            get { return _cellNum; }
            set { _cellNum = value; }
        }
        public int TempNum
        {
            get { return _tempNum; }
            set { _tempNum = value; }
        }
        public int BalaNum
        {
            get { return _balaNum; }
            set { _balaNum = value; }
        }
        public int BalanTemNum
        {
            get { return _balanTemNum; }
            set { _balanTemNum = value; }
        }
        /// <summary>
        /// The active-balance counts start from DATA_CONST_INFO constants and size the
        /// active-balance arrays of each new BMU entry.
        /// </summary>
        byte _activeBalncModuleNum = DATA_CONST_INFO.ACTIVE_BALANCE_MODULE_NUM;
        public byte ActiveBalncModuleNum
        {
            get { return _activeBalncModuleNum; }
            set { _activeBalncModuleNum = value; }
        }
        byte _activeBalncCellNum = DATA_CONST_INFO.ACTIVE_BALANCE_CELL_NUM;
        public byte ActiveBalncCellNum
        {
            get { return _activeBalncCellNum; }
            set { _activeBalncCellNum = value; }
        }
        byte _activeBalncTempNum = DATA_CONST_INFO.ACTIVE_BALANCE_TEMP_NUM;
        public byte ActiveBalncTempNum
        {
            get { return _activeBalncTempNum; }
            set { _activeBalncTempNum = value; }
        }
        byte _matrixSwitchNum = DATA_CONST_INFO.MATRIX_SWITCH_NUMBER;
        public byte MatrixSwitchNum
        {
            get { return _matrixSwitchNum; }
            set { _matrixSwitchNum = value; }
        }
        //电压初始载入变量end

        public void Create_Bmu_Data(int bmu_id)
        {
            // The whole create-or-refresh step runs under the shared lock, so a reader using
            // Get_Bmu_Data never sees a half-built entry.
            lock (syncBmuData)
            {
                if (!Dict_Bmu_Data.ContainsKey(bmu_id))
                {
                    // The new entry copies the current instance counts, so its sizes are fixed at
                    // the moment it is created.
                    BMU_DATA bmu_data = new BMU_DATA();
                    bmu_data.CellNum = CellNum;
                    bmu_data.TempNum = TempNum;
                    bmu_data.BalaNum = BalaNum;
                    bmu_data.BalanTemNum = BalanTemNum;
                    bmu_data.Cell_Vol = new Variable<ushort>[bmu_data.CellNum];
                    bmu_data.Cell_Temp = new Variable<string>[bmu_data.TempNum];
                    bmu_data.PassiveBalanceTemp = new Variable<string>[bmu_data.BalanTemNum];
                    //主动均衡相关
                    bmu_data.ActiveBalncCellNum = ActiveBalncCellNum;
                    bmu_data.ActiveBalncModuleNum = ActiveBalncModuleNum;
                    bmu_data.ActiveBalncTempNum = ActiveBalncTempNum;
                    // These arrays get one slot more than the module count; the loop below fills
                    // slots 0 to N-1, and the extra slot at index N is built separately with
                    // different constructor arguments.
                    bmu_data.balance_modules = new BalanceSwitch[ActiveBalncModuleNum + 1];
                    bmu_data.balance_status = new BalanceHitch[ActiveBalncModuleNum + 1];
                    bmu_data.activeBalnc_Temp = new Variable<string>[bmu_data.ActiveBalncTempNum];
                    bmu_data.activeBalnc_Vol = new Variable<UInt16>[bmu_data.ActiveBalncCellNum];
                    // Rounds up to whole 16-bit groups. For example, BalaNum 25 gives 25/16 = 1,
                    // and 25 % 16 = 9 > 0 makes it 2; BalaNum 32 gives exactly 2; BalaNum 0 gives
                    // 0, which leaves both bit arrays empty.
                    int balanceLength = bmu_data.BalaNum / 16;
                    if (BalaNum % 16 > 0)
                        balanceLength++;
                    bmu_data.BalanceSwitch = new Variable<ulong>[balanceLength];
                    bmu_data.BalanceHitch = new Variable<ulong>[balanceLength];
                    for (int i = 0; i < bmu_data.Cell_Vol.Length; i++)
                        bmu_data.Cell_Vol[i] = new Variable<ushort>();
                    for (int i = 0; i < bmu_data.Cell_Temp.Length; i++)
                        bmu_data.Cell_Temp[i] = new Variable<string>();
                    for (int i = 0; i < bmu_data.PassiveBalanceTemp.Length; i++)
                        bmu_data.PassiveBalanceTemp[i] = new Variable<string>();
                    for (int i = 0; i < bmu_data.BalanceSwitch.Length; i++)
                        bmu_data.BalanceSwitch[i] = new Variable<ulong>();
                    for (int i = 0; i < bmu_data.BalanceHitch.Length; i++)
                        bmu_data.BalanceHitch[i] = new Variable<ulong>();
                    for (int i = 0; i < bmu_data.ActiveBalncModuleNum; i++)
                    {
                        // The regular modules use BalanceSwitch(2) and BalanceHitch(4), and both
                        // Data and Value start at 0xFF instead of zero.
                        bmu_data.balance_modules[i] = new BalanceSwitch(2);
                        bmu_data.balance_modules[i].Data = 0xFF;
                        bmu_data.balance_modules[i].Value = 0xFF;
                        bmu_data.balance_status[i] = new BalanceHitch(4);
                        bmu_data.balance_status[i].Data = 0xFF;
                        bmu_data.balance_status[i].Value = 0xFF;
                    }
                    // The extra last slot uses BalanceSwitch(4) and BalanceHitch(3), but starts
                    // from the same 0xFF values as the regular slots.
                    bmu_data.balance_modules[bmu_data.ActiveBalncModuleNum] = new BalanceSwitch(4);
                    bmu_data.balance_modules[bmu_data.ActiveBalncModuleNum].Data = 0xFF;
                    bmu_data.balance_modules[bmu_data.ActiveBalncModuleNum].Value = 0xFF;
                    bmu_data.balance_status[bmu_data.ActiveBalncModuleNum] = new BalanceHitch(3);
                    bmu_data.balance_status[bmu_data.ActiveBalncModuleNum].Data = 0xFF;
                    bmu_data.balance_status[bmu_data.ActiveBalncModuleNum].Value = 0xFF;
                    for (int i = 0; i < bmu_data.activeBalnc_Temp.Length; i++)
                    {
                        bmu_data.activeBalnc_Temp[i] = new Variable<string>();
                    }
                    for (int i = 0; i < bmu_data.activeBalnc_Vol.Length; i++)
                    {
                        bmu_data.activeBalnc_Vol[i] = new Variable<UInt16>();
                    }
                    // Only reached for a new id; for an existing id the arrays are left alone and
                    // only the timestamp below changes.
                    Dict_Bmu_Data.Add(bmu_id, bmu_data);
                }

                //刷新更新时间，采用时间搓，用于判断本次数据接收区间
                Dict_Bmu_Data[bmu_id].Update_Time = DateTime.Now.Ticks;
            }
        }
        /// <summary>
        /// Returns the live shared object, not a copy, so the caller's later writes to it happen
        /// outside the lock. Returns null for an unknown id.
        /// </summary>
        public BMU_DATA Get_Bmu_Data(int bmu_id)
        {
            lock (syncBmuData)
            {
                if (Dict_Bmu_Data.ContainsKey(bmu_id))
                {
                    return Dict_Bmu_Data[bmu_id];
                }
                return null;
            }
        }
        /// <summary>
        /// Resets readings in place and keeps every dictionary entry, so references held by
        /// bindings remain valid. It walks the dictionary under the same lock as the create and get
        /// methods, so it is serialized with them.
        /// </summary>
        public void Clr_Bmu_Data()
        {

            // The lock statement has no braces, so it covers only the foreach over the dictionary;
            // the Bcu_vitalData reset after the loop runs after the lock is released.
            lock (syncBmuData)
            foreach (KeyValuePair<int, BMU_DATA> map in Dict_Bmu_Data)
            {
                // Temperatures and voltages are reset to "0" and 0, while the passive-balance
                // temperatures are set to an empty string.
                for (uint i = 0; i < map.Value.Cell_Temp.Length; i++)
                    map.Value.Cell_Temp[i].Value = "0";
                for (uint i = 0; i < map.Value.Cell_Vol.Length; i++)
                    map.Value.Cell_Vol[i].Value = 0;
                if (map.Value.PassiveBalanceTemp != null)
                {
                    for (uint i = 0; i < map.Value.PassiveBalanceTemp.Length; i++)
                        map.Value.PassiveBalanceTemp[i].Value = "";
                }
                map.Value.VersionHardwareObj = 0;
                map.Value.VersionHardwareSub = 0;
                map.Value.VersionsoftwareCorrect = 0;
                map.Value.VersionsoftwareIdentifier = 0;
                map.Value.VersionsoftwareMain = 0;
                map.Value.VersionsoftwareSub = 0;
                // Every slave passive-balance state is set to the PassiveBalanceStatus value
                // 临时禁止工作 instead of a zero byte.
                for (uint i = 0; i < map.Value.slavePassiveBalanceState.Length; i++)
                {
                    map.Value.slavePassiveBalanceState[i].Data = (byte)PassiveBalanceStatus.临时禁止工作;
                }
                // The alarm and status fields are reset to all-ones values rather than zero: 65535
                // as text for the three alarm levels, and 0xFFFFFFFFFFFFFFFF for the ulong bit
                // fields.
                map.Value.FirstLevelAlarm.Value = "65535";
                map.Value.SecondLevelAlarm.Value = "65535";
                map.Value.ThirdLevelAlarm.Value = "65535";
                map.Value.FourSecondsAlarm.Value = 0xFFFFFFFFFFFFFFFF;
                map.Value.HitchByte3Info.Value = 0xFFFFFFFFFFFFFFFF;
                map.Value.HitchInfo.Value = 0xFFFFFFFFFFFFFFFF;
                map.Value.ModuleState.Value = 0xFFFFFFFFFFFFFFFF;
                map.Value.AnodeTemp.Value = "0";
                map.Value.CathodeTemp.Value = "0";

            }
            // Bcu_vitalData stays null until some caller assigns it, and it may contain null
            // elements, so both cases are skipped. Only each Parameter's Data.Value is reset.
            if (Bcu_vitalData != null)
            {
                foreach (Parameter item in Bcu_vitalData)
                {
                    if (item != null)
                    {
                        item.Data.Value = "0";
                    }
                }
            }


        }
        /// <summary>
        /// Adds a plate only once, and every plate gets exactly 16 temperature Variables whatever
        /// the id. A repeated id leaves the existing entry untouched.
        /// </summary>
        public void Create_Temp_Plate_Data(int temp_plate_id)
        {
            lock (syncBmuData)
            {
                if (!Temp_Plate_Data.ContainsKey(temp_plate_id))
                {
                    TEMP_PLATE_DATA temp_plate_data = new TEMP_PLATE_DATA();
                    temp_plate_data.Temp_Plate_Temp = new Variable<string>[16];
                    for (int i = 0; i < temp_plate_data.Temp_Plate_Temp.Length; i++)
                        temp_plate_data.Temp_Plate_Temp[i] = new Variable<string>();
                    Temp_Plate_Data.Add(temp_plate_id, temp_plate_data);

                }
            }
        }
        /// <summary>
        /// Returns the live shared entry, or null when the plate id has never been created.
        /// </summary>
        public TEMP_PLATE_DATA Get_Temp_Plate_Data(int temp_plate_id)
        {
            lock (syncBmuData)
            {
                if (Temp_Plate_Data.ContainsKey(temp_plate_id))
                {
                    return Temp_Plate_Data[temp_plate_id];
                }
                return null;
            }
        }
        /// <summary>
        /// Takes the lock, like Clr_Bmu_Data, and keeps entries while zeroing readings to "0".
        /// </summary>
        public void Clr_Temp_Plate_Data()
        {
            // As in Clr_Bmu_Data, the brace-less lock covers only the foreach.
            lock (syncBmuData)
            foreach (KeyValuePair<int, TEMP_PLATE_DATA> map in Temp_Plate_Data)
            {
                for (uint i = 0; i < map.Value.Temp_Plate_Temp.Length; i++)
                    map.Value.Temp_Plate_Temp[i].Value = "0";
            }

        }

    }

    /// <summary>
    /// Holds flash-read progress and target ids. GetInstance hands out one shared instance under
    /// its own private lock, which is a separate object from the one in DataApiClass, so the two
    /// classes do not block each other. The public constructor means other instances can still be
    /// created with new.
    /// </summary>
    public class FlashDataClass
    {
        private static readonly object syncBmuData = new object();
        //多线程保护对象

        public static FlashDataClass Data;
        public READ_FLASH_DATA_STAGE readFlashStage;
        /// <summary>
        /// //c接受落盘数据总量
        /// </summary>
        public bool receiveFlashAmountFlag;
        /// <summary>
        /// Not allocated here; it stays null until a caller assigns an array sized for the expected
        /// flash records.
        /// </summary>
        public Boolean[] receiveOneFlashDataFlag;
        public RECEIVE_FLASH_MAIN_COMMAND flashMainInfo;
        public UInt16 readIndex;
        public READ_MODE flashReadMode;
        public bool indexOverSave;

        public bool lastIndexReceiveFlag;

        public string lastSaveIndexAdd;

        /// <summary>
        /// The cluster, slave, device and level ids identify the board whose flash data is being
        /// read; they all start at 0.
        /// </summary>
        public byte cluster_id;

        public byte slave_id;

        public byte dev_id;

        public byte level3_id;

        public byte level2_id;

        public byte level1_id;

        #region 串口or网口
        public COMM_PORT_TYPE comPortType;
        #endregion
        public FLASH_STATE flashReadState;
        public static FlashDataClass GetInstance
        {
            get
            {
                lock (syncBmuData)
                {
                    if (Data == null)
                    {
                        Data = new FlashDataClass();
                    }
                    return Data;
                }
            }

        }
        /// <summary>
        /// Raw flash bytes; null until a read stores a buffer.
        /// </summary>
        public byte[] flashData = null;
        public FlashDataClass()
        {
        }
    }

    /// <summary>
    /// Holds UDS session, reprogramming result and progress values as Variables. The private
    /// constructor makes GetInstance the only access path.
    /// </summary>
    public class DataUdsClass
    {
        private static readonly object syncUdsData = new object();
        public static DataUdsClass DataUds;

        public Variable<string> SessionResult = new Variable<string>();
        public Variable<string> ReprogramResult = new Variable<string>();
        /// <summary>
        /// Progress is kept as a 64-bit value in its own Variable, separate from the two result
        /// strings.
        /// </summary>
        public Variable<Int64> ReprogramPgs = new Variable<Int64>();
        private DataUdsClass()
        {

        }
        public static DataUdsClass GetInstance
        {
            get
            {
                lock (syncUdsData)
                {
                    if (DataUds == null)
                    {
                        DataUds = new DataUdsClass();
                    }
                    return DataUds;
                }
            }
        }
    }
    #region TTE
    /// <summary>
    /// Holds TTE check state. GetInstance returns one shared instance, but the constructor is
    /// public.
    /// </summary>
    public class TTEClass
    {
        public static object callFuncLock = new object();

        private static readonly object syncBmuData = new object();
        public static TTEClass Data;

        /// <summary>
        /// Not created in the constructor, so it is null until some caller assigns a dictionary.
        /// </summary>
        public Dictionary<byte, CHECK_MSG_CONTENT[]> checkDict;

        /// <summary>
        /// Both fields start cleared: no failed item and a thread count of 0.
        /// </summary>
        public bool haveFailItem = false;

        public UInt32 sameMsgThreadNum = 0;



        public static TTEClass GetInstance
        {
            get
            {
                lock (syncBmuData)
                {
                    if (Data == null)
                    {
                        Data = new TTEClass();
                    }
                    return Data;
                }
            }
        }
        public TTEClass()
        {
        }
    }
    #endregion

    #region 主动均衡V2.0
    /// <summary>
    /// Shared state for the active-balance V2.0 pages, lazily created by GetInstance under a lock
    /// private to this class.
    /// </summary>
    public class balanceV20_Class
    {
        /// <summary>
        /// Fixed counts per register, kept as compile-time constants so other code can use them in
        /// constant expressions.
        /// </summary>
        public const byte ONE_REG_BALNC_MODULE_NUM = 8;
        public const byte ONE_REG_BALNC_GROUP_NUM = 4;

        public string balanceFaultId = "";
        public bool receiveSlaveBackMsg;
        /// <summary>
        /// This list and the two BalanceSwitch arrays have no initializer, so each is null until a
        /// caller assigns it.
        /// </summary>
        public List<byte> distributeResultValue;        //传一个从控板分配结果
        public Parameter[] vitalData;
        /// <summary>Boards listed by the slave active-balance page: as many as the other slave pages list.</summary>
        public int slaveBoardNum = (int)SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER;
        /// <summary>
        /// These flags default to false and are not set anywhere in this class.
        /// </summary>
        public bool queryMsgChanged;
        public bool slaveChanged;
        public bool chkBalncVolAd;
        public BalanceSwitch[] balanceSwitchValue;
        public BalanceSwitch[] interBalncSwitchValue;

        private static readonly object syncBmuData = new object();
        public static balanceV20_Class Data;

        public static balanceV20_Class GetInstance
        {
            get
            {
                lock (syncBmuData)
                {
                    if (Data == null)
                    {
                        Data = new balanceV20_Class();
                    }
                    return Data;
                }
            }

        }
    }
    #endregion   
}
