/*
 * Flag styles for teams on royal city tiles, with fixed values 0 to 3.
 */
namespace SLGGame
{
    /// <summary>
    /// 王城格子上队伍旗帜的样式：无主或普通、自己公会、敌方公会、安全保护期（不显示这三种旗帜）
    /// </summary>
    public enum BattleTeamIcons
    {
        Normal = 0,
        Guild = 1,
        Enemy = 2,
        Safe = 3,
    }
}
