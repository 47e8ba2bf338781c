/*
 * Draws a scaled-down world map with a marker for every royal city, a flag on the player's own
 * city and a flag on the selected spot. It also shows details of the selected city and a world
 * report list that can be collapsed. Grid coordinates and image positions are converted both ways
 * through MiniWorldMapMgr, always relative to the centre of the image's rect. Showing the window
 * calls MiniWorldMapMgr.OnEnter, subscribes to scale updates and rebuilds every part; hiding
 * unsubscribes and calls OnQuit. City markers and report rows are cloned from hidden templates
 * into pools that later shows reuse, and only _onDiscard frees them.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS.p005_WorldCityOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 小地图：整张世界地图缩小显示（MiniWorldMapMgr 换算格子与图上的位置），王城的标记（GUIWndMiniCity，
    /// 由 goCity 复制）、自己主城的旗子、选中处的旗子，选中处的坐标与选中王城的信息（加成与访问奖励），以及世界战报（可收起）。
    /// 打开期间世界地图的输入交给小地图（点图选中格子、双指缩放图）；前往时世界地图的镜头去选中处并关闭小地图。
    /// </summary>
    public class GUIWndMiniMap : SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>
    {
        /// <summary>
        /// Pool of city markers cloned from goCity; entries beyond the current city count are
        /// hidden, not removed.
        /// </summary>
        private List<GUIWndMiniCity> _m_lCityList = new List<GUIWndMiniCity>();
        /// <summary>
        /// Pool of report rows cloned from monoMiniReport, grown and hidden the same way as the
        /// city markers.
        /// </summary>
        private List<GUIWndSubMiniReport> _m_lReportList = new List<GUIWndSubMiniReport>();
        private WCGGuiWndSprite _m_wGuildIcon;
        /// <summary>
        /// Built once from citySkillList and itemList, so the number of slots caps how many skills
        /// and rewards can be shown.
        /// </summary>
        private List<GUIWndSubSkillIcon> _m_lSkillList = new List<GUIWndSubSkillIcon>();
        private List<GUIWndBackpackItem> _m_lItemList = new List<GUIWndBackpackItem>();
        /// <summary>
        /// Whether the report list is expanded; it starts collapsed and is never reset, so the
        /// window reopens in its last state.
        /// </summary>
        private bool _m_bReportShow;

        public GUIWndMiniMap()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoMiniMap.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoMiniMap.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnGoto, _onClickGoto);
            ALUGUICommon.combineBtnClick(wnd.btnInput, _onClickInput);
            ALUGUICommon.combineBtnClick(wnd.btnReportDown, _onClickReportDown);
            ALUGUICommon.combineBtnClick(wnd.btnReportUp, _onClickReportUp);
            // The guild flag wrapper stays null without the image, and MiniMapDetail checks for
            // that.
            if (null != wnd.detailInfo && null != wnd.detailInfo.imgGuild)
                _m_wGuildIcon = new WCGGuiWndSprite(wnd.detailInfo.imgGuild);
            if (null != wnd.citySkillList)
            {
                for (int i = 0; i < wnd.citySkillList.Count; i++)
                    _m_lSkillList.Add(new GUIWndSubSkillIcon(wnd.citySkillList[i]));
            }
            if (null != wnd.itemList)
            {
                for (int i = 0; i < wnd.itemList.Count; i++)
                {
                    GUIWndBackpackItem _t_item = new GUIWndBackpackItem(wnd.itemList[i]);
                    // Every reward slot opens the item tooltip when clicked.
                    _t_item._m_dClickItemDelegate = _onClickItem;
                    _m_lItemList.Add(_t_item);
                }
            }
            // 模板只用来复制
            ALUGUICommon.setGameObjEnable(wnd.goCity, false);
            if (null != wnd.monoMiniReport)
                ALUGUICommon.setGameObjEnable(wnd.monoMiniReport.gameObject, false);
        }

        protected override void _onShowWnd()
        {
            // Called before anything is drawn, and paired with OnQuit in _onHideWnd.
            MiniWorldMapMgr.instance.OnEnter();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MINIMAP_SCALE, _updateScale);
            _refreshCities();
            _refreshHomeFlag();
            _refreshReports();
            _showReport(_m_bReportShow);
            // Applies the current scale at once instead of waiting for the first
            // UPDATE_MINIMAP_SCALE message.
            _updateScale(null);
            RefreshClickInfo();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MINIMAP_SCALE, _updateScale);
            MiniWorldMapMgr.instance.OnQuit();
        }

        protected override void _onReset()
        {
            // Only the flag texture is dropped; the wrapper is kept for the next show.
            if (null != _m_wGuildIcon)
                _m_wGuildIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            // Everything built in init or cloned later is released here, and each list is cleared
            // so nothing still refers to a discarded wrapper.
            for (int i = 0; i < _m_lCityList.Count; i++)
                _m_lCityList[i].discard();
            _m_lCityList.Clear();
            for (int i = 0; i < _m_lReportList.Count; i++)
                _m_lReportList[i].discard();
            _m_lReportList.Clear();
            if (null != _m_wGuildIcon)
                _m_wGuildIcon.discard();
            _m_wGuildIcon = null;
            for (int i = 0; i < _m_lSkillList.Count; i++)
                _m_lSkillList[i].discard();
            _m_lSkillList.Clear();
            for (int i = 0; i < _m_lItemList.Count; i++)
                _m_lItemList[i].discard();
            _m_lItemList.Clear();
        }

        #region 小地图的图
        private RectTransform _mapRect
        {
            // Null when miniMapImg is missing; every user checks this or _mapSize, which is then
            // zero.
            get { return null == wnd.miniMapImg ? null : wnd.miniMapImg.transform as RectTransform; }
        }

        private Vector2 _mapSize
        {
            get { return null == _mapRect ? Vector2.zero : _mapRect.rect.size; }
        }

        /// <summary>
        /// 屏幕上的点对应的格子（不在图上时为 false）
        /// </summary>
        public bool ScreenToCoordinate(Vector2 _screenPos, out Vector2 _coordinate)
        {
            _coordinate = Vector2.zero;
            RectTransform _t_rect = _mapRect;
            // Returns false when the window is hidden, the image is missing, the point can't be
            // projected with the UI camera, or it falls outside the image.
            if (!isShow || null == _t_rect)
                return false;
            Vector2 _t_local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(_t_rect, _screenPos, Singleton<WCGGame>.instance.mainCamera.uiCamera, out _t_local))
                return false;
            if (!_t_rect.rect.Contains(_t_local))
                return false;
            // 图的中心为原点
            _t_local -= _t_rect.rect.center;
            // The projected point is measured from the pivot, and subtracting rect.center makes it
            // centre-relative whatever the pivot. Example: an 800x800 rect with a bottom-left
            // pivot has its centre at (400,400), so the local point (400,400) becomes (0,0), the
            // middle of the map.
            _coordinate = MiniWorldMapMgr.instance.MapPosToCoordinate(_t_local, _t_rect.rect.size);
            return true;
        }

        /// <summary>
        /// 把 _go 放在图上格子 _coordinate 处
        /// </summary>
        private void _placeOnMap(GameObject _go, Vector2 _coordinate)
        {
            if (null == _go || null == _mapRect)
                return;
            // The inverse of ScreenToCoordinate: the centre-relative position is shifted back by
            // rect.center into the image's local space, which fits children of miniMapImg such as
            // the city markers.
            Vector2 _t_pos = MiniWorldMapMgr.instance.CoordinateToMapPos(_coordinate, _mapSize) + _mapRect.rect.center;
            _go.transform.localPosition = new Vector3(_t_pos.x, _t_pos.y, 0f);
        }

        private void _updateScale(object _obj)
        {
            ALUGUICommon.setUIObjScale(wnd.miniMapImg, MiniWorldMapMgr.instance.miniMapScale);
            // 旗子保持屏幕上的大小
            float _t_inverse = 1f / MiniWorldMapMgr.instance.miniMapScale;
            // Example: a map scale of 2 gives the flags 0.5, and a map scale of 0.5 gives them 2.
            ALUGUICommon.setUIObjScale(wnd.goHomeFlag, _t_inverse);
            ALUGUICommon.setUIObjScale(wnd.goPointFlag, _t_inverse);
        }
        #endregion

        #region 王城与旗子
        /// <summary>
        /// 每座王城一个标记（不够时由 goCity 复制），放在王城的中心
        /// </summary>
        private void _refreshCities()
        {
            if (null == wnd.goCity)
                return;
            GUIMonoMiniCity _t_template = wnd.goCity.GetComponent<GUIMonoMiniCity>();
            if (null == _t_template)
                return;
            int _t_index = 0;
            // Markers are matched to cities in enumeration order, so a marker may show a different
            // city after a refresh; each one is fully refreshed and placed every time.
            foreach (WorldCityInfo _t_city in Singleton<WorldMapCityMgr>.instance.WorldCityDic.Values)
            {
                GUIWndMiniCity _t_item;
                if (_t_index < _m_lCityList.Count)
                {
                    _t_item = _m_lCityList[_t_index];
                }
                else
                {
                    // A marker is cloned only when the pool runs short. It is parented under the
                    // map image so that _placeOnMap's local positions apply, and its scale is
                    // reset to one after reparenting.
                    GUIMonoMiniCity _t_mono = Object.Instantiate(_t_template);
                    _t_mono.transform.SetParent(wnd.miniMapImg.transform);
                    _t_mono.transform.localScale = Vector3.one;
                    _t_item = new GUIWndMiniCity(_t_mono);
                    _m_lCityList.Add(_t_item);
                }
                _t_index++;
                _t_item.showWnd();
                _t_item.RefreshCityInfo(_t_city);
                _t_item.UpdateScale(null);
                // The marker is placed at the centre of the city's occupied area, computed from
                // PosX/PosY and Occupy, not at its origin cell.
                _placeOnMap(_t_item.wnd.gameObject, WorldMapMgr.instance.GetOccupyCentre(new Vector2(_t_city.refData.PosX, _t_city.refData.PosY), _t_city.refData.Occupy));
            }
            // Markers left over from a larger set of cities are hidden for reuse.
            for (int i = _t_index; i < _m_lCityList.Count; i++)
                _m_lCityList[i].hideWnd();
        }

        private void _refreshHomeFlag()
        {
            _placeOnMap(wnd.goHomeFlag, WorldMapMgr.instance.GetMyCityCentrePos());
        }

        /// <summary>
        /// 选中处的旗子与坐标，选中王城时它的名字、等级、归属与详细信息
        /// </summary>
        public void RefreshClickInfo()
        {
            if (null == wnd)
                return;
            MiniWorldMapMgr _t_mgr = MiniWorldMapMgr.instance;
            WorldCityInfo _t_city = _t_mgr.clickCity;
            Vector2 _t_pos = _t_mgr.clickCoordinate;
            ALUGUICommon.setGameObjEnable(wnd.goPointFlag, true);
            // With a city selected, the flag moves to the centre of that city's occupied area to
            // match its marker; otherwise it sits on the clicked coordinate.
            _placeOnMap(wnd.goPointFlag, null != _t_city ? WorldMapMgr.instance.GetOccupyCentre(_t_pos, _t_city.refData.Occupy) : _t_pos);
            ALUGUICommon.setLabelTxt(wnd.lblPosK, CharacterMgr.instance.ServerId);
            // Coordinates are truncated to whole cells for display, so 12.7 shows as 12.
            ALUGUICommon.setLabelTxt(wnd.lblPosX, (int)_t_pos.x);
            ALUGUICommon.setLabelTxt(wnd.lblPosY, (int)_t_pos.y);

            ALUGUICommon.setGameObjEnable(wnd.topCityInfo, null != _t_city);
            if (null != wnd.detailInfo)
                ALUGUICommon.setGameObjEnable(wnd.detailInfo.goDetail, null != _t_city);
            // Skills and rewards are refreshed before the null check so their slots are hidden
            // when nothing is selected.
            _refreshCitySkills(_t_city);
            _refreshCityRewards(_t_city);
            if (null == _t_city)
                return;
            string _t_name = SLGLanguageSqlite.instance.getLanguage(_t_city.refData.Name);
            WorldMapCityMgr _t_cityMgr = Singleton<WorldMapCityMgr>.instance;
            ALUGUICommon.setLabelTxt(wnd.lblCityName, _t_name);
            ALUGUICommon.setLabelTxt(wnd.lblCityLv, _t_city.level);
            ALUGUICommon.setLabelTxt(wnd.lblCityOwner, _t_cityMgr.GetBelongGuildString(_t_city));

            MiniMapDetail(_t_city, _t_name);
        }

        private void MiniMapDetail(WorldCityInfo _city, string _name)
        {
            GUIMonoMiniMap.MiniMapDetailInfo _t_detail = wnd.detailInfo;
            if (null == _t_detail)
                return;
            ALUGUICommon.setLabelTxt(_t_detail.txtLevel, _city.level);
            ALUGUICommon.setLabelTxt(_t_detail.txtName, _name);
            // ownGuildId 0 means no owning guild; the guild node is then hidden and the flag is
            // left as it was.
            bool _t_hasGuild = _city.ownGuildId != 0;
            ALUGUICommon.setGameObjEnable(_t_detail.goGuild, _t_hasGuild);
            if (_t_hasGuild)
            {
                // The guild code is shown in brackets, so ABC becomes [ABC].
                ALUGUICommon.setLabelTxt(_t_detail.txtGulidCode, StringUtil.StringBuild("[", _city.guildCode, "]"));
                if (null != _m_wGuildIcon)
                {
                    TransitionUtil.SetGuildFlagIcon(_city.flagInfo, _m_wGuildIcon);
                    _m_wGuildIcon.showWnd();
                }
            }
            string _t_state = Singleton<WorldMapCityMgr>.instance.GetStateString(_city.state);
            // An empty state string hides the state node; a non-empty one is a language key that
            // is looked up for display.
            ALUGUICommon.setGameObjEnable(_t_detail.goState, !string.IsNullOrEmpty(_t_state));
            if (!string.IsNullOrEmpty(_t_state))
                ALUGUICommon.setLabelTxt(_t_detail.txtState, SLGLanguageSqlite.instance.getLanguage(_t_state));
        }
        #endregion

        /// <summary>
        /// 选中王城的加成（按顺序填进图标，多出的图标隐藏；没选中王城时全部隐藏）
        /// </summary>
        private void _refreshCitySkills(WorldCityInfo _city)
        {
            // With no city selected the count is zero. Example: with 5 icons and 3 sciences, icons
            // 0 to 2 are shown and icons 3 and 4 are hidden; any sciences beyond the icon count
            // are not shown.
            int _t_count = null == _city ? 0 : _city.refData.CityScienceLength;
            for (int i = 0; i < _m_lSkillList.Count; i++)
            {
                if (i < _t_count)
                {
                    _m_lSkillList[i].RefreshIcon(_city.refData.CityScience(i), _city.level, false);
                    _m_lSkillList[i].showWnd();
                }
                else
                {
                    _m_lSkillList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// 选中王城的访问奖励里的英雄、英雄卡与英雄碎片
        /// </summary>
        private void _refreshCityRewards(WorldCityInfo _city)
        {
            List<int> _t_items = new List<int>();
            if (null != _city)
            {
                for (int i = 0; i < _city.refData.VisitRewardsLength; i++)
                {
                    // Every visit reward is expanded, and only items of type Hero, HeroCard or
                    // HeroCardShard are kept, in order and with duplicates.
                    RefData.Reward _t_reward = RefData.RewardTable.RewardsByKey(_city.refData.VisitRewards(i));
                    for (int j = 0; j < _t_reward.RewardItemLength; j++)
                    {
                        RefData.Item _t_item = RefData.ItemTable.ItemsByKey(_t_reward.RewardItem(j).Value.ItemList);
                        if (_t_item.ItemType == RefData.EnumItemType.HeroCardShard || _t_item.ItemType == RefData.EnumItemType.HeroCard
                            || _t_item.ItemType == RefData.EnumItemType.Hero)
                        {
                            _t_items.Add(_t_item.Id);
                        }
                    }
                }
            }
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                if (i < _t_items.Count)
                {
                    // Slots get item ids only, with a count of 0; ids beyond the number of slots
                    // are dropped.
                    _m_lItemList[i].SetItemData(new ItemReward(_t_items[i], 0), false, false, true);
                    _m_lItemList[i].showWnd();
                }
                else
                {
                    _m_lItemList[i].hideWnd();
                }
            }
        }

        private void _onClickItem(GUIWndBackpackItem _item)
        {
            ItemToolTips.instance.ShowItemDetail(_item);
        }

        #region 世界战报
        private void _refreshReports()
        {
            List<WorldCityRecordInfo> _t_list = Singleton<WorldMapCityMgr>.instance.miniReportList;
            // A null list counts as empty, and then the whole report area is hidden.
            int _t_count = null == _t_list ? 0 : _t_list.Count;
            ALUGUICommon.setGameObjEnable(wnd.goReport, _t_count > 0);
            // goReport is set before this check, so it still follows the count when the template
            // or its parent is missing.
            if (null == wnd.monoMiniReport || null == wnd.goMiniReportParent)
                return;
            for (int i = 0; i < _t_count; i++)
            {
                if (i >= _m_lReportList.Count)
                {
                    // A row is cloned only when the pool runs short, and it is placed at the
                    // parent's origin with unit scale.
                    GUIMonoSubMiniReport _t_mono = Object.Instantiate(wnd.monoMiniReport);
                    _t_mono.transform.SetParent(wnd.goMiniReportParent.transform);
                    _t_mono.transform.localPosition = Vector3.zero;
                    _t_mono.transform.localScale = Vector3.one;
                    _m_lReportList.Add(new GUIWndSubMiniReport(_t_mono));
                }
                _m_lReportList[i].showWnd();
                _m_lReportList[i].RefreshInfo(_t_list[i]);
            }
            for (int i = _t_count; i < _m_lReportList.Count; i++)
                _m_lReportList[i].hideWnd();
        }

        /// <summary>
        /// 展开（_show）或收起战报
        /// </summary>
        private void _showReport(bool _show)
        {
            // The state is stored so the next show restores it; exactly one of the up and down
            // buttons is visible.
            _m_bReportShow = _show;
            ALUGUICommon.setGameObjEnable(wnd.scrollReport, _show);
            ALUGUICommon.setGameObjEnable(wnd.btnReportUp, _show);
            ALUGUICommon.setGameObjEnable(wnd.btnReportDown, !_show);
        }
        #endregion

        #region 按钮
        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void _onClickGoto(GameObject _go)
        {
            // MiniWorldMapMgr moves to the selected spot first; hiding afterwards also calls
            // OnQuit through _onHideWnd.
            MiniWorldMapMgr.instance.GoToClickPos();
            hideWnd();
        }

        private void _onClickInput(GameObject _go)
        {
            GUIWndInputCoordinates.instance.showWnd();
        }

        private void _onClickReportDown(GameObject _go)
        {
            _showReport(true);
        }

        private void _onClickReportUp(GameObject _go)
        {
            _showReport(false);
        }
        #endregion
    }
}
