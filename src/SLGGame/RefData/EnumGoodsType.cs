/*
 * Declares sbyte codes Other 0 to Warfare 4; a default value reads as Other.
 */
namespace SLGGame.RefData
{
	public enum EnumGoodsType : sbyte
	{
		Other ,// = 0
		Recommend ,// = 1
		Resource ,// = 2
		Accelerate ,// = 3
		Warfare ,// = 4
	}
}
