using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// One row of a science's research conditions. A row is one of: the queue title (queue use
    /// against the research queue count), a science already being researched (its remaining time,
    /// with speed-up or free buttons), a required building level, a required level of another
    /// science (both with a jump button when not reached), or a resource cost (buy when short).
    /// The row's common parts are in _ATWCGUpgradeConditionItem.
    /// </summary>
    public class GuiWndScienceResearchUpgradeItem : _ATWCGUpgradeConditionItem<ScienceItemModel, ScienceItemModel>
    {
        public GuiWndScienceResearchUpgradeItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// Title of the queue section: research queue use out of the queue count.
        /// </summary>
        public void SetQueueInfo()
        {
            _showQueueTitle(Singleton<ScienceModel>.instance.upgradeQueue.Count, Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum);
        }

        /// <summary>
        /// A science being researched: name, target level and remaining time.
        /// </summary>
        public void SetQueueItemInfo(ScienceItemModel queueModel, ScienceItemModel scienceInfo)
        {
            _showQueueItem(queueModel, scienceInfo, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(queueModel.TypeRefData.ScienceName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", queueModel.Level + 1)));
            _setIcon(queueModel.GetIconModel());
        }

        /// <summary>
        /// The index-th required building level (RequireId1: building upgrade id, building id in
        /// the hundreds, level in the units). When not reached, the jump leads to that building.
        /// </summary>
        public void SetRequireBuidlingLevelInfo(BaseBuildingModel info, ScienceItemModel scienceInfo, int index)
        {
            _m_info = scienceInfo;
            _showRequireBuilding(scienceInfo.RefData.RequireId1(index));
        }

        /// <summary>
        /// The building of the highest level, or the first of its kind when none is above level 0.
        /// </summary>
        protected override BaseBuildingModel _jumpBuilding(int _buildingId)
        {
            BaseBuildingModel _t_building = base._jumpBuilding(_buildingId);
            if (null == _t_building)
            {
                System.Collections.Generic.List<BaseBuildingModel> _t_list = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(_buildingId);
                _t_building = _t_list.Count > 0 ? _t_list[0] : null;
            }
            return _t_building;
        }

        /// <summary>
        /// The index-th nonzero required science level (RequireId2: science id in the hundreds,
        /// level in the units). When not reached, the jump opens that science's research window.
        /// </summary>
        public void SetRequireItemLevelInfo(ScienceItemModel scienceInfo, int index)
        {
            _clear();
            _m_info = scienceInfo;
            int _t_requireId = _getNonzeroRequireId2(scienceInfo, index);
            int _t_scienceId = _t_requireId / 100;
            int _t_level = _t_requireId % 100;
            ScienceItemModel _t_require = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(_t_scienceId);
            _setIcon(_t_require.GetIconModel());
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(_t_require.TypeRefData.ScienceName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _t_level)));
            bool _t_enough = _t_require.Level >= _t_level;
            _setEnough(_t_enough);
            if (!_t_enough)
                _setJump(QuickState.SCIENCE, _t_scienceId);
        }

        /// <summary>
        /// A resource cost: "have/need" (red when short); when short the buy button asks for the
        /// missing amount.
        /// </summary>
        public void SetResourcesItemInfo(ScienceItemModel scienceInfo, int index)
        {
            _m_info = scienceInfo;
            _showResource(scienceInfo.RefData.CostType(index).Value);
        }

        private static int _getNonzeroRequireId2(ScienceItemModel _science, int _index)
        {
            int _t_found = 0;
            for (int i = 0; i < _science.RefData.RequireId2Length; i++)
            {
                int _t_id = _science.RefData.RequireId2(i);
                if (_t_id == 0)
                    continue;
                if (_t_found == _index)
                    return _t_id;
                _t_found++;
            }
            return 0;
        }
    }
}
