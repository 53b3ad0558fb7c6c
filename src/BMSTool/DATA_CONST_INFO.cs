/*
 * Compile-time size limits for BMU data and counts for the active balance hardware.
 */
namespace BMSTool
{
	public class DATA_CONST_INFO
	{
		    public const int BMU_CELL_VOL_NUMBER_MAX = 300;
            public const int BMU_TEMP_NUMBER_MAX     = 300;
            /// <summary>
            /// Sizes BMU_DATA.Param, which the BMU_DATA constructor allocates with exactly this
            /// many entries.
            /// </summary>
            public const int BMU_PARAM_NUMBER_MAX    = 50;
			public const int BMU_PASSIVE_BALANCE_TEMP_NUM = 25;
			public const int BMU_PASSIVE_BALANCE_NUM = 56;
			public const int BMU_D_VALUE_NUMBER_MAX = 12;

			public const byte ACTIVE_BALANCE_MODULE_NUM = 9; // 三个配置组*三个电流档，默认8个一组
			public const byte MATRIX_SWITCH_NUMBER = 3; // 矩阵开关3*3!组成模组正负端口与一侧总开关
			public const byte ACTIVE_BALANCE_VOL_NUM = 4; // 主动均衡电压点个数
			public const byte ACTIVE_BALANCE_TEMP_NUM = 4; // 主动均衡温度点个数
			/// <summary>
			/// BMU_DATA sizes activeBalnc_Cur to one slot directly instead of using this constant.
			/// </summary>
			public const byte ACTIVE_BALANCE_CUR_NUM = 1; // 主动均衡电流个数
			public const byte ACTIVE_BALANCE_CELL_NUM = 12 ; // 动均衡电芯个数 一个控制板12串


        
	}
}
