/*
 * Declares an sbyte enum with one named value, None at 0.
 */
namespace SLGGame.RefData
{
	public enum EnumPushLag : sbyte
	{
		None ,// = 0
	}
}
