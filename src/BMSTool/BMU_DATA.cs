/*
 * Mutable state record for one BMU. Most readings are Variable<T> wrappers that can raise change
 * notifications, while counts, limits and version fields are plain values. The constructor sets a
 * starting state: fault flags are true, status words and alarm levels have every bit set, and the
 * two 60-entry passive balance arrays are pre-filled. Per-cell and most active balance arrays stay
 * null until a caller sizes them.
 */
using System;

namespace BMSTool
{
	public class BMU_DATA
	{
        /// <summary>
        /// Marker text that the constructor puts into balnc_disconnect.
        /// </summary>
        public const string    NO_RECV = "NO_RECV";

		/// <summary>
		/// Counts only; nothing in this class ties them to the lengths of Cell_Vol, Cell_Temp or
		/// the balance arrays.
		/// </summary>
		public int     CellNum;
		public int     TempNum;
		public int     BalaNum;
		public int     BalanTemNum;

        /// <summary>
        /// Every fault flag starts true, so a new object reports all of these conditions until a
        /// caller clears them.
        /// </summary>
        public bool    DisConnect  = true;
		public bool    DS18B20Hitch = true;
		public bool    DS18B20IdWrong = true;
		public bool    EepromHitch = true;
		public bool    SampleChip = true;
		public bool    NtcTempHitch = true;
		public bool    TempCorrespond = true;
		public bool    Balance_Hitch = true;

		/// <summary>
		/// Set to DateTime.Now.Ticks at construction, in 100-nanosecond units of local time.
		/// </summary>
		public long Update_Time;

		public int ActiveBalncCellNum;
		public int ActiveBalncTempNum;
		public int ActiveBalncModuleNum;

		/// <summary>
		/// Left null by the constructor; indexing them before allocation throws
		/// NullReferenceException.
		/// </summary>
		public Variable<ushort>[] Cell_Vol;
		public Variable<string>[] Cell_Temp;
		/// <summary>
		/// Allocated by the constructor with DATA_CONST_INFO.BMU_PARAM_NUMBER_MAX entries (50), all
		/// zero.
		/// </summary>
		public UInt16[] Param;

		public Variable<string> AnodeTemp = new Variable<string>();
		public Variable<string> CathodeTemp = new Variable<string>();
		public decimal PtcTemp;
		public Variable<string> ModuleTotalVol = new Variable<string>();
		public Variable<string> ModuleSocValue = new Variable<string>();
		public Variable<string> ModuleSohValue = new Variable<string>();
		public Variable<string> MaxSingleVoltage = new Variable<string>();
		public Variable<string> MaxSingleVolNum = new Variable<string>();
		public Variable<string> MinSingleVoltage = new Variable<string>();
		public Variable<string> MinSingleVolNum = new Variable<string>();
		public Variable<string> AverageVoltage = new Variable<string>();
		public Variable<string> ExtremeVoltage = new Variable<string>();


		public Variable<string> MaxSingleTemp = new Variable<string>();
		public Variable<string> MaxSingleTempNum = new Variable<string>();
		public Variable<string> MinSingleTemp = new Variable<string>();
		public Variable<string> MinSingleTempNum = new Variable<string>();
		public Variable<string> TempAverageValue = new Variable<string>();
		public Variable<string> VolAverageValue = new Variable<string>();
		public Variable<string> LecuInteriorTemp = new Variable<string>();//主板内部温度


		public Variable<ulong> ModuleState = new Variable<ulong>();
		public Variable<ulong> HitchInfo = new Variable<ulong>();
		public Variable<ulong> HitchByte3Info = new Variable<ulong>();
		public Variable<string> FirstLevelAlarm = new Variable<string>();
		public Variable<ulong> FourSecondsAlarm = new Variable<ulong>();
		public Variable<string> SecondLevelAlarm = new Variable<string>();
		public Variable<string> ThirdLevelAlarm = new Variable<string>();
		public byte BalanceModuleNum;
		public UInt32 BalanceModuleStatus;

		public UInt32 BalanceModuleSwitch;

		public Variable<string> CurrentValue = new Variable<string>();

		public decimal DischargeCurrentAH;
		public decimal PassiveBalanceMaxTem;
		public byte PassiveBalanceMaxTemNum;
		public decimal PassiveBalanceMinTem;
		public byte PassiveBalanceMinTemNum;
		public UInt32 ModuleIdentifier;
		public UInt32 ModuleSingleNum;
		public UInt32 ModuleTempNum;
		public UInt32 LecuVersion;
		
		public decimal StandardVol;
		public decimal StandardCapacity;
		public decimal SumVolProtectValue;
		public ushort ProtectedOverVol;
		public decimal ProtectedOverTemp;
		public ushort ProtectedOverDropCurrent;


