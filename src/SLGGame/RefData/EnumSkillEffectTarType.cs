/*
 * Declares sbyte codes Max 0 to LessThanValue 5; a default value means Max.
 */
namespace SLGGame.RefData
{
	public enum EnumSkillEffectTarType : sbyte
	{
		Max ,// = 0
		Min ,// = 1
		MoreThanPercent ,// = 2
		LessThanPercent ,// = 3
		MoreThanValue ,// = 4
		LessThanValue ,// = 5
	}
}
