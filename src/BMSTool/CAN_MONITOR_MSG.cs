/*
 * A CAN_MSG with a time string, a transmit direction flag and a success flag.
 */
namespace BMSTool
{
    public class CAN_MONITOR_MSG : CAN_MSG
    {
        public string time;
        public bool IsTx;
        public bool TxIsOK;
    }
}
