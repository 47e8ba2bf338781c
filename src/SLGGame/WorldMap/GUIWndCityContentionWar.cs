/*
 * Tabbed view of hegemony areas. A tab is shown only once WorldMapCityMgr.cityHegemonyDic holds
 * state for its area type, and selecting a tab fills either the normal or the dreamland city grid
 * from the area's reference city list. On show the window registers for three hegemony update
 * messages and a one-second timer, draws from cached state and then asks the server for fresh
 * state. Every update message rebuilds the tabs, while the timer only rewrites the countdown.
 * Hiding unregisters the same four handlers, so registration must stay paired across show and
 * hide.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城主讨伐（日霸主）：每个争霸区域一个页签（未开放、已开放、争夺中的底图，有开放礼包时的红点，
    /// 区域里有王城在交战时的交战标记）；选中的区域列出它的主城（GUIWndCityContentionWarGrid，每项为主城与两座附属城），
    /// 梦境区域用自己的列表。显示区域状态的剩余时间，有开放礼包时可领取。
    /// 打开时向服务器要各区域的状态，收到后刷新。
    /// </summary>
    public class GUIWndCityContentionWar : SLGBasicUIWnd<GUIWndCityContentionWar, GUIMonoCityContentionWar>
    {
        /// <summary>
        /// Tab wrappers in mono order; null slots in areaTabList are skipped, so indices here need
        /// not match it.
        /// </summary>
        private List<GUIWndSubHegemonyAreaTab> _m_lTabList = new List<GUIWndSubHegemonyAreaTab>();
        private GUIWndCityContentionWarGrid _m_wNormalGrid;
        private GUIWndCityContentionWarGrid _m_wDreamlandGrid;
        /// <summary>
        /// Currently selected tab, or null; it stays selected across rebuilds while its area still
        /// has state.
        /// </summary>
        private GUIWndSubHegemonyAreaTab _m_wSelectTab;

        public GUIWndCityContentionWar()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoCityContentionWar.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoCityContentionWar.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.areaTabList)
            {
                for (int i = 0; i < wnd.areaTabList.Count; i++)
                {
                    if (null == wnd.areaTabList[i])
                        continue;
                    GUIWndSubHegemonyAreaTab _t_tab = new GUIWndSubHegemonyAreaTab(wnd.areaTabList[i]);
                    // Tab clicks go through _onSelectTab into _selectTab.
                    _t_tab.clickSelectDelegate = _onSelectTab;
                    _m_lTabList.Add(_t_tab);
                }
            }
            if (null != wnd.monoCityContentionWarGrid)
                _m_wNormalGrid = new GUIWndCityContentionWarGrid(wnd.monoCityContentionWarGrid);
            if (null != wnd.monoCityContentionDreamlandGrid)
                _m_wDreamlandGrid = new GUIWndCityContentionWarGrid(wnd.monoCityContentionDreamlandGrid);

            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnNormalGift, _onClickGift);
            // Both gift buttons share one handler, whose request carries no area.
            ALUGUICommon.combineBtnClick(wnd.btnDreamlandGift, _onClickGift);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY, _onUpdateHegemony);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_REWARD, _onUpdateHegemony);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_OPEN, _onUpdateHegemony);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _onTimer);
            // Cached state is drawn before the request goes out; the handlers registered above
            // redraw when update messages arrive.
            _refreshTabs();
            WCGGSClientListener.instance.sendMesByLog(GCWriter_005_053_GetCityHegemonyState.make_005_053_GetCityHegemonyState());
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY, _onUpdateHegemony);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_REWARD, _onUpdateHegemony);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_OPEN, _onUpdateHegemony);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _onTimer);
        }

        protected override void _onReset()
        {
            if (null != _m_wNormalGrid)
                _m_wNormalGrid.resetWnd();
            if (null != _m_wDreamlandGrid)
                _m_wDreamlandGrid.resetWnd();
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lTabList.Count; i++)
                _m_lTabList[i].discard();
            _m_lTabList.Clear();
            _m_wSelectTab = null;
            if (null != _m_wNormalGrid)
                _m_wNormalGrid.discard();
            _m_wNormalGrid = null;
            if (null != _m_wDreamlandGrid)
                _m_wDreamlandGrid.discard();
            _m_wDreamlandGrid = null;
        }

        /// <summary>
        /// 城主讨伐界面的教学箭头位置（选中区域列表的第一项的主城）
        /// </summary>
        public GameObject GetTutorialPosGo()
        {
            // With no tab selected, _isDreamland is false, so the normal grid is used.
            GUIWndCityContentionWarGrid _t_grid = _isDreamland(_m_wSelectTab) ? _m_wDreamlandGrid : _m_wNormalGrid;
            return null == _t_grid ? null : _t_grid.GetTutorialPosGo();
        }

        #region 页签
        /// <summary>
        /// 区域的状态（服务器还没发来时为 null）
        /// </summary>
        private CityHegemonyInfo _getHegemony(GUIWndSubHegemonyAreaTab _tab)
        {
            if (null == _tab)
                return null;
            CityHegemonyInfo _t_info;
            // Keyed by the tab type cast to sbyte; TryGetValue leaves the out value null when the
            // area is absent.
            Singleton<WorldMapCityMgr>.instance.cityHegemonyDic.TryGetValue((sbyte)_tab.tabType, out _t_info);
            return _t_info;
        }

        private bool _isDreamland(GUIWndSubHegemonyAreaTab _tab)
        {
            return null != _tab && _tab.tabType == RefData.EnumHegemonyAreaType.Dreamland;
        }

        /// <summary>
        /// 只显示服务器发来状态的区域；选中的区域没有了时选中第一个
        /// </summary>
        private void _refreshTabs()
        {
            // Example: with tabs A, B and C, state only for B and C, and A selected before, A is
            // hidden, B is first and B gets selected. If no tab has state, null is selected and
            // both info panels hide.
            GUIWndSubHegemonyAreaTab _t_first = null;
            bool _t_selectShown = false;
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                GUIWndSubHegemonyAreaTab _t_tab = _m_lTabList[i];
                CityHegemonyInfo _t_info = _getHegemony(_t_tab);
                if (null == _t_info)
                {
                    _t_tab.hideWnd();
                    continue;
                }
                _t_tab.showWnd();
                _t_tab.SetBgState(_t_info.state);
                _t_tab.SetRed(_t_info.hasGift);
                _t_tab.SetBatteStete();
                if (null == _t_first)
                    _t_first = _t_tab;
                if (_t_tab == _m_wSelectTab)
                    _t_selectShown = true;
            }
            _selectTab(_t_selectShown ? _m_wSelectTab : _t_first);
        }

        private void _onSelectTab(GUIWndSubHegemonyAreaTab _tab)
        {
            _selectTab(_tab);
        }

        private void _selectTab(GUIWndSubHegemonyAreaTab _tab)
        {
            _m_wSelectTab = _tab;
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                // Every tab's flag is rewritten, so exactly one tab is marked, or none when null
                // is passed.
                _m_lTabList[i].isSelect = _m_lTabList[i] == _tab;
                _m_lTabList[i].SetSelected(_m_lTabList[i].isSelect);
            }

            CityHegemonyInfo _t_info = _getHegemony(_tab);
            bool _t_dreamland = _isDreamland(_tab);
            // Without state both panels are hidden and nothing else is drawn.
            ALUGUICommon.setGameObjEnable(wnd.goNormalInfo, null != _t_info && !_t_dreamland);
            ALUGUICommon.setGameObjEnable(wnd.goDreamland, null != _t_info && _t_dreamland);
            if (null == _t_info)
                return;

            // 区域里的主城
            List<int> _t_cityList = new List<int>();
            // City ids are copied from the area's reference data into a new list on every
            // selection.
            for (int i = 0; i < _t_info.refHegemony.ContainCityListLength; i++)
                _t_cityList.Add(_t_info.refHegemony.ContainCityList(i));
            GUIWndCityContentionWarGrid _t_grid = _t_dreamland ? _m_wDreamlandGrid : _m_wNormalGrid;
            if (null != _t_grid)
            {
                _t_grid.showWnd();
                _t_grid.setItemsList(_t_cityList);
            }

            // Shield is the only state treated as not open: the open tip replaces the slider.
            bool _t_open = _t_info.state != CityHegemonyState.Shield;
            ALUGUICommon.setGameObjEnable(wnd.txtOpenTips, !_t_open);
            ALUGUICommon.setGameObjEnable(wnd.goSlider, _t_open);
            // Only the gift button of the panel in view is toggled.
            ALUGUICommon.setGameObjEnable(_t_dreamland ? wnd.btnDreamlandGift : wnd.btnNormalGift, _t_info.hasGift);
            _refreshTime();
        }

        /// <summary>
        /// 选中区域当前状态的剩余时间
        /// </summary>
        private void _refreshTime()
        {
            CityHegemonyInfo _t_info = _getHegemony(_m_wSelectTab);
            if (null == _t_info)
                return;
            // A remaining time of zero or less shows as blank text instead of a countdown.
            string _t_time = _t_info.remainTime > 0 ? TimeUtil.ConvertSecondsToStringRemain(_t_info.remainTime) : string.Empty;
            ALUGUICommon.setLabelTxt(_isDreamland(_m_wSelectTab) ? wnd.txtSliderDreamlandTime : wnd.txtSliderTime, _t_time);
        }
        #endregion

        #region 消息与按钮
        private void _onUpdateHegemony(object _obj)
        {
            // All three update messages rebuild every tab and reselect, which also redraws the
            // grid and the countdown.
            _refreshTabs();
        }

        private void _onTimer(object _obj)
        {
            _refreshTime();
        }

        /// <summary>
        /// 领取区域开放礼包
        /// </summary>
        private void _onClickGift(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_054_GetArenaOpenGift());
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
        #endregion
    }
}
