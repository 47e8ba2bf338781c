/*
 * Declares sbyte codes None 0, MyArmy 1 and Enemy 2.
 */
namespace SLGGame.RefData
{
	public enum EnumSkillCamp : sbyte
	{
		None ,// = 0
		MyArmy ,// = 1
		Enemy ,// = 2
	}
}
