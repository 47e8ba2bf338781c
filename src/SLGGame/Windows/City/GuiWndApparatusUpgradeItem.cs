/*
 * Each setter maps apparatus reference data onto a base-class display helper. The queue row gets
 * the apparatus name with its next level and the icon of its actor. The building row stores the
 * building model before showing the requirement. The resource row passes the cost entry at the
 * given index straight through.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 机关武备升级条件的一行（GuiWndApparatusUpgradeGird）：升级队列中的武备（剩余时间，加速或免费），
    /// 需要的建筑等级（不够时前往），或一项资源消耗（不够时购买）。一行共有的部分在 _ATWCGUpgradeConditionItem，
    /// 加速、免费回调交回的是兵器工厂。
    /// </summary>
    public class GuiWndApparatusUpgradeItem : _ATWCGUpgradeConditionItem<ApparatusItemModel, BaseBuildingModel>
    {
        public GuiWndApparatusUpgradeItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// 升级队列中的一件武备：名字、目标等级与剩余时间
        /// </summary>
        public void SetQueueItemInfo(BaseBuildingModel info, ApparatusItemModel queueModel)
        {
            // AppLv + 1 is the level the upgrade reaches; for example, an apparatus at level 3 is
            // shown as level 4.
            _showQueueItem(queueModel, info, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(queueModel.RefData.Appname), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", queueModel.RefData.AppLv + 1)));
            // The icon comes from the apparatus's actor, not from the apparatus entry itself.
            Actor _t_actor = ActorTable.ActorsByKey(queueModel.RefData.ActorId);
            RefIcon.SetIcon(_m_wIcon, _t_actor.Icon.Value.MainId, _t_actor.Icon.Value.SubId);
        }

        /// <summary>
        /// 第 index 个需要的建筑等级（RequireBuilding：建筑升级 id，百位起为建筑 id，个位十位为等级）；
        /// 不够时前往那座建筑
        /// </summary>
        public void SetRequireBuidlingLevelInfo(BaseBuildingModel info, ApparatusItemModel apparatusInfo, int index)
        {
            _m_info = info;
            _showRequireBuilding(apparatusInfo.RefData.RequireBuilding(index));
        }

        /// <summary>
        /// 一项资源消耗："拥有/需要"，不够时购买差额
        /// </summary>
        public void SetResourcesItemInfo(ApparatusItemModel apparatusInfo, int index)
        {
            _showResource(apparatusInfo.RefData.CostType(index).Value);
        }
    }
}
