/*
 * Declares an sbyte enum whose one named value is None, 0.
 */
namespace SLGGame.RefData
{
	public enum EnumMonsterType : sbyte
	{
		None ,// = 0
	}
}
