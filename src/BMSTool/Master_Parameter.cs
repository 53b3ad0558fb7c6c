/*
 * A single process-wide static flag, load, which starts false.
 */
namespace BMSTool
{
	public class Master_Parameter
	{
		public static bool load = false;
	}
}
