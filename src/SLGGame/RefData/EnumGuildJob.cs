/*
 * Declares sbyte codes None 0, then President 1 down to Member 5.
 */
namespace SLGGame.RefData
{
	public enum EnumGuildJob : sbyte
	{
		None ,// = 0
		President ,// = 1
		VicePresident ,// = 2
		Guardian ,// = 3
		Elite ,// = 4
		Member ,// = 5
	}
}
