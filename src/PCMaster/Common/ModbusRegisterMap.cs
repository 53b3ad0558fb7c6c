/*
 * Defines ushort Modbus register numbers named for battery cells, temperatures, status and error
 * words, protection limits, version and identity strings, and network and display settings. The
 * constants fall into blocks. Each block after the first opens with a MODBUS_OFFSET_* constant or
 * MODBUS_0x22C, whose decimal value equals its hex suffix (0x178 = 376, 0x1E0 = 480). Within a
 * block the members restart at 0, so the same number names unrelated registers in different
 * blocks: MODBUS_CEL_VOLT_01, MODBUS_MODULE_SN, MODBUS_BOARD_NO and MODBUS_SOC0 are all 0. A
 * member therefore identifies a register only together with the base it follows. The class holds
 * no state and no methods.
 */
namespace PCMaster.Common
{
    /// <summary>
    /// Every member is a C# const, so its value is copied into each calling assembly at compile
    /// time; changing a number here needs every project that uses it to be rebuilt.
    /// </summary>
    public static class ModbusRegisterMap
    {

        /// <summary>
        /// The first block has no base constant and starts at 0. Cell voltages take one slot per
        /// cell number, so voltage n sits at n − 1: 01 → 0 and 48 → 47.
        /// </summary>
        public const ushort MODBUS_CEL_VOLT_01 = 0;
	public const ushort MODBUS_CEL_VOLT_02 = 1;
	public const ushort MODBUS_CEL_VOLT_03 = 2;
	public const ushort MODBUS_CEL_VOLT_04 = 3;
	public const ushort MODBUS_CEL_VOLT_05 = 4;
	public const ushort MODBUS_CEL_VOLT_06 = 5;
	public const ushort MODBUS_CEL_VOLT_07 = 6;
	public const ushort MODBUS_CEL_VOLT_08 = 7;
	public const ushort MODBUS_CEL_VOLT_09 = 8;
	public const ushort MODBUS_CEL_VOLT_10 = 9;
	public const ushort MODBUS_CEL_VOLT_11 = 10;
	public const ushort MODBUS_CEL_VOLT_12 = 11;
	public const ushort MODBUS_CEL_VOLT_13 = 12;
	public const ushort MODBUS_CEL_VOLT_14 = 13;
	public const ushort MODBUS_CEL_VOLT_15 = 14;
	public const ushort MODBUS_CEL_VOLT_16 = 15;
	public const ushort MODBUS_CEL_VOLT_17 = 16;
	public const ushort MODBUS_CEL_VOLT_18 = 17;
	public const ushort MODBUS_CEL_VOLT_19 = 18;
	public const ushort MODBUS_CEL_VOLT_20 = 19;
	public const ushort MODBUS_CEL_VOLT_21 = 20;
	public const ushort MODBUS_CEL_VOLT_22 = 21;
	public const ushort MODBUS_CEL_VOLT_23 = 22;
	public const ushort MODBUS_CEL_VOLT_24 = 23;
	public const ushort MODBUS_CEL_VOLT_25 = 24;
	public const ushort MODBUS_CEL_VOLT_26 = 25;
	public const ushort MODBUS_CEL_VOLT_27 = 26;
	public const ushort MODBUS_CEL_VOLT_28 = 27;
	public const ushort MODBUS_CEL_VOLT_29 = 28;
	public const ushort MODBUS_CEL_VOLT_30 = 29;
	public const ushort MODBUS_CEL_VOLT_31 = 30;
	public const ushort MODBUS_CEL_VOLT_32 = 31;
	public const ushort MODBUS_CEL_VOLT_33 = 32;
	public const ushort MODBUS_CEL_VOLT_34 = 33;
	public const ushort MODBUS_CEL_VOLT_35 = 34;
	public const ushort MODBUS_CEL_VOLT_36 = 35;
	public const ushort MODBUS_CEL_VOLT_37 = 36;
	public const ushort MODBUS_CEL_VOLT_38 = 37;
	public const ushort MODBUS_CEL_VOLT_39 = 38;
	public const ushort MODBUS_CEL_VOLT_40 = 39;
	public const ushort MODBUS_CEL_VOLT_41 = 40;
	public const ushort MODBUS_CEL_VOLT_42 = 41;
	public const ushort MODBUS_CEL_VOLT_43 = 42;
	public const ushort MODBUS_CEL_VOLT_44 = 43;
	public const ushort MODBUS_CEL_VOLT_45 = 44;
	public const ushort MODBUS_CEL_VOLT_46 = 45;
	public const ushort MODBUS_CEL_VOLT_47 = 46;
	public const ushort MODBUS_CEL_VOLT_48 = 47;
	/// <summary>
	/// The eight temperature slots follow the voltages directly, so temperature n sits at 47 + n:
	/// 01 → 48 and 08 → 55.
	/// </summary>
	public const ushort MODBUS_CEL_TEMP_01 = 48;
	public const ushort MODBUS_CEL_TEMP_02 = 49;
	public const ushort MODBUS_CEL_TEMP_03 = 50;
	public const ushort MODBUS_CEL_TEMP_04 = 51;
	public const ushort MODBUS_CEL_TEMP_05 = 52;
	public const ushort MODBUS_CEL_TEMP_06 = 53;
	public const ushort MODBUS_CEL_TEMP_07 = 54;
	public const ushort MODBUS_CEL_TEMP_08 = 55;
	public const ushort MODBUS_SUM_VOLT = 56;
	public const ushort MODBUS_SYS_CURR = 57;
	public const ushort MODBUS_SOC = 58;
	public const ushort MODBUS_LIFE = 59;
	public const ushort MODBUS_BAT_SERIAL_NUM = 60;
	public const ushort MODBUS_NTC_NUM = 61;
	/// <summary>
	/// Each extreme value has its _NO register at the next index, and a DIFF register closes each
	/// group. Cell voltage uses 62–66 and temperature uses 67–71.
	/// </summary>
	public const ushort MODBUS_MAX_CELL_V = 62;
	public const ushort MODBUS_MAX_CELL_V_NO = 63;
	public const ushort MODBUS_MIN_CELL_V = 64;
	public const ushort MODBUS_MIN_CELL_V_NO = 65;
	public const ushort MODBUS_DIFF_V = 66;
	public const ushort MODBUS_MAX_T = 67;
	public const ushort MODBUS_MAX_T_NO = 68;
	public const ushort MODBUS_MIN_T = 69;
	public const ushort MODBUS_MIN_T_NO = 70;
	public const ushort MODBUS_DIFF_T = 71;
	public const ushort MODBUS_BAT_ST = 72;
	public const ushort MODBUS_CHG_DETECT = 73;
	public const ushort MODBUS_LOAD_DETECT = 74;
	public const ushort MODBUS_REMAIN_CAP = 75;
	public const ushort MODBUS_CYCLE_TIME = 76;
	public const ushort MODBUS_BAL_ST = 77;
	public const ushort MODBUS_BAL_CUR = 78;
	/// <summary>
	/// The names split balance positions into cell ranges 1–16, 17–32 and 33–48. Each range has 16
	/// cells, which is the width of one ushort register. The three ranges together cover the 48
	/// voltage slots (3 × 16 = 48).
	/// </summary>
	public const ushort MODBUS_BAL_POS_1To16 = 79;
	public const ushort MODBUS_BAL_POS_17To32 = 80;
	public const ushort MODBUS_BAL_POS_33To48 = 81;
	public const ushort MODBUS_CHG_MOS = 82;
	public const ushort MODBUS_DISCHG_MOS = 83;
	public const ushort MODBUS_PRE_MOS = 84;
	public const ushort MODBUS_HEAT_MOS = 85;
	public const ushort MODBUS_FAN_MOS = 86;
	public const ushort MODBUS_AVG_V = 87;
	public const ushort MODBUS_POWER = 88;
	public const ushort MODBUS_ENERGY = 89;
	public const ushort MODBUS_MOS_TEMP = 90;
	public const ushort MODBUS_BOARD_TEMP = 91;
	public const ushort MODBUS_HEAT_TEMP = 92;
	public const ushort MODBUS_HEAT_CUR = 93;
	public const ushort MODBUS_REMAIN_MILE = 94;
	public const ushort MODBUS_LIMIT_ST = 95;
	public const ushort MODBUS_LIMIT_CUR	= 96	;
	/// <summary>
	/// The clock takes three consecutive registers, 97–99. The 0x100 block has its own SET_RTC1–3
	/// at relative 35–37.
	/// </summary>
	public const ushort MODBUS_RTC1 = 97;
	public const ushort MODBUS_RTC2 = 98;
	public const ushort MODBUS_RTC3 = 99;
	public const ushort MODBUS_CHG_FULL_TIME = 100;
	public const ushort MODBUS_DI_DO = 101;
	public const ushort MODBUS_ERROR_01 = 102;
	public const ushort MODBUS_ERROR_02 = 103;
	public const ushort MODBUS_ERROR_03 = 104;
	public const ushort MODBUS_ERROR_04 = 105;
	public const ushort MODBUS_BACKUP_CUR = 106;
	public const ushort MODBUS_WAKEUP_SOURCE = 107;
	public const ushort MODBUS_RSOC_6C = 108;
	/// <summary>
	/// The NEW_ERROR names pair two numbers per register, from 1_2 at 109 through 13_14 at 115. The
	/// series resumes in the 0x80 block at relative 46.
	/// </summary>
	public const ushort MODBUS_NEW_ERROR1_2 = 109;
	public const ushort MODBUS_NEW_ERROR3_4 = 110;
	public const ushort MODBUS_NEW_ERROR5_6 = 111;
	public const ushort MODBUS_NEW_ERROR7_8 = 112;
	public const ushort MODBUS_NEW_ERROR9_10 = 113;
	public const ushort MODBUS_NEW_ERROR11_12	= 114	;
	public const ushort MODBUS_NEW_ERROR13_14 = 115;
	/// <summary>
	/// The AFE readings occupy four consecutive slots, 116–119, and the PWM pair follows at
	/// 120–121.
	/// </summary>
	public const ushort MODBUS_AFE_CURRENT = 116;
	public const ushort MODBUS_AFE_FACTOR = 117;
	public const ushort MODBUS_AFE_OFFSET = 118;
	public const ushort MODBUS_AFE_AD = 119;
	public const ushort MODBUS_PWM_DUTY = 120;
	public const ushort MODBUS_PWM_VOLT = 121;
	/// <summary>
	/// No constant here names 122, 123, 125 or 127. The highest named slot below the next base
	/// (128) is 126.
	/// </summary>
	public const ushort MODBUS_LIMIT_NTC_TEMP = 124;
	public const ushort MODBUS_SERIAL_PORT_TYPE = 126;                        // 串口连接方式


