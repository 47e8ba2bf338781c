namespace SLGGame
{
    /// <summary>
    /// 一种教程步骤效果的执行, 在WCGTutorialEffectDealMgr中按effectType注册
    /// </summary>
    public abstract class WCGTutorialEffectDealer
    {
        public abstract SLGTutorialEffectType effectType { get; }

        /// <summary>
        /// 执行效果; _timeline为步骤进入后的时间(毫秒)
        /// </summary>
        public abstract void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline);
    }
}
