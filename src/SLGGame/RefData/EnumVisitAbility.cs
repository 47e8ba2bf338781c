/*
 * Declares an sbyte-backed enum without members, so every value is unnamed.
 */
namespace SLGGame.RefData
{
	public enum EnumVisitAbility : sbyte
	{
	}
}
