/*
 * Declares the building blocks of a stepwise test procedure and the identifiers of the tool's
 * pages. The delegates let step functions be stored and called in turn. Each step reports progress
 * as a WORKING_FLOW value, optionally with a result string and loop count in WORKING_FLOW_RET.
 * TTE_PROCEDURE_FLOW pairs the current step result with an array of procedure entries. UI_PAGES
 * holds the string keys of pages; several keys differ from their member names, so matching must
 * use the constant's value.
 */
using System.Runtime.InteropServices;
using System.Windows;

namespace BMSTool
{
    namespace UI
    {
        #region 测试流程
        public delegate string TTE_Compare_Procedure_Func();
        public delegate WORKING_FLOW TTE_Flag_Procedure_Func();
        public delegate uint TTE_Post_Procedure_Func();
        /// <summary>
        /// The loop counter is passed by reference, so a step can advance or reset the caller's
        /// count, and the caller sees the new value after the call returns.
        /// </summary>
        public delegate WORKING_FLOW_RET TTE_Procedure_Func(ref int loopCount);
        public delegate void TTE_Void_Procedure_Func();

        public enum WORKING_FLOW : int
        {
            WORK_START = 0,
            WORK_SETTING = 1,
            WORK_COMPARING = 2,
            WORK_WAITING = 3,
            WORK_FAIL = 4,
            WORK_PASS = 5,
            WORK_CALIBRATION = 6,
            WORK_CALIBRATION_AF_WAITTING = 7,
            WORK_CALIBRATION_WAITTING = 8,
            WORK_CALIBRATION_COMPARING = 9,
            /// <summary>
            /// FAULT (10) and WORK_FAIL (4) are separate values, so a comparison against one does
            /// not match the other.
            /// </summary>
            FAULT = 10,
            WORK_GPIO_LV = 11,
            WORK_TXT = 12,
        }

        /// <summary>
        /// WORK_START is 0, so a default instance starts with that flag, a null ResultString and
        /// LoopNum 0.
        /// </summary>
        public struct WORKING_FLOW_RET
        {
            public WORKING_FLOW Flag;
            public string ResultString;
            public int LoopNum;
        }

        public struct TTE_PROCEDURE_FLOW
        {
            public WORKING_FLOW_RET TteProcessStep;
            /// <summary>
            /// Null in a default instance; copies of this struct share the same array.
            /// </summary>
            public TTE_Procedure_STRU[] TteProcedureArray;
        }

        public struct TTE_PROCESS_STRUCT
        {
            public bool TteFinishedFlag;
            public string TestItem;
            public int TestItemNum;
        }

        public struct TTE_MOS_MODE_FLAG
        {
            /// <summary>
            /// Neither flag struct fixes an array length, so the size is set wherever the array is
            /// assigned, and struct copies share it.
            /// </summary>
            public bool[] MOS_FLAG;
        }

        public struct TTE_RELAY_MODE_FLAG
        {
            public bool[] RELAY_MODE;
        }

        /// <summary>
        /// When marshaled, OUTPUT_FLAG must hold exactly 3 elements; an array of another length
        /// makes the marshaler throw ArgumentException.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TTE_THREE_PUTOUT_FLAG
        {
            /// <summary>
            /// ArraySubType U1 treats each of the three elements as one byte, three bytes in total,
            /// matching the managed byte array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
            public byte[] OUTPUT_FLAG;
        }
        #endregion

