/*
 * Declares an sbyte enum whose only named value is None, 0.
 */
namespace SLGGame.RefData
{
	public enum EnumPubTaskQuality : sbyte
	{
		None ,// = 0
	}
}
