using PCMaster;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
		public static bool[] parallel_ONline_state = new bool[UpgradeProtrol.BoardMaxNumber];

		/// <summary>
		/// Fixed at 32 entries, not sized by BoardMaxNumber like the other per-board arrays.
		/// </summary>
		public static int[] parallelOnlineState = new int[32];

		public static int ParalleConnectedCount = 0;

		public static int LastIndex = 32;

		public static int ParalleOnlineMaxCount = 0;

		public static int ParalleSendSearchCount = 0;

		public static int[] parallelCanConnTimeOut = new int[UpgradeProtrol.BoardMaxNumber];
    }
}
