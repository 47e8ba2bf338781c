/*
 * Declares sbyte codes green 0 through gold 5, with no None member.
 */
namespace SLGGame.RefData
{
	public enum EnumHeroQuality : sbyte
	{
		green ,// = 0
		blue ,// = 1
		purple ,// = 2
		orange ,// = 3
		red ,// = 4
		gold ,// = 5
	}
}
