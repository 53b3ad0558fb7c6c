/*
 * A plain value record naming a product label, its table row and its row span.
 */
namespace PCMaster.Common
{
    public struct TableLayoutRow
    {
        public string ProductName;
        public string LabelName;
        public int RowIndex;
        public int RowCount;
    }

}
