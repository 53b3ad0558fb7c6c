/*
 * Holds one byte array, matrixSwitch, which stays null until a caller assigns it.
 */
namespace BMSTool
{
    public class ACTIVE_BALANCE_INFO
    {
        public byte[] matrixSwitch;
    }
}
