/*
 * Renders one building in the build shop from a CityBuildBuildingShopInfo. setshopGoodsInfo writes
 * the name, the icon and the built/limit count. It then picks one of three states: locked with its
 * condition, full, or buildable with cost and time. Sprite wrappers for the icon and for each cost
 * slot are made once at init and released on discard. The buy button hands the stored info to the
 * delegate given at construction.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 建筑商店里的一个建筑：名称、图标、可建数量、建造花费与时间；未解锁时显示解锁条件，建满时显示已满
    /// </summary>
    public class CityBuildGuiWndBuildingGoods : _ATALBasicUISubWnd<CityBuildGuiMonoBuildingShopGoods>
    {
        private CityBuildBuildingShopInfo _m_info;
        private Action<CityBuildBuildingShopInfo> _m_dClickDelegate;
        private WCGGuiWndSprite _m_wIcon;
        private WCGGuiWndSprite[] _m_wResourceIcons;

        public CityBuildGuiWndBuildingGoods(CityBuildGuiMonoBuildingShopGoods _wnd, Action<CityBuildBuildingShopInfo> _clickDelegate)
            : base(_wnd)
        {
            _m_dClickDelegate = _clickDelegate;
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            _m_wIcon = new WCGGuiWndSprite(wnd.goodIcon);
            // One sprite wrapper per cost slot in the view; a view without slots gets an empty
            // array.
            int _t_count = wnd.goodResourceItems == null ? 0 : wnd.goodResourceItems.Count;
            _m_wResourceIcons = new WCGGuiWndSprite[_t_count];
            for (int i = 0; i < _t_count; i++)
            {
                _m_wResourceIcons[i] = new WCGGuiWndSprite(wnd.goodResourceItems[i].resourceIcon);
            }
            ALUGUICommon.combineBtnClick(wnd.buyBtn, _onClickBuyBtn);
            ALUGUICommon.setGameObjEnable(wnd.guideGo, false);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Reset frees only the main icon texture; the cost icons keep theirs until discard.
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
                _m_wIcon = null;
            }
            if (_m_wResourceIcons != null)
            {
                for (int i = 0; i < _m_wResourceIcons.Length; i++)
                {
                    _m_wResourceIcons[i].discard();
                }
                _m_wResourceIcons = null;
            }
            _m_dClickDelegate = null;
            _m_info = null;
        }

        private void _onClickBuyBtn(GameObject _go)
        {
            // Clicks made before setshopGoodsInfo has run do nothing.
            if (_m_info != null && _m_dClickDelegate != null)
            {
                _m_dClickDelegate(_m_info);
            }
        }

        public void setGoodsGuide(bool _isVisible)
        {
            ALUGUICommon.setGameObjEnable(wnd.guideGo, _isVisible);
        }

        public void setshopGoodsInfo(CityBuildBuildingShopInfo _info)
        {
            _m_info = _info;
            BuildingInfo _ref = _info.refData;
            ALUGUICommon.setLabelTxt(wnd.goodName, SLGLanguageSqlite.instance.GetLanguage(_ref.BuildingName));
            // With no icon entry the sprite is left as it was, so a reused item can still show the
            // previous building's icon.
            if (_ref.IconLength > 0)
            {
                _m_wIcon.setTexture(_ref.Icon(0).Value.MainId, _ref.Icon(0).Value.SubId);
            }
            // 已建数量/当前能建的数量，例如 1/2
            ALUGUICommon.setLabelTxt(wnd.canBuyNum, StringUtil.StringBuild(_info.buyCount, "/", _info.currentMaxCount));

            // Full requires the building to be unlocked, so 2/2 on a locked building shows the
            // lock state, not full.
            bool _t_isMax = _info.isUnlock && _info.buyCount >= _info.currentMaxCount;
            ALUGUICommon.setGameObjEnable(wnd.maxGo, _t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.unlockGo, !_info.isUnlock);
            ALUGUICommon.setGameObjEnable(wnd.resourceGo, _info.isUnlock && !_t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.timeGo, _info.isUnlock && !_t_isMax);

            // Locked items return here, leaving the cost slots and the time text as they were.
            if (!_info.isUnlock)
            {
                ALUGUICommon.setLabelTxt(wnd.unLockCondition, _unlockCondition(_ref, _info.buyCount));
                return;
            }

            // 建造花费：每种资源一格，红绿表示够不够，多出的格子隐藏
            int _t_slots = _m_wResourceIcons.Length;
            // Full items also run this part: the cost and time panels are hidden but still filled.
            for (int i = 0; i < _t_slots; i++)
            {
                CityBuildGuiMonoBuildingShopGoods.GoodResourceItem _t_slot = wnd.goodResourceItems[i];
                // Costs beyond the view's slots are not shown. For example, with 3 slots and 2
                // costs the third slot is hidden.
                if (i >= _ref.BuildingCostLength)
                {
                    ALUGUICommon.setGameObjEnable(_t_slot.go, false);
                    continue;
                }
                StructBuildingCost _t_cost = _ref.BuildingCost(i).Value;
                Item _t_item = ItemTable.ItemsByKey(_t_cost.CostType);
                ALUGUICommon.setGameObjEnable(_t_slot.go, true);
                _m_wResourceIcons[i].setTexture(_t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
                ALUGUICommon.setLabelTxt(_t_slot.resourceNum, StringUtil.UintConversionReal(_t_cost.CostNum));
                // Green when the player's total of that item type is at least the cost, red
                // otherwise.
                ALUGUICommon.setUIObjColor(_t_slot.resourceNum,
                    CurrencyMgr.instance.GetItemAllValue(_t_item.ItemType) >= _t_cost.CostNum ? DmConstant.DmColorGreen : DmConstant.DmColorRed);
            }

            // 一级的建造时间
            BuildingUpgrade _t_upgrade = BuildingUpgradeTable.BuildingUpgradesByKey(
                Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(_ref.Id, 1));
            // The time shown is the CostTime of the level 1 upgrade record that CityBuildModel
            // maps for this building.
            ALUGUICommon.setLabelTxt(wnd.buildTime, TimeUtil.GetFormatTime(_t_upgrade.CostTime));
        }

        /// <summary>
        /// 解锁条件：主城等级（主城名称 + 等级），或需要先解锁地块
        /// </summary>
        private static string _unlockCondition(BuildingInfo _ref, int _buyCount)
        {
            switch (_ref.RequireType)
            {
                case EnumRequireType.MainCityLevel:
                    // Main city level requirements show the name of building key 1, then a space,
                    // the "Level1" text and the first RequireValue.
                    BuildingInfo _t_castle = BuildingInfoTable.BuildingInfosByKey(1);
                    return StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_t_castle.BuildingName), " ",
                        SLGLanguageSqlite.instance.GetLanguage("Level1"), _ref.RequireValue(0));
                // Ground requirements show one fixed text; any other requirement type gives an
                // empty string.
                case EnumRequireType.UnlockGround:
                    return SLGLanguageSqlite.instance.getLanguage("IslandUnlock");
            }
            return string.Empty;
        }
    }
}
