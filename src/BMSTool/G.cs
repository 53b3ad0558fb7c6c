/*
 * Holds process-wide settings and the register-address map, filled once by the static constructor.
 * Load_Config reads the customer and software names from Software.ini and builds the profile
 * folder from them. It then reads that profile's Config.ini and DB.ini. Each setting keeps its
 * field default when its key is missing or cannot be parsed. Cluster geometry is derived from the
 * loaded DB version, and register lookups go through GetDbValue.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BMSTool
{
    /// <summary>
    /// Global settings and the register map. The static constructor loads ConfigFile/Software.ini
    /// (Customer, Software), the profile's Config.ini (section [Software]) and its DB.ini, so
    /// everything is in place before Communication is built.
    /// </summary>
    public class G
    {
        /// <summary>
        /// Static fields are set in the order written, before the static constructor runs, so the
        /// paths below exist when Load_Config uses them.
        /// </summary>
        private static readonly G g = new G();
        public static G GetInstance { get { return g; } }

        public static string APP_DIR = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
        public static string CFG_DIR = APP_DIR + FILE_STRING.CFG_DIR + Path.DirectorySeparatorChar;
        private static string logDir = APP_DIR + FILE_STRING.LOG_DIR + Path.DirectorySeparatorChar;
        /// <summary>Log folder: the one chosen on the CUSTOMER page (TTE_LOG_PATH, Software.ini tb_TTELog_Path) when set, else LogFile beside the program.</summary>
        public static string LOG_DIR { get { return TTE_LOG_PATH != "" ? TTE_LOG_PATH.TrimEnd('\\', '/') + Path.DirectorySeparatorChar : logDir; } set { logDir = value; } }
        public static string CUSTOMER = "";
        public static string SOFTWARE = "";
        public static string SOFTWARE_DIR = "";
        public static string DB = "";
        public static string TTE_LOG_PATH = "";
        public static string MASTER_ID = "";
        public static bool HELP = false;

        public static int LANG_ID = 0;
        public static string[] LANG = new string[] { "Zh", "En" };
        /// <summary>Prefix of language-dependent ini keys: "" (Title) or "En" (EnTitle).</summary>
        public static string LANG_PRE = "";

        public static Dictionary<string, uint> db = new Dictionary<string, uint>();

        /// <summary>
        /// The cluster part of a register address is above the ADDR_MASK bits; Load_Config
        /// recomputes all three from ClusterLength.
        /// </summary>
        public static uint CLUSTER_LENGTH = 0x1000;
        public static uint CLUSTER_MASK = 0xF000;
        public static uint ADDR_MASK = 0xFFF;
        public static uint HIGHEST_BIT_MASK = 0x10000000;
        public enum DEVID : uint
        {
            BROADCAST = 0,
            PC = 1,
            MASTER = 2,
            SLAVE_2 = 3,
        }
        public static uint BCU_SELECTED_DEV_ID = 2;
        public const byte BROADCAST_DEVICE_ADDR = 0;

        public static uint CAN_ACC_CODE = 0;
        public static uint CAN_ACC_MASK = 0xFFFFFFFF;
        public static int CAN_TUNNEL = 0;
        public static string CAN_FRAME_FORMAT = "ext";
        public static int DEBUG_CAN_PORT = 0;
        /// <summary>Folder of the file-simulated CAN bus (can&lt;DEBUG_CAN_PORT&gt;.bin).</summary>
        public static string DEBUG_CAN_DIR = Path.GetTempPath();
        public static RUN_MODE_TYPE RUN_MODE = RUN_MODE_TYPE.NORMAL_TYPE;
        [Flags]
        public enum CONNECTION_STATUS : int
        {
            CAN_OPEN = 0x01,
            CAN_LINK = 0x02,
        }

        public static int TRY_MAX = 50;
        public static uint PACK_LENGTH = 192;
        /// <summary>
        /// Used as a count of 1 ms polls by the debug-reply and log-export waits.
        /// </summary>
        public static uint BOOT_TIMEOUT = 3000;
        public static uint COLLECT_DEVICE_ID_TIME = 1000;
        public static uint BOOT_SEND_INTERVAL = 1;
        public static uint CYCLE_QUERY_INTERVAL = 10;
        public static uint ONE_ORDER_QUERY_INTERVAL = 10;
        public static uint DEBUG_MODE = 1;
        public static ushort MAX_OPERATE_REGISTER_NUM = 100;
        public static uint BMU_TEMP_RESOLUTION = 10;

        public static bool SEND_QUERY_FLAG = true;
        public static bool SEND_QUERY_VISIBLE_FLAG = true;
        public static bool SEND_0x100 = true;
        public static bool BOOT_PAGE = false;
        public static bool LoadConfigValue = false;
        public static bool UDS_REPROGRAMING = false;
        public static bool UDS_STAY_IN_BOOT = false;
        public static bool UDS_DELAY_10S = false;
        public static int CAN_485_SHOW = 0;
        public static int MAIN_CONNECT_WARN = 0;
        public static int WARN_HIGH_LEVEL = 3;

        static G()
        {
            Load_Config();
        }

        /// <summary>Reads Software.ini, the profile's Config.ini and DB.ini (missing files keep the defaults).</summary>
        public static void Load_Config()
        {
            string swIni = CFG_DIR + FILE_STRING.SOFTWARE_INI;
            CUSTOMER = SAVE_LOAD.load_string(FILE_STRING.CUSTOMER, swIni);
            SOFTWARE = SAVE_LOAD.load_string(FILE_STRING.SOFTWARE, swIni);
            TTE_LOG_PATH = SAVE_LOAD.load_string("tb_TTELog_Path", swIni);
            // Must be built before Config.ini and DB.ini are read, because both live in this
            // profile folder.
            SOFTWARE_DIR = CFG_DIR + CUSTOMER + Path.DirectorySeparatorChar + SOFTWARE + Path.DirectorySeparatorChar;

            string cfg = SOFTWARE_DIR + FILE_STRING.CONFIG_INI;
            // Read before ClusterLength, whose default depends on it.
            DB = SAVE_LOAD.load_string("DbVersion", cfg);
            LANG_ID = Cfg("LangId", cfg, LANG_ID);
            // Example: LANG_ID 1 makes the prefix "En", so "Title" is read as "EnTitle".
            LANG_PRE = LANG_ID == 0 ? "" : LANG[LANG_ID];
            HELP = Cfg("Help", cfg, 0) == 1;
            // A DB version ending in "V36" defaults to 0x800 per cluster, any other to 0x1000.
            CLUSTER_LENGTH = Cfg("ClusterLength", cfg, DB.EndsWith("V36") ? 0x800u : 0x1000u);
            // Both masks assume a power-of-two length: 0x800 gives CLUSTER_MASK 0xF800 and
            // ADDR_MASK 0x7FF.
            CLUSTER_MASK = (0xFFFF & ~(CLUSTER_LENGTH - 1));
            ADDR_MASK = CLUSTER_LENGTH - 1;
            BCU_SELECTED_DEV_ID = Cfg("BcuDevId", cfg, BCU_SELECTED_DEV_ID);
            CAN_ACC_CODE = Cfg("CanAccCode", cfg, CAN_ACC_CODE);
            CAN_ACC_MASK = Cfg("CanAccMask", cfg, CAN_ACC_MASK);
            CAN_TUNNEL = Cfg("CanTunnel", cfg, CAN_TUNNEL);
            string s = SAVE_LOAD.load_string("CanFrameFormat", cfg);
            if (s != "") CAN_FRAME_FORMAT = s;
            DEBUG_CAN_PORT = Cfg("DebugCanPort", cfg, DEBUG_CAN_PORT);
            s = SAVE_LOAD.load_string("DebugCanDir", cfg);
            if (s != "") DEBUG_CAN_DIR = s.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            RUN_MODE = (RUN_MODE_TYPE)Cfg("RunMode", cfg, (int)RUN_MODE);
            TRY_MAX = Cfg("TryMax", cfg, TRY_MAX);
            PACK_LENGTH = Cfg("PackLength", cfg, PACK_LENGTH);
            BOOT_TIMEOUT = Cfg("BootTimeout", cfg, BOOT_TIMEOUT);
            COLLECT_DEVICE_ID_TIME = Cfg("CollectDeviceIdTime", cfg, COLLECT_DEVICE_ID_TIME);
            BOOT_SEND_INTERVAL = Cfg("BootSendInterval", cfg, BOOT_SEND_INTERVAL);
            CYCLE_QUERY_INTERVAL = Cfg("CycleQueryInterval", cfg, CYCLE_QUERY_INTERVAL);
            ONE_ORDER_QUERY_INTERVAL = Cfg("OneOrderQueryInterval", cfg, ONE_ORDER_QUERY_INTERVAL);
            DEBUG_MODE = Cfg("DebugMode", cfg, DEBUG_MODE);
            // The default goes in and the result comes out through uint, because only the uint
            // overload parses.
            MAX_OPERATE_REGISTER_NUM = (ushort)Cfg(MASTER_STRING.MAX_OPERATE_REGISTER_NUM, cfg, (uint)MAX_OPERATE_REGISTER_NUM);
            BMU_TEMP_RESOLUTION = Cfg(MASTER_STRING.BMU_TEMP_RESOLUTION, cfg, BMU_TEMP_RESOLUTION);
            SEND_QUERY_FLAG = Cfg("SendQuery", cfg, SEND_QUERY_FLAG ? 1 : 0) == 1;
            SEND_QUERY_VISIBLE_FLAG = Cfg("SendQueryVisible", cfg, SEND_QUERY_VISIBLE_FLAG ? 1 : 0) == 1;
            SEND_0x100 = Cfg("Send0x100", cfg, SEND_0x100 ? 1 : 0) == 1;
            BOOT_PAGE = Cfg("BootPage", cfg, BOOT_PAGE ? 1 : 0) == 1;
            CAN_485_SHOW = Cfg("Can485Show", cfg, CAN_485_SHOW);
            MAIN_CONNECT_WARN = Cfg("MainConnectWarn", cfg, MAIN_CONNECT_WARN);
            WARN_HIGH_LEVEL = Cfg("WarnHighLevel", cfg, WARN_HIGH_LEVEL);

            CAN_ID.ERROR_CODE_RX = Cfg(PARAM_STRING.CAN_ID_ERROR_CODE_RX, cfg, CAN_ID.ERROR_CODE_RX);
            CAN_ID.DRS_TXRX = Cfg(PARAM_STRING.CAN_ID_DRS_TXRX, cfg, CAN_ID.DRS_TXRX);
            CAN_ID.TTE_TXRX = Cfg(PARAM_STRING.CAN_ID_TTE_TXRX, cfg, CAN_ID.TTE_TXRX);
            CAN_ID.TUNNEL_TXRX_BROADCAST = Cfg(PARAM_STRING.CAN_ID_TUNNEL_TXRX_BROADCAST, cfg, CAN_ID.TUNNEL_TXRX_BROADCAST);
            // the debug CAN id AutoBoot and LevelBoot store in Software.ini, as hex text with or without 0x
            CAN_ID.TUNNEL_TXRX = Cfg(PARAM_STRING.CAN_ID_TUNNEL_TXRX, swIni, CAN_ID.TUNNEL_TXRX, 16);
            CAN_ID.UDS_TX_FUNCTIONAL = Cfg(PARAM_STRING.CAN_ID_UDS_TX_FUNCTIONAL, cfg, CAN_ID.UDS_TX_FUNCTIONAL);
            CAN_ID.UDS_TX_PHYSICAL = Cfg(PARAM_STRING.CAN_ID_UDS_TX_PHYSICAL, cfg, CAN_ID.UDS_TX_PHYSICAL);
            CAN_ID.UDS_RX = Cfg(PARAM_STRING.CAN_ID_UDS_RX, cfg, CAN_ID.UDS_RX);

            Load_DB_Info(SOFTWARE_DIR + FILE_STRING.DB_INI);
        }

        private static uint Cfg(string key, string file, uint def, int fromBase = 10)
        {
            string v = SAVE_LOAD.load_string(key, file);
            if (v == "") return def;
            try
            {
                // A "0x" prefix always means hex. Otherwise fromBase 16 reads plain hex and any
                // other base reads decimal. Text that fails to parse, such as negative numbers,
                // gives the default.
                return v.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt32(v.Substring(2), 16) : fromBase == 16 ? Convert.ToUInt32(v, 16) : uint.Parse(v);
            }
            catch { return def; }
        }

        private static int Cfg(string key, string file, int def)
        {
            // Negative defaults survive the round trip through uint, because the cast back
            // restores the same bits.
            return (int)Cfg(key, file, (uint)def);
        }

        /// <summary>Reads DB.ini lines "Key=Value" (decimal or 0x-hex) into db; section lines and ';' comments are skipped.</summary>
        public static void Load_DB_Info(string path)
        {
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                // The split is limited to 2 parts, so a value may itself contain '='; "[Section]"
                // lines have no '=' and are skipped.
                string[] kv = line.Split(new char[] { '=' }, 2);
                if (kv.Length != 2 || line.TrimStart().StartsWith(";")) continue;
                // Text after ';' on a value line is dropped, so "Addr=0x100 ; note" stores 0x100.
                string v = kv[1].Split(';')[0].Trim();
                try
                {
                    // For duplicate keys the later line wins; values that do not parse are skipped
                    // without error.
                    db[kv[0].Trim()] = v.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt32(v.Substring(2), 16) : uint.Parse(v);
                }
                catch { }
            }
        }

        /// <summary>Register address of key; 0xFFFFFFFF when DB.ini lacks it, so range tests fail.</summary>
        public static uint GetDbValue(string key)
        {
            uint v;
            return db.TryGetValue(key, out v) ? v : 0xFFFFFFFF;
        }
    }
}
