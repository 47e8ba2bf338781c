/*
 * Declares an sbyte-backed enum with no members, so its values carry no names.
 */
namespace SLGGame.RefData
{
	public enum EnumFunctionOpen : sbyte
	{
	}
}
