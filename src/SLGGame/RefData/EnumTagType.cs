/*
 * Declares sbyte codes None 0 through RoadToConquest 4, numbered by declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumTagType : sbyte
	{
		None ,// = 0
		Activity ,// = 1
		Tutorial ,// = 2
		MainLine ,// = 3
		RoadToConquest ,// = 4
	}
}