	/// <summary>
	/// This is the base of the second block, and its members count from 0. Read as an offset from
	/// this base, MODBUS_ICCID would sit at 128 + 16 = 144.
	/// </summary>
	public const ushort MODBUS_OFFSET_0x80 = 128;

	/// <summary>
	/// The starts 0 and 16 are 16 apart, and ICCID is followed by SIGNAL_LEVEL at 32. This leaves
	/// up to 16 registers each for the module serial and the ICCID before the next named slot.
	/// </summary>
	public const ushort MODBUS_MODULE_SN = 0;
	public const ushort MODBUS_ICCID = 16;
	public const ushort MODBUS_SIGNAL_LEVEL = 32;
	public const ushort MODBUS_NET_CONN_STATUS = 33;
	public const ushort MODBUS_LOCATION_STATUS = 34;
	public const ushort MODBUS_SERVER_CONN_STATUS = 35;
	public const ushort MODBUS_SYSTEM_STATUS = 36;
	public const ushort MODBUS_ONLINE_NUM = 37;
	/// <summary>
	/// This continues the NEW_ERROR pair series from the first block. Relative 38–45 carry no name
	/// in this block.
	/// </summary>
	public const ushort MODBUS_NEW_ERROR14_15 = 46;
	public const ushort MODBUS_NEW_ERROR16_17 = 47;
	public const ushort MODBUS_NEW_ERROR18_19 = 48;
	public const ushort MODBUS_NEW_ERROR20_21 = 49;
	public const ushort MODBUS_CPU_LOAD = 50;
	public const ushort MODBUS_DISCONNECT_BLUETOOTH = 51;


