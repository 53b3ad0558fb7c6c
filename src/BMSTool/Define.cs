/*
 * Declares the data shapes shared by the tool: bit-field descriptions with lookup dictionaries,
 * device and control settings, display state levels, and test-case records. The test-case records
 * hold conditions, checks and results, grouped into modules and a summary. Most members are arrays
 * or dictionaries. These are null in a default instance and shared by reference when a struct is
 * copied. So editing a collection through one copy changes what every copy sees.
 */
using System.Collections.Generic;
using System.Windows;

namespace BMSTool
{
    /// <summary>
    /// 比特位解析表
    /// </summary>
    public struct BIT_TABLE
    {
        /// <summary>
        /// startBitId and bitAmount are bytes, so a described field can start no later than bit 255
        /// and span at most 255 bits.
        /// </summary>
        public byte startBitId;
        public byte bitAmount;
        public byte value;
        public string mean;
        public string valueTableName;
    }

    public struct STAT_FILE_INFO
    {
        public int involvedParaRelativeAddr;
        public uint paraBytes;
        public Dictionary<uint, List<BIT_TABLE>> statDict;
        public Dictionary<string, Dictionary<uint, string>> multiBitTable;
    }

    public struct VALUE_FILE_INFO
    {
        public int involvedParaRelativeAddr;
        public int maxParaNum;
        public Dictionary<uint, string> valueDict;
    }

    public enum BMU_DATA_ITEM : int
    {
        /// <summary>
        /// Each value is a separate power of two, so items can be OR-combined, e.g. CELL_VOL |
        /// BALANCE = 0x09; without a Flags attribute, ToString of that combination prints 9 rather
        /// than the names.
        /// </summary>
        CELL_VOL = 0x01,
        Temp = 0x02,
        OTHER_TEMP = 0x04,
        BALANCE = 0x08,
    }

    public enum MATRIX_SWITCH_STATE : int
    {
        ALL_OFF = 0xFF,
        NO_RECV = 0xFFFF,
    }

    public enum RUN_MODE_TYPE : int
    {
        NORMAL_TYPE = 0x00,
        DEBUG_FILE_TYPE = 0x01,
        DEBUG_MEMORY_TYPE = 0x02,
    }

    public enum STATE_COLOR_TYPE : int
    {
        STATE_INITIAL = 0x00,
        STATE_NORMAL = 0x01,
        STATE_WARNING = 0x02,
        STATE_ALARM = 0x03,
        STATE_ERROR = 0x04,
        /// <summary>
        /// STATE_ALART equals STATE_ALARM (3) and STATE_WORKING equals STATE_NORMAL (1), so
        /// comparisons treat each pair as one state.
        /// </summary>
        STATE_ALART = STATE_ALARM,
        STATE_WORKING = STATE_NORMAL,
    }

    public struct DEVICE_INFO
    {
        public byte level;
        public byte type;
        public bool isTunnel;
        public byte frameFomat;
    }

    public struct CONTROL_CONFIG
    {
        public string type;
        public string title;
        public string defaultState;
    }

    public struct CONTROL_INFO
    {
        public bool isSucceed;
        public string titile;
    }

    /// <summary>
    /// 测试条件
    /// </summary>
    public struct CONDITION_STRUCT
    {
        public string title;
        public bool haveSignedValue;
        public byte[] relatedMsgIndex;
    }

    /// <summary>
    /// 测试检查项
    /// </summary>
    public struct CHECK_DETAILS
    {
        public byte logicType;
        public byte msgIndex;
        public byte checkDataType;
        public string byteDataStr;
        public string bitDataStr;
        public string byteAdd;
        public string bitByteAdd;
        public string bitAdd;
        public string byteValue;
        public string bitValue;
        public byte canState;
        public string canCheckStr;
    }

    public struct CHECK_MSG_CONTENT
    {
        public uint rxMsgId;
        public byte[] byteData;
        public bool rxMsgFlag;
        public byte[] rxMsgContent;
    }

    public struct CHECK_STRUCT
    {
        public byte checkType;
        public bool haveOrLogic;
        public CHECK_DETAILS[] checkDetails;
    }

    /// <summary>
    /// 测试执行内容
    /// </summary>
    public struct RESULT_STRUCT
    {
        public uint timeout;
        public uint holdTime;
        public CAN_MSG[] txMsg;
        public CAN_MSG[] rxMsg;
        public string[] uartTxMsg;
        public byte[] sleepMsgType;
        public byte[] sleepMsgIndex;
        public uint[] sleepTime;
    }

    public struct MODULE_STRUCT
    {
        public int startIndex;
        public int endIndex;
        public string moduleTitle;
    }

    public struct PRODUCE_ANALYZE_RESULT
    {
        public string[] conditionContent;
        public string[] resultContent;
        public string[] checkContent;
    }

    /// <summary>
    /// 测试汇总
    /// </summary>
    public struct SUMMARY_STRUCT
    {
        /// <summary>
        /// A ushort, so the count can go no higher than 65535.
        /// </summary>
        public ushort testCaseAmount;
        public MODULE_STRUCT[] moduleTest;
        public PRODUCE_ANALYZE_RESULT[] processStruct;
        public string[] errorStr;
    }
}