        #region 页面名称
        public struct UI_PAGES
        {
            /// <summary>
            /// These are const fields, so their values are compiled into every caller, and callers
            /// in other assemblies must be rebuilt after a change.
            /// </summary>
            public const string MASTER_INFO_SHOW = "MASTER_INFO_SHOW";
            public const string MASTER_PARAM_READWRITE = "MASTER_PARAM_READWRITE";
            public const string MASTER_PARAM_READ = "MASTER_PARAM_READ";
            public const string SLAVE_PARAM_READ = "SLAVE_PARAM_READ";
            public const string MASTER_PASSIVE_BALANCE = "MASTER_PASSIVE_BALANCE";
            public const string MASTER_ERROR_CODE = "MASTER_ERROR_CODE";
            public const string MASTER_SLAVE_INFO_CONFIG = "MASTER_SLAVE_INFO_CONFIG";
            public const string EXPORT_LOG = "EXPORT_LOG";
            public const string SLAVE_MAIN_INFO_MANIFEST = "SLAVE_MAIN_INFO_MANIFEST";
            public const string SLAVE_CONFIG_PROPERTY_PARAM = "SLAVE_CONFIG_PROPERTY_PARAM";
            public const string SLAVE_CALIBRATION_PAGE = "SLAVE_CALIBRATION_PAGE";
            public const string SLAVE_THRESHOLD_SETTING = "SLAVE_THRESHOLD_SETTING";
            public const string SLAVE_PASSIVE_BALANCE_INFO = "SLAVE_PASSIVE_BALANCE_INFO";
            public const string SLAVE_ACTIVE_BALANCE_INFO = "SLAVE_ACTIVE_BALANCE_INFO";
            public const string TTE_SLAVE = "TTE_SLAVE";
            public const string TTE_SLAVE_PARAM = "TTE_SLAVE_PARAM";
            public const string CAN_MONITOR = "CAN_MONITOR";
            public const string UART_MONITOR = "UART_MONITOR";
            public const string SUPER_ADMIN = "SUPER_ADMIN";
            /// <summary>
            /// The value differs from the name here, as it also does for DRS ("SD_PARSER"),
            /// UDS_SESSION ("SESSION_INFO") and UDS_REPROGRAM ("REPROGRAM_INFO").
            /// </summary>
            public const string CUSTOMER_ADMIN = "CUSTOMER";
            public const string DRS = "SD_PARSER";
            public const string AUTO_BOOT = "AUTO_BOOT";
            public const string SE_BOOT = "SE_BOOT";
            public const string LEVEL_BOOT = "LEVEL_BOOT";
            public const string CLIENT_LEVEL_BOOT = "CLIENT_LEVEL_BOOT";
            public const string BALANCE_V15_INFO_SHOW = "BALANCE_V15_INFO_SHOW";
            public const string BALANCE_V15_PARAM_READWRITE = "BALANCE_V15_PARAM_READWRITE";
            public const string BALANCE_V15_PARAM_DB = "BALANCE_V15_PARAM_DB";
            public const string TEMP_PLATA_INFO_SHOW = "TEMP_PLATA_INFO_SHOW";
            public const string CAR_SLAVE_BALANCE = "CAR_SLAVE_BALANCE";
            public const string TTE_CAR_SLAVE_BALANCE_TOPOLOGY = "TTE_CAR_SLAVE_BALANCE_TOPOLOGY";
            public const string TTE_CAR_SLAVE_BALANCE_TOPOLOGY_CONFIG = "TTE_CAR_SLAVE_BALANCE_TOPOLOGY_CONFIG";
            public const string TTE_SE_SLAVE = "TTE_SE_SLAVE";
            public const string TTE_CAR_MAIN = "TTE_CAR_MAIN";
            public const string TTE_CAR_MAIN_1_5 = "TTE_CAR_MAIN_1_5";
            public const string TTE_DRS = "TTE_DRS";
            public const string SE_SLAVE = "SE_SLAVE";
            public const string TTE_SE_CURRENT = "TTE_SE_CURRENT";
            public const string TTE_SE_HMU = "TTE_SE_HMU";
            public const string TTE_SE_MAIN = "TTE_SE_MAIN";
            public const string TTE_SE_MAIN_V1_6 = "TTE_SE_MAIN_V1_6";
            public const string TTE_CONFIG = "TTE_CONFIG";
            public const string RUN_TEST = "RUN_TEST";
            public const string UDS_SESSION = "SESSION_INFO";
            public const string UDS_REPROGRAM = "REPROGRAM_INFO";
            public const string BACK_UP_POWER_2_MAIN = "BACK_UP_POWER_2_MAIN";
            public const string BACK_UP_POWER_2_BALANCE = "BACK_UP_POWER_2_BALANCE";
            public const string BACK_UP_POWER_2_READ = "BACK_UP_POWER_2_READ";
            public const string BACK_UP_POWER_2_READWRITE = "BACK_UP_POWER_2_READWRITE";
            public const string BACK_UP_POWER_2_THRESHOLD = "BACK_UP_POWER_2_THRESHOLD";
            public const string BACK_UP_POWER_2_EXPORT_LOG = "BACK_UP_POWER_2_EXPORT_LOG";
        }
        #endregion
     }
}
