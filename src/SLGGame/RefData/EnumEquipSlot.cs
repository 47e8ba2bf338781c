/*
 * Declares slot codes Head 0 to None 4; EquipInfo reads a missing Slot as Head.
 */
namespace SLGGame.RefData
{
	public enum EnumEquipSlot : sbyte
	{
		Head ,// = 0
		Body ,// = 1
		Leg ,// = 2
		Weapon ,// = 3
		None ,// = 4
	}
}
