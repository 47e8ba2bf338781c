/*
 * Declares sbyte codes None through Wall, numbered 0 to 4 by declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumBuildBuffType : sbyte
	{
		None ,// = 0
		Resource ,// = 1
		Soldiers ,// = 2
		Warehouse ,// = 3
		Wall ,// = 4
	}
}
