/*
 * Declares MainCityLevel 0 and UnlockGround 1; a default value means MainCityLevel.
 */
namespace SLGGame.RefData
{
	public enum EnumRequireType : sbyte
	{
		MainCityLevel ,// = 0
		UnlockGround ,// = 1
	}
}
