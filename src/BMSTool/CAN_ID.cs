using System;

namespace BMSTool
{
    /// <summary>
    /// CAN identifiers. Several are static and not const, so they can be reassigned while the tool
    /// runs, and every user then sees the new value.
    /// </summary>
    public class CAN_ID
    {
        public const UInt32 KD_TX_GET_DATA = 0x100;//bms接收请求报文报文  
        public const UInt32 KD_TX_RELAY = 0x101;//bms正负极继电器控制
        public const UInt32 KD_RX_REGISTER = 0x110;//BMS寄存器回应
        public const UInt32 KD_TX_REGISTER = 0x111;//BMS寄存器设置报文
        /// <summary>
        /// Any ID from 0x300 to 0x3FF inclusive is treated as BMU data.
        /// </summary>
        public const UInt32 KD_RX_BMU_DETAIL_MIN = 0x300;//BMU数据开始 
        public const UInt32 KD_RX_BMU_DETAIL_MAX = 0x3ff ;//BMU数据结束
        public static UInt32 ERROR_CODE_RX = 0x7F2; //LECU故障码
        public static UInt32 DRS_TXRX = 0x7FB;//数据记录仪的发送与接收
        public static UInt32 TTE_TXRX = 0x7FD;//左右电回路监测报文
        public static UInt32 TUNNEL_TXRX_BROADCAST = 0x7FE;//所有模块隧道报文
        public static UInt32 TUNNEL_TXRX = 0X7FF;//BMS和BMU隧道报文，PC监测，UDS 诊断
        /// <summary>
        /// This has the same value as TUNNEL_TXRX, but stays fixed even if TUNNEL_TXRX is changed.
        /// </summary>
        public const UInt32 TUNNEL_TXRX_NORMAL = 0x7FF;
         
        //TBOX ID
        public const UInt32 LECU_CONFIG_ID = 0X1;
        /// <summary>
        /// This has the same value as DORREDEX_TX_CONTROL_BALANCE, so dispatch on ID alone cannot
        /// tell them apart.
        /// </summary>
        public const UInt32 TP_CONFIG_ID = 0x720;

        //lecu 和 主板升级
        public static UInt32 TUNNEL_TXRX_BALANCE = 0x7FA;
        public static UInt32 TUNNEL_TXRX_TEMP = 0x7F7;

        //temp_plate
        public const UInt32 TX_SLAVE_LOW_SIDE_SWITCH_CTRL = 0x144;
        public const UInt32 TEMP_PLATE_RESPON = 0x7F4;
        public const UInt32 TEMP_PLATE_HEART = 0x7EA;
        public const UInt32 TEMPPLATE_REPLY_RX_ID = TEMP_PLATE_RESPON;
        public const UInt32 TEMPPLATE_CONFIG_TX_ID = TP_CONFIG_ID;
        public const UInt32 DIAGNOSISSTANDARDTXID = 0x7FD;

        //通用UDS
        public static UInt32 UDS_TX_FUNCTIONAL = 0X7DF;
        public static UInt32 UDS_TX_PHYSICAL   = 0X7E1;
        public static UInt32 UDS_RX = 0X7A7;

        //GPIO主动均衡配置报文
        public const UInt32 DORREDEX_TX_SET_BALANCE = 0x700;  //GPIO配置报文，可设置一个均衡组里的所有电芯
        /// <summary>
        /// This receive range 0x710..0x73F takes in 0x720, 0x730 and 0x731..0x735 below.
        /// </summary>
        public const UInt32 DORREDEX_RX_MIN = 0x710;          //GPIO通讯报文最小值
        public const UInt32 DORREDEX_RX_MAX = 0x73F;          //GPIO通讯报文最大值
        public const UInt32 DORREDEX_TX_CONTROL_BALANCE = 0x720; //单个电芯的主动均衡配置
        public const UInt32 DORREDEX_RX_CONTROL_RESPONSE = 0X721; //单个电芯主动均衡配置响应
        public const UInt32 DORREDEX_TX_CONTROL_INFO = 0x730; //平衡仪整体均衡控制
        public const UInt32 DORREDEX_RX_BALANCE = 0X731; //上传被动均衡状态
        public const UInt32 DORREDEX_RX_DISCONNECTION = 0X732; //上传CSC的采样线断线状态
        public const UInt32 DORREDEX_RX_BOX = 0X733; //上传CSC采集状态
        public const UInt32 DORREDEX_RX_THRESHOLD = 0x734; //预警阈值报文（未定义）
        public const UInt32 DORREDEX_RX_SUMMARY = 0x735; //CSC信息汇总报文

        //分布式场景SLAVE ID
        public const UInt32 DISTRIBUTE_SLAVE_ID = 0x7FC;
    }
}
