/*
 * Plain data holder for two names, a byte value and a decimal value.
 */
namespace BMSTool
{
	public class GENERAL_PROPERTY
	{
		public string Name { get; set; }
		public string Name1 { get; set; }
		public byte Value { get; set; }
		public decimal Value2 { get; set; }

	}
}
