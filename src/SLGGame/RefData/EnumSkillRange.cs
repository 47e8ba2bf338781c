/*
 * Declares sbyte codes None 0, Always 1 and Team 2.
 */
namespace SLGGame.RefData
{
	public enum EnumSkillRange : sbyte
	{
		None ,// = 0
		Always ,// = 1
		Team ,// = 2
	}
}
