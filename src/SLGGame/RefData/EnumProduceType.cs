/*
 * Declares fifteen sbyte produce codes, None at 0 through SpaceTimeActivity at 14, numbered by
 * declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumProduceType : sbyte
	{
		None ,// = 0
		HeroShop ,// = 1
		GuildShop ,// = 2
		MerchantMan ,// = 3
		Arena ,// = 4
		WorldMap ,// = 5
		Summon ,// = 6
		Diamond ,// = 7
		NormalLevel ,// = 8
		EliteLevel ,// = 9
		RecentlyNormalLevel ,// = 10
		WorldMapSearch ,// = 11
		RecycleBin ,// = 12
		Guildplay ,// = 13
		SpaceTimeActivity ,// = 14
	}
}
