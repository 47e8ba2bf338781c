/*
 * Declares sbyte codes Personal 0 and Guild 1; a default value means Personal.
 */
namespace SLGGame.RefData
{
	public enum EnumGrandMapTitleType : sbyte
	{
		Personal ,// = 0
		Guild ,// = 1
	}
}
