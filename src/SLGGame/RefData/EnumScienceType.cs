/*
 * Declares sbyte codes None 0 through EnemyWeaken 8, numbered by declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumScienceType : sbyte
	{
		None ,// = 0
		Economics ,// = 1
		CastleDefence ,// = 2
		Armament ,// = 3
		Hunt ,// = 4
		Soldier ,// = 5
		Hero ,// = 6
		ArmyEnhance ,// = 7
		EnemyWeaken ,// = 8
	}
}
