/*
 * Operation codes for world city mini battle reports, with fixed numeric values.
 */
namespace SLGGame
{
    /// <summary>
    /// 世界城市战报（迷你战报）的操作类型
    /// </summary>
    public enum WorldCityOpType
    {
        /// <summary>
        /// Zero means no operation.
        /// </summary>
        NONE = 0,
        /// <summary>攻破城市（战斗）</summary>
        BREACHCITY_BY_FIGHT = 1,
        /// <summary>城市被放弃后被占领</summary>
        BREACHCITY_BY_GIVEUP = 2,
        /// <summary>放弃城市后由他人建城</summary>
        CITY_BUILD_BY_GIVEUP = 3,
        /// <summary>城市降级</summary>
        DESGRADE_CITY = 4,
    }
}
