/*
 * Temperature and current scale factors and offsets; they are static readonly, so not inlined like
 * const.
 */
namespace BMSTool
{
    public class FACTOR_OFFSET
    {

        public static readonly decimal TEMP_FACTOR = 10.0M;
        public static readonly decimal TEMP_OFFSET = 40.0M;

        public static readonly decimal CURRENT_FACTOR = 20.0M;
        public static readonly decimal CURRENT_OFFSET = 1600.0M;

    }
}
