/*
 * Declares sbyte codes village 0 and Capital 1; a default value reads as village.
 */
namespace SLGGame.RefData
{
	public enum EnumCityType : sbyte
	{
		village ,// = 0
		Capital ,// = 1
	}
}
