/*
 * Declares an sbyte-backed enum with no members, so every value is unnamed.
 */
namespace SLGGame.RefData
{
	public enum EnumModelType : sbyte
	{
	}
}
