/*
 * Declares sbyte codes None, Use, Acquire, Compound and Sell as 0 to 4.
 */
namespace SLGGame.RefData
{
	public enum EnumItemButton : sbyte
	{
		None ,// = 0
		Use ,// = 1
		Acquire ,// = 2
		Compound ,// = 3
		Sell ,// = 4
	}
}
