/*
 * Declares sbyte codes NONE, BUFF and DEBUFF as 0, 1 and 2.
 */
namespace SLGGame.RefData
{
	public enum EnumBuffAdditionType : sbyte
	{
		NONE ,// = 0
		BUFF ,// = 1
		DEBUFF ,// = 2
	}
}
