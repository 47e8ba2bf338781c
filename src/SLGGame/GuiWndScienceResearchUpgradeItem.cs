using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One row of a science's research conditions. A row is one of: the queue title (queue use
    /// against the research queue count), a science already being researched (its remaining time,
    /// with speed-up or free buttons), a required building level, a required level of another
    /// science (both with a jump button when not reached), or a resource cost (buy when short).
    /// </summary>
    public class GuiWndScienceResearchUpgradeItem : _ATALBasicUISubWnd<GuiMonoBuildingUpgradeItem>
    {
        /// <summary>(the queued science, the science the window shows)</summary>
        public Action<ScienceItemModel, ScienceItemModel> speedClickAction;
        public Action<ScienceItemModel, ScienceItemModel> freeClickAction;
        /// <summary>(QuickState, building uid or science id)</summary>
        public Action<int, long> jumpClickAction;
        public Action<EnumItemType, int> buyClickAction;

        private WCGGuiWndSprite _m_wIcon;
        private ScienceItemModel _m_queueModel;
        private ScienceItemModel _m_scienceInfo;
        private QuickState _m_jumpState;
        private long _m_jumpUid;
        private EnumItemType _m_buyType;
        private int _m_buyNum;

        public GuiWndScienceResearchUpgradeItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_wIcon = new WCGGuiWndSprite(wnd.conditionItem.icon);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.JumpBtn, _onClickJumpBtn);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.buyBtn, _onClickBuyBtn);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            _m_queueModel = null;
            _m_scienceInfo = null;
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
            _m_queueModel = null;
            _m_scienceInfo = null;
            speedClickAction = null;
            freeClickAction = null;
            jumpClickAction = null;
            buyClickAction = null;
        }

        /// <summary>
        /// Title of the queue section: research queue use out of the queue count.
        /// </summary>
        public void SetQueueInfo()
        {
            _clear();
            int _t_count = Singleton<ScienceModel>.instance.upgradeQueue.Count;
            int _t_hold = Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum;
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, SLGLanguageSqlite.instance.getLanguage("UpgradeQueueNum",
                new object[] { _t_count, _t_hold }));
            _setEnough(_t_count < _t_hold);
        }

        /// <summary>
        /// A science being researched: name, target level and remaining time.
        /// </summary>
        public void SetQueueItemInfo(ScienceItemModel queueModel, ScienceItemModel scienceInfo)
        {
            _clear();
            _m_queueModel = queueModel;
            _m_scienceInfo = scienceInfo;
            _setScienceIcon(queueModel);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(queueModel.TypeRefData.ScienceName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", queueModel.Level + 1)));
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, true);
            _setEnough(false);
            update();
        }

        /// <summary>
        /// The index-th required building level (RequireId1: building upgrade id, building id in
        /// the hundreds, level in the units). When not reached, the jump leads to that building.
        /// </summary>
        public void SetRequireBuidlingLevelInfo(BaseBuildingModel info, ScienceItemModel scienceInfo, int index)
        {
            _clear();
            _m_scienceInfo = scienceInfo;
            int _t_requireId = scienceInfo.RefData.RequireId1(index);
            int _t_buildingId = Singleton<CityBuildModel>.instance.GetBuildingId(_t_requireId);
            int _t_level = Singleton<CityBuildModel>.instance.GetBuildingLevel(_t_requireId);
            BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_t_buildingId);
            if (null != _m_wIcon && _t_ref.IconLength > 0)
                _m_wIcon.setTexture(_t_ref.Icon(0).Value.MainId, _t_ref.Icon(0).Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(_t_ref.BuildingName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _t_level)));
            bool _t_enough = Singleton<CityBuildModel>.instance.GetMaxLevel(_t_buildingId) >= _t_level;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                BaseBuildingModel _t_building = Singleton<CityBuildModel>.instance.GetMaxLevelBuildingModel(_t_buildingId);
                if (null == _t_building)
                {
                    System.Collections.Generic.List<BaseBuildingModel> _t_list = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(_t_buildingId);
                    _t_building = _t_list.Count > 0 ? _t_list[0] : null;
                }
                _setJump(QuickState.BULIDING, null == _t_building ? 0L : _t_building.BuildingUid);
            }
        }

        /// <summary>
        /// The index-th nonzero required science level (RequireId2: science id in the hundreds,
        /// level in the units). When not reached, the jump opens that science's research window.
        /// </summary>
        public void SetRequireItemLevelInfo(ScienceItemModel scienceInfo, int index)
        {
            _clear();
            _m_scienceInfo = scienceInfo;
            int _t_requireId = _getNonzeroRequireId2(scienceInfo, index);
            int _t_scienceId = _t_requireId / 100;
            int _t_level = _t_requireId % 100;
            ScienceItemModel _t_require = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(_t_scienceId);
            _setScienceIcon(_t_require);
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
            _clear();
            _m_scienceInfo = scienceInfo;
            StructBuildingUpgradeCost _t_cost = scienceInfo.RefData.CostType(index).Value;
            Item _t_item = ItemTable.ItemsByKey(_t_cost.CostType);
            if (null != _m_wIcon && _t_item.IconLength > 0)
                _m_wIcon.setTexture(_t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
            int _t_have = CurrencyMgr.instance.GetItemAllValue(_t_item.ItemType);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, ItemMgr.instance.GetBasicNeedCount(_t_have, _t_cost.CostNum));
            bool _t_enough = _t_have >= _t_cost.CostNum;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                _m_buyType = _t_item.ItemType;
                _m_buyNum = _t_cost.CostNum - _t_have;
                ALUGUICommon.setGameObjEnable(wnd.conditionItem.buyBtn, true);
            }
        }

        /// <summary>
        /// Redraws a queue row's remaining time and its buttons: free once the time is within the
        /// free time, speed-up before.
        /// </summary>
        public void update()
        {
            if (null == wnd || null == _m_queueModel)
                return;
            float _t_time = _m_queueModel.UpgradeTime;
            ALUGUICommon.setLabelTxt(wnd.conditionItem.updgrageTime, TimeUtil.ConvertSecondsToStringByActivity((int)_t_time, false));
            bool _t_free = _t_time <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.freeBtn, _t_time > 0 && _t_free);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.speedBtn, _t_time > 0 && !_t_free);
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

        private void _clear()
        {
            _m_queueModel = null;
            _m_jumpState = QuickState.NONE;
            _m_jumpUid = 0;
            _m_buyNum = 0;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.speedBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.freeBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.JumpBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.buyBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, false);
        }

        private void _setEnough(bool _enough)
        {
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.enoughIcon, _enough);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.notEnoughIcon, !_enough);
        }

        private void _setJump(QuickState _state, long _uid)
        {
            _m_jumpState = _state;
            _m_jumpUid = _uid;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.JumpBtn, true);
        }

        private void _setScienceIcon(ScienceItemModel _science)
        {
            ScienceIconModel _t_icon = _science.GetIconModel();
            if (null != _m_wIcon && (_t_icon.IconMainId != 0 || _t_icon.IconSubId != 0))
                _m_wIcon.setTexture(_t_icon.IconMainId, _t_icon.IconSubId);
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != speedClickAction)
                speedClickAction(_m_queueModel, _m_scienceInfo);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != freeClickAction)
                freeClickAction(_m_queueModel, _m_scienceInfo);
        }

        private void _onClickJumpBtn(GameObject _go)
        {
            if (_m_jumpState != QuickState.NONE && null != jumpClickAction)
                jumpClickAction((int)_m_jumpState, _m_jumpUid);
        }

        private void _onClickBuyBtn(GameObject _go)
        {
            if (_m_buyNum > 0 && null != buyClickAction)
                buyClickAction(_m_buyType, _m_buyNum);
        }
    }
}
