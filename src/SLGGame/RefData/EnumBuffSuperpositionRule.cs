/*
 * Declares sbyte codes NONE, Refresh, Replace and Compare, numbered 0 to 3.
 */
namespace SLGGame.RefData
{
	public enum EnumBuffSuperpositionRule : sbyte
	{
		NONE ,// = 0
		Refresh ,// = 1
		Replace ,// = 2
		Compare ,// = 3
	}
}
