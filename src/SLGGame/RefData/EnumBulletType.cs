/*
 * Declares sbyte codes NONE, LINE, PARABOLA and DIRECTION, numbered 0 to 3.
 */
namespace SLGGame.RefData
{
	public enum EnumBulletType : sbyte
	{
		NONE ,// = 0
		LINE ,// = 1
		PARABOLA ,// = 2
		DIRECTION ,// = 3
	}
}
