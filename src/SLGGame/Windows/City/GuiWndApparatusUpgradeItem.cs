using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 机关武备升级条件的一行（GuiWndApparatusUpgradeGird）：升级队列中的武备（剩余时间，加速或免费），
    /// 需要的建筑等级（不够时前往），或一项资源消耗（不够时购买）。
    /// </summary>
    public class GuiWndApparatusUpgradeItem : _ATALBasicUISubWnd<GuiMonoBuildingUpgradeItem>
    {
        /// <summary>(队列中的武备, 兵器工厂)</summary>
        public Action<ApparatusItemModel, BaseBuildingModel> speedClickAction;
        public Action<ApparatusItemModel, BaseBuildingModel> freeClickAction;
        /// <summary>(QuickState, 建筑 uid)</summary>
        public Action<int, long> jumpClickAction;
        public Action<EnumItemType, int> buyClickAction;

        private WCGGuiWndSprite _m_wIcon;
        private BaseBuildingModel _m_buildingInfo;
        private ApparatusItemModel _m_queueModel;
        private QuickState _m_jumpState;
        private long _m_jumpUid;
        private EnumItemType _m_buyType;
        private int _m_buyNum;

        public GuiWndApparatusUpgradeItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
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
            _m_buildingInfo = null;
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
            _m_queueModel = null;
            _m_buildingInfo = null;
            speedClickAction = null;
            freeClickAction = null;
            jumpClickAction = null;
            buyClickAction = null;
        }

        /// <summary>
        /// 升级队列中的一件武备：名字、目标等级与剩余时间
        /// </summary>
        public void SetQueueItemInfo(BaseBuildingModel info, ApparatusItemModel queueModel)
        {
            _clear();
            _m_buildingInfo = info;
            _m_queueModel = queueModel;
            Actor _t_actor = ActorTable.ActorsByKey(queueModel.RefData.ActorId);
            RefIcon.SetIcon(_m_wIcon, _t_actor.Icon.Value.MainId, _t_actor.Icon.Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(queueModel.RefData.Appname), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", queueModel.RefData.AppLv + 1)));
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, true);
            _setEnough(false);
            update();
        }

        /// <summary>
        /// 第 index 个需要的建筑等级（RequireBuilding：建筑升级 id，百位起为建筑 id，个位十位为等级）；
        /// 不够时前往那座建筑
        /// </summary>
        public void SetRequireBuidlingLevelInfo(BaseBuildingModel info, ApparatusItemModel apparatusInfo, int index)
        {
            _clear();
            _m_buildingInfo = info;
            int _t_requireId = apparatusInfo.RefData.RequireBuilding(index);
            int _t_buildingId = Singleton<CityBuildModel>.instance.GetBuildingId(_t_requireId);
            int _t_level = Singleton<CityBuildModel>.instance.GetBuildingLevel(_t_requireId);
            BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_t_buildingId);
            if (_t_ref.IconLength > 0)
                RefIcon.SetIcon(_m_wIcon, _t_ref.Icon(0).Value.MainId, _t_ref.Icon(0).Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(_t_ref.BuildingName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _t_level)));
            bool _t_enough = Singleton<CityBuildModel>.instance.GetMaxLevel(_t_buildingId) >= _t_level;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                BaseBuildingModel _t_building = Singleton<CityBuildModel>.instance.GetMaxLevelBuildingModel(_t_buildingId);
                _m_jumpState = QuickState.BULIDING;
                _m_jumpUid = null == _t_building ? 0L : _t_building.BuildingUid;
                ALUGUICommon.setGameObjEnable(wnd.conditionItem.JumpBtn, true);
            }
        }

        /// <summary>
        /// 一项资源消耗："拥有/需要"，不够时购买差额
        /// </summary>
        public void SetResourcesItemInfo(ApparatusItemModel apparatusInfo, int index)
        {
            _clear();
            StructBuildingUpgradeCost _t_cost = apparatusInfo.RefData.CostType(index).Value;
            Item _t_item = ItemTable.ItemsByKey(_t_cost.CostType);
            if (_t_item.IconLength > 0)
                RefIcon.SetIcon(_m_wIcon, _t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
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
        /// 队列行的剩余时间与按钮：在免费时间内为免费，之前为加速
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

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != speedClickAction)
                speedClickAction(_m_queueModel, _m_buildingInfo);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != freeClickAction)
                freeClickAction(_m_queueModel, _m_buildingInfo);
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
