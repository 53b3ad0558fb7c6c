/*
 * One logged UART frame with its time text, direction, success flag and payload.
 */
namespace BMSTool
{
	public class UART_MONITOR_MSG
	{
		public  string time;
		public bool IsTx;
		public bool TxIsOK;
		public int DataLen;
		public byte[] ByteData;
		public ulong Data;

	}
}
