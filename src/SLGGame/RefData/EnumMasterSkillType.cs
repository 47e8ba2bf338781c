/*
 * Declares sbyte codes None 0, Talent 1 and Military 2.
 */
namespace SLGGame.RefData
{
	public enum EnumMasterSkillType : sbyte
	{
		None ,// = 0
		Talent ,// = 1
		Military ,// = 2
	}
}
