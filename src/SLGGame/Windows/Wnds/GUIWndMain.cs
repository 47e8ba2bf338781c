/*
 * Runs the main window's base behaviour: switching between the main city view and the world map,
 * the map coordinate menu, function button visibility, the queue and shortcut toggles, the task
 * bar effect and the fly-to targets for resource icons. Initialisation binds buttons and then runs
 * each part's init. Showing resets the idle timer, reapplies the view objects and the saved menu
 * state, registers the task bar, view and button parts, and re-shows unlocks; hiding unregisters
 * the same parts. GoToMainCity is the single path for switching views, and RefreshStage records
 * which view is active and reapplies the object lists.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 主界面：主城与大地图的底层界面。资源栏与飞行目标、功能按钮的解锁显示、建造队列、
    /// 大地图坐标菜单、主城与大地图的切换
    /// </summary>
    public partial class GUIWndMain : SLGBasicUIWnd<GUIWndMain, GUIMonoMain>
    {
        /// <summary>
        /// 无操作的累计时间(秒)，大地图输入监听每帧累加，按下时清零，超过4秒重新显示任务栏特效
        /// </summary>
        public float passTime;

        /// <summary>
        /// 玩家点开过快捷入口(点开时隐藏队列)
        /// </summary>
        public bool isClickShortcutEntry;

        //大地图菜单状态
        private WorldMapMenuType _m_eMenuType;
        /// <summary>
        /// Menu type, coordinate and resource type are saved together so that showing the window
        /// again restores the same menu.
        /// </summary>
        private Vector2 _m_vMenuCoordinate;
        private WorldMapMenuResType _m_eMenuResType;

        //当前显示的是主城(否则为大地图)
        private bool _m_bIsMainCity;

        /// <summary>
        /// Starts in the main city view with no map menu, on the NORMAL layer.
        /// </summary>
        public GUIWndMain()
            : base(EALUIWndLayer.NORMAL)
        {
            passTime = 0f;
            isClickShortcutEntry = false;
            _m_eMenuType = WorldMapMenuType.None;
            _m_vMenuCoordinate = Vector2.zero;
            _m_eMenuResType = WorldMapMenuResType.None;
            _m_bIsMainCity = true;
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoMain.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoMain.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// Buttons are bound first, then each part's init runs. _initMainView must finish before
        /// the first show, because registration walks the message list it builds. Finally
        /// defaultHideList is hidden and initShowList is shown.
        /// </summary>
        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnHome, _onClickHome);
            ALUGUICommon.combineBtnClick(wnd.btnCity, _onClickHome);
            ALUGUICommon.combineBtnClick(wnd.btnWorldMapBtn, _onClickWorldMap);
            ALUGUICommon.combineBtnClick(wnd.queueBtn, _onClickQueue);
            // The up and right-down panels each have separate open and close buttons, and only the
            // button for the opposite action stays visible.
            ALUGUICommon.combineBtnClick(wnd.btnUpOpen, _go => _setUpOpen(true));
            ALUGUICommon.combineBtnClick(wnd.btnUpClose, _go => _setUpOpen(false));
            ALUGUICommon.combineBtnClick(wnd.btnRightDownOpen, _go => _setRightDownOpen(true));
            ALUGUICommon.combineBtnClick(wnd.btnRightDownClose, _go => _setRightDownOpen(false));
            ALUGUICommon.combineBtnClick(wnd.btnHideMainUI, _onClickHideMainUI);
            _initWorldMapBtns();
            _initFunctionBtns();
            _initMainChat();
            _initMainView();
            _initMainBtns();

            _setObjListEnable(wnd.defaultHideList, false);
            _setObjListEnable(wnd.initShowList, true);
        }

        /// <summary>
        /// The idle timer restarts, and the saved menu state is reapplied because it may have
        /// changed while the window was hidden.
        /// </summary>
        protected override void _onShowWnd()
        {
            passTime = 0f;
            _refreshViewObjs();
            SetWorldMapMenuType(_m_eMenuType, _m_vMenuCoordinate, _m_eMenuResType);
            // Samples without force, so a tutorial that hides the main UI keeps it hidden.
            RefreshAnimMainSample(true, false);
            // Each registration runs that part's full refresh, so the data is current right after
            // showing.
            _registerTaskBar(true);
            _registerMainView(true);
            _registerMainBtns(true);
            //功能按钮按解锁条件显示
            Singleton<UnlockFunctionMgr>.instance.ShowUnlock(false);

            //主界面隐藏时保存的地图解锁在显示时播放
            if (CityMapModel.instance.NeedUnlockMapId != -1)
                CityMapModel.instance.ShowMapUnLock();
        }

        /// <summary>
        /// Unregisters the same three parts that were registered on show, so their messages stop
        /// reaching the hidden window.
        /// </summary>
        protected override void _onHideWnd()
        {
            _registerTaskBar(false);
            _registerMainView(false);
            _registerMainBtns(false);
        }

        /// <summary>
        /// Clears the idle timer and the shortcut flag; the menu and view state are kept.
        /// </summary>
        protected override void _onReset()
        {
            passTime = 0f;
            isClickShortcutEntry = false;
        }

        protected override void _onDiscard()
        {
        }

        #region 视图
        /// <summary>
        /// 回到主城(_isMainCity)或进入大地图
        /// _closeWnds: 先关闭主界面之上打开的界面
        /// _keepMenu: 保留大地图菜单状态(否则清除)
        /// _keepShortcutEntry: 保留展开的快捷入口(否则收起)
        /// </summary>
        public void GoToMainCity(bool _isMainCity, bool _closeWnds, bool _keepMenu = false, bool _keepShortcutEntry = false)
        {
            // Closing happens first so that the windows above are gone before the scene changes.
            if (_closeWnds)
                _closeWndsAbove();

            if (!_keepMenu)
                SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
            if (!_keepShortcutEntry)
                HideMainShortcutEntry();
            // Any building placement in progress is cancelled on every view switch.
            CityBuildMgr.instance.CancleBuilding(false);

            SLGUIViewType _t_viewType = _isMainCity ? SLGUIViewType.MAINCITY : SLGUIViewType.WORLDMAP;
            // Outside the main stage, the whole main stage is entered with the target view and the
            // scene switch below is skipped.
            if (_ATWCGBasicGameStage.curWCGGameStageType != SLGStageType.MAIN)
            {
                WCGGStageMain.instance.enterStage(_t_viewType);
                return;
            }
            //回主城前先离开大地图(大地图进入中时主场景会把主城视图换成大地图)
            if (_isMainCity)
                _quitWorldMap();
            WCGGUISceneMain.instance.enterScene(_t_viewType);
        }

        /// <summary>
        /// 大地图的按钮(小地图、回到主城位置)，在大地图部分(GUIWndMain.WorldMap.cs)
        /// </summary>
        partial void _initWorldMapBtns();

        /// <summary>
        /// 离开大地图，在大地图部分(GUIWndMain.WorldMap.cs)
        /// </summary>
        partial void _quitWorldMap();

        /// <summary>
        /// 功能入口按钮与任务栏(注册时刷新)，在功能部分(GUIWndMain.Functions.cs)
        /// </summary>
        partial void _initFunctionBtns();
        partial void _registerTaskBar(bool _register);

        /// <summary>
        /// 聊天条(GUIMonoMain.monoMainChat)，在聊天部分(GUIWndMain.Chat.cs)
        /// </summary>
        partial void _initMainChat();

        /// <summary>
        /// 资源栏、玩家信息、队列、联盟推送与红点的显示(注册时刷新)，在显示部分(GUIWndMain.View.cs)
        /// </summary>
        partial void _initMainView();
        partial void _registerMainView(bool _register);

        /// <summary>
        /// 其余按钮与其倒计时，在按钮部分(GUIWndMain.Buttons.cs)
        /// </summary>
        partial void _initMainBtns();
        partial void _registerMainBtns(bool _register);

        /// <summary>
        /// 关闭界面栈中主界面之上的界面
        /// </summary>
        private void _closeWndsAbove()
        {
            // Pops from the top until the stack is empty or the top is this window or an empty
            // name.
            UIContext _t_context = SlgUIMgr.instance.UiContext;
            while (_t_context.Count > 0)
            {
                string _t_top = _t_context.Peek();
                // Stops at this window, so this window and everything below it stay open.
                if (string.IsNullOrEmpty(_t_top) || _t_top == UIName)
                    break;
                SlgUIMgr.instance.PopWindow(_t_top, null);
                //界面未能出栈时停止
                if (_t_context.Count > 0 && _t_context.Peek() == _t_top)
                    break;
            }
        }

        /// <summary>
        /// 主场景视图切换后刷新：主城(_isMainCity)与大地图各自的对象
        /// </summary>
        public void RefreshStage(bool _isMainCity)
        {
            // Stores the view so later shows can reapply it; leaving the city also collapses the
            // shortcut entry.
            _m_bIsMainCity = _isMainCity;
            if (!_isMainCity)
                HideMainShortcutEntry();
            _refreshViewObjs();
        }

        /// <summary>
        /// The home button shows only on the world map and the world map button only in the city,
        /// so each one leads to the other view.
        /// </summary>
        private void _refreshViewObjs()
        {
            if (null == wnd)
                return;

            _setObjListEnable(wnd.maincityList, _m_bIsMainCity);
            _setObjListEnable(wnd.worldmapList, !_m_bIsMainCity);
            ALUGUICommon.setGameObjEnable(wnd.btnHome, !_m_bIsMainCity);
            ALUGUICommon.setGameObjEnable(wnd.btnWorldMapBtn, _m_bIsMainCity);
        }

        /// <summary>
        /// A null list is ignored.
        /// </summary>
        private static void _setObjListEnable(List<GameObject> _list, bool _enable)
        {
            if (null == _list)
                return;
            for (int i = 0; i < _list.Count; i++)
                ALUGUICommon.setGameObjEnable(_list[i], _enable);
        }

        /// <summary>
        /// The home and city buttons both return to the city without closing other windows.
        /// </summary>
        private void _onClickHome(GameObject _go)
        {
            GoToMainCity(true, false);
        }

        private void _onClickWorldMap(GameObject _go)
        {
            GoToMainCity(false, false);
        }
        #endregion

        #region 大地图菜单
        /// <summary>
        /// 大地图菜单状态：None时隐藏坐标与选中格子的界面，否则显示所选坐标及与主城的距离，
        /// 选中格子的界面(GUIWndWorldMapSelect)显示格子上的东西
        /// </summary>
        public void SetWorldMapMenuType(WorldMapMenuType _type, Vector2 _coordinate, WorldMapMenuResType _resType)
        {
            // State is stored before the null check, so it survives while the window objects are
            // not loaded and is reapplied on the next show.
            _m_eMenuType = _type;
            _m_vMenuCoordinate = _coordinate;
            _m_eMenuResType = _resType;

            // The select window is handled before the wnd check, so it follows the menu state even
            // without the main window objects.
            bool _t_show = _type != WorldMapMenuType.None;
            if (_t_show)
                GUIWndWorldMapSelect.instance.ShowSelect(_coordinate, _resType);
            else if (GUIWndWorldMapSelect.instance.isShow)
                GUIWndWorldMapSelect.instance.hideWnd();

            if (null == wnd)
                return;

            ALUGUICommon.setGameObjEnable(wnd.pos, _t_show);
            if (!_t_show)
                return;

            ALUGUICommon.setLabelTxt(wnd.lbl_PosX, (int)_coordinate.x);
            ALUGUICommon.setLabelTxt(wnd.lbl_PosY, (int)_coordinate.y);
            Vector2 _t_castle = CharacterMgr.instance.Pos;
            // Distance is the straight-line distance rounded to a whole number: from castle
            // (100,100) to (103,104) it is 5.
            ALUGUICommon.setLabelTxt(wnd.lblDistance, Mathf.RoundToInt(Vector2.Distance(_t_castle, _coordinate)));
        }
        #endregion

        #region 解锁显示
        /// <summary>
        /// 功能按钮的显示：_show为false时隐藏；否则解锁(_isUnlock)才显示
        /// </summary>
        public void DisplayUnlock(EnumFunctionType _type, bool _show, bool _isUnlock)
        {
            if (null == wnd)
                return;

            // Types without a mapped button are ignored.
            GameObject _t_btn = _getFunctionBtn(_type);
            if (null == _t_btn)
                return;
            // The button is visible only when both flags are true.
            ALUGUICommon.setGameObjEnable(_t_btn, _show && _isUnlock);
        }

        /// <summary>
        /// 引导任务章节推进时显示任务栏引导
        /// </summary>
        public void DisplayChapterUnlock(bool _chapterChanged)
        {
            if (null == wnd)
                return;
            // A false argument never hides the guide; hiding goes through ShowMainTaskBarSfx.
            if (_chapterChanged)
                ALUGUICommon.setGameObjEnable(wnd.goTaskGuide, true);
        }

        /// <summary>
        /// 主界面动画：按强制教程是否隐藏主界面采样到显示或隐藏状态
        /// _sample: 立即采样到终点(不播放过程)；_force: 强制重新采样
        /// </summary>
        public void RefreshAnimMainSample(bool _sample, bool _force)
        {
            if (null == wnd)
                return;

            // The hide and show icons always follow the tutorial flag. When the flag hides the UI
            // and _force is false, the object list and the animation are left untouched.
            bool _t_hide = Singleton<TutorialMgr>.instance.hideMainUI;
            ALUGUICommon.setGameObjEnable(wnd.goHideMainUI, _t_hide);
            ALUGUICommon.setGameObjEnable(wnd.goShowMainUI, !_t_hide);
            if (_t_hide && !_force)
                return;

            _setObjListEnable(wnd.initShowList, !_t_hide);
            // Rewind followed by Sample puts the animation at its start pose immediately.
            if (null != wnd.animMainUI && _sample)
            {
                wnd.animMainUI.Rewind();
                wnd.animMainUI.Sample();
            }
        }

        /// <summary>
        /// 征程：有未领取的征程任务
        /// </summary>
        public bool HasRoadToConquestTask()
        {
            // Returns true as soon as any task is not in the received state; an empty dictionary
            // gives false.
            foreach (Task _t_task in Singleton<TaskNewMgr>.instance.roadToConquestTaskDic.Values)
            {
                if (_t_task.state != TaskStatusType.Recieved)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Altar maps to btnAdventure and Dungeon to btnLevel; unlisted types give null.
        /// </summary>
        private GameObject _getFunctionBtn(EnumFunctionType _type)
        {
            switch (_type)
            {
                case EnumFunctionType.Altar:
                    return wnd.btnAdventure;
                case EnumFunctionType.Guild:
                    return wnd.btnGuild;
                case EnumFunctionType.SpecialActivity:
                    return wnd.btnActivity;
                case EnumFunctionType.RoadTodConquest:
                    return wnd.btnRoadTodConquest;
                case EnumFunctionType.BuildingShop:
                    return wnd.btnBuildingShop;
                case EnumFunctionType.Dungeon:
                    return wnd.btnLevel;
                case EnumFunctionType.Hero:
                    return wnd.btnHeroInfo;
                case EnumFunctionType.GuideTask:
                    return wnd.goTask;
                case EnumFunctionType.Backpack:
                    return wnd.btnBackpack;
                case EnumFunctionType.Team:
                    return wnd.btnBattleTeam;
                default:
                    return null;
            }
        }
        #endregion

        #region 队列与快捷入口
        /// <summary>
        /// The two button images mark the queue's state, and ShowQueue and HideQueue always set
        /// them opposite to each other.
        /// </summary>
        public void ShowQueue()
        {
            if (null == wnd)
                return;
            ALUGUICommon.setGameObjEnable(wnd.queueRootGo, true);
            ALUGUICommon.setGameObjEnable(wnd.queueBtnImag1, true);
            ALUGUICommon.setGameObjEnable(wnd.queueBtnImag2, false);
        }

        public void HideQueue()
        {
            if (null == wnd)
                return;
            ALUGUICommon.setGameObjEnable(wnd.queueRootGo, false);
            ALUGUICommon.setGameObjEnable(wnd.queueBtnImag1, false);
            ALUGUICommon.setGameObjEnable(wnd.queueBtnImag2, true);
        }

        /// <summary>
        /// 收起快捷入口(收起后队列重新显示)
        /// </summary>
        public void HideMainShortcutEntry()
        {
            if (null == wnd || null == wnd.ShortcutEntry)
                return;
            wnd.ShortcutEntry.HideShortcuEntry();
        }

        /// <summary>
        /// Toggles according to the queue root's own active state.
        /// </summary>
        private void _onClickQueue(GameObject _go)
        {
            if (null == wnd || null == wnd.queueRootGo)
                return;
            if (wnd.queueRootGo.activeSelf)
                HideQueue();
            else
                ShowQueue();
        }
        #endregion

        #region 任务栏特效与展开收起
        /// <summary>
        /// 任务栏引导特效，隐藏时重新计时
        /// </summary>
        public void ShowMainTaskBarSfx(bool _show)
        {
            // Hiding resets the idle timer even when the window is not loaded, so the 4-second
            // count restarts.
            if (!_show)
                passTime = 0f;
            if (null == wnd)
                return;
            ALUGUICommon.setGameObjEnable(wnd.goTaskGuide, _show);
        }

        private void _setUpOpen(bool _open)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnUpOpen, !_open);
            ALUGUICommon.setGameObjEnable(wnd.btnUpClose, _open);
            ALUGUICommon.setGameObjEnable(wnd.resource, _open);
        }

        private void _setRightDownOpen(bool _open)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnRightDownOpen, !_open);
            ALUGUICommon.setGameObjEnable(wnd.btnRightDownClose, _open);
            ALUGUICommon.setGameObjEnable(wnd.goCenter, _open);
        }

        private void _onClickHideMainUI(GameObject _go)
        {
            // Reads the current state from goHideMainUI, where a missing object counts as not
            // hidden, and flips it. Un-hiding swaps the icons and shows initShowList again; hiding
            // does the reverse.
            bool _t_hidden = null != wnd.goHideMainUI && wnd.goHideMainUI.activeSelf;
            ALUGUICommon.setGameObjEnable(wnd.goHideMainUI, !_t_hidden);
            ALUGUICommon.setGameObjEnable(wnd.goShowMainUI, _t_hidden);
            _setObjListEnable(wnd.initShowList, _t_hidden);
        }
        #endregion

        #region 飞行目标
        /// <summary>
        /// These return the transforms that fly-to effects aim at; each returns null when the
        /// window or its widget is not loaded.
        /// </summary>
        public Transform getGoldTransform() { return _transOf(wnd == null ? null : wnd.imgGold); }
        public Transform getWoodTransform() { return _transOf(wnd == null ? null : wnd.imgWood); }
        public Transform getStoneTransform() { return _transOf(wnd == null ? null : wnd.imgStone); }
        public Transform getIronTransform() { return _transOf(wnd == null ? null : wnd.imgIron); }
        public Transform getGrainTransform() { return _transOf(wnd == null ? null : wnd.imgGrain); }
        public Transform getPlayerHeadTransform() { return _transOf(wnd == null ? null : wnd.headIcon); }
        public Transform getBackPackTransform() { return _transOf(wnd == null ? null : wnd.btnBackpack); }

        /// <summary>
        /// There are two overloads so that both components and GameObjects can be passed.
        /// </summary>
        private static Transform _transOf(Component _comp)
        {
            return null == _comp ? null : _comp.transform;
        }

        private static Transform _transOf(GameObject _go)
        {
            return null == _go ? null : _go.transform;
        }
        #endregion
    }
}
