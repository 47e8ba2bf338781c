/*
 * Altar activity kinds stored as sbyte; None, value 0, is the default.
 */
namespace SLGGame.RefData
{
	public enum EnumActivityAltarType : sbyte
	{
		None ,// = 0
		History ,// = 1
		Myth ,// = 2
		Fantasy ,// = 3
		NewHero ,// = 4
	}
}
