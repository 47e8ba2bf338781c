/*
 * Actor kinds stored as sbyte, from None at 0 to BUILDINGSPLIT at 6.
 */
namespace SLGGame.RefData
{
	public enum EnumActorType : sbyte
	{
		None ,// = 0
		NORMAL ,// = 1
		HERO ,// = 2
		APPARATUS ,// = 3
		TOWER ,// = 4
		BUILDING ,// = 5
		BUILDINGSPLIT ,// = 6
	}
}