	/// <summary>
	/// This is the base of the block of settings and protection limits. Its last member,
	/// MODBUS_SC_CONFIG at 119, would sit at 256 + 119 = 375, one below the next base of 376, so
	/// this block uses all 120 slots between the two bases.
	/// </summary>
	public const ushort MODBUS_OFFSET_0x100 = 256;

	public const ushort MODBUS_BOARD_NO = 0;
	public const ushort MODBUS_BAT_SERIAL = 1;
	public const ushort MODBUS_BMU_NUM = 2;
	/// <summary>
	/// There are three BMU cell counts followed by three BMU temperature counts. BMU k's cell count
	/// is at 2 + k and its temperature count at 5 + k (BMU2 → 4 and 7).
	/// </summary>
	public const ushort MODBUS_BMU1_CELL_NUM = 3;
	public const ushort MODBUS_BMU2_CELL_NUM = 4;
	public const ushort MODBUS_BMU3_CELL_NUM = 5;
	public const ushort MODBUS_BMU1_TEMP_NUM = 6;
	public const ushort MODBUS_BMU2_TEMP_NUM = 7;
	public const ushort MODBUS_BMU3_TEMP_NUM = 8;
	/// <summary>
	/// Each amp-hour quantity takes two consecutive slots with HIGH at the lower index: 9/10,
	/// 11/12, 13/14 and 15/16. Reading or writing only one of the two touches only that half of the
	/// value.
	/// </summary>
	public const ushort MODBUS_RATED_AH_HIGH = 9;
	public const ushort MODBUS_RATED_AH_LOW = 10;
	public const ushort MODBUS_ACTUAL_AH_HIGH = 11;
	public const ushort MODBUS_ACTUAL_AH_LOW = 12;
	public const ushort MODBUS_CHG_TOTAL_AH_HIGH = 13;
	public const ushort MODBUS_CHG_TOTAL_AH_LOW = 14;
	public const ushort MODBUS_DISCHG_TOTAL_AH_HIGH = 15;
	public const ushort MODBUS_DISCHG_TOTAL_AH_LOW = 16;
	public const ushort MODBUS_HEAT_ON_TEMP = 17;
	public const ushort MODBUS_HEAT_OFF_TEMP = 18;
	public const ushort MODBUS_BAT_TYPE = 19;
	public const ushort MODBUS_RATED_CELL_V = 20;
	public const ushort MODBUS_SLEEP_TIME = 21;
	public const ushort MODBUS_SET_SOC = 22;
	public const ushort MODBUS_SET_SOH = 23;
	public const ushort MODBUS_CAP_FADING = 24;
	public const ushort MODBUS_BAL_SWITCH = 25;
	public const ushort MODBUS_BAL_OPEN_VOLT = 26;
	public const ushort MODBUS_BAL_OPEN_DIFFV = 27;
	public const ushort MODBUS_BAL_CURRENT = 28;
	public const ushort MODBUS_LIMIT_CURRENT = 29;
	public const ushort MODBUS_SAMP_RES = 30;
	public const ushort MODBUS_WAVE_CURRENT = 31;
	public const ushort MODBUS_KEY_LOGIC = 32;
	public const ushort MODBUS_CONTROL_CMOS = 33;
	public const ushort MODBUS_CONTROL_DMOS = 34;
	public const ushort MODBUS_SET_RTC1 = 35;
	public const ushort MODBUS_SET_RTC2 = 36;
	public const ushort MODBUS_SET_RTC3 = 37;
	public const ushort MODBUS_PARAMETER_PASSWARD1 = 38;
	public const ushort MODBUS_PARAMETER_PASSWARD2 = 39;
	public const ushort MODBUS_PARAMETER_PASSWARD3 = 40;
	public const ushort MODBUS_BAT_MAKE_DATE_01 = 41;
	public const ushort MODBUS_BAT_MAKE_DATE_02 = 42;
	public const ushort MODBUS_INVERTER_COMM_TYPE = 43;
	public const ushort MODBUS_INVERTER_COMM_PROTOCOL = 44;
	public const ushort MODBUS_UART_BAUDRATE = 45;
	public const ushort MODBUS_FORCE_START_SWITCH = 46;
	public const ushort MODBUS_HEAT_SWITCH = 47;
	/// <summary>
	/// From 48 the limits repeat a four-slot pattern: ONE, TWO, TWO_RESTORE, TWO_TIME. For a group
	/// starting at b, the TIME slot is b + 3 (OVER_SUMV: 56 → 59, LESS_SUMV: 60 → 63).
	/// </summary>
	public const ushort MODBUS_OVER_VOLT_ONE = 48;
	public const ushort MODBUS_OVER_VOLT_TWO = 49;
	public const ushort MODBUS_OVER_VOLT_TWO_RESTORE = 50;
	public const ushort MODBUS_OVER_VOLT_TWO_TIME = 51;
	public const ushort MODBUS_LESS_VOLT_ONE = 52;
	public const ushort MODBUS_LESS_VOLT_TWO = 53;
	public const ushort MODBUS_LESS_VOLT_TWO_RESTORE = 54;
	public const ushort MODBUS_LESS_VOLT_TWO_TIME = 55;
	public const ushort MODBUS_OVER_SUMV_ONE = 56;
	public const ushort MODBUS_OVER_SUMV_TWO = 57;
	public const ushort MODBUS_OVER_SUMV_TWO_RESTORE = 58;
	public const ushort MODBUS_OVER_SUMV_TWO_TIME = 59;
	public const ushort MODBUS_LESS_SUMV_ONE = 60;
	public const ushort MODBUS_LESS_SUMV_TWO = 61;
	public const ushort MODBUS_LESS_SUMV_TWO_RESTORE = 62;
	public const ushort MODBUS_LESS_SUMV_TWO_TIME = 63;
	/// <summary>
	/// The charge and discharge current groups take five slots each: a THREE level with its own
	/// TIME, and no RESTORE. OVER_CHGCUR spans 64–68 and OVER_DISCHGCUR spans 69–73. This shifts
	/// the temperature groups to start at 74 instead of 72.
	/// </summary>
	public const ushort MODBUS_OVER_CHGCUR_ONE = 64;
	public const ushort MODBUS_OVER_CHGCUR_TWO = 65;
	public const ushort MODBUS_OVER_CHGCUR_TWO_TIME = 66;
	public const ushort MODBUS_OVER_CHGCUR_THREE = 67;
	public const ushort MODBUS_OVER_CHGCUR_THREE_TIME = 68;
	public const ushort MODBUS_OVER_DISCHGCUR_ONE = 69;
	public const ushort MODBUS_OVER_DISCHGCUR_TWO = 70;
	public const ushort MODBUS_OVER_DISCHGCUR_TWO_TIME = 71;
	public const ushort MODBUS_OVER_DISCHGCUR_THREE = 72;
	public const ushort MODBUS_OVER_DISCHGCUR_THREE_TIME = 73;
	public const ushort MODBUS_OVER_CHGT_ONE = 74;
	public const ushort MODBUS_OVER_CHGT_TWO = 75;
	public const ushort MODBUS_OVER_CHGT_TWO_RESTORE = 76;
	public const ushort MODBUS_OVER_CHGT_TWO_TIME = 77;
	public const ushort MODBUS_LESS_CHGT_ONE = 78;
	public const ushort MODBUS_LESS_CHGT_TWO = 79;
	public const ushort MODBUS_LESS_CHGT_TWO_RESTORE = 80;
	public const ushort MODBUS_LESS_CHGT_TWO_TIME = 81;
	public const ushort MODBUS_OVER_DISCHGT_ONE = 82;
	public const ushort MODBUS_OVER_DISCHGT_TWO = 83;
	public const ushort MODBUS_OVER_DISCHGT_TWO_RESTORE = 84;
	public const ushort MODBUS_OVER_DISCHGT_TWO_TIME = 85;
	public const ushort MODBUS_LESS_DISCHGT_ONE = 86;
	public const ushort MODBUS_LESS_DISCHGT_TWO = 87;
	public const ushort MODBUS_LESS_DISCHGT_TWO_RESTORE = 88;
	public const ushort MODBUS_LESS_DISCHGT_TWO_TIME = 89;
	/// <summary>
	/// The four-slot pattern resumes and holds through 109. Starts run every 4 from 74: 74, 78, 82,
	/// 86, 90, 94, 98, 102, 106.
	/// </summary>
	public const ushort MODBUS_DIFFV_ONE = 90;
	public const ushort MODBUS_DIFFV_TWO = 91;
	public const ushort MODBUS_DIFFV_TWO_RESTORE = 92;
	public const ushort MODBUS_DIFFV_TWO_TIME = 93;
	public const ushort MODBUS_DIFFT_ONE = 94;
	public const ushort MODBUS_DIFFT_TWO = 95;
	public const ushort MODBUS_DIFFT_TWO_RESTORE = 96;
	public const ushort MODBUS_DIFFT_TWO_TIME = 97;
	public const ushort MODBUS_LESS_SOC_ONE = 98;
	public const ushort MODBUS_LESS_SOC_TWO = 99;
	public const ushort MODBUS_LESS_SOC_TWO_RESTORE = 100;
	public const ushort MODBUS_LESS_SOC_TWO_TIME = 101;
	public const ushort MODBUS_OVER_MOST_ONE = 102;
	public const ushort MODBUS_OVER_MOST_TWO = 103;
	public const ushort MODBUS_OVER_MOST_TWO_RESTORE = 104;
	public const ushort MODBUS_OVER_MOST_TWO_TIME = 105;
	public const ushort MODBUS_OVER_BOARDT_ONE = 106;
	public const ushort MODBUS_OVER_BOARDT_TWO = 107;
	public const ushort MODBUS_OVER_BOARDT_TWO_RESTORE = 108;
	public const ushort MODBUS_OVER_BOARDT_TWO_TIME = 109;
	/// <summary>
	/// Short-circuit settings are a plain value/time pair at 110–111, with no ONE/TWO levels.
	/// </summary>
	public const ushort MODBUS_SHORT_CIR_CURR = 110;
	public const ushort MODBUS_SHORT_CIR_TIME = 111;
	public const ushort MODBUS_CAN_RESISTER = 112;
	public const ushort MODBUS_RS485_RESISTER = 113;
	public const ushort MODBUS_BUZZER_CONFIG = 114;
	public const ushort MODBUS_SOC_CALI = 115;
	public const ushort MODBUS_FUNCTION1 = 116;
	public const ushort MODBUS_FUNCTION2 = 117;
	public const ushort MODBUS_CADC_CONFIG = 118;
	public const ushort MODBUS_SC_CONFIG = 119;


