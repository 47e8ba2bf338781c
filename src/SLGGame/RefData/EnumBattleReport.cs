/*
 * Report kinds numbered 0 to 86 in an sbyte by declaration order. Members are grouped by prefix,
 * such as WC, PC, Gather, Mob, Scout and CityVisit_Gift, but the groups are not contiguous, so no
 * group can be tested by a single value range. Values 87 to 127 remain before the sbyte overflows.
 */
namespace SLGGame.RefData
{
	public enum EnumBattleReport : sbyte
	{
		None ,// = 0
		/// <summary>
		/// The WC entries run from 1 to 18 here, and more WC members sit at 60 to 62.
		/// </summary>
		WCGarFail_TeamFull ,// = 1
		WCGarFail_Relationship ,// = 2
		WCAtkFail_Safe ,// = 3
		WCAtkFail_NoGuild ,// = 4
		WCAtkFail_Relationship ,// = 5
		WCAtkFail_QuantityLimit ,// = 6
		WCAtkFail_LevelLimit ,// = 7
		WCAtkFail_SubCityLimit ,// = 8
		WCBattleLose_Wall ,// = 9
		WCBattleWin_Wall ,// = 10
		WCPlayerBattleLose_Army ,// = 11
		WCPlayerBattleWin_Army ,// = 12
		WCAtkedBattleLose ,// = 13
		WCAtkedBattleWin ,// = 14
		WCNpcBattleLose_Army ,// = 15
		WCNpcBattleWin_Army ,// = 16
		WCAtkedBattleError ,// = 17
		WCSeized ,// = 18
		/// <summary>
		/// The PC entries fill 19 to 33.
		/// </summary>
		PCGarFail_Gone ,// = 19
		PCGarFail_Relationship ,// = 20
		PCGarFail_TeamFull ,// = 21
		PCAtkFail_Gone ,// = 22
		PCAtkFail_Relationship ,// = 23
		PCAtkFail_Shield ,// = 24
		PCAtkedBattle_Lose ,// = 25
		PCAtkedBattle_Win ,// = 26
		PCGarBattle_Lose ,// = 27
		PCGarBattle_Win ,// = 28
		PCBattle_Lose ,// = 29
		PCBattle_Win ,// = 30
		PCGarAtkedBattle_Lose ,// = 31
		PCGarAtkedBattle_Win ,// = 32
		PCBattle_Error ,// = 33
		/// <summary>
		/// The Gather entries fill 34 to 43, and the GoldMine gather failure sits apart at 82.
		/// </summary>
		GatherFail_Ally ,// = 34
		GatherFail_NoResPoint ,// = 35
		GatherDone ,// = 36
		GatherAtkedBattle_Win ,// = 37
		GatherAtkedBattle_Lose ,// = 38
		GatherAtkedBattle_WinBack ,// = 39
		GatherAtkBattle_Lose ,// = 40
		GatherAtkBattle_WinBack ,// = 41
		GatherAtkBattle_Error ,// = 42
		GatherAtkBattle_Win ,// = 43
		MobBattle_Lose ,// = 44
		MobBattle_Win ,// = 45
		MobBattle_Error ,// = 46
		/// <summary>
		/// From 47 on, most names are rewards, account events or guild events rather than battle
		/// results.
		/// </summary>
		PubTaskReward ,// = 47
		ActivityStage_Reward ,// = 48
		ActivityRankings_Reward ,// = 49
		AccountNumber_Binding ,// = 50
		Shopping_Rites ,// = 51
		Monthly_card ,// = 52
		MobFirstKillReward ,// = 53
		RewardRankUp ,// = 54
		MilitaryRankDayReward ,// = 55
		GuildDismissed ,// = 56
		GuildDismissedByLeader ,// = 57
		GuildMemberKicked ,// = 58
		GuildJoinRefused ,// = 59
		WCBattleWin_WallBroken ,// = 60
		WCBattleWin_NpcKill ,// = 61
		WCBattleWin_Gift ,// = 62
		CityVisit_Gift_over ,// = 63
		CityVisit_Gift_interrupt ,// = 64
		/// <summary>
		/// The Scout entries run from 65 to 71, and gold mine scouting sits at 84 and 85.
		/// </summary>
		ScoutResourcepoint_Success ,// = 65
		ScoutResourcepoint_Fail ,// = 66
		ScoutTerritory_Success ,// = 67
		ScoutTerritory_Shield_Fail ,// = 68
		ScoutTerritory_Transfer_Fail ,// = 69
		ScoutResourcepointBeSpied ,// = 70
		ScoutTerritoryBeSpied ,// = 71
		/// <summary>
		/// The CityVisit_Gift entries resume at 72 to 76, after the ones at 63 and 64.
		/// </summary>
		CityVisit_Gift_Teamlimit ,// = 72
		CityVisit_Gift_SysError ,// = 73
		CityVisit_Gift_Neutral ,// = 74
		CityVisit_Gift_NoOwnGuild ,// = 75
		CityVisit_Gift_TimesLimit ,// = 76
		MobBattle_None ,// = 77
		Battalion_Presentation ,// = 78
		JoinTheAlliance_Explain ,// = 79
		ActivityStage_Reward02 ,// = 80
		ActivityRankings_Reward02 ,// = 81
		GoldMineGatherFail_Ally ,// = 82
		TheFreeGift ,// = 83
		ScoutGoldMineResourcepoint_Success ,// = 84
		ScoutGoldMineResourcepoint_Fail ,// = 85
		Revenge ,// = 86
	}
}
