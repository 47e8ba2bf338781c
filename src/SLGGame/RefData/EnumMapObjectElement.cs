/*
 * Declares sbyte codes None 0 and City 1, then five more from 2 to 6.
 */
namespace SLGGame.RefData
{
	public enum EnumMapObjectElement : sbyte
	{
		None ,// = 0
		City ,// = 1
		Farmland ,// = 2
		Sawmill ,// = 3
		Quarry ,// = 4
		Smelters ,// = 5
		GoldMine ,// = 6
	}
}
