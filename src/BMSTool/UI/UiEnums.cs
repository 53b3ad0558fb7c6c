using System.Runtime.InteropServices;

namespace BMSTool.UI
{
    // Names the pages use for Communication.ConnectionStatus: bit 0 = port open, bit 1 = data arriving.
    public static class CanCommStatus
    {
        public const int OnLine = 0x01;
    }

    public enum ConnectionTypeEnum : uint
    {
        CAN_CONNECTED = 0x01,
        RS485_CONNECTED = 0x02,
    }

    public enum State_Fault : ushort
    {
        Uart_Connet_OK = 0x01,
        Uart_Connet_OK_Real = 0x02,
    }

    /// <summary>Index into LevelBoot's BootNames (Auto* names; the Se* name is 4 further on).</summary>
    public enum BOOT_NAME : int
    {
        MASTER = 0,
        MAIN = 1,
        IBU = 2,
        SLAVE = 3,
        BALANCE = 8,
        DRS = 9,
        TEMPBOARD = 10,
    }

    /// <summary>Rows of DataApi.Bcu_vitalData read by the isolation test (order of the BCU vital-parameter file).</summary>
    public enum BCU_VITAL_SAMPLE : int
    {
        INSU_POS_R = 0,
        INSU_NEG_R = 1,
        POWER_CALI_TTE_POSITIVE = 2,
        POWER_CALI_TTE_NEGATIVE = 3,
        POWER_CALI_RESULT = 4,
    }

    public enum BOBOARD_TEST_STATUS : int
    {
        Testing = 0,
        PASS = 1,
        Error = 2,
    }

    /// <summary>Device id the CAN debug-forward channel addresses (main board node 2).</summary>
    public enum DebugTo : uint
    {
        SE = 2,
    }

    /// <summary>Module byte 0 of the fixture frames on 0x7FD.</summary>
    public enum TTE_CONNECT_FUNC : byte
    {
        GPIO = 0x1A,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTE_ANALOG_SAMPLE_FLAG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ANALOG_SAMPLE;
    }
}
