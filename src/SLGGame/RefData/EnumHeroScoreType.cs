/*
 * Declares sbyte codes None 0 through ArtifactStar 8, numbered in declaration order.
 */
namespace SLGGame.RefData
{
	public enum EnumHeroScoreType : sbyte
	{
		None ,// = 0
		HeroLevel ,// = 1
		HeroRank ,// = 2
		HeroStar ,// = 3
		HeroQuality ,// = 4
		EquipLevel ,// = 5
		EquipQuality ,// = 6
		ArtifactQuality ,// = 7
		ArtifactStar ,// = 8
	}
}
