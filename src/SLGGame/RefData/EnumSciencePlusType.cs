/*
 * Declares sbyte codes None 0, PassiveSkill 1, BuildingBuff 2 and PlayerBuff 3.
 */
namespace SLGGame.RefData
{
	public enum EnumSciencePlusType : sbyte
	{
		None ,// = 0
		PassiveSkill ,// = 1
		BuildingBuff ,// = 2
		PlayerBuff ,// = 3
	}
}