	/// <summary>
	/// This is the base of the identity and third-level block. Its last member, DTR3 at 103, would
	/// sit at 376 + 103 = 479, and the next base is 480, so the block fills exactly 104 slots.
	/// </summary>
	public const ushort MODBUS_OFFSET_0x178 = 376;

	/// <summary>
	/// Each version string takes seven consecutive slots: SW at 0–6, HD at 7–13 and PLATFORM at
	/// 14–20. The serial number follows in 14 slots (21–34), BAT_CODE in 16 (35–50) and IP in 24
	/// (51–74).
	/// </summary>
	public const ushort MODBUS_SW_VERSION_01 = 0;
	public const ushort MODBUS_SW_VERSION_02 = 1;
	public const ushort MODBUS_SW_VERSION_03 = 2;
	public const ushort MODBUS_SW_VERSION_04 = 3;
	public const ushort MODBUS_SW_VERSION_05 = 4;
	public const ushort MODBUS_SW_VERSION_06 = 5;
	public const ushort MODBUS_SW_VERSION_07 = 6;
	public const ushort MODBUS_HD_VERSION_01 = 7;
	public const ushort MODBUS_HD_VERSION_02 = 8;
	public const ushort MODBUS_HD_VERSION_03 = 9;
	public const ushort MODBUS_HD_VERSION_04	 = 10;
	public const ushort MODBUS_HD_VERSION_05 = 11;
	public const ushort MODBUS_HD_VERSION_06 = 12;
	public const ushort MODBUS_HD_VERSION_07 = 13;
	public const ushort MODBUS_PLATFORM_VERSION_01 = 14;
	public const ushort MODBUS_PLATFORM_VERSION_02 = 15;
	public const ushort MODBUS_PLATFORM_VERSION_03 = 16;
	public const ushort MODBUS_PLATFORM_VERSION_04 = 17;
	public const ushort MODBUS_PLATFORM_VERSION_05 = 18;
	public const ushort MODBUS_PLATFORM_VERSION_06 = 19;
	public const ushort MODBUS_PLATFORM_VERSION_07 = 20;
	public const ushort MODBUS_SN_01 = 21;
	public const ushort MODBUS_SN_02 = 22;
	public const ushort MODBUS_SN_03 = 23;
	public const ushort MODBUS_SN_04 = 24;
	public const ushort MODBUS_SN_05 = 25;
	public const ushort MODBUS_SN_06 = 26;
	public const ushort MODBUS_SN_07 = 27;
	public const ushort MODBUS_SN_08 = 28;
	public const ushort MODBUS_SN_09 = 29;
	public const ushort MODBUS_SN_10 = 30;
	public const ushort MODBUS_SN_11 = 31;
	public const ushort MODBUS_SN_12 = 32;
	public const ushort MODBUS_SN_13 = 33;
	public const ushort MODBUS_SN_14 = 34;
	public const ushort MODBUS_BAT_CODE_01 = 35;
	public const ushort MODBUS_BAT_CODE_02 = 36;
	public const ushort MODBUS_BAT_CODE_03 = 37;
	public const ushort MODBUS_BAT_CODE_04 = 38;
	public const ushort MODBUS_BAT_CODE_05 = 39;
	public const ushort MODBUS_BAT_CODE_06 = 40;
	public const ushort MODBUS_BAT_CODE_07 = 41;
	public const ushort MODBUS_BAT_CODE_08 = 42;
	public const ushort MODBUS_BAT_CODE_09 = 43;
	public const ushort MODBUS_BAT_CODE_10 = 44;
	public const ushort MODBUS_BAT_CODE_11 = 45;
	public const ushort MODBUS_BAT_CODE_12 = 46;
	public const ushort MODBUS_BAT_CODE_13 = 47;
	public const ushort MODBUS_BAT_CODE_14 = 48;
	public const ushort MODBUS_BAT_CODE_15 = 49;
	public const ushort MODBUS_BAT_CODE_16 = 50;
	public const ushort MODBUS_IP_01 = 51;
	public const ushort MODBUS_IP_02 = 52;
	public const ushort MODBUS_IP_03 = 53;
	public const ushort MODBUS_IP_04 = 54;
	public const ushort MODBUS_IP_05 = 55;
	public const ushort MODBUS_IP_06 = 56;
	public const ushort MODBUS_IP_07 = 57;
	public const ushort MODBUS_IP_08 = 58;
	public const ushort MODBUS_IP_09 = 59;
	public const ushort MODBUS_IP_10 = 60;
	public const ushort MODBUS_IP_11 = 61;
	public const ushort MODBUS_IP_12 = 62;
	public const ushort MODBUS_IP_13 = 63;
	public const ushort MODBUS_IP_14 = 64;
	public const ushort MODBUS_IP_15 = 65;
	public const ushort MODBUS_IP_16 = 66;
	public const ushort MODBUS_IP_17 = 67;
	public const ushort MODBUS_IP_18 = 68;
	public const ushort MODBUS_IP_19 = 69;
	public const ushort MODBUS_IP_20 = 70;
	public const ushort MODBUS_IP_21 = 71;
	public const ushort MODBUS_IP_22 = 72;
	public const ushort MODBUS_IP_23 = 73;
	public const ushort MODBUS_IP_24 = 74;
	/// <summary>
	/// From 75 the names come in triplets X3, XR3, XT3, in that order, three slots apart. The tenth
	/// triplet, DT3/DTR3/DTT3, runs past the end of this block, so DTT3 lands in the next one.
	/// </summary>
	public const ushort MODBUS_OV3 = 75;
	public const ushort MODBUS_OVR3 = 76;
	public const ushort MODBUS_OVT3 = 77;
	public const ushort MODBUS_UV3 = 78;
	public const ushort MODBUS_UVR3 = 79;
	public const ushort MODBUS_UVT3 = 80;
	public const ushort MODBUS_TOV3 = 81;
	public const ushort MODBUS_TOVR3 = 82;
	public const ushort MODBUS_TOVT3 = 83;
	public const ushort MODBUS_TUV3 = 84;
	public const ushort MODBUS_TUVR3 = 85;
	public const ushort MODBUS_TUVT3 = 86;
	public const ushort MODBUS_OTC3 = 87;
	public const ushort MODBUS_OTCR3 = 88;
	public const ushort MODBUS_OTCT3 = 89;
	public const ushort MODBUS_UTC3 = 90;
	public const ushort MODBUS_UTCR3 = 91;
	public const ushort MODBUS_UTCT3 = 92;
	public const ushort MODBUS_OTD3 = 93;
	public const ushort MODBUS_OTDR3 = 94;
	public const ushort MODBUS_OTDT3 = 95;
	public const ushort MODBUS_UTD3 = 96;
	public const ushort MODBUS_UTDR3 = 97;
	public const ushort MODBUS_UTDT3 = 98;
	public const ushort MODBUS_DV3 = 99;
	public const ushort MODBUS_DVR3 = 100;
	public const ushort MODBUS_DVT3 = 101;
	public const ushort MODBUS_DT3 = 102;
	public const ushort MODBUS_DTR3 = 103;


