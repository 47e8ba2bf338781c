/*
 * Declares sbyte limit codes None 0 through SpecialActivity 9, numbered by declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumLimitType : sbyte
	{
		None ,// = 0
		Player ,// = 1
		Castle ,// = 2
		Building ,// = 3
		Tutorial ,// = 4
		Chapter ,// = 5
		Power ,// = 6
		Terrain ,// = 7
		Activity ,// = 8
		SpecialActivity ,// = 9
	}
}
