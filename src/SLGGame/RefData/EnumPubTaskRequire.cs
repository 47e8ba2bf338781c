/*
 * Declares sixteen codes, OneStar 0 to SevenStars 6, so each equals its star count minus one, then
 * Dwarf 7 to Chaos 15.
 */
namespace SLGGame.RefData
{
	public enum EnumPubTaskRequire : sbyte
	{
		OneStar ,// = 0
		TwoStars ,// = 1
		ThreeStars ,// = 2
		FourStars ,// = 3
		FiveStars ,// = 4
		SixStars ,// = 5
		SevenStars ,// = 6
		Dwarf ,// = 7
		Raider ,// = 8
		Wing ,// = 9
		Archer ,// = 10
		Witch ,// = 11
		Myth ,// = 12
		Fantasy ,// = 13
		History ,// = 14
		Chaos ,// = 15
	}
}
