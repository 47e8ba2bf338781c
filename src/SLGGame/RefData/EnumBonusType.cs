/*
 * Declares an sbyte-backed enum without members, so every value it holds is unnamed.
 */
namespace SLGGame.RefData
{
	public enum EnumBonusType : sbyte
	{
	}
}
