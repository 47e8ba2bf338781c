/*
 * Declares a memberless sbyte enum, so every value it holds is unnamed.
 */
namespace SLGGame.RefData
{
	public enum EnumResourceType : sbyte
	{
	}
}
