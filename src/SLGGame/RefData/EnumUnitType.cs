/*
 * Declares sbyte codes NONE, ACTOR, BUILDING and MAIN_CITY as 0 to 3.
 */
namespace SLGGame.RefData
{
	public enum EnumUnitType : sbyte
	{
		NONE ,// = 0
		ACTOR ,// = 1
		BUILDING ,// = 2
		MAIN_CITY ,// = 3
	}
}
