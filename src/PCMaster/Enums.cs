// Shared enums and constant holders of PCMaster (link types, upgrade steps, alarm coding, register addresses).
namespace PCMaster
{
    // Firmware upgrade handshake, in protocol order (SerialUpgrade compares with '<').
    public enum E_UPGRADE_STEP
    {
        UPGRADE_STEP_NULL = 0,
        IDLE = 0,
        BIN_INQUIRE_UPGRADE_CMD,
        BIN_INQUIRE_UPGRADE_CMD_ACK,
        BIN_INQUIRE_UPGRADE_SET_CMD,
        BIN_INQUIRE_UPGRADE_SET_CMD_ACK,
        BIN_REQUEST_UPGRADE_CMD,
        BIN_REQUEST_UPGRADE_CMD_ACK,
        BIN_SEND_FILE_CMD,
        BIN_SEND_FILE_CMD_ACK,
        BIN_UPGRADE_FINISH_CMD,
        BIN_UPGRADE_FINISH_CMD_ACK,
    }

    // Threshold coding of the protection parameters: one byte = level * 16 + type.
    public enum eAlarmLevel : byte
    {
        Lv1 = 1,
        Lv2 = 2,
        Lv3 = 3,
    }

    public enum eAlarmType : byte
    {
        ProtectValue = 1,
        ProtectDelay = 2,
        ReleaseValue = 3,
    }

    // Compared with and passed to FrmMain's int link states, so plain int constants.
    public static class E_COMM_TYPE
    {
        public const int COMM_UNKNOW = 0;
        public const int COMM_SERIAL = 1;
        public const int COMM_CAN = 2;
        public const int COMM_BT = 1;
        public const int COMM_UDP = 1;
    }

    // Same numbers as UpgradeProtrol.CommunicationType / FrmMain.CommStus.
    public enum E_COMM_PORT
    {
        RTU = 1,
        CAN = 2,
    }

    public enum E_CAN_COMM_STU
    {
        MODBUS_CONNECT = 1,
        CAN_CONNECT = 2,
    }

    public static class CConstValue
    {
        public enum E_PLAT_TYPE
        {
            RS485_PLAT = 1,
            CAN_PLAT = 2,
        }
    }

    public enum E_MB_REG_ADDR
    {
        MODBUS_BASE_REASL_SEARCH_LCD = 0x100,
        MODBUS_BASE_CELL_NUM_11 = 0x102,
        MODBUS_BASE_CELL_NUM = 0x103,
        MODBUS_BASE_TMP_NUM = 0x106,
    }

    public static class Constant
    {
        public const byte CAN_MSG_0_LENGTH = 0;
        public const byte CAN_MSG_1_LENGTH = 1;
        public const byte CAN_MSG_4_LENGTH = 4;
        public const byte CAN_MSG_8_LENGTH = 8;
    }

    // Signal part (bits 16..23) of the board-setup CAN ids; the base id holds board and PC address.
    public enum BMS_TO_LAN_SIGNAL_INFO : uint
    {
        ID_PCMASTER_TO_BMS_WRITE_BOARDNUM = 0x00000,
        ID_PCMASTER_TO_BMS_READ_BOARDNUM = 0x10000,
        ID_PCMASTER_TO_BMS_WRITE_SAMPLING_VOLTAGE_CHANNEL_0X04 = 0x20000,
        ID_PCMASTER_TO_BMS_READ_SAMPLING_VOLTAGE_CHANNEL_0X04 = 0x30000,
        ID_PCMASTER_TO_BMS_WRITE_SAMPLING_TEMPERATURE_CHANNEL_0X04 = 0x40000,
        ID_PCMASTER_TO_BMS_READ_SAMPLING_TEMPERATURE_CHANNEL_0X04 = 0x50000,
        ID_PCMASTER_TO_BMS_WRITE_BOARDNUM_11 = 0x00000,
        ID_PCMASTER_TO_BMS_READ_BOARDNUM_11 = 0x10000,
        ID_PCMASTER_TO_BMS_WRITE_SAMPLING_VOLTAGE_CHANNEL_0X04_11 = 0x20000,
        ID_PCMASTER_TO_BMS_READ_SAMPLING_VOLTAGE_CHANNEL_0X04_11 = 0x30000,
        ID_PCMASTER_TO_BMS_WRITE_SAMPLING_TEMPERATURE_CHANNEL_0X04_11 = 0x40000,
        ID_PCMASTER_TO_BMS_READ_SAMPLING_TEMPERATURE_CHANNEL_0X04_11 = 0x50000,
    }

    // Bluetooth module commands that the BMS may send to the PC (FrmMain.CommandFromBms).
    public enum BleCommand : byte
    {
        DisConnectBt = 1,
    }

    // Queued Modbus requests; structs because callers fill fields of never-newed values and re-enqueue them.
    public struct ParaSet0x06
    {
        public ushort RegAddr;
        public ushort u16Val;
        public E_REAL_SEARCH_STEP step;
    }

    public struct ParaSet0x10
    {
        public ushort RegAddr;
        public byte[] data;
        public ushort len;
        public E_REAL_SEARCH_STEP step;
    }

    public struct ParaGet0x03
    {
        public ushort RegAddr;
        public ushort len;
        public E_REAL_SEARCH_STEP step;
    }

    // Quick-set values shared by the parameter and production pages.
    public static class Main_Product_PublicValue
    {
        public static int M_P_Value_updataflag;
        public static int M_P_Value_pcbType;
        public static int M_P_Value_bmsType;
        public static int M_P_Value_batType;
        public static int M_P_Value_batNum;
        public static int M_P_Value_ratedCurrent;
    }
}

namespace PCMaster.Common
{
    public static class DataDictionary
    {
        public enum commState
        {
            Offline = 0,
            Online = 1,
            Online_alltime = 2,
        }
    }
}
