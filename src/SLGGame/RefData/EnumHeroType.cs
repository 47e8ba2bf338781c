/*
 * Declares sbyte codes None 0, then six style codes numbered 1 to 6.
 */
namespace SLGGame.RefData
{
	public enum EnumHeroType : sbyte
	{
		None ,// = 0
		PhyAtkStyle ,// = 1
		MagAtkStyle ,// = 2
		PhyDefStyle ,// = 3
		MagDefStyle ,// = 4
		PhyBalStyle ,// = 5
		MagBalStyle ,// = 6
	}
}
