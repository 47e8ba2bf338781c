/*
 * Base for one kind of tutorial trigger check: a subclass names the condition type it judges and
 * decides whether a given condition is met.
 */
namespace SLGGame
{
    /// <summary>
    /// 一种教程触发条件的判定, 在WCGOutCombatTutorialMgr中按conditionType注册
    /// </summary>
    public abstract class _AWCGBasicTutorialConditionDealer
    {
        public abstract SLGTutorialConditionType conditionType { get; }

        public abstract bool isEnable(_AWCGBasicTutorialCondition _condition);
    }
}
