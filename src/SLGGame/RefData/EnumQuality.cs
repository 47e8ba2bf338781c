/*
 * Declares None 0, then purple 1 to gold 4; EnumHeroQuality numbers these names differently.
 */
namespace SLGGame.RefData
{
	public enum EnumQuality : sbyte
	{
		None ,// = 0
		purple ,// = 1
		orange ,// = 2
		red ,// = 3
		gold ,// = 4
	}
}
