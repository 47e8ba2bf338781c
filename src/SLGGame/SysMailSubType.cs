namespace SLGGame
{
    /// <summary>
    /// Only the first two values are written. From ActivityScore = 3 each member is its predecessor
    /// plus one, so FreeGiftReward = 28, and an insertion renumbers everything below it.
    /// </summary>
    public enum SysMailSubType
    {
        None = 0,
        RewardRankUp = 1,//晋升城镇级别奖励
        PubReward = 2,//酒馆任务奖励
        ActivityScore,//活动积分排行奖励
        ActivityRank,//活动个人排行奖励
        GiftShoppingReward,//欢乐摇奖励
        MonthGiftReward,//月卡奖励
        FirstHitWorldSomeMonster,//第一个击杀野区怪物的奖励
        MilitaryRankDayReward,//授勋每天领取奖励
        DismissGuild, //解散联盟
        GuildDismissedByLeader, //被联盟解散
        GuildMemberKicked, //被移出联盟
        GuildJoinRefused, //联盟拒绝加入
        FirstBindAcc,//首次绑定账号
        FirstCityRampartDamageRank,//王城首次城楼伤害排名奖励
        FirstCityNpcDamageRank,//王城首次NPC伤害排名奖励
        CommonCityRampartDamageRank,//王城常规城楼伤害排名奖励
        CommonCityNpcDamageRank,//王城常规NPC伤害排名奖励
        WCBattleWinGift,//王战胜利礼物

        CityVisit_Gift_over,//走寻是通关了将领
        CityVisit_Gift_interrupt, //走寻是中止走寻，却在终点的邮件
        CityVisit_Gift_Teamlimit, //走寻途中，队长又领了一轮，导致不符合限制的人也是队长
        CityVisit_Gift_SysError, //系统出错
        CityVisit_Gift_Neutral, //走寻过程中，地块变成NPC占领
        CityVisit_Gift_NoOwnGuild, //走寻 或者品阶提交的时候，现在没有联盟，但是area出来的时间是有的
        CityVisit_Gift_TimesLimit, //走寻到达箭塔时获得的奖励，箭塔自动更换要扣除走寻次数
        JoinTheAlliance_Explain, //加入联盟-说明
        ActivityWithAgrs, //活动发奖邮件，带有参数，第二段的参数
        FreeGiftReward, //白嫖礼包
    }
}
