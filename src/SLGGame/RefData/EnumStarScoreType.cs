/*
 * Declares an sbyte enum whose single member, LevelB3, is 0.
 */
namespace SLGGame.RefData
{
	public enum EnumStarScoreType : sbyte
	{
		LevelB3 ,// = 0
	}
}
