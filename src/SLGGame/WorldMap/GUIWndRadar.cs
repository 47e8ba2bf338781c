/*
 * Lists the monsters, resource points or player cities on the loaded world map, with one page
 * toggle per kind and a settings panel for sort order and filters. All filter state lives in one
 * byte array: its first part mirrors the monster toggles and the rest mirrors the resource
 * toggles. The array is written to the toggles when the panel opens and read back only when the
 * panel closes, after which the grid is rebuilt. A sync flag stops the "all" toggles from
 * overriding single toggles while the code itself is setting them.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 雷达：列出已加载的世界地图上的野怪、资源点或玩家主城（页签切换），
    /// 按设置里的排序与筛选（野怪的种类与等级、资源点的种类与等级）显示。
    /// 筛选开关按顺序对应列表的筛选数组：先是野怪的开关，再是资源点的开关；
    /// “全部”开关一次勾上或取消同类的所有开关。设置在关闭设置面板时生效，关闭雷达后保留。
    /// </summary>
    public class GUIWndRadar : SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>
    {
        /// <summary>
        /// Null when the mono has no radar container; every grid call checks for this and then does
        /// nothing.
        /// </summary>
        private GUIWndRadarGrid _m_wRadarGrid;
        private RadarSearchType _m_eSearchType = RadarSearchType.Monster;
        /// <summary>
        /// The sort toggles write this at once, but it only reaches the list on the next refresh: a
        /// page change, reopening the radar, or closing the settings panel.
        /// </summary>
        private RadarSortType _m_eSortType = RadarSortType.Native;
        /// <summary>筛选数组：勾上的为 1</summary>
        private byte[] _m_aShowArray;
        /// <summary>正在按“全部”开关同步其他开关</summary>
        private bool _m_bSyncToggle;

        public GUIWndRadar() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoRadar.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoRadar.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.radarContainer)
                _m_wRadarGrid = new GUIWndRadarGrid(wnd.radarContainer);

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSortSetting, OnClickSortSetting);
            ALUGUICommon.combineBtnClick(wnd.btnSettingClose, OnClickSettingClose);

            // Page listeners ignore the off call, so switching pages refreshes once, for the page
            // that was turned on.
            _addToggle(wnd.tgMonster, _isOn => { if (_isOn) _changeSearchType(RadarSearchType.Monster); });
            _addToggle(wnd.tgResource, _isOn => { if (_isOn) _changeSearchType(RadarSearchType.Resource); });
            _addToggle(wnd.tgPlayer, _isOn => { if (_isOn) _changeSearchType(RadarSearchType.Player); });
            _addToggle(wnd.tgSortNative, _isOn => { if (_isOn) _m_eSortType = RadarSortType.Native; });
            _addToggle(wnd.tgSortInverted, _isOn => { if (_isOn) _m_eSortType = RadarSortType.Inverted; });
            _addToggle(wnd.tgShowAllMonster, _isOn => _setAll(wnd.tgShowOtherMonster, _isOn));
            _addToggle(wnd.tgShowAllResource, _isOn => _setAll(wnd.tgShowOtherResource, _isOn));

            // Example: 3 monster toggles and 4 resource toggles give an array of 7, with monsters
            // at 0..2 and resources at 3..6. The sizes are fixed here, so the toggle lists must
            // keep these counts afterwards.
            int _t_monsterCount = null != wnd.tgShowOtherMonster ? wnd.tgShowOtherMonster.Count : 0;
            int _t_resourceCount = null != wnd.tgShowOtherResource ? wnd.tgShowOtherResource.Count : 0;
            _m_aShowArray = new byte[_t_monsterCount + _t_resourceCount];
            // 开始时全部显示
            for (int i = 0; i < _m_aShowArray.Length; i++)
                _m_aShowArray[i] = 1;
            _applyShowArrayToToggles();
        }

        protected override void _onShowWnd()
        {
            // Each opening starts with the settings panel closed and lists the map using the kept
            // sort and filters.
            ALUGUICommon.setGameObjEnable(wnd.radarSetting, false);
            _refreshGrid();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wRadarGrid)
                _m_wRadarGrid.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wRadarGrid)
            {
                _m_wRadarGrid.discard();
                _m_wRadarGrid = null;
            }
        }

        /// <summary>
        /// 打开雷达
        /// </summary>
        public void OpenWindow()
        {
            showWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickSortSetting(GameObject _go)
        {
            // Rewriting the toggles from the array drops any unsaved change left on them, for
            // example when the radar was closed while the panel was still open.
            _applyShowArrayToToggles();
            ALUGUICommon.setGameObjEnable(wnd.radarSetting, true);
            ALUGUICommon.setGameObjEnable(wnd.MonsterSetting, _m_eSearchType == RadarSearchType.Monster);
            ALUGUICommon.setGameObjEnable(wnd.ResourceSetting, _m_eSearchType == RadarSearchType.Resource);
        }

        /// <summary>
        /// 关闭设置面板：读出开关，重新列出
        /// </summary>
        private void OnClickSettingClose(GameObject _go)
        {
            _readShowArrayFromToggles();
            ALUGUICommon.setGameObjEnable(wnd.radarSetting, false);
            _refreshGrid();
        }

        private void _changeSearchType(RadarSearchType _type)
        {
            _m_eSearchType = _type;
            _refreshGrid();
        }

        private void _refreshGrid()
        {
            if (null == _m_wRadarGrid)
                return;
            // 传给列表的是副本：没有勾选的一级条件当作全部显示
            byte[] _t_array = (byte[])_m_aShowArray.Clone();
            _m_wRadarGrid.CheckCondition(_m_eSearchType, _t_array);
            _m_wRadarGrid.subWndItemInit(_m_eSearchType, _m_eSortType, _t_array);
        }

        private void _addToggle(Toggle _toggle, UnityEngine.Events.UnityAction<bool> _action)
        {
            if (null == _toggle)
                return;
            _toggle.onValueChanged.AddListener(_action);
        }

        private void _setAll(List<Toggle> _toggles, bool _isOn)
        {
            // The flag makes this do nothing when the "all" toggle changes because the code set it
            // rather than the user.
            if (null == _toggles || _m_bSyncToggle)
                return;
            _m_bSyncToggle = true;
            for (int i = 0; i < _toggles.Count; i++)
            {
                if (null != _toggles[i])
                    _toggles[i].isOn = _isOn;
            }
            _m_bSyncToggle = false;
        }

        private void _applyShowArrayToToggles()
        {
            // Example: a monster array of 1,0,1 turns the items on, off, on and the "all" toggle
            // off. Without the flag, that change would reach _setAll and turn all three items off.
            _m_bSyncToggle = true;
            int _t_index = 0;
            _t_index = _applyToggles(wnd.tgShowOtherMonster, wnd.tgShowAllMonster, _t_index);
            _applyToggles(wnd.tgShowOtherResource, wnd.tgShowAllResource, _t_index);
            _m_bSyncToggle = false;
        }

        private int _applyToggles(List<Toggle> _toggles, Toggle _allToggle, int _start)
        {
            // With no item toggles the "all" toggle is set on. The returned index is where the
            // next group starts in the array.
            bool _t_all = true;
            if (null != _toggles)
            {
                for (int i = 0; i < _toggles.Count; i++)
                {
                    bool _t_on = _m_aShowArray[_start + i] == 1;
                    _t_all &= _t_on;
                    if (null != _toggles[i])
                        _toggles[i].isOn = _t_on;
                }
                _start += _toggles.Count;
            }
            if (null != _allToggle)
                _allToggle.isOn = _t_all;
            return _start;
        }

        private void _readShowArrayFromToggles()
        {
            int _t_index = 0;
            _t_index = _readToggles(wnd.tgShowOtherMonster, _t_index);
            _readToggles(wnd.tgShowOtherResource, _t_index);
        }

        private int _readToggles(List<Toggle> _toggles, int _start)
        {
            if (null == _toggles)
                return _start;
            for (int i = 0; i < _toggles.Count; i++)
                _m_aShowArray[_start + i] = (byte)(null != _toggles[i] && _toggles[i].isOn ? 1 : 0);
            return _start + _toggles.Count;
        }
    }
}
