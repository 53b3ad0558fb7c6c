/*
 * Static per-board state shared by every FrmParallel instance: arrays sized by
 * UpgradeProtrol.BoardMaxNumber, plus counters that SetParallelState and RefreshLblValue update.
 * LastIndex starts at BoardMaxNumber and every other counter starts at 0.
 */
using PCMaster;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
		public static bool[] parallel_ONline_state = new bool[UpgradeProtrol.BoardMaxNumber];

		public static int[] parallelOnlineState = new int[UpgradeProtrol.BoardMaxNumber];

		public static int ParalleConnectedCount = 0;

		public static int LastIndex = UpgradeProtrol.BoardMaxNumber;

		public static int ParalleOnlineMaxCount = 0;

		public static int ParalleSendSearchCount = 0;

		public static int[] parallelCanConnTimeOut = new int[UpgradeProtrol.BoardMaxNumber];
    }
}
