/*
 * Declares a memberless sbyte enum, so any value it carries has no name.
 */
namespace SLGGame.RefData
{
	public enum EnumWordColor : sbyte
	{
	}
}
