/*
 * Declares None 0, Value 1 and Percent 2, the reverse of EnumBuffValueType's last two.
 */
namespace SLGGame.RefData
{
	public enum EnumPlayerBuffValueType : sbyte
	{
		None ,// = 0
		Value ,// = 1
		Percent ,// = 2
	}
}
