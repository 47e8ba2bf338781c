/*
 * Declares Mystery 0, then HeroShop, GuildShop and MerchantMan as 1 to 3, the same numbers
 * EnumProduceType gives them.
 */
namespace SLGGame.RefData
{
	public enum EnumShopType : sbyte
	{
		Mystery ,// = 0
		HeroShop ,// = 1
		GuildShop ,// = 2
		MerchantMan ,// = 3
	}
}
