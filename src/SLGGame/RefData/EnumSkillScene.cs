/*
 * Declares None 0 and All 1, then Hunt, Defend and Pvp as 2 to 4.
 */
namespace SLGGame.RefData
{
	public enum EnumSkillScene : sbyte
	{
		None ,// = 0
		All ,// = 1
		Hunt ,// = 2
		Defend ,// = 3
		Pvp ,// = 4
	}
}
