/*
 * Named constants for CAN frame flags, baud rate selections and payload lengths.
 */
namespace BMSTool
{
    public class CAN_INFO
    {
        /// <summary>
        /// Flag values: remote and extended are 1, data and standard are 0.
        /// </summary>
        public const byte IS_REMOTE = 1;
        public const byte IS_DATA = 0;
        public const byte IS_EXT = 1;
        public const byte IS_STD = 0;

        /// <summary>
        /// Baud rate indices run from 0 for 1000K to 9 for 5K, in falling speed order.
        /// </summary>
        public const int CAN_BAUDRATE_1000K = 0;
        public const int CAN_BAUDRATE_800K = 1;
        public const int CAN_BAUDRATE_500K = 2;
        public const int CAN_BAUDRATE_250K = 3;
        public const int CAN_BAUDRATE_125K = 4;
        public const int CAN_BAUDRATE_100K = 5;
        public const int CAN_BAUDRATE_50K  = 6;
        public const int CAN_BAUDRATE_20K  = 7;
        public const int CAN_BAUDRATE_10K  = 8;
        public const int CAN_BAUDRATE_5K   = 9;

        public const byte NORMAL_DATA_LENGTH = 8;
        public const byte TUNNEL_DATA_LENGTH = 4;

    }
}
