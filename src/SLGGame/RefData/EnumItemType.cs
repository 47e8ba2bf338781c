/*
 * Declares forty-nine sbyte item codes, None at 0 through GoldS at 48, well inside the sbyte limit
 * of 127.
 */
namespace SLGGame.RefData
{
	public enum EnumItemType : sbyte
	{
		/// <summary>
		/// EquipInfo.EquipType reads this enum from one stored byte and returns None when the field
		/// is absent, so None also means no value was written.
		/// </summary>
		None ,// = 0
		WarToken ,// = 1
		HeroCardShard ,// = 2
		HeroCard ,// = 3
		Hero ,// = 4
		Gold ,// = 5
		GoldItem ,// = 6
		ResBundle ,// = 7
		GiftBundle ,// = 8
		RecoverPotion ,// = 9
		Energy ,// = 10
		HuntToken ,// = 11
		Diamond ,// = 12
		PubRefresh ,// = 13
		GuildExp ,// = 14
		GuildLiveness ,// = 15
		GuildContribution ,// = 16
		Diamond_S ,// = 17
		Gold_S ,// = 18
		Iron ,// = 19
		Iron_S ,// = 20
		Wood ,// = 21
		Wood_S ,// = 22
		Stone ,// = 23
		Stone_S ,// = 24
		ExpStive ,// = 25
		Grain ,// = 26
		Grain_S ,// = 27
		WoundedSoldiers ,// = 28
		Soldiers ,// = 29
		RusePoint ,// = 30
		TalentPoint ,// = 31
		GuildCurrency ,// = 32
		Medal ,// = 33
		Feats ,// = 34
		SpeedUp ,// = 35
		BuffEffect ,// = 36
		EquipChip ,// = 37
		Rune ,// = 38
		MarchSpeedUp ,// = 39
		RandomMoveRoll ,// = 40
		Equip ,// = 41
		SeniorMoveRoll ,// = 42
		Artifact ,// = 43
		speedMarch ,// = 44
		GoldBundle ,// = 45
		VipExp ,// = 46
		TeamExp ,// = 47
		/// <summary>
		/// GoldS, 48, is a separate value from Gold_S, 18.
		/// </summary>
		GoldS ,// = 48
	}
}
