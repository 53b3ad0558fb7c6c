/*
 * Byte codes 0 to 3 naming the kinds of configuration parameter options.
 */
namespace BMSTool
{
	public class MAIN_UI_CONFIG_PARAMETE
    {

		//配置参数选项类型
		public const byte NORMAL_REGIST = 0;
		public const byte WARN_REGISTER = 1;
		public const byte WARN_RANK_REGISTER = 2;
		public const byte MOS_SWITCH_STATE = 3;

	}
}
