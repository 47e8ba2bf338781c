/*
 * Declares sbyte codes NONE, Shield, Dot and HealDot as 0 through 3.
 */
namespace SLGGame.RefData
{
	public enum EnumBuffType : sbyte
	{
		NONE ,// = 0
		Shield ,// = 1
		Dot ,// = 2
		HealDot ,// = 3
	}
}
