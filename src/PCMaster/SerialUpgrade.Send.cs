/*
 * Drives the sending side of a state machine held in fields shared with the rest of SerialUpgrade,
 * and closes its serial port. Each call to ProcessSendMsg first does receive-timeout bookkeeping
 * based on m_RealSearchStep. It then returns early while m_UpgradeStep is anything but
 * UPGRADE_STEP_NULL; otherwise it sends a search or read command for the listed request steps,
 * unless m_bSettingAll is set. The timeout part therefore runs on every call, even during an
 * upgrade, while command sending is limited to the no-upgrade case. ClosePort closes m_serialPort,
 * a System.IO.Ports SerialPort, when one exists, and then always calls ResetParagram.
 */
using System.IO.Ports;

namespace PCMaster
{    
    /// <summary>
    /// UART通信相关
    /// </summary>
    public partial class SerialUpgrade
    {        
        /// <summary>
        /// 具体发送报文的执行步骤
        /// </summary>
        public void ProcessSendMsg(CanDrvInterface canInterface, int CommStus)
        {
            // The first switch sorts the current step into two groups: the acknowledgement steps
            // listed below, for which the timeout check runs, and every other step, for which the
            // receive-timeout counter is zeroed. Case order has no effect; only membership in the
            // list matters.
            switch (m_RealSearchStep)
            {
                // The CAN ID search acknowledgement shares the same timeout path as the Modbus RTU
                // read and write acknowledgements. No separate CAN-specific timeout is handled in
                // this method.
                case E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400_ACK:
                // The read acknowledgements follow one another as register blocks: 0x00to0x7E,
                // 0x80to0xFE, 0x100to0x177, 0x178to0x1DF, 0x1E0to0x1FF and then 0x200to0x250.
                // Their request counterparts appear in the second switch.
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF_ACK:                
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x3000_ACK:
                // The write acknowledgements are listed one per register rather than as ranges.
                // When a new acknowledgement step is added to E_REAL_SEARCH_STEP, it must also be
                // added here. Otherwise the default branch zeroes m_RealDataRecvTimeOutCnt on
                // every call while that step is current, and RecvRealDataTimeOutCheck never runs
                // for it.
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x3000_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0xF000_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF000_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF0_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF1_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF2_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF6_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF7_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFD_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFF_ACK:
                // The run of single-register write acknowledgements from 0x100 through 0x1FF is
                // contiguous in this list. Each one still needs its own case label because C#
                // switch labels take exact constants, not ranges.
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x101_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x102_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x103_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x104_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x105_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x106_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x107_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x108_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x109_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x110_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x111_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x112_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x113_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x114_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x115_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x116_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x117_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x118_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x119_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x120_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x121_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x122_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x123_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x124_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x125_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x126_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x127_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x128_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x129_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x131_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x132_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x133_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x134_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x135_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x136_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x137_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x138_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x139_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x140_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x141_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x142_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x143_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x144_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x145_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x146_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x147_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x148_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x149_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x150_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x151_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x152_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x153_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x154_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x155_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x156_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x157_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x158_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x159_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x160_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x161_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x162_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x163_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x164_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x165_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x166_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x167_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x168_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x169_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x170_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x171_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x172_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x173_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x174_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x175_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x176_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x177_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x178_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x179_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x180_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x181_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x182_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x183_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x184_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x185_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x186_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x187_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x188_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x189_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x190_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x191_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x192_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x193_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x194_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x195_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x196_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x197_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x198_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x199_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19D_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19E_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19F_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A0_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A1_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A2_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A3_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A4_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A5_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A6_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A7_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A8_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1A9_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AA_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AB_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AC_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AD_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AF_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B0_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B1_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B2_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B3_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B4_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B5_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B6_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B7_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B8_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1B9_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1BA_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1BB_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1BC_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1BD_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1BE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1BF_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C0_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C1_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C2_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C3_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C4_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C5_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C6_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C7_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C8_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C9_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CA_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CB_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CC_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CD_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CF_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D0_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D1_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D2_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D3_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D4_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D5_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D6_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D7_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D8_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D9_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DA_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DB_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DC_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DD_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DF_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E0_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E1_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E2_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E3_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E4_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E5_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E6_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E7_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E8_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E9_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1EA_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1EB_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1EC_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1ED_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1EE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1EF_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F0_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F1_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F2_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F3_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F4_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F5_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F6_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F7_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F8_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F9_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FA_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FB_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FC_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FD_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FE_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FF_ACK:
                // Past 0x1FF, the written registers listed here are not contiguous: 0x203, 0x220
                // and then 0x226 through 0x22C. Any register outside this set has no timeout
                // handling in this switch.
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x203_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x220_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x226_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x227_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x228_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x229_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22A_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22B_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22C_ACK:
                // Read and write acknowledgements for the same register, such as 0x22C and 0x251,
                // are separate steps, and both are listed. A step that waits on a read reply and a
                // step that waits on a write reply are therefore treated alike here.
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251to0x2C3_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380to0x385_ACK:
                    // On this path m_RealDataRecvTimeOutCnt is not touched by this method.
                    // Whatever RecvRealDataTimeOutCheck accumulates therefore carries over from
                    // call to call for as long as the step stays among the listed acknowledgement
                    // steps.
                    RecvRealDataTimeOutCheck();
                    break;
                default:
                    // Leaving the listed acknowledgement steps zeroes the counter, so the next
                    // wait starts from a clean count. For example, if the step becomes
                    // MODBUS_RTU_READ_0x80to0xFE, which is not listed above, the counter is set to
                    // 0 on that call. Any later acknowledgement wait then does not inherit calls
                    // counted during an earlier one.
                    m_RealDataRecvTimeOutCnt = 0;
                    break;
            }

            // This guard sits after the timeout switch on purpose: the acknowledgement timeout is
            // checked and the counter is reset even while an upgrade is running. Moving the return
            // above the first switch would freeze the counter during upgrades and skip the timeout
            // check entirely.
            if (m_UpgradeStep != E_UPGRADE_STEP.UPGRADE_STEP_NULL)
            {
                // While an upgrade step is active, no search or read command is sent from here,
                // whatever m_RealSearchStep holds.
                return;
            }

            // Only the seven request steps listed below cause a send. Every other value falls
            // through the switch and sends nothing from this method, including all acknowledgement
            // steps, the 0x3000 and 0xF000 steps and all write steps.
            switch (m_RealSearchStep)
            {
                // The CAN ID search and the six consecutive Modbus register-block reads share one
                // send path. canInterface and CommStus are passed through to SendSearchCmd
                // unchanged, and SendSearchCmd decides from the current state what to send.
                case E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF:
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF:                
                // This block is the last read request handled in this switch. Its acknowledgement
                // counterpart, MODBUS_RTU_READ_0x200to0x250_ACK, is listed in the timeout switch
                // above.
                case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250:
                    // When m_bSettingAll is true, the send is skipped. This method does not change
                    // m_RealSearchStep itself, so each call made while the flag stays set leaves
                    // the step where it is. The send is attempted on the first call after the flag
                    // clears, provided no upgrade step is active.
                    if (!m_bSettingAll) SendSearchCmd(canInterface, CommStus);
                    break;
            }
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public void ClosePort()
        {
            // ClosePort may be called when no port object was ever assigned. The null check
            // prevents a NullReferenceException in that case, and the state reset below still
            // runs.
            if (m_serialPort != null)
            {
                // SerialPort.Close releases the underlying port handle. This method does not set
                // m_serialPort to null, so the same object reference remains in the field after
                // the call.
                m_serialPort.Close();
            }

            // ResetParagram is called outside the null check. Closing therefore resets the shared
            // state whether or not a port existed, and the reset comes after the port is closed.
            ResetParagram();
        }
    }
}
