/*
 * Declares sbyte codes Building 0 to AstResearch 4; a default value means Building.
 */
namespace SLGGame.RefData
{
	public enum EnumSource : sbyte
	{
		Building ,// = 0
		Research ,// = 1
		Training ,// = 2
		AppResearch ,// = 3
		AstResearch ,// = 4
	}
}
