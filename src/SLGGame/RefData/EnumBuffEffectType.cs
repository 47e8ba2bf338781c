/*
 * Declares thirteen sbyte codes: NONE at 0, then the effect names from 1 through 12 in declaration
 * order.
 */
namespace SLGGame.RefData
{
	public enum EnumBuffEffectType : sbyte
	{
		NONE ,// = 0
		enchantment ,// = 1
		hypnosis ,// = 2
		invincible ,// = 3
		magicimmunity ,// = 4
		physicalimmunity ,// = 5
		forbidhealing ,// = 6
		noanger ,// = 7
		frozen ,// = 8
		stun ,// = 9
		petrifaction ,// = 10
		imprison ,// = 11
		silent ,// = 12
	}
}
