/*
 * Declares sbyte codes None, Normal and Elite as 0, 1 and 2.
 */
namespace SLGGame.RefData
{
	public enum EnumDungeonsType : sbyte
	{
		None ,// = 0
		Normal ,// = 1
		Elite ,// = 2
	}
}
