/*
 * Declares BE_HIT_SUC 0, HIT_SUC 1 and KILL 2; a default value means BE_HIT_SUC.
 */
namespace SLGGame.RefData
{
	public enum EnumSkillTriggerType : sbyte
	{
		BE_HIT_SUC ,// = 0
		HIT_SUC ,// = 1
		KILL ,// = 2
	}
}
