/*
 * Declares sbyte codes NONE, INS, INS_POS, TAR and TAR_POS as 0 to 4.
 */
namespace SLGGame.RefData
{
	public enum EnumRangePos : sbyte
	{
		NONE ,// = 0
		INS ,// = 1
		INS_POS ,// = 2
		TAR ,// = 3
		TAR_POS ,// = 4
	}
}
