/*
 * Defines the fixed binary layouts and numeric codes the Communication class works with: fault,
 * alarm, OCV and reset log records, read commands, transfer frames, and board configuration and
 * summary frames. Each struct marked Sequential with Pack = 1 has no padding, so its field order
 * and field sizes alone fix the byte image that marshaling reads or writes. Changing a field's
 * type, or moving a field, shifts every later offset. The log records end with crc16, sysTime and
 * resetTimes, and the command structs end with a CRC field.
 */
using System.Runtime.InteropServices;
using System.Collections;
using BMSTool;



namespace BMSTool.Communication
{
    public partial class Communication
    {
        /// <summary>
        /// Packed size is 16 bytes: four ushorts (8) then two uints (8), so sysTime sits at offset
        /// 8 and resetTimes at offset 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LOG_ABNORMAL_DETAIL_STRU
        {
            public ushort abnormalType; //异常类别
            public ushort param;        //异常参数


            public ushort crc16;   //自定义故障日志：采用CRC16对故障日志的数据内容进行一位反码的CRC16校验》
            public ushort resevered;   //预留字段
            public uint sysTime;
            public uint resetTimes;
        }
        /// <summary>
        /// Packed size is 52 bytes: four bytes, twenty 16-bit fields (40) and two uints (8).
        /// alarmLimit therefore starts at offset 4 and sysTime at offset 44.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LOG_ALARM_DETAIL_STRU
        {
            public byte alarmId;               //报警Id：报警id
            public byte alarmLevel;            //报警等级：报警等级，枚举类型：<BMS_ALARM_LEVEL_ENUM>
            public byte triggerType;           //报警参数：报警参数
            public byte alarmRecover;          //自动恢复标志：true自动恢复，false手动恢复
            public short alarmLimit;        //报警限值：报警计算的参照限值N
            public short compareData;     //比较数据：报警策略执行时，需要判定比较的数据内容
            public ushort maxSingleBatVol;     //最大的单体电池电压(mV).
            public ushort maxSingleBatVolId;    //最大的单水电池电压位置：  
            public ushort minSingleBatVol;       //最小的单体电池电压(mV)
            public ushort minSingleBatVolId;      //《最小单体电池电池的电压位置：》本地存储时，编码格式如下：
            /// <summary>
            /// Signed so that readings below zero survive; a raw value of -1250 is -12.50 ℃.
            /// </summary>
            public short maxBatTempValue;      //最大的温度值(℃ * 100)
            public ushort maxBatTempId;         //最大的温度值位置：  <位索引号，取值：0~Max>
            public short minBatTempValue;       //最小的温度值：最小的温度值 (℃ * 100)
            public ushort minBatTempId;       // 最小的温度值位置：  <位索引号，取值：0~Max>
            public ushort totalSingleBatVol;    //最大供电单体数量：  <提供数量值，物理单体数量>
            public ushort socInner;             //SOC：内部SOC (%)
            public short environmentTempValue;  //环境温度值：环境温度值 (℃ * 100)
            public short reserved;
            public ushort alarmRegUploadValue;      //自定义故障标识符：故障符合度登记序列的上传值(BMS_ALARM_REG_DESC_UNION)
            public ushort alarmErrorCode;      //《故障标识符：故障符合度登记序列的上送code值》：
            public short anodeTemperature;    //正极温度
            public short cathodeTemperature;  //负极温度
            public short lecuTempValue;   // Lecu采集板（主板）温度(摄氏度*100)
            public ushort crc16;             //自定义故障日志：采用CRC16对故障日志的数据内容进行一位反码的CRC16校验》
            public uint sysTime;               //  自定义数据记录系统时间：以分钟为单位进行标识故障发生时的系统时间
            public uint resetTimes;           //自定义重启复位时序号：用于标识当前的日志内容是第几次BMS软件重启复位的操作激活导致
        }

