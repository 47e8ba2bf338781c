/*
 * Marquee kinds take the implicit numbers 0 to 13 in declaration order, Announcement being 0, so
 * inserting or reordering members changes which received number means which kind.
 */
namespace SLGGame
{
    /// <summary>
    /// 跑马灯消息(GC2GS_MarqueeInfo.type)的种类; 公告为原文, 其余为带参数的语言键
    /// </summary>
    public enum HorseRaceLampType
    {
        Announcement,       //公告
        DrawCard,           //抽到卡牌
        AttactCity,         //军团驻地攻陷
        ActorStarUp,        //武将升星
        KingAnnouncement_1,
        KingAnnouncement_2,
        KingAnnouncement_3,
        WorldCityAttack,    //军团驻地攻城
        MonsterMiss,
        MonsterMissing,
        CityArenaOpen,      //争霸战斗开启
        CityFightStart,
        GuildPlayerOnAtk,   //军团成员被攻击
        GuildCityOnAtk,     //军团驻地被攻击
    }
}
