/*
 * Army kinds stored as sbyte; ArmyAll, value 6, follows the five single kinds.
 */
namespace SLGGame.RefData
{
	public enum EnumArmyKindType : sbyte
	{
		None ,// = 0
		Dwarf ,// = 1
		Raider ,// = 2
		Wing ,// = 3
		Archer ,// = 4
		Witch ,// = 5
		ArmyAll ,// = 6
	}
}
