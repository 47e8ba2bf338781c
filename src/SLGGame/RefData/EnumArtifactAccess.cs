/*
 * Unlike its neighbours, None is 2 here, so a zero default means Item.
 */
namespace SLGGame.RefData
{
	public enum EnumArtifactAccess : sbyte
	{
		Item ,// = 0
		Activity ,// = 1
		None ,// = 2
	}
}
