namespace BMSTool
{
    /// <summary>BMU message class: (ID &amp; 0xF00) &gt;&gt; 8.</summary>
    public enum CAN_MSG_FROM_SERVER : uint
    {
        BMU_COMM_TEST_RX = 1,
        BMU_TO_TOTAL_GENERAL_INFO_RX = 2,
        BMU_TO_TOTAL_DETAIL_INFO_RX = 3,
        BMU_SYSTEM_CONFIG_RX = 4,
        BMU_CHARGING_CURRENT_RX = 5,
    }

    /// <summary>Byte 0 of the 0x2NN summary frames.</summary>
    public enum KD_BMM_ONE : uint
    {
        SOC_VOL = 1,
        VOL_GENERAL,
        TEMP_GENERAL,
        AVERAGE_INFO,
        WARN_INFO,
        BALANCE_STATUS,
        BALANCE_SWITCH,
        CURRENT_INFO,
        PASSIVEBALANCE_INFO,
    }

    /// <summary>Byte 0 of the 0x4NN config frames.</summary>
    public enum KD_BMM_THREE : uint
    {
        CONFIG_VERSIONINFO = 1,
        CONFIG_SOC,
        CONFIG_CHARGING_STRATEGY,
        CONFIG_CHARGING_PARA,
        CONFIG_VERSIONINFOMATION,
    }

    /// <summary>Byte 0 of the 0x5NN charge frames.</summary>
    public enum KD_BMM_FIVE : uint
    {
        CHARGING_INFORMATION = 1,
    }

    /// <summary>TTE diagnosis mode (byte 0 of 0x7FD frames); values as Communication.TTE_MODULE.</summary>
    public enum TTE_Diag_Mode : byte
    {
        UNIVERSAL = 0x01,
        TEMPPLATE = 0x02,
        CURRENT = 0x04,
        NOMAL_FUNCTION_TEST = 0x05,
        FAN_POWER = 0x06,
        SINGLECECK = 0x07,
        ENVIRTEMP_AND_WATERTEMP = 0x08,
        FULL_FUNC = 0x0B,
        CORRESPOND = 0x0D,
        RELAY_MOS = 0x0F,
        Analog_Signal = 0x10,
        OBC_CHARGER = 0x11,
        HighVolSide = 0x16,
        HighLowVolSide = 0x17,
        Contactor = 0x18,
        GPIO_VALUE = 0x1A,
    }

    public enum TTE_Func_Universal : byte
    {
        GET_RELAY_STATUS = 0x01,
    }

    /// <summary>Byte 0 of the diagnosis frames on CAN_ID.DIAGNOSISSTANDARDTXID.</summary>
    public enum PARAMETER : byte
    {
        DIGNOSIS_ISOLATION = 0x0B,
        DIGNOSIS_CHARGE = 0x0E,
    }

    public class SUBTYPE
    {
        public const uint FUCTION_SUBTYPE = 1;
    }

    /// <summary>CAN-RBUS command field (bits 16..18 of the ID).</summary>
    public class FRAME_TYPE
    {
        public const uint WRITE_TYPE = 1;
        public const uint READ_TYPE = 3;
        public const uint BROADCAST_TYPE = 5;
    }

    /// <summary>TRANSFER_HEADER.msgType; same values as Communication.TRANSFER_MSG_TYPE.</summary>
    public enum TRANSFER_TYPE : ushort
    {
        TO_BOOT = 1,
        TO_FLASH_DATA = 2,
    }

    public class BMS_VAR_BMU
    {
        public enum BOX_CONFIG : ushort
        {
            BALANCE_FAILURE_MASK = 0x0F,
            BALANCE_WORK_MASK = 0x0F,
        }
    }

    public enum PassiveBalanceStatus : byte
    {
        正常 = 0,
        临时禁止工作 = 1,
    }
}
