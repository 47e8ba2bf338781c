/*
 * Battle kinds stored as sbyte, from None at 0 to ArenaFight at 7, in declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumBattleType : sbyte
	{
		None ,// = 0
		NormalFight ,// = 1
		WildFight ,// = 2
		LevelStageFight ,// = 3
		PlayerCastleFight ,// = 4
		MapCityFight ,// = 5
		PlayerResourceFight ,// = 6
		ArenaFight ,// = 7
	}
}
