/*
 * Declares sbyte codes NONE 0 through BACKROW 5 in declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumRangeType : sbyte
	{
		NONE ,// = 0
		SINGLE ,// = 1
		CIRCLE ,// = 2
		ALL ,// = 3
		FRONTROW ,// = 4
		BACKROW ,// = 5
	}
}
