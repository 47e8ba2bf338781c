/*
 * Declares sbyte codes None 0, Melee 1 and Ranged 2.
 */
namespace SLGGame.RefData
{
	public enum EnumHeroAttackType : sbyte
	{
		None ,// = 0
		Melee ,// = 1
		Ranged ,// = 2
	}
}