	/// <summary>
	/// This is the base of the next block. DTT3 at relative 0 gives 480, directly after DTR3 at
	/// 479, so the split triplet stays contiguous when bases are added. The last member, 31, gives
	/// 511, one below the next base of 512.
	/// </summary>
	public const ushort MODBUS_OFFSET_0x1E0 = 480;

	public const ushort MODBUS_DTT3 = 0;
	/// <summary>
	/// The triplet order continues for SocL, MosTH and AmTH at 1–3, 4–6 and 7–9, which makes 13
	/// triplets across the two blocks.
	/// </summary>
	public const ushort MODBUS_SocL3 = 1;
	public const ushort MODBUS_SocLR3 = 2;
	public const ushort MODBUS_SocLT3 = 3;
	public const ushort MODBUS_MosTH3 = 4;
	public const ushort MODBUS_MosTHR3 = 5;
	public const ushort MODBUS_MosTHT3 = 6;
	public const ushort MODBUS_AmTH3 = 7;
	public const ushort MODBUS_AmTHR3 = 8;
	public const ushort MODBUS_AmTHT3 = 9;
	/// <summary>
	/// The balance software version takes seven slots, 10–16, matching the layout of the SW_VERSION
	/// fields. The sub-board hardware version takes four slots, 17–20.
	/// </summary>
	public const ushort MODBUS_BALANCE_SW_VERSION_01 = 10;
	public const ushort MODBUS_BALANCE_SW_VERSION_02 = 11;
	public const ushort MODBUS_BALANCE_SW_VERSION_03 = 12;
	public const ushort MODBUS_BALANCE_SW_VERSION_04 = 13;
	public const ushort MODBUS_BALANCE_SW_VERSION_05 = 14;
	public const ushort MODBUS_BALANCE_SW_VERSION_06 = 15;
	public const ushort MODBUS_BALANCE_SW_VERSION_07 = 16;
	public const ushort MODBUS_SUB_HD_VERSION_01 = 17;
	public const ushort MODBUS_SUB_HD_VERSION_02 = 18;
	public const ushort MODBUS_SUB_HD_VERSION_03 = 19;
	public const ushort MODBUS_SUB_HD_VERSION_04 = 20;
	public const ushort MODBUS_FAN_ON_TEMP = 21;
	public const ushort MODBUS_SELF_CONSUMPTION = 22;
	public const ushort MODBUS_HEAT_FORCEON_SWITCH = 23;
	public const ushort MODBUS_FAN_FORCEON_SWITCH = 24;
	public const ushort MODBUS_LIMIT_CONFIG = 25;
	public const ushort MODBUS_ACTIVE_BALANCE_CONFIG = 26;
	public const ushort MODBUS_BAL_STOP_VOLT = 27;
	/// <summary>
	/// Relative 28 has no name in this block, so PARALLEL_CONFIG sits at 29 rather than directly
	/// after BAL_STOP_VOLT.
	/// </summary>
	public const ushort MODBUS_PARALLEL_CONFIG = 29;
	public const ushort MODBUS_TT_PROTOCOL_CONFIG = 30;                    // TT协议配置
	public const ushort MODBUS_TC_PROTOCOL_CONFIG = 31;                    // TTE-CAN协议配置


