/*
 * Declares an sbyte enum whose only named value is None, 0.
 */
namespace SLGGame.RefData
{
	public enum EnumUIType : sbyte
	{
		None ,// = 0
	}
}