		public int ConfigTypeMask; // 1:充电状态可选 0:均衡总开关

		public decimal ChargeStopCurrent;
		public ushort CurrentDelayTime;
		public decimal CurrentStepDownValue;

		public ushort VersionsoftwareIdentifier;
		public ushort VersionsoftwareMain;
		public ushort VersionsoftwareSub;
		public ushort VersionsoftwareCorrect;
		public ushort VersionHardwareObj;
		public ushort VersionHardwareSub;
		public ushort Protocol_Version ;
		
		public byte PassiveBalanceTemNum; // 模块被动均衡温度点个数

		public decimal RequireChargeCurrent;
		public decimal RequireChargeVoltage;

		/// <summary>
		/// Like PassiveBalanceTemp, these arrays are not created here and stay null until assigned.
		/// </summary>
		public Variable<ulong>[] BalanceSwitch;

		public Variable<ulong>[] BalanceHitch;

		/// <summary>
		/// Fixed at 60 entries each, independent of SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER, which
		/// is a mutable static.
		/// </summary>
		public passiveBalanceSwitch[] slavePassiveBalanceSwitch = new passiveBalanceSwitch[60];

		public passiveBalanceHitch[] slavePassiveBalanceState = new passiveBalanceHitch[60];

		public Variable<string>[] PassiveBalanceTemp;

		
		public Variable<string> CorrespondVoverTime = new Variable<string>();
		public Variable<string> CorrespondLoose = new Variable<string>();
		public Variable<string> CorrespondSimple = new Variable<string>();



		//方案2 GPIO主动均衡相关数据
		public Variable<ushort>[] activeBalnc_Vol; //主动均衡电压点
		public Variable<string>[] activeBalnc_Temp;//主动均衡温度点
		/// <summary>
		/// Sized to one element here rather than from ACTIVE_BALANCE_CUR_NUM; the constructor
		/// creates that element.
		/// </summary>
		public Variable<string>[] activeBalnc_Cur = new Variable<string>[1];//主动均衡电流
		
		/// <summary>
		/// balance_modules and balance_status, like activeBalnc_Vol and activeBalnc_Temp, stay null
		/// after construction.
		/// </summary>
		public BalanceSwitch[] balance_modules; //九个地址线的所有电芯主动均衡状态，八个一组
		public BalanceHitch[] balance_status; //主动均衡故障状态，八个电芯故障状态
		public Variable<string> balnc_disconnect = new Variable<string>();  //主动均衡断线状态
		

		public WorkPeriod work_period = new WorkPeriod(); 
        public WorkStage   work_stage = new WorkStage();
        public MatrixSwitch matrixSwitch = new MatrixSwitch();

        public byte FuctionCode;
		public byte FuctionValue;

		public UInt32 Ds18b20Num;
		public byte SelfInspection;

		public BMU_DATA()
		{
			Update_Time = DateTime.Now.Ticks;
			Param = new ushort[DATA_CONST_INFO.BMU_PARAM_NUMBER_MAX];
			balnc_disconnect.Value = NO_RECV;

			// Each slot gets its own new object with Data 0.
			for(uint j=0;j<slavePassiveBalanceSwitch.Length;j++)
			{
				slavePassiveBalanceSwitch[j] = new passiveBalanceSwitch();
				slavePassiveBalanceSwitch[j].Data = 0 ;
			}

			// State entries start at Data 0x01, not 0, unlike the switch entries.
			for(uint j=0;j<slavePassiveBalanceState.Length;j++)
			{
				slavePassiveBalanceState[j] = new passiveBalanceHitch();
				slavePassiveBalanceState[j].Data = 0x01 ;
			}

			// Runs once, since activeBalnc_Cur has a single slot.
			for (uint i=0;i< activeBalnc_Cur.Length;i++)
				activeBalnc_Cur[i] = new Variable<string>();

			// Starting raw words for the period, stage and matrix switch objects, kept until a
			// caller overwrites Data.
			work_period.Data = 0x03;
			work_stage.Data = 0x03;
			matrixSwitch.Data = 0xFFFF;

			// The alarm strings and the three 64-bit status words start with every bit set, not
			// with zero. The strings hold "65535", the decimal text of 0xFFFF, and the ulongs hold
			// 0xFFFFFFFFFFFFFFFF.
			FirstLevelAlarm.Value = "65535";
			SecondLevelAlarm.Value = "65535";
			ThirdLevelAlarm.Value = "65535";
			HitchByte3Info.Value = 0xFFFFFFFFFFFFFFFF;
			HitchInfo.Value = 0xFFFFFFFFFFFFFFFF;
			ModuleState.Value = 0xFFFFFFFFFFFFFFFF;
		}

	}
}
