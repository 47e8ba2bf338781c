/*
 * Declares sbyte codes None 0, ground 1 and fly 2.
 */
namespace SLGGame.RefData
{
	public enum EnumMoveType : sbyte
	{
		None ,// = 0
		ground ,// = 1
		fly ,// = 2
	}
}
