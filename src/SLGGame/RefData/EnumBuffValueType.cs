/*
 * Declares None 0, Percent 1 and Value 2; EnumPlayerBuffValueType swaps the last two.
 */
namespace SLGGame.RefData
{
	public enum EnumBuffValueType : sbyte
	{
		None ,// = 0
		Percent ,// = 1
		Value ,// = 2
	}
}
