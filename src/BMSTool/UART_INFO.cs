/*
 * UART baud rate indices, from 0 for 115200 down to 4 for 9600, in falling speed order.
 */
namespace BMSTool
{
    public class UART_INFO
    {

        public const int BAUDRATE_INDEX_115200 = 0;
        public const int BAUDRATE_INDEX_57600  = 1;
        public const int BAUDRATE_INDEX_38400  = 2;
        public const int BAUDRATE_INDEX_19200  = 3;
        public const int BAUDRATE_INDEX_9600  = 4;

    }
}
