/*
 * Declares an sbyte-backed enum without members, leaving every value unnamed.
 */
namespace SLGGame.RefData
{
	public enum EnumPlayerAttribute : sbyte
	{
	}
}
