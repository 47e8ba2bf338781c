/*
 * Declares an sbyte-backed enum with no members, so its values are all unnamed.
 */
namespace SLGGame.RefData
{
	public enum EnumBuildAttributeType : sbyte
	{
	}
}
