/*
 * Runs the speed-up window for timed jobs such as building, troops, apparatus, science, astrology,
 * wall repair, forge and pub tasks. Each Init method builds a job-specific _SpeedUpWndInterface,
 * initializes it with its model and callback, and then InitWnd copies that object's timing and
 * names into fields and fills the labels and item grid. While the window is shown it listens for
 * per-frame UPDATE messages and for speed-up and upgrade result messages; hiding it removes those
 * listeners and clears the one-shot actions. The update method redraws the countdown about once a
 * second, refreshes the grid once when the remaining time falls to the free threshold, and closes
 * the window when time runs out.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;
namespace SLGGame
{
    //加速界面---------
    public class GuiWndSpeedUp : SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>
    {
        /// <summary>
        /// Kept so that a speed-up result can rebuild the window for the same job type.
        /// </summary>
        SpeedWinType currentWinType;
        public GuiWndSpeedUpGird buildGird;
        _SpeedUpWndInterface currentSpeedInterFace;
        /// <summary>
        /// Remaining time captured when the window was built; update shadows it with a fresh local
        /// value each frame.
        /// </summary>
        float upgradeTime;
        /// <summary>
        /// Denominator for the progress slider; a value of 0 would give a non-finite scale.
        /// </summary>
        float totalTime;
        int targetLevel;
        string titleName;
        string targetName;
        /// <summary>
        /// Seconds accumulated since the countdown label was last redrawn; starting at 1.0 forces a
        /// redraw on the first tick.
        /// </summary>
        float totalUpdateTime;
        /// <summary>
        /// Becomes true once the remaining time has crossed down to the free threshold after the
        /// window opened above it.
        /// </summary>
        private bool isRefurbishUi;
        /// <summary>
        /// True when the remaining time at build time exceeded the free threshold, which is the
        /// only case where a later grid refresh is armed.
        /// </summary>
        private bool isNoRefurbishUi;
        /// <summary>
        /// One-shot action, set on show and cleared after it runs once, so the grid is refreshed at
        /// most once per showing.
        /// </summary>
        System.Action refurbishUiAciton;
        System.Action speedOverAciton;

        public GuiWndSpeedUp() : base(EALUIWndLayer.ADDITION) { }

        protected override string _monoAssetPath
        {
            get { return GuiMonoSpeedUp.assetPath; }
        }
        protected override string _monoObjName
        {
            get { return GuiMonoSpeedUp.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onDiscard()
        {
            if (buildGird != null)
            {
                buildGird.discard();
            }
            buildGird = null;
        }

        /// <summary>
        /// Must unregister exactly the handlers added in _onShowWnd, otherwise they would keep
        /// firing for a hidden window.
        /// </summary>
        protected override void _onHideWnd()
        {
            if (buildGird != null)
            {
                buildGird.hideWnd();
            }
            refurbishUiAciton = null;
            speedOverAciton = null;
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_BUILDING_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_APPARATUS_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_ASTROLOGY_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_WALLHP_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_CRYSTALL_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, _buildingUpgradeCallback); 
            SlgMsgSend.UnregisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _buildingUpgradeCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _buildingUpgradeCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_FORGE_CALLBACK, _speedUpCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_PUBTASK_CALLBACK, _speedUpCallback);
        }

        protected override void _onReset()
        {
            if (buildGird != null)
            {
                buildGird.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            refurbishUiAciton = _refurbishUiAciton;
            speedOverAciton = _speedOverAciton;
            isRefurbishUi = false;
            // Starting at 1.0 makes the first update tick draw the time and slider immediately
            // instead of a second later.
            totalUpdateTime = 1.0f;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_BUILDING_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_APPARATUS_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_ASTROLOGY_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_WALLHP_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_CRYSTALL_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, _buildingUpgradeCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _buildingUpgradeCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _buildingUpgradeCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_FORGE_CALLBACK, _speedUpCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_PUBTASK_CALLBACK,_speedUpCallback);

        }

        protected override void _onWndInitDone()
        {
            // With no view object, buildGird stays null, and InitWnd and update skip the grid.
            if (null == wnd)
            {
                return;
            }
            buildGird = new GuiWndSpeedUpGird(wnd.listGird);
            //close
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
        }

        private void _update(object _objs)
        {
            update();
        }
        public void InitBuildingSpeedWnd(SpeedWinType winType, BaseBuildingModel info, System.Action _closeCallBack)
        {
            // winType must match this method; any other value gives an object that the as-cast
            // turns into null, so the Init call throws.
            currentSpeedInterFace = GetSpeedInterFace(winType);
            (currentSpeedInterFace as BuildingSpeedUpInterface).Init(info, _closeCallBack);
            InitWnd(winType);
        }

        public void InitSoliderSpeedWnd(SpeedWinType winType, ArmyBuildingModel info)
        {
            currentSpeedInterFace = GetSpeedInterFace(winType);
            (currentSpeedInterFace as SoldierSpeedUpInterface).init(info);
            InitWnd(winType);
        }

        public void InitApparatusSpeedWnd(SpeedWinType winType, ApparatusItemModel info, System.Action _closeCallBack)
        {
            currentSpeedInterFace = GetSpeedInterFace(winType);
            (currentSpeedInterFace as ApparatusSpeedUpInterface).Init(info, _closeCallBack);
            InitWnd(winType);
        }

        public void InitScienceSpeedWnd(SpeedWinType winType, ScienceItemModel info, System.Action _action)
        {
            currentSpeedInterFace = GetSpeedInterFace(winType);
            (currentSpeedInterFace as ScienceSpeedUpInterface).Init(info, _action);
            InitWnd(winType);
        }

        public void InitAstrologySpeedWnd(SpeedWinType winType, AstrologyItemModel info, System.Action _action)
        {
            currentSpeedInterFace = GetSpeedInterFace(winType);
            (currentSpeedInterFace as AstrologySpeedUpInterface).Init(info, _action);
            InitWnd(winType);
        }

        public void InitWallSpeedWnd(SpeedWinType winType, WallBuidlingModel info, System.Action _action)
        {
            currentSpeedInterFace = GetSpeedInterFace(winType);
            (currentSpeedInterFace as WallSpeedUpInterface).Init(info, _action);
            InitWnd(winType);
        }

        public void InitForgeSpeedWnd(SpeedWinType winType, System.Action _action)
        {
            currentSpeedInterFace = GetSpeedInterFace(winType);
            (currentSpeedInterFace as ForgeSpeedUpInterface).Init(_action);
            InitWnd(winType);
        }
        public void InitPubTaskSpeedWnd(SpeedWinType winType, PubTask _task,System.Action _action)
        {
            currentSpeedInterFace =GetSpeedInterFace(winType);
            (currentSpeedInterFace as PubTaskSpeedUpInterface).Init(_task, _action);
            InitWnd(winType);

        }
        /// <summary>
        /// InitWinInterfaceInfo has to run before InitWinInfo, because InitWinInfo reads the fields
        /// that it copies.
        /// </summary>
        private void InitWnd(SpeedWinType winType)
        {
            currentWinType = winType;
            InitWinInterfaceInfo();
            InitWinInfo();
            if (buildGird != null && currentSpeedInterFace != null)
            {
                buildGird.showWnd();
                buildGird.initData(currentSpeedInterFace);
            }
        }

        void InitWinInterfaceInfo()
        {
            upgradeTime = currentSpeedInterFace.upgradeTime;
            totalTime = currentSpeedInterFace.totalTime;
            targetLevel = currentSpeedInterFace.targetLevel;
            titleName = currentSpeedInterFace.titleName;
            targetName = currentSpeedInterFace.targetName;
        }

        void InitWinInfo()
        {
            // For example, with a FreeTime of 300, opening at 400 seconds arms the one-time grid
            // refresh, while opening at 200 does not.
            isNoRefurbishUi = upgradeTime > Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setLabelTxt(wnd.winName, titleName);
			// A targetLevel of -1 or lower blanks the level label; 5 shows the localized "Level"
			// text with 5.
			string level = targetLevel > -1?SLGLanguageSqlite.instance.getLanguage ("Level", targetLevel):string.Empty;
			ALUGUICommon.setLabelTxt (wnd.currentLevel, level);
			ALUGUICommon.setLabelTxt (wnd.buildingName, targetName);
        }
        private void _refurbishUiAciton()
        {
            if (buildGird != null)
            {
                buildGird.initData(currentSpeedInterFace);
            }
        }

        private void _speedOverAciton()
        {

        }

        //关闭按钮
        private void _onClickCloseBtn(GameObject _go)
        {
            // Hiding runs first, which unregisters all handlers and clears both actions before the
            // job's close callback runs.
            hideWnd();
            currentSpeedInterFace.CloseWinCallBack();
        }

        private void _buildingUpgradeCallback(object _objs)
        {
            // Any upgrade message closes the window only if the current job reports no time left.
            if (currentSpeedInterFace.GetUpgradeTime() <= 0)
            {
                _onClickCloseBtn(null);
            }
        }

        private void _speedUpCallback(object _objs)
        {
            // The message object must be a SpeedMsgModel, or this cast throws.
            SpeedMsgModel msg = (SpeedMsgModel)_objs;
            long time = msg.time;
            SLGBasicUIWnd<GuiWndSpeedUpItemUse, GuiMonoSpeedUpItemUse>.instance.hideWnd();
            currentSpeedInterFace.SpeedSuccessCallBack(_objs);
            if (time > 0)
            {
                // Rebuilding re-reads the job's times and names, so totalTime and the refresh flag
                // reflect the new state.
                InitWnd(currentWinType);
                ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)time, false));
                // A long divided by a float gives float division: 150 seconds left of 600 sets the
                // slider to 0.75.
                ALUGUICommon.setSliderScale(wnd.progressSlider, 1.0f - time / totalTime);
            }
            else
            {
                _onClickCloseBtn(null);
            }
        }

        /// <summary>
        /// 升级倒计时
        /// </summary>
        public virtual void update()
        {
            if (currentSpeedInterFace != null)
            {
                // This local shadows the upgradeTime field and holds the job's live remaining
                // time.
                float upgradeTime = currentSpeedInterFace.GetUpgradeTime();
                if (upgradeTime > 0)
                {
                    totalUpdateTime += Time.deltaTime;
                    // At 60 frames per second about 60 ticks add up to 1.0, so the label changes
                    // roughly once a second.
                    if (totalUpdateTime >= 1.0f)
                    {
                        ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)upgradeTime, false));
                        ALUGUICommon.setSliderScale(wnd.progressSlider, 1.0f - upgradeTime / totalTime);
                        totalUpdateTime = 0;
                    }
                }

                // This only fires when the window was opened above the threshold and the flag is
                // not already set.
                if(upgradeTime <= (float)Singleton<CharacterMgr>.instance.FreeTime && !isRefurbishUi && isNoRefurbishUi)
                {
                    isRefurbishUi = true;
                }
                if (isRefurbishUi && refurbishUiAciton != null)
                {
                    refurbishUiAciton();
                    refurbishUiAciton = null;
                }
                // The finish action runs before the grid update and before the close that follows.
                if (upgradeTime <= 0 && speedOverAciton != null)
                {
                    speedOverAciton();
                    speedOverAciton = null;
                }
                //监听每一项是否终止
                if (buildGird != null)
                {
                    buildGird.update();
                }
                // Closing hides the window and unregisters UPDATE, so later ticks stop.
                if (upgradeTime <= 0 )
                {
                    _onClickCloseBtn(null);
                }
            }
        }

        /// <summary>
        /// Maps a window type to a new job-specific handler; an unlisted type returns null.
        /// </summary>
        private _SpeedUpWndInterface GetSpeedInterFace(SpeedWinType winType)
        {
            _SpeedUpWndInterface winInterface = null;
            switch (winType)
            {
                case SpeedWinType.BuildingSpeed:
                    winInterface = new BuildingSpeedUpInterface();
                    break;
                case SpeedWinType.RecruitOrCureSpeed:
                    winInterface = new SoldierSpeedUpInterface();
                    break;
                case SpeedWinType.ApparatusSpeed:
                    winInterface = new ApparatusSpeedUpInterface();
                    break;
                case SpeedWinType.ScienceSpeed:
                    winInterface = new ScienceSpeedUpInterface();
                    break;
                case SpeedWinType.AtrologySpeed:
                    winInterface = new AstrologySpeedUpInterface();
                    break;
                case SpeedWinType.WallRecoverSpeed:
                    winInterface = new WallSpeedUpInterface();
                    break;
                case SpeedWinType.ForgeSpeed:
                    winInterface = new ForgeSpeedUpInterface();
                    break;
                case SpeedWinType.PubTaskSpeed:
                    winInterface = new PubTaskSpeedUpInterface();
                    break;
                default:
                    break;
            }
            return winInterface;
        }

    }
}