        /// <summary>
        /// Packed size is 24 bytes: batteryStandTime (4), six 16-bit fields (12) and two uints (8).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LOG_OCV_DETAIL_STRU
        {
            public uint batteryStandTime;        // 电池静置时间： 当前电池OCV事件触发经历的一分钟计数器s为单位:
            public ushort rawInnerSoc;            // SOC：OCV修正之前的SOC
            public ushort adjustSoc;             // OCV修正之后的SOC
            public ushort ocvAdjustState;
            public ushort aveSingleBatVol;       // 当前BMS统计的单体电池平均电压 (mV)
            public short aveTemperature;        // 当前BMS统计的单体平均温度(℃ * 100)
            public ushort crc16;                  // 自定义故障日志：采用CRC16对故障日志的数据内容进行一位反码的CRC16校验》
            public uint sysTime;
            public uint resetTimes;                // 自定义重启复位时序号：用于标识当前的日志内容是第几次BMS软件重启复位的操作激活导致
        }
        /// <summary>
        /// Packed size is 16 bytes, with resetReason first at offset 0 and sysTime at offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LOG_RESET_DETAIL_STRU
        {
            public uint resetReason;               // 重启复位原因：该次重启的原因
            public ushort crc16;                   // 自定义故障日志：采用CRC16对故障日志的数据内容进行一位反码的CRC16校验》
            public ushort resevered;               //预留字段
            public uint sysTime;                   //  自定义数据记录系统时间：以分钟为单位进行标识故障发生时的系统时间
            public uint resetTimes;                //  自定义重启复位时序号：用于标识当前的日志内容是第几次BMS软件重启复位的操作激活导致
        }
        /// <summary>
        /// Numbering starts at 1, so ON is 2 and a default (zero) value of this type matches
        /// neither named state.
        /// </summary>
        public enum LOW_SIDE_SWITCH_STATE:int      //低压控制开关的状态；
        {
            OFF = 1,
            ON,

        }

        /// <summary>
        /// Packed size is 8 bytes; moduleLowIdentifier starts at offset 3, an unaligned position
        /// that only Pack = 1 allows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct NEGOTIATE_VERSTION_INFO
        {
            public byte serialNumber;     //序列号
            public byte reserve;         //设备类型:  0x00: MCU1  0x01: MCU2  0x02:带滤波  0x03:主板， 0x04:从板  0x05： LECU
            public byte moduleHighIdentifier;  //模组高位标识
            public ushort moduleLowIdentifier;   //模组低位标识
            public byte singleModuleCount;       //模组数量：炉下级联各层单体的数量
            public byte moduleTempPoint;        // 模组采集点：取值范围： 0-最小检测点的数量  1~Max最大检测点的数量
            public byte lecuVersion;                //  Lecu采集板
        }



        /// <summary>
        /// Values run 0 to 7 in declaration order, so inserting a member renumbers every member
        /// after it.
        /// </summary>
        public enum OBJ_TYPE : int                  //类型：CFG_PARA配置参数、BALANCE_STATE均衡状态、RESRVE预留、SINGLE_SOC单体电池SOC、VOLTAGE电压、RESISTANCE单体电阻、TEMPERATURE温度、SLAVE_CFG从板模块温度点数
        {
            CFG_PARA = 0,
            BALANCE_STATE,	       //均衡状态	
            RESERVE,
            SINGLE_SOC,             //单体电池SOC
            VOLTAGE,
            RESISTANCE,
            TEMPERATURE,
            SLAVE_CFG,				//	从板模块温度点数	
        }
        /// <summary>
        /// Only the two bounds 4 and 27 are named; values between them have no member of their own.
        /// </summary>
        public enum VOL_MODIFY : int
        {
            VOLTAGE1_MODIFY = 4,
            VOLTAGE_MODIFY_BUT = 27

        }
        /// <summary>
        /// Packed size is 8 bytes: byte, ushort, byte, ushort, byte, byte, with
        /// PassiveBalanceMinTemp at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct PASSIVE_BALANCE_INFO
        {
            public byte frameNumber;      //单体编号：取值范围：0~Max
            public ushort PassiveBalanceMaxTemp;        //        被动均衡最高温度照 (℃ * 100)
            public byte PassiveBalanceMaxTemNum;         //被动均衡最高温度对应点位置
            public ushort PassiveBalanceMinTemp;        //被动均衡最低温度
            public byte PassiveBalanceMinTempNum;       //被动均衡最低温度对应点位置
            public byte reserve;
        }
        /// <summary>
        /// Values run 0 to 5 in declaration order, TYPE_SLAVE_SELF_INSPECTION being 5.
        /// </summary>
        public enum REGISTER_TYPE:int            //寄存器类别：控制寄存器、预留寄存器、主动均衡时间寄存器（升序）、主动均衡时间寄存器（降序）、均衡控制寄存器
        {
            TYPE_FUNCTION = 0,
            TYPE_RESERVE,
            TYPE_BALANCE_TIME,
            TYPE_BALANCE_S_TIME,
            TYPE_BALANCE_CONTROL,
            TYPE_SLAVE_SELF_INSPECTION
        }

