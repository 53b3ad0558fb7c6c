/*
 * Data holder for one BCU snapshot. The count fields give how many cells, temperatures, balance
 * points, summary parameters and warnings there are, and the matching arrays are left null for
 * callers to size and fill.
 */
namespace BMSTool
{
    public class BCU_DATA
    {
        public int CellNum;
        public int TempNum;
        public int BalaNum;
        public int BalanTemNum;
        public int SummaryParaNum;
        public int WarnNum;

        public Variable<ushort>[] Cell_Vol;
        public Variable<string>[] Cell_Temp;
        public Variable<string> AnodeTemp;
        public Variable<string> CathodeTemp;
        public Variable<string>[] PassiveBalanceTemp; //  被动均衡温度
        public Variable<string> BatteryCapacity; //  电池容量


        //summary
        public Parameter[] summaryPara;
        public passiveBalanceSwitch[] passiveBalncSwitchStatus;
        public passiveBalanceHitch[] passiveBalncHitchStatus;
        public Parameter[] warn;

		public Variable<string> warnRankLevel1 = new Variable<string>();
		public Variable<string> warnRankLevel2 = new Variable<string>();
		public Variable<string> warnRankLevel3 = new Variable<string>();

		/// <summary>
		/// Only the single-value fields are created here. Every array, including Cell_Vol and warn,
		/// stays null until assigned.
		/// </summary>
		public BCU_DATA()
        {
            CathodeTemp = new Variable<string>();
            AnodeTemp = new Variable<string>();
            BatteryCapacity = new Variable<string>();
			warnRankLevel1 = new Variable<string>();
			warnRankLevel2 = new Variable<string>();
			warnRankLevel3 = new Variable<string>();

		}
    }
}
