/*
 * Declares sbyte codes General 0, Research 1, Build 2 and ArmyApparatus 3.
 */
namespace SLGGame.RefData
{
	public enum EnumSpeedUpType : sbyte
	{
		General ,// = 0
		Research ,// = 1
		Build ,// = 2
		ArmyApparatus ,// = 3
	}
}
