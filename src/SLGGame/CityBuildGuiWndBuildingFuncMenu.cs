/*
 * Drives the pop-up action menu for a selected city building. OpenWnd stores the building and
 * either refreshes a menu already on screen or shows it. _onShowWnd then calls RefreshMenu and
 * registers for the per-frame UPDATE and three upgrade-state messages, and _onHideWnd must
 * unregister exactly the same four. RefreshMenu decides which buttons and layout are visible, and
 * _followBuilding places the menu over the building's bubble point. Every click handler hides the
 * menu first and then opens the next window or sends the request.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 点选城内建筑后在建筑上方弹出的功能菜单：名字与等级，信息、升级（未满级且不在升级中）、加速（升级中），
    /// 以及该类建筑自己的功能按钮（收取资源、征兵、治疗、城防、兵器工厂、学院、星相台、锻造、任命、祭坛、灭火）。
    /// 有功能按钮时用三个按钮的布局（goThree），否则用两个按钮的布局（goTwo）。
    /// 菜单每帧跟随建筑在屏幕上的位置；按下任一按钮后菜单关闭。
    /// </summary>
    public class CityBuildGuiWndBuildingFuncMenu : SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>
    {
        /// <summary>
        /// The building the menu currently shows. It is set by OpenWnd and cleared only in
        /// _onDiscard.
        /// </summary>
        private BaseBuildingModel currentInfo;

        public CityBuildGuiWndBuildingFuncMenu() : base(EALUIWndLayer.GAME_WORLD_UI) { }

        protected override string _monoAssetPath
        {
            get { return CityBuildGuiMonoBuildingFuncMenu.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return CityBuildGuiMonoBuildingFuncMenu.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            // Every common action has two buttons, one in the three-button layout (infoBtn and the
            // rest) and one in the two-button layout (btnInfo and the rest). Both are bound to the
            // same handler, so whichever layout is visible behaves the same.
            ALUGUICommon.combineBtnClick(wnd.infoBtn, _onClickInfoBtn);
            ALUGUICommon.combineBtnClick(wnd.btnInfo, _onClickInfoBtn);
            ALUGUICommon.combineBtnClick(wnd.updateBtn, _onClickUpdateBtn);
            ALUGUICommon.combineBtnClick(wnd.btnUpdate, _onClickUpdateBtn);
            ALUGUICommon.combineBtnClick(wnd.speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.btnSpeed, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.resourceCollectBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.recruitBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.magicRecruitBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.cureBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.guardBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.ordnanceBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.scienceBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.petSchoolBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.treasureBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.setJobBtn, _onClickFunctionBtn);
            ALUGUICommon.combineBtnClick(wnd.altarBtn, _onClickFunctionBtn);
            // The warehouse's function button opens the building info window, not
            // _onClickFunctionBtn, which has no warehouse case.
            ALUGUICommon.combineBtnClick(wnd.storgeBtn, _onClickInfoBtn);
            ALUGUICommon.combineBtnClick(wnd.fireBtn, _onClickFireBtn);
            ALUGUICommon.combineBtnClick(wnd.bgGo, _onClickBg);
        }

        protected override void _onShowWnd()
        {
            // The menu is filled before the handlers are registered, so it shows the right state
            // before the first message arrives.
            RefreshMenu();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _refreshCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _refreshCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, _refreshCallBack);
        }

        protected override void _onHideWnd()
        {
            // These four must match the ones registered in _onShowWnd; a handler left registered
            // would keep moving and refreshing a hidden menu.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _refreshCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _refreshCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, _refreshCallBack);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            currentInfo = null;
        }

        /// <summary>
        /// 为一座建筑打开菜单
        /// </summary>
        public void OpenWnd(BaseBuildingModel _info)
        {
            // The building is stored first, because both the direct RefreshMenu call and the
            // showWnd path (through _onShowWnd) read currentInfo.
            currentInfo = _info;
            if (isLoaded && IsShow)
                RefreshMenu();
            else
                showWnd();
        }

        /// <summary>
        /// An upgrade starting, a level change or a cancelled upgrade all change which of the
        /// upgrade and speed-up buttons should show, so the whole menu is rebuilt.
        /// </summary>
        private void _refreshCallBack(object _obj)
        {
            RefreshMenu();
        }

        /// <summary>
        /// 该类建筑的功能按钮（没有为 null）
        /// </summary>
        private GameObject _getFunctionBtn(EnumBuildingType _type)
        {
            switch (_type)
            {
                case EnumBuildingType.GoldMine:
                case EnumBuildingType.Sawmill:
                case EnumBuildingType.Quarry:
                case EnumBuildingType.Smelt:
                case EnumBuildingType.Farm:
                    return wnd.resourceCollectBtn;
                case EnumBuildingType.Barracks:
                    return wnd.recruitBtn;
                case EnumBuildingType.MagicBarracks:
                    return wnd.magicRecruitBtn;
                case EnumBuildingType.Hospital:
                    return wnd.cureBtn;
                case EnumBuildingType.Warehouse:
                    return wnd.storgeBtn;
                case EnumBuildingType.CityWall:
                    return wnd.guardBtn;
                case EnumBuildingType.Ordnance:
                    return wnd.ordnanceBtn;
                case EnumBuildingType.Institute:
                    return wnd.scienceBtn;
                case EnumBuildingType.PetSchool:
                    return wnd.petSchoolBtn;
                case EnumBuildingType.Froge:
                    return wnd.treasureBtn;
                case EnumBuildingType.Castle:
                    return wnd.setJobBtn;
                case EnumBuildingType.Altar:
                    return wnd.altarBtn;
            }
            return null;
        }

        public void RefreshMenu()
        {
            // Does nothing before the window has loaded or while no building is set; _onShowWnd
            // calls it again once the window is shown.
            if (null == wnd || null == currentInfo)
                return;
            BuildingInfo refData = currentInfo.RefData;
            ALUGUICommon.setLabelTxt(wnd.buildingName, SLGLanguageSqlite.instance.GetLanguage(refData.BuildingName));
            ALUGUICommon.setLabelTxt(wnd.buildingLevel, currentInfo.Level);
            // The level badge is hidden at level 0, the value for a building that is not yet
            // built.
            ALUGUICommon.setGameObjEnable(wnd.levelImg, currentInfo.Level > 0);

            // Every function button is hidden unless it is the chosen one. recycleBtn, arenaBtn,
            // merchantShipBtn, marketBtn and removeBtn are never returned by _getFunctionBtn, so
            // they always end up hidden.
            GameObject[] functionBtns =
            {
                wnd.resourceCollectBtn, wnd.recruitBtn, wnd.magicRecruitBtn, wnd.cureBtn, wnd.storgeBtn, wnd.guardBtn,
                wnd.ordnanceBtn, wnd.scienceBtn, wnd.petSchoolBtn, wnd.treasureBtn, wnd.setJobBtn, wnd.altarBtn,
                wnd.recycleBtn, wnd.arenaBtn, wnd.merchantShipBtn, wnd.marketBtn, wnd.removeBtn
            };
            // 功能只在建成后（等级大于 0）可用
            GameObject functionBtn = currentInfo.Level > 0 ? _getFunctionBtn(refData.BuildingType) : null;
            for (int i = 0; i < functionBtns.Length; i++)
                ALUGUICommon.setGameObjEnable(functionBtns[i], functionBtns[i] == functionBtn && null != functionBtn);

            bool hasFunction = null != functionBtn;
            ALUGUICommon.setGameObjEnable(wnd.goThree, hasFunction);
            ALUGUICommon.setGameObjEnable(wnd.goTwo, !hasFunction);

            // For example, a level 5 barracks that is not at max level and not upgrading shows the
            // three-button layout with info, upgrade and recruit. The same barracks while
            // upgrading shows info, speed-up and recruit, because canUpdate and canSpeed never
            // hold together.
            bool canUpdate = refData.UpdateAble && !currentInfo.IsMaxLevel() && !currentInfo.IsUpgrade;
            bool canSpeed = currentInfo.IsUpgrade;
            ALUGUICommon.setGameObjEnable(wnd.infoBtn, hasFunction);
            ALUGUICommon.setGameObjEnable(wnd.updateBtn, hasFunction && canUpdate);
            ALUGUICommon.setGameObjEnable(wnd.speedBtn, hasFunction && canSpeed);
            ALUGUICommon.setGameObjEnable(wnd.btnInfo, !hasFunction);
            ALUGUICommon.setGameObjEnable(wnd.btnUpdate, !hasFunction && canUpdate);
            ALUGUICommon.setGameObjEnable(wnd.btnSpeed, !hasFunction && canSpeed);
            // 州府着火时可以灭火
            ALUGUICommon.setGameObjEnable(wnd.fireBtn, refData.BuildingType == EnumBuildingType.Castle && MainCityModel.instance.Fire);
            // The menu is placed at once, so it does not wait a frame for the next UPDATE message.
            _followBuilding();
        }

        /// <summary>
        /// 菜单放在建筑上方（建筑视图的气泡点）在界面上的位置
        /// </summary>
        private void _followBuilding()
        {
            if (null == wnd || null == currentInfo || null == wnd.parentGo)
                return;
            // The view is looked up again on every call. If the view or the camera is missing, the
            // menu keeps its last position.
            CityBuildingView view = Singleton<CityBuildMgr>.instance.buildingFactory.GetBuildingViewById(currentInfo.ViewId);
            if (null == view || null == WCGCameraController.instance || null == WCGCameraController.instance.controlCamera)
                return;
            // The building's bubble point is projected through the world camera and then mapped
            // into the UI camera's space.
            Vector3 pos = TransitionUtil.TdPositionToUiPosition(view.GetBubblePoint(), WCGCameraController.instance.controlCamera,
                Singleton<WCGGame>.instance.mainCamera.uiCamera);
            // Only x and y are replaced; the menu keeps its own z.
            wnd.parentGo.transform.position = new Vector3(pos.x, pos.y, wnd.parentGo.transform.position.z);
        }

        private void _update(object _obj)
        {
            _followBuilding();
        }

        private void _onClickBg(GameObject _go)
        {
            // Besides closing, this clears the city's building selection through
            // CancleBuilding(false).
            hideWnd();
            Singleton<CityBuildMgr>.instance.CancleBuilding(false);
        }

        private void _onClickInfoBtn(GameObject _go)
        {
            // The building is read into a local before hideWnd, so the next window gets this
            // building whatever hiding does to currentInfo.
            BaseBuildingModel info = currentInfo;
            hideWnd();
            if (null != info)
                SLGBasicUIWnd<GuiWndBuildingInfo, GuiMonoBuildingInfo>.instance.showInfoWnd(info);
        }

        private void _onClickUpdateBtn(GameObject _go)
        {
            BaseBuildingModel info = currentInfo;
            hideWnd();
            QuickSkipUi.OpenBulidingUpLevel(info);
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            BaseBuildingModel info = currentInfo;
            hideWnd();
            QuickSkipUi.OpenBuildingSpeedUpWin(info, null);
        }

        private void _onClickFireBtn(GameObject _go)
        {
            hideWnd();
            // Opening the quench window needs no building data; the button is only shown for a
            // castle that is on fire.
            SLGBasicUIWnd<GUIWndQuench, GUIMonoQuench>.instance.showWnd();
        }

        /// <summary>
        /// 该类建筑的功能
        /// </summary>
        private void _onClickFunctionBtn(GameObject _go)
        {
            BaseBuildingModel info = currentInfo;
            hideWnd();
            if (null == info)
                return;
            // The cases mirror _getFunctionBtn. The warehouse never reaches this handler because
            // its button is bound to _onClickInfoBtn.
            switch (info.RefData.BuildingType)
            {
                case EnumBuildingType.GoldMine:
                case EnumBuildingType.Sawmill:
                case EnumBuildingType.Quarry:
                case EnumBuildingType.Smelt:
                case EnumBuildingType.Farm:
                    ResourcesBuildingModel resModel = info as ResourcesBuildingModel;
                    // The "ResourceFull" tip is only extra feedback; the gain request below is
                    // sent whether or not the building can collect.
                    if (null != resModel && !resModel.IsCanCollect())
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ResourceFull"));
                    WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_011_GainResources(info.BuildingUid, 2));
                    break;
                case EnumBuildingType.Barracks:
                case EnumBuildingType.MagicBarracks:
                case EnumBuildingType.Hospital:
                    // Barracks, magic barracks and hospital share the soldier list window, which
                    // the building uid tells apart.
                    QuickSkipUi.OpenSoliderListWnd(info.BuildingUid);
                    break;
                case EnumBuildingType.CityWall:
                    SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.showWnd();
                    break;
                case EnumBuildingType.Ordnance:
                    SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd();
                    break;
                case EnumBuildingType.Institute:
                    SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance.showWnd();
                    break;
                case EnumBuildingType.PetSchool:
                    SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.showWnd();
                    break;
                case EnumBuildingType.Froge:
                    GUIWndBuildingTreasure.instance.OpenWnd();
                    break;
                case EnumBuildingType.Castle:
                    SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>.instance.showWnd();
                    break;
                case EnumBuildingType.Altar:
                    SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.showWnd();
                    break;
            }
        }
    }
}
