using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One row of a building's upgrade conditions. A row is one of: the queue title (queue use
    /// against the queue count), a building already in the upgrade queue (its remaining time, with
    /// speed-up or free buttons), a required building level (jump when not reached), or a
    /// resource cost (buy when short). The buttons hand the row's data to the grid's actions.
    /// </summary>
    public class GuiWndBuildingUpgradeItem : _ATALBasicUISubWnd<GuiMonoBuildingUpgradeItem>
    {
        public Action<BaseBuildingModel> speedClickAction;
        public Action<BaseBuildingModel> freeClickAction;
        public Action<int> jumpClickAction;
        public Action<EnumItemType, int> buyClickAction;

        private WCGGuiWndSprite _m_wIcon;
        /// <summary>The queued building shown by a queue row (null for other rows).</summary>
        private BaseBuildingModel _m_queueModel;
        private int _m_jumpId;
        private EnumItemType _m_buyType;
        private int _m_buyNum;

        public GuiWndBuildingUpgradeItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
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
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
            _m_queueModel = null;
            speedClickAction = null;
            freeClickAction = null;
            jumpClickAction = null;
            buyClickAction = null;
        }

        /// <summary>
        /// Title of the queue section: queue use out of the queue count, met while a slot is free.
        /// </summary>
        public void SetQueueInfo()
        {
            _clear();
            int _t_count = CityBuildModel.instance.upgradeQueue.Count;
            int _t_hold = CharacterMgr.instance.HoldUpgradeNum;
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, SLGLanguageSqlite.instance.getLanguage("UpgradeQueueNum",
                new object[] { _t_count, _t_hold }));
            _setEnough(_t_count < _t_hold);
        }

        /// <summary>
        /// A building in the upgrade queue: name, target level and remaining time.
        /// </summary>
        public void SetQueueItemInfo(BaseBuildingModel info, BaseBuildingModel queueModel)
        {
            _clear();
            _m_queueModel = queueModel;
            _setBuildingIcon(queueModel.RefData);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(queueModel.RefData.BuildingName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", queueModel.Level + 1)));
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, true);
            _setEnough(false);
            update();
        }

        /// <summary>
        /// A required building level: met when the highest such building reaches it, otherwise the
        /// jump button leads to that building.
        /// </summary>
        public void SetRequireItemInfo(BaseBuildingModel info, BuildingUpgrade upgradeRefData, int index)
        {
            _clear();
            int _t_requireId = upgradeRefData.RequireId(index);
            int _t_buildingId = CityBuildModel.instance.GetBuildingId(_t_requireId);
            int _t_level = CityBuildModel.instance.GetBuildingLevel(_t_requireId);
            BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_t_buildingId);
            _setBuildingIcon(_t_ref);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(_t_ref.BuildingName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _t_level)));
            bool _t_enough = CityBuildModel.instance.GetMaxLevel(_t_buildingId) >= _t_level;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                _m_jumpId = _t_buildingId;
                ALUGUICommon.setGameObjEnable(wnd.conditionItem.JumpBtn, true);
            }
        }

        /// <summary>
        /// A resource cost: "have/need" (red when short); when short the buy button asks for the
        /// missing amount.
        /// </summary>
        public void SetResourcesItemInfo(BaseBuildingModel info, BuildingUpgrade upgradeRefData, int index)
        {
            _clear();
            StructBuildingUpgradeCost _t_cost = upgradeRefData.BuildingUpgradeCost(index).Value;
            _setCost(_t_cost.CostType, _t_cost.CostNum);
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
            bool _t_free = _t_time <= CharacterMgr.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.freeBtn, _t_time > 0 && _t_free);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.speedBtn, _t_time > 0 && !_t_free);
        }

        private void _clear()
        {
            _m_queueModel = null;
            _m_jumpId = 0;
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

        private void _setBuildingIcon(BuildingInfo _ref)
        {
            if (null != _m_wIcon && _ref.IconLength > 0)
                _m_wIcon.setTexture(_ref.Icon(0).Value.MainId, _ref.Icon(0).Value.SubId);
        }

        private void _setCost(int _itemId, int _need)
        {
            Item _t_item = ItemTable.ItemsByKey(_itemId);
            if (null != _m_wIcon && _t_item.IconLength > 0)
                _m_wIcon.setTexture(_t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
            int _t_have = CurrencyMgr.instance.GetItemAllValue(_t_item.ItemType);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, ItemMgr.instance.GetBasicNeedCount(_t_have, _need));
            bool _t_enough = _t_have >= _need;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                _m_buyType = _t_item.ItemType;
                _m_buyNum = _need - _t_have;
                ALUGUICommon.setGameObjEnable(wnd.conditionItem.buyBtn, true);
            }
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != speedClickAction)
                speedClickAction(_m_queueModel);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != freeClickAction)
                freeClickAction(_m_queueModel);
        }

        private void _onClickJumpBtn(GameObject _go)
        {
            if (_m_jumpId != 0 && null != jumpClickAction)
                jumpClickAction(_m_jumpId);
        }

        private void _onClickBuyBtn(GameObject _go)
        {
            if (_m_buyNum > 0 && null != buyClickAction)
                buyClickAction(_m_buyType, _m_buyNum);
        }
    }
}
