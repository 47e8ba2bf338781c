/*
 * Declares an sbyte enum with a single named value, None at 0.
 */
namespace SLGGame.RefData
{
	public enum EnumMode : sbyte
	{
		None ,// = 0
	}
}
