using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 建筑商店里一件建筑：名字、图标、已建/可建数量、建造花费与时间；未解锁时显示解锁条件，建满时显示已满；
    /// 点击建造按钮把这件建筑交给商店（由商店判断能否建造）。
    /// </summary>
    public class CityBuildGuiWndBuildingGoods : _ATALBasicUISubWnd<CityBuildGuiMonoBuildingShopGoods>
    {
        private Action<CityBuildBuildingShopInfo> _m_dClickDelegate;
        private CityBuildBuildingShopInfo _m_info;
        private WCGGuiWndSprite _m_wIcon;
        private System.Collections.Generic.List<WCGGuiWndSprite> _m_lResIcons = new System.Collections.Generic.List<WCGGuiWndSprite>();

        public CityBuildGuiWndBuildingGoods(CityBuildGuiMonoBuildingShopGoods _wnd, Action<CityBuildBuildingShopInfo> _clickDelegate)
            : base(_wnd)
        {
            _m_dClickDelegate = _clickDelegate;
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_wIcon = new WCGGuiWndSprite(wnd.goodIcon);
            for (int i = 0; i < wnd.goodResourceItems.Count; i++)
                _m_lResIcons.Add(new WCGGuiWndSprite(wnd.goodResourceItems[i].resourceIcon));
            ALUGUICommon.combineBtnClick(wnd.buyBtn, _onClickBuyBtn);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
            _m_wIcon = null;
            for (int i = 0; i < _m_lResIcons.Count; i++)
                _m_lResIcons[i].discardTexture();
            _m_lResIcons.Clear();
            _m_info = null;
            _m_dClickDelegate = null;
        }

        public void setshopGoodsInfo(CityBuildBuildingShopInfo _info)
        {
            _m_info = _info;
            if (null == wnd || null == _info)
                return;

            BuildingInfo _t_ref = _info.refData;
            ALUGUICommon.setLabelTxt(wnd.goodName, SLGLanguageSqlite.instance.GetLanguage(_t_ref.BuildingName));
            ALUGUICommon.setLabelTxt(wnd.canBuyNum, StringUtil.StringBuild(_info.buyCount, "/", _info.currentMaxCount));
            if (null != _m_wIcon && _t_ref.IconLength > 0)
                _m_wIcon.setTexture(_t_ref.Icon(0).Value.MainId, _t_ref.Icon(0).Value.SubId);

            bool _t_isMax = _info.buyCount >= _info.maxCount;
            bool _t_canBuild = _info.isUnlock && !_t_isMax;
            ALUGUICommon.setGameObjEnable(wnd.maxGo, _t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.unlockGo, !_info.isUnlock && !_t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.resourceGo, _t_canBuild);
            ALUGUICommon.setGameObjEnable(wnd.timeGo, _t_canBuild);
            ALUGUICommon.setGameObjEnable(wnd.buyBtn, _t_canBuild);

            if (!_info.isUnlock)
                ALUGUICommon.setLabelTxt(wnd.unLockCondition, _getUnlockCondition(_t_ref, _info.buyCount));

            // 花费：每一项一行，多出的行隐藏；不够的数量标红
            for (int i = 0; i < wnd.goodResourceItems.Count; i++)
            {
                CityBuildGuiMonoBuildingShopGoods.GoodResourceItem _t_item = wnd.goodResourceItems[i];
                if (i >= _t_ref.BuildingCostLength)
                {
                    ALUGUICommon.setGameObjEnable(_t_item.go, false);
                    continue;
                }
                ALUGUICommon.setGameObjEnable(_t_item.go, true);
                StructBuildingCost _t_cost = _t_ref.BuildingCost(i).Value;
                Item _t_costItem = ItemTable.ItemsByKey(_t_cost.CostType);
                if (_t_costItem.IconLength > 0)
                    RefIcon.SetIcon(_m_lResIcons[i], _t_costItem.Icon(0).Value.MainId, _t_costItem.Icon(0).Value.SubId);
                ALUGUICommon.setLabelTxt(_t_item.resourceNum, _t_cost.CostNum);
                bool _t_enough = CurrencyMgr.instance.GetItemAllValue(_t_costItem.ItemType) >= _t_cost.CostNum;
                ALUGUICommon.setUIObjColor(_t_item.resourceNum, _t_enough ? DmConstant.DmColorResItemBase : DmConstant.DmColorRed);
            }

            // 建造时间：0 级的升级配置（建造这一级）的耗时，按建造速度加成换算
            int _t_upgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(_t_ref.Id, 0);
            int _t_time = 0;
            if (BuildingUpgradeTable.ContainsKey(_t_upgradeId))
            {
                _t_time = Mathf.CeilToInt(MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.BulidSpeed,
                    BuildingUpgradeTable.BuildingUpgradesByKey(_t_upgradeId).CostTime));
            }
            ALUGUICommon.setLabelTxt(wnd.buildTime, TimeUtil.ConvertSecondsToStringByActivity(_t_time, false));
        }

        /// <summary>
        /// 引导标记：商店按建筑 id 打开时，被引导的那件显示
        /// </summary>
        public void setGoodsGuide(bool _isVisible)
        {
            if (null == wnd)
                return;
            ALUGUICommon.setGameObjEnable(wnd.guideGo, _isVisible);
        }

        /// <summary>
        /// 解锁条件：州府等级不够时提示需要的等级；需要区域时提示先解锁区域
        /// </summary>
        private string _getUnlockCondition(BuildingInfo _ref, int _buyCount)
        {
            switch (_ref.RequireType)
            {
                case EnumRequireType.MainCityLevel:
                    // 州府为 1 号建筑：需要"州府 N 级"
                    string _t_castle = SLGLanguageSqlite.instance.GetLanguage(BuildingInfoTable.BuildingInfosByKey(1).BuildingName);
                    return SLGLanguageSqlite.instance.getLanguage("NeedBuildingConstruction",
                        StringUtil.StringBuild(_t_castle, SLGLanguageSqlite.instance.getLanguage("Level", _ref.RequireValue(0))));
                default:
                    return SLGLanguageSqlite.instance.getLanguage("IslandUnlock");
            }
        }

        private void _onClickBuyBtn(GameObject _go)
        {
            if (null != _m_info && null != _m_dClickDelegate)
                _m_dClickDelegate(_m_info);
        }
    }
}
