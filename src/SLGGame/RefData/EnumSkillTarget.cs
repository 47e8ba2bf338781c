/*
 * Declares None 0, Dwarf 1 to Witch 5, Hero 6 and Wall 7; EnumPubTaskRequire numbers these names
 * differently.
 */
namespace SLGGame.RefData
{
	public enum EnumSkillTarget : sbyte
	{
		None ,// = 0
		Dwarf ,// = 1
		Raider ,// = 2
		Wing ,// = 3
		Archer ,// = 4
		Witch ,// = 5
		Hero ,// = 6
		Wall ,// = 7
	}
}