	/// <summary>
	/// This is the base of the Bluetooth and extra-settings block. Members below are not declared
	/// in order of value, so declaration order does not reflect the register order.
	/// </summary>
	public const ushort MODBUS_OFFSET_0x200 = 512;

	/// <summary>
	/// The MAC takes three consecutive slots (0–2), the name takes ten (3–12) and the Bluetooth
	/// version takes two (13–14).
	/// </summary>
	public const ushort MODBUS_BT_MAC1 = 0;
	public const ushort MODBUS_BT_MAC2 = 1;
	public const ushort MODBUS_BT_MAC3 = 2;
	public const ushort MODBUS_BT_NAME1 = 3;
	public const ushort MODBUS_BT_NAME2 = 4;
	public const ushort MODBUS_BT_NAME3 = 5;
	public const ushort MODBUS_BT_NAME4 = 6;
	public const ushort MODBUS_BT_NAME5 = 7;
	public const ushort MODBUS_BT_NAME6 = 8;
	public const ushort MODBUS_BT_NAME7 = 9;
	public const ushort MODBUS_BT_NAME8 = 10;
	public const ushort MODBUS_BT_NAME9 = 11;
	public const ushort MODBUS_BT_NAME10 = 12;
	public const ushort MODBUS_BT_VERSION1 = 13;
	public const ushort MODBUS_BT_VERSION2 = 14;
	public const ushort MODBUS_CAP_LEARN = 15;
	public const ushort MODBUS_LESS_MOST_TWO = 16;                          // 低MOS二级温度保护
	public const ushort MODBUS_LESS_MOST_TWO_RESTORE = 17;                          // 低MOS二级温度保护恢复
	public const ushort MODBUS_LESS_MOST_TWO_TIME = 18;                          // 低MOS二级温度保护时间
	public const ushort MODBUS_MosTL3 = 19;                          // MOS温度保护
	public const ushort MODBUS_MosTLR3 = 20;                          // MOS温度保护恢复
	public const ushort MODBUS_MosTLT3 = 21;                          // MOS温度保护时间

