/*
 * Declares sbyte codes NONE 0, Damage 1 and Formula 2.
 */
namespace SLGGame.RefData
{
	public enum EnumShieldValueType : sbyte
	{
		NONE ,// = 0
		Damage ,// = 1
		Formula ,// = 2
	}
}
