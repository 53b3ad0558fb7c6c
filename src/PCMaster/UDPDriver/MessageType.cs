/*
 * Integer-backed message categories, with a separate kind for connection errors.
 */
namespace PCMaster.UDPDriver
{

    public enum MessageType : int
    {
        Info = 0,
        Warning = 1,
        Error = 2,
        Debug = 3,
        ConnError = 4
    }
}