	/// <summary>
	/// The values here run 32, 38, 43 and then 39–42. When adding a member, choose its number by
	/// checking every value already in the block, not by its position in the list.
	/// </summary>
	public const ushort MODBUS_ONELINECOMM = 32;
	public const ushort MODBUS_GOLFCAR = 38;
	public const ushort MODBUS_BLUETOOTH_DBM = 43;

	public const ushort MODBUS_SOC0VOLT = 39;
	public const ushort MODBUS_SOC0TIME = 40;
	public const ushort MODBUS_SOC100VOLT = 41;
	public const ushort MODBUS_SOC100TIME = 42;
	public const ushort MODBUS_OVERRUN_PROTECT = 68;
	public const ushort MODBUS_TEMP_FAULT_PROTECT = 75;
	public const ushort MODBUS_SOC_CALIBRATE = 76;
	public const ushort MODBUS_WNT_TYPE = 79;
	/// <summary>
	/// 556 = 512 + 44, so this base lies inside the 0x200 range. Its members 0–21 map to 556–577,
	/// which is relative 44–65 of that block. Those slots fall in the stretch left unnamed between
	/// BLUETOOTH_DBM (43) and OVERRUN_PROTECT (68).
	/// </summary>
	public const ushort MODBUS_0x22C = 556;

