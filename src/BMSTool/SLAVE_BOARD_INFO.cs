/*
 * Per-board counts of cells, temperatures, balance points and balance temperatures, stored as
 * short.
 */
namespace BMSTool
{
    public class SLAVE_BOARD_INFO
    {
        public short cellNumber;
        public short tempNumber;
        public short balanceNum;
        public short balancetemp;
    }
}