        /// <summary>
        /// Packed size is 4 bytes, with crc at offset 2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct R_DEBUG_HEADER
        {
            public byte pack_length;//包长度
            public byte reserve;    //预留
            public ushort crc;      //crc校验
        }

        /// <summary>
        /// Without a StructLayout attribute and with array fields, a default instance holds null
        /// for MsgBuf and FlagBuf; the SizeConst values only guide marshaling and allocate nothing.
        /// </summary>
        public struct R_DEBUG_RECV   //解析后结构体
        {
            public uint MaxIndex;  //暂存索引
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 640, ArraySubType = UnmanagedType.U2)]
            public byte[][] MsgBuf;     //暂存队列
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 80, ArraySubType = UnmanagedType.U2)]
            public uint[] FlagBuf;      //标识队列 数据的存在标识
        }
        /// <summary>
        /// A default instance has data set to null; the array must be created before bytes are
        /// written into it.
        /// </summary>
        public struct R_TUNNEL_CANMSG  //带标识的CAN报文
        {
            public uint canId;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
            public byte[] data;         //数据报文
        }
        /// <summary>
        /// Packed size is 4 bytes, with CRC at offset 2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SEND_LAST_SAVE_INDEX_COMMAND
        {
            public byte dataLogo;           //数据标识   1,读取BMS维护数据（时间顺序读取）; 2,读取BMS维护数据（指定索引读取）ok
            public byte reserve;            //reserve
            public ushort CRC;              //CRC校验
        }
        /// <summary>
        /// Packed size is 5 bytes; readIndex sits at offset 1 and CRC at offset 3.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SEND_READ_COMMAND
        {
            public byte dataLogo;       //数据标识   1,读取BMS维护数据（时间顺序读取）; 2,读取BMS维护数据（指定索引读取） ok
            public ushort readIndex;        //BMS维护数据索引
            public ushort CRC;              //CRC校验
        }
        /// <summary>
        /// Packed size is 11 bytes: dataLogo at 0, startTime at 1, endTime at 5 and CRC at 9.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SEND_READ_OF_TIME_COMMAND
        {
            public byte dataLogo;       //数据标识   1,读取BMS维护数据（时间顺序读取）; 2,读取BMS维护数据（指定索引读取） ok
            public uint startTime;      //开始时间
            public uint endTime;        //结束时间
            public ushort CRC;              //CRC校验
        }
        /// <summary>
        /// Packed size is 8 bytes, nominalVoltage starting at offset 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct SOC_CALCULATE_PARAMETER_CONFIG
        {
            public byte serialNumber;    //序列号
            public ushort nominalVoltage;      //标称电压
            public ushort nominalCapacity;       //单体标称容量
            public ushort sumVolProtectValue;          //包总压保护值
            public byte reserve;   //预留字段
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct SOFTWARE_VERSION_CONFIG
        {
            public byte serialNumber;    //序列号
            public byte softwareProjectNum;     //软件项目名（主板：EC7500    从板：EC6303）
            public byte softwareMainVersion;        //软件主版本号
            public byte softwareSubVersion;        //软件次版本号
            public byte softwareCorrectVersion;         //软件修正版本号
            public byte passiveBalanceTemNum;        //被动均衡温度采集通道数
            public ushort reserve;          //预留字段
        }
        /// <summary>
        /// Each member's value is its position, so TYPE_SLAVE_ONE is 3, TYPE_SLAVE_TWO is 4,
        /// TYPE_SLAVE_FOUR is 5 and TYPE_SLAVE_SIX is 7.
        /// </summary>
        public enum SUB_TYPE                   //采集板子类型  TYPE_MianBoard主板（EC7500） ，  TYPE_SLAVE从板（EC6563）
        {
            TYPE_MianBoard = 0,
            TYPE_CurrentBoard,
            TYPE_HigVolBoard,
            TYPE_SLAVE_ONE,     //从板XX_EC6303，序列号从1开始累加 
            TYPE_SLAVE_TWO,
            TYPE_SLAVE_FOUR,
            TYPE_SLAVE_FIVE,
            TYPE_SLAVE_SIX

        }
        /// <summary>
        /// Packed size is 8 bytes: two ID bytes, then three ushort samples at offsets 2, 4 and 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TEMP_PLATE_RXINFO
        {
            public byte plateID;       //板子ID
            public byte frameNum;       //帧号
            public ushort sampleFirst;     //对应第一路温度点退化温度差（100）
            public ushort sampleSecond;        //对应第二路温度点退化温度差（100）
            public ushort sampleThird;         //对应第三路温度点退化温度差（100）
        }
        /// <summary>
        /// Packed size is 8 bytes; the three ushort values sit at offsets 1, 3 and 5.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TOTAL_DETAIL_INFO
        {
            public byte frameNumber;        //块号：0-表示电压，1-表示温度
            public ushort firstU16value;      //值1：表示电压值时，大小写为电压最大值；表示温度值时，大小为最大平均温度值
            public ushort secondU16value;       //值2：表示电压值时，大小写为电压最大值；表示温度值时，大小为最大平均温度值
            public ushort thirdU16value;        //值3：表示电压值时，大小写为电压最大值；表示温度值时，大小为最大平均温度值
            public byte reserve;        //预留
        }

        /// <summary>
        /// Marshals to 19 bytes: the 12-byte header followed by msgBuffer as 7 inline bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TRANFERS_MSG_STRU
        {
            public TRANSFER_HEADER_STRU header;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
            public byte[] msgBuffer;      //报文数据
        }
        /// <summary>
        /// Packed size is 12 bytes: four ushorts then cmdHwId at offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TRANSFER_HEADER_STRU
        {
            public ushort headId;         //报文头
            public ushort msgCrc;         //报文CRC
            public ushort msgType;
            public ushort msgLen;         //报文长度
            public uint cmdHwId;      //命令类型
        }

        /// <summary>
        /// Values run 0 to 3 in declaration order.
        /// </summary>
        public enum TRANSFER_MSG_TYPE : int
        {
            TRANSFER_EEPROM = 0,
            TRANSFER_BOOT,
            TRANSFER_FLASH,
            TRANSFER_BARCODE
        }

        /// <summary>
        /// A default instance has CorreFlag false and CorreMsg null, so the BitArray must be
        /// created before bits are set.
        /// </summary>
        public struct TTE_DATA
        {
            public bool CorreFlag;
            public BitArray CorreMsg;
        }
        /// <summary>
        /// Packed size is 8 bytes: byte, ushort, byte, ushort, byte, byte, with singleMinValue at
        /// offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct VOLTAGE_TEMP_SUMMARY_INFO
        {
            public byte frameNumber;        //帧号
            public ushort singleMaxValue;       //单体最大值
            public byte maxSingleValueNumber;       //最大单体数
            public ushort singleMinValue;       //单体最小值
            public byte minSingleValueNumber;        //最小单体数
            public byte reserve;       //预留
        }


    }
}
