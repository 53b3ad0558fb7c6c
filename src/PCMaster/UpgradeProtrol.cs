using System;

namespace PCMaster
{
    // Protocol state shared by the serial/CAN/UDP/Bluetooth links and the pages: frame templates,
    // the decoded real-time data of every board (index board - 1) and the window that gets the posted messages.
    public static partial class UpgradeProtrol
    {
        public const int BoardMaxNumber = 32;

        // Request address = board number + 0x80; replies come from FrmMain.uart_resp_head + board.
        public const byte ModbusAddrOffset = 0x80;

        public const int BT_CONNECT = 1;
        public const int BT_DISCONNECT = 0;
        public const int UDP_CONNECT = 1;
        public const int UDP_DISCONNECT = 0;

        public enum CommunicationType
        {
            COMM_DISCONNECT = 0,
            COMM_CONNECT_SERIALPORT = 1,
            COMM_CONNECT_CAN = 2,
        }

        public enum Serial_port_type
        {
            UART_485 = 1,
            UART_232 = 2,
            SERIAL_PORT_232 = 3,
        }

        public enum SendRecvStatus
        {
            DATA_TRANSFER_SUCCESS = 0,
        }

        public enum WirteFileStatus
        {
            WRITE_FILE_SUCCESS = 0,
            WRITE_FILE_FAIL = 1,
        }

        // Messages posted to FrmMain for the upgrade acknowledges (handled by the "More" page).
        public enum uartIndicator
        {
            UPGRADE_SET_INFO_ACK = 0x0591,
            UPGRADE_JUMP_BOOT_ACK = 0x0594,
            UPGRADE_BIN_FILE_INFO_ACK = 0x05A1,
            UPGRADE_WRITE_FLASH_ACK = 0x05A4,
        }

        public static IntPtr m_hwnd;
        public static bool AuthResult;

        public static byte[] ModbusReadBaseAry = new byte[8] { 0, 0x03, 0, 0, 0, 0, 0, 0 };
        public static byte[] ModbusWriteBaseAry = new byte[8] { 0, 0x06, 0, 0, 0, 0, 0, 0 };
        public static byte[] ModbusWriteMultiBaseAry = new byte[256];
        public static byte[] ModbusUpgradeBaseAry = new byte[1100];

        public static byte PercentAddr;
        public static byte PC_StatisticsMaxNum = BoardMaxNumber;
        public static byte PC_StatisticsOnLineNum = BoardMaxNumber;

        public static int serial_port_type;
        public static int m_timeoutTime;
        public static int[] TimeOutStepCount = new int[8];

        public static string module_sn = "";
        public static string iccid = "";
        public static ushort signal_level;
        public static ushort net_conn_status;
        public static ushort location_status;
        public static ushort server_conn_status;

        public static byte BinSizeLevel;
        public static byte[] m_binFileStream = new byte[0];
        public static byte[] m_mcuSw = new byte[4];
        public static byte[] runtimeLogData = new byte[16];
        public static float[] errorVolt = new float[BoardMaxNumber];
        public static short[] errorTemp = new short[8];

        public struct S400Data { public float[] cell_volt; }
        public struct S401Data { public float[] cell_temp; }
        public struct S402Data { public float sum_volt, sys_curr, soc, soh, sys_backup_curr; public byte Life; }
        public struct S403Data { public ushort Power, TotalEng; public int MosTemp, BoardTemp, HeatTemp; public byte HeatCur; }
        public struct S404Data { public float max_cell_v, min_cell_v; public ushort max_cell_v_no, min_cell_v_no, diff_v; }
        public struct S405Data { public int max_t, min_t, limit_ntc_t; public ushort max_t_no, min_t_no, diff_t; }
        public struct S406Data { public ushort chg_mos_statues, dischg_mos_statues, pre_mos_statues, heat_mos_statues, fan_mos_statues, Command; }
        public struct S407Data { public byte BatSt, ChgDetect, LoadDetect, DoSt, DiSt; public float CPULoad; }
        public struct S408Data { public ushort bat_serial_num, ntc_num, CycleTime; public float RemainCap; }
        public struct S409Data { public byte ErrCode1, ErrCode2, ErrCode3, ErrCode4, ErrCode5, ErrCode6, ErrCode7, ErrCode8; }
        public struct S40AData { public byte BalSt; public int BalCur; public byte BalSt1To8, BalSt9To16, BalSt17To24, BalSt25To32, BalSt33To40, BalSt41To48; }
        public struct S40BData { public byte RemainChgTime, WakeupSource; }
        public struct S40CData { public byte Year, Month, Day, Hour, Minute, Second; public ushort RSoc; }
        public struct S40DData { public byte limit_state; public float limit_cur, pwm_duty, volt; }
        public struct S412Data { public byte BmsSystemStatus, OnlineNum; }
        public struct SAfeData { public float current, factor; public short ad; }
        public struct S1839Data
        {
            public int crc_sum;
            public string err_time, err_state, chg_mos_state, dischg_mos_state;
            public ushort err_id;
            public byte err_code;
            public float max_cell_v, min_cell_v, soc, soh, sum_volt, sys_curr;
            public byte max_cell_v_no, min_cell_v_no, max_t_no, min_t_no;
            public int max_t, min_t, mos_t, board_t;
            public ushort parameter_address;
            public uint parameter_value, parameter_result;
            public byte read_start, read_end, save_enable;
            public int read_timeout, checkSumCnt, row_cnt;
        }

        public static S400Data[] m_s400Data = new S400Data[BoardMaxNumber];
        public static S401Data[] m_s401Data = new S401Data[BoardMaxNumber];
        public static S402Data[] m_s402Data = new S402Data[BoardMaxNumber];
        public static S403Data[] m_s403Data = new S403Data[BoardMaxNumber];
        public static S404Data[] m_s404Data = new S404Data[BoardMaxNumber];
        public static S405Data[] m_s405Data = new S405Data[BoardMaxNumber];
        public static S406Data[] m_s406Data = new S406Data[BoardMaxNumber];
        public static S407Data[] m_s407Data = new S407Data[BoardMaxNumber];
        public static S408Data[] m_s408Data = new S408Data[BoardMaxNumber];
        public static S409Data[] m_s409Data = new S409Data[BoardMaxNumber];
        public static byte[][] m_s40EData = new byte[BoardMaxNumber][];
        public static S40AData m_s40AData;
        public static S40BData m_s40BData;
        public static S40CData m_s40CData;
        public static S40DData m_s40DData;
        public static S412Data m_s412Data;
        public static SAfeData m_sAfeData;
        public static S1839Data m_s1839Data;

        static UpgradeProtrol()
        {
            ModbusWriteMultiBaseAry[1] = 0x10;
            ModbusUpgradeBaseAry[1] = 0x10;
            ModbusUpgradeBaseAry[2] = 0x0F;
            for (int i = 0; i < BoardMaxNumber; i++)
            {
                m_s400Data[i].cell_volt = new float[48];
                m_s401Data[i].cell_temp = new float[48];
                m_s40EData[i] = new byte[32];
            }
        }
    }
}
