/*
 * Declares invincible 0 to shield 3; EnumBuffEffectType numbers the same names differently.
 */
namespace SLGGame.RefData
{
	public enum EnumImmuneEffectType : sbyte
	{
		invincible ,// = 0
		magicimmunity ,// = 1
		physicalimmunity ,// = 2
		shield ,// = 3
	}
}
