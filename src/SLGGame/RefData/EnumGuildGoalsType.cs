/*
 * Declares a memberless sbyte enum, so any value it holds is unnamed.
 */
namespace SLGGame.RefData
{
	public enum EnumGuildGoalsType : sbyte
	{
	}
}
