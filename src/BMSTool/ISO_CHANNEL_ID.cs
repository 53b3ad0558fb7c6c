/*
 * Holds a pair of byte channel IDs, pChannelId and nChannelId.
 */
namespace BMSTool
{
    public class ISO_CHANNEL_ID
    {
        public byte pChannelId;
        public byte nChannelId;
    }
}
