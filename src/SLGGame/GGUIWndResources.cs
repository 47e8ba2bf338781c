/*
 * Shows currency amounts in a top-layer window and rebuilds every row on each currency message.
 * _onShowWnd refreshes once and subscribes _refresh to eleven update messages. _onHideWnd
 * unsubscribes the same set and clears the filter, so the two lists must stay matched. Each
 * refresh reads the warehouse capacity once and hands it to _setItem for all six rows, where only
 * the four storable rows use it.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 资源条（银币、钻石、木材、石料、精铁、粮食）：显示持有数量，四种仓储资源另有相对仓库容量的进度条与满仓标记；
    /// 点击某种资源打开补充该资源的界面（钻石打开充值礼包）。
    /// showWnd 显示全部资源，OpenWnd 只显示指定的几种。
    /// </summary>
    public class GGUIWndResources : SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>
    {
        /// <summary>仓库建筑的配置 id（容量按它的最高等级取）</summary>
        private const int WarehouseBuildingId = 3;

        /// <summary>
        /// The six resource types this bar handles; the rows themselves are wired one by one in
        /// _refresh.
        /// </summary>
        private static readonly EnumItemType[] _s_allTypes =
        {
            EnumItemType.Gold, EnumItemType.Diamond, EnumItemType.Wood, EnumItemType.Stone, EnumItemType.Iron, EnumItemType.Grain
        };

        /// <summary>当前显示的资源（null 为全部）</summary>
        private EnumItemType[] _m_showTypes;

        public GGUIWndResources() : base(EALUIWndLayer.TOP) { }

        protected override string _monoAssetPath
        {
            get { return GuiMonoResources.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GuiMonoResources.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 只显示 _types 中的资源
        /// </summary>
        public void OpenWnd(EnumItemType[] _types)
        {
            // null restores every row, and an empty array hides every row.
            _m_showTypes = _types;
            // When the view is already loaded, the new subset is applied now instead of waiting
            // for _onShowWnd.
            if (isLoaded && null != wnd)
                _refresh(null);
            showWnd();
        }

        protected override void _onWndInitDone()
        {
            // Buttons are bound only once the view exists, one handler per resource.
            if (null == wnd)
                return;
            ALUGUICommon.combineBtnClick(wnd.goldBtn, _onClickGoldBtn);
            ALUGUICommon.combineBtnClick(wnd.diamondBtn, _onClickDiamondBtn);
            ALUGUICommon.combineBtnClick(wnd.woodBtn, _onClickWoodBtn);
            ALUGUICommon.combineBtnClick(wnd.stoneBtn, _onClickStoneBtn);
            ALUGUICommon.combineBtnClick(wnd.ironBtn, _onClickIronBtn);
            ALUGUICommon.combineBtnClick(wnd.grainBtn, _onClickGrainBtn);
        }

        protected override void _onShowWnd()
        {
            // Refreshes before subscribing, so current values show even if no update message
            // arrives.
            _refresh(null);
            // Each storable resource has a plain message and an _S message, and both redraw all
            // rows; diamonds have only the plain one.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, _refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, _refresh);
        }

        protected override void _onHideWnd()
        {
            // 关闭后下一次 showWnd 恢复显示全部资源
            _m_showTypes = null;
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, _refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, _refresh);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private bool _isShow(EnumItemType _type)
        {
            // A null filter shows every row; otherwise a linear scan decides.
            if (_m_showTypes == null)
                return true;
            for (int i = 0; i < _m_showTypes.Length; i++)
            {
                if (_m_showTypes[i] == _type)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 仓库容量：仓库最高等级的容量；没有仓库为 0（不显示进度）
        /// </summary>
        private int _getCapacity()
        {
            // For example, a warehouse at max level 4 gives that level's upgrade id and that row's
            // Capacity; level 0 or a missing table row gives 0.
            int _t_level = Singleton<CityBuildModel>.instance.GetMaxLevel(WarehouseBuildingId);
            if (_t_level <= 0)
                return 0;
            int _t_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(WarehouseBuildingId, _t_level);
            if (!BuildingWarehouseTable.ContainsKey(_t_id))
                return 0;
            return BuildingWarehouseTable.BuildingWarehousesByKey(_t_id).Capacity;
        }

        private void _refresh(object _obj)
        {
            if (null == wnd)
                return;
            // Computed once per refresh and shared by the four storable rows; gold and diamond
            // pass no slider or full marker, so capacity does not affect them.
            int _t_capacity = _getCapacity();
            _setItem(EnumItemType.Gold, wnd.goldTxt, wnd.goldBtn, null, null, _t_capacity);
            _setItem(EnumItemType.Diamond, wnd.diamondTxt, wnd.diamondBtn, null, null, _t_capacity);
            _setItem(EnumItemType.Wood, wnd.woodTxt, wnd.woodBtn, wnd.sliderWood, wnd.goMaxWood, _t_capacity);
            _setItem(EnumItemType.Stone, wnd.stoneTxt, wnd.stoneBtn, wnd.sliderStone, wnd.goMaxStone, _t_capacity);
            _setItem(EnumItemType.Iron, wnd.ironTxt, wnd.ironBtn, wnd.sliderIron, wnd.goMaxIron, _t_capacity);
            _setItem(EnumItemType.Grain, wnd.grainTxt, wnd.grainBtn, wnd.sliderGrain, wnd.goMaxGrain, _t_capacity);
        }

        private void _setItem(EnumItemType _type, Text _txt, GameObject _btn, Slider _slider, GameObject _maxGo, int _capacity)
        {
            // Visibility is set before the early return, so filtered-out rows are hidden rather
            // than left showing stale values.
            bool _t_show = _isShow(_type);
            ALUGUICommon.setGameObjEnable(_txt, _t_show);
            ALUGUICommon.setGameObjEnable(_btn, _t_show);
            // The slider shows only for a visible row with a positive capacity, which also keeps
            // the division below from dividing by zero.
            if (null != _slider)
                ALUGUICommon.setGameObjEnable(_slider, _t_show && _capacity > 0);
            // The full marker is hidden first and enabled again only when the amount reaches
            // capacity.
            if (null != _maxGo)
                ALUGUICommon.setGameObjEnable(_maxGo, false);
            if (!_t_show)
                return;

            int _t_value = Singleton<CurrencyMgr>.instance.GetItemAllValue(_type);
            ALUGUICommon.setLabelTxt(_txt, _t_value);
            if (null != _slider && _capacity > 0)
            {
                // For example, 250 of 1000 gives 0.25, while 1500 of 1000 clamps to 1 and shows
                // the full marker because 1500 >= 1000.
                _slider.value = Mathf.Clamp01((float)_t_value / _capacity);
                if (null != _maxGo)
                    ALUGUICommon.setGameObjEnable(_maxGo, _t_value >= _capacity);
            }
        }

        private void _onClickGoldBtn(GameObject _go)
        {
            _openResBundle(EnumItemType.Gold);
        }

        /// <summary>
        /// Diamonds open the recharge gift list instead of the resource bundle window.
        /// </summary>
        private void _onClickDiamondBtn(GameObject _go)
        {
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
        }

        private void _onClickWoodBtn(GameObject _go)
        {
            _openResBundle(EnumItemType.Wood);
        }

        private void _onClickStoneBtn(GameObject _go)
        {
            _openResBundle(EnumItemType.Stone);
        }

        private void _onClickIronBtn(GameObject _go)
        {
            _openResBundle(EnumItemType.Iron);
        }

        private void _onClickGrainBtn(GameObject _go)
        {
            _openResBundle(EnumItemType.Grain);
        }

        /// <summary>
        /// Shared by the gold, wood, stone, iron and grain buttons, so all five open the same
        /// window for their type.
        /// </summary>
        private void _openResBundle(EnumItemType _type)
        {
            SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(_type, 0);
        }
    }
}
