/*
 * One row of the astrology condition list, where each public setter picks one of three layouts
 * from the shared base. SetQueueInfo compares the queue length with QUEUE_NUM. SetQueueItemInfo
 * labels a queued research with its next level. SetResourcesItemInfo stores the research in
 * _m_info and then shows one cost entry.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 占星术研究条件的一行：队列标题（研究队列的使用数）、研究中的占星术（剩余时间，加速或免费按钮）、
    /// 资源消耗（不够时购买）。一行共有的部分在 _ATWCGUpgradeConditionItem。
    /// </summary>
    public class GuiWndAstrologResearchUpgradeItem : _ATWCGUpgradeConditionItem<AstrologyItemModel, AstrologyItemModel>
    {
        public GuiWndAstrologResearchUpgradeItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// 队列标题：研究队列使用数/队列数
        /// </summary>
        public void SetQueueInfo()
        {
            _showQueueTitle(Singleton<AstrologyModel>.instance.upgradeQueue.Count, GUIWndAstrologyResearch.QUEUE_NUM);
        }

        /// <summary>
        /// 研究中的占星术：名称、目标等级与剩余时间
        /// </summary>
        public void SetQueueItemInfo(AstrologyItemModel _queueModel, AstrologyItemModel _astrologyInfo)
        {
            // The label shows the level being researched, one above the current level; a level 3
            // research shows level 4.
            _showQueueItem(_queueModel, _astrologyInfo, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(_queueModel.TypeRefData.AstrologyName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _queueModel.Level + 1)));
            _setIcon(_queueModel.GetIconModel());
        }

        /// <summary>
        /// 第 _index 项资源消耗："拥有/需要"，不够时购买按钮补足差额
        /// </summary>
        public void SetResourcesItemInfo(AstrologyItemModel _astrologyInfo, int _index)
        {
            _m_info = _astrologyInfo;
            _showResource(_astrologyInfo.RefData.CostType(_index).Value);
        }
    }
}