	/// <summary>
	/// The table has 21 points in steps of 5, and MODBUS_SOCn sits at n / 5: SOC35 → 7 and SOC100 →
	/// 20. The on/off slot follows at 21.
	/// </summary>
	public const ushort MODBUS_SOC0 = 0;
	public const ushort MODBUS_SOC5 = 1;
	public const ushort MODBUS_SOC10 = 2;
	public const ushort MODBUS_SOC15 = 3;
	public const ushort MODBUS_SOC20 = 4;
	public const ushort MODBUS_SOC25 = 5;
	public const ushort MODBUS_SOC30 = 6;
	public const ushort MODBUS_SOC35 = 7;
	public const ushort MODBUS_SOC40 = 8;
	public const ushort MODBUS_SOC45 = 9;
	public const ushort MODBUS_SOC50 = 10;
	public const ushort MODBUS_SOC55 = 11;
	public const ushort MODBUS_SOC60 = 12;
	public const ushort MODBUS_SOC65 = 13;
	public const ushort MODBUS_SOC70 = 14;
	public const ushort MODBUS_SOC75 = 15;
	public const ushort MODBUS_SOC80 = 16;
	public const ushort MODBUS_SOC85 = 17;
	public const ushort MODBUS_SOC90 = 18;
	public const ushort MODBUS_SOC95 = 19;
	public const ushort MODBUS_SOC100 = 20;
	public const ushort MODBUS_SOC_OPEN_CLOSE = 21;
	/// <summary>
	/// 593 = 512 + 81, which is also inside the 0x200 span and two above MODBUS_WNT_TYPE at 512 +
	/// 79 = 591. The members after it again count from 0.
	/// </summary>
	public const ushort MODBUS_OFFSET_0x251 = 593;
	/// <summary>
	/// The starts 0, 50, 66, 98 and 114 are 50, 16, 32 and 16 apart. These gaps are the most
	/// registers each field can take without running into the next one. Nothing in this block
	/// bounds PORT.
	/// </summary>
	public const ushort MODBUS_CLIENTID = 0;
	public const ushort MODBUS_USERNAME = 50;
	public const ushort MODBUS_PASSWORD = 66;
	public const ushort MODBUS_SERVER_ADDRESS = 98;
	public const ushort MODBUS_PORT = 114;


	/// <summary>
	/// This is the base of the last block. Six settings occupy 0–5, which is 896–901 when added to
	/// the base.
	/// </summary>
	public const ushort MODBUS_OFFSET_0x380 = 896;

	public const ushort MODBUS_BMS_MODE = 0;
	public const ushort MODBUS_OFF_SCREEN_TIME = 1;
	public const ushort MODBUS_SHUTDOWN_TIME = 2;
	public const ushort MODBUS_BUZZER_SWITCH = 3;
	public const ushort MODBUS_BACK_BRIGHTNESS = 4;
	public const ushort MODBUS_BROADCAST_LANGUAGES = 5;


    }



   
}
