/*
 * Runs the soldier-management screen. A building grid chooses a building, and one of six
 * sub-panels is shown for it while the others are hidden. OpenWnd stores a building uid and shows
 * the window. The show hook then shows the shared resource bar, loads the grid with that uid, and
 * subscribes to a per-second timer and to the manage, speed-up, astrology, science and apparatus
 * callbacks, each of which refreshes the grid. The hide hook removes each of those subscriptions
 * and hides the resource bar, so show and hide must stay paired.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.EventSystems;


namespace SLGGame
{
    public class GuiWndSoliderManage : SLGBasicUIWnd<GuiWndSoliderManage,GuiMonoSoliderManage>
    {
        /// <summary>
        /// The building picked last in the grid, compared by reference so that picking the same
        /// model again is ignored.
        /// </summary>
        private BaseBuildingModel currentInfo;

        public BaseBuildingModel CurrentInfo
        {
            get
            {
                return currentInfo;
            }
        }
        private GuiWndSoliderManageGird buildGird;
        private GUIWndSubBarrack barrackWnd;
        private GUIWndSubHospital hospitalWnd;
        private GUIWndSubAstrologyTree astrologyTreeWnd;
        private GUIWndSoliderSubScience scienceWnd;
        private GUIWndSoliderSubApparatus apparatusWnd;
        private GUIWndSubMagicBarrack magicBarracks;
        /// <summary>
        /// The uid given to the grid on show. OpenWnd sets it, and each new selection overwrites it
        /// with the picked building's uid, so a show that does not go through OpenWnd reuses the
        /// last pick.
        /// </summary>
        private long uid;
        protected override string _monoAssetPath {
            get
            {
                return GuiMonoSoliderManage.assetPath;
            }
        }
        protected override string _monoObjName {
            get
            {
                return GuiMonoSoliderManage.objName;
            }
        }
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        public GuiWndSoliderManage()
            : base(EALUIWndLayer.NORMAL)
        {

        }

        /// <summary>
        /// Releases every sub-panel and clears the selection; after this, InitWnd, _update and
        /// RefreshBuildingItem find a null grid and return early.
        /// </summary>
        protected override void _onDiscard()
        {
            if (buildGird != null)
            {
                buildGird.discard();
            }
            buildGird = null;
            if (barrackWnd != null)
            {
                barrackWnd.discard();
            }
            barrackWnd = null;

            if (hospitalWnd != null)
            {
                hospitalWnd.discard();
            }
            hospitalWnd = null;
            
            if (astrologyTreeWnd != null)
            {
                astrologyTreeWnd.discard();
            }
            astrologyTreeWnd = null;
            
            if (scienceWnd != null)
            {
                scienceWnd.discard();
            }
            scienceWnd = null;
            
            if (apparatusWnd != null)
            {
                apparatusWnd.discard();
            }
            apparatusWnd = null;
            
            if (magicBarracks != null)
            {
                magicBarracks.discard();
                magicBarracks = null;
            }

            currentInfo = null;
        }

        /// <summary>
        /// This list of unregistered message types has to match the list registered in _onShowWnd,
        /// handler for handler.
        /// </summary>
        protected override void _onHideWnd()
        {
            if (buildGird != null)
            {
                buildGird.hideWnd();
            }
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK,RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, RefreshBuildingItem);
            (SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance).hideWnd();
        }

        protected override void _onReset()
        {
            if (buildGird!=null)
            {
                buildGird.resetWnd();
            }
        }

        /// <summary>
        /// InitWnd runs before any subscription, so the grid is loaded before the first tick or
        /// callback can reach it.
        /// </summary>
        protected override void _onShowWnd()
        {
            (SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance).showWnd();
            InitWnd(uid);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, RefreshBuildingItem);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, RefreshBuildingItem);
        }

        /// <summary>
        /// Without a view nothing is built, and every later grid use is guarded by a null check;
        /// the sub-panels, however, are used unguarded in OnClickItemBtn.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            buildGird = new GuiWndSoliderManageGird(wnd.listGird);
            // The same click handler is also passed again to the grid in InitWnd through InitData.
            buildGird.itemCallback = OnClickItemBtn;
            barrackWnd = new GUIWndSubBarrack(wnd.subBarrack);
            hospitalWnd = new GUIWndSubHospital(wnd.subHospital);
            astrologyTreeWnd = new GUIWndSubAstrologyTree(wnd.subastrologyTree);
            scienceWnd = new GUIWndSoliderSubScience(wnd.scienceWnd);
            apparatusWnd = new GUIWndSoliderSubApparatus(wnd.subApparatusWnd);
            magicBarracks = new GUIWndSubMagicBarrack(wnd.subMagicBarrack);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
        }

        /// <summary>
        /// Passes each TimerInSecond tick to the grid; the payload is not used.
        /// </summary>
        private void _update(object _objs)
        {
            if (buildGird!=null)
            {
                buildGird.update();
            }
        }

        /// <summary>
        /// Does nothing until _onWndInitDone has built the grid. The grid is shown before its data
        /// is loaded with the given uid.
        /// </summary>
        public void InitWnd(long uid)
        {
            if (buildGird == null) return;
            buildGird.showWnd();
            buildGird.InitData(OnClickItemBtn,uid);
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }

        /// <summary>
        /// Example: picking a Hospital after a Barracks hides the barracks panel and shows
        /// hospitalWnd. Picking that same Hospital model again stops at the reference check without
        /// touching any panel. A building type outside the six cases still updates currentInfo and
        /// uid but leaves the visible panel as it was.
        /// </summary>
        private void OnClickItemBtn(BaseBuildingModel info)
        {
            if (ReferenceEquals(currentInfo,info))
            {
                return;
            }

            currentInfo = info;
            // Stored so that the next show loads the grid with this building's uid.
            uid = currentInfo.BuildingUid;

            switch (currentInfo.RefData.BuildingType)
            {
                case EnumBuildingType.MagicBarracks:
                    hospitalWnd.hideWnd();
                    astrologyTreeWnd.hideWnd();
                    scienceWnd.hideWnd();
                    apparatusWnd.hideWnd();
                    barrackWnd.hideWnd();
                    magicBarracks.showWnd();
                    break;
                case EnumBuildingType.Barracks:
                    hospitalWnd.hideWnd();
                    astrologyTreeWnd.hideWnd();
                    scienceWnd.hideWnd();
                    apparatusWnd.hideWnd();
                    barrackWnd.showWnd();
                    magicBarracks.hideWnd();
                    break;
                case EnumBuildingType.Hospital:
                    astrologyTreeWnd.hideWnd();
                    scienceWnd.hideWnd();
                    apparatusWnd.hideWnd();
                    hospitalWnd.showWnd();
                    barrackWnd.hideWnd();
                    magicBarracks.hideWnd();
                    break;
                case EnumBuildingType.PetSchool:
                    astrologyTreeWnd.showWnd();
                    scienceWnd.hideWnd();
                    apparatusWnd.hideWnd();
                    hospitalWnd.hideWnd();
                    barrackWnd.hideWnd();
                    magicBarracks.hideWnd();
                    break;
                case EnumBuildingType.Institute:
                    scienceWnd.showWnd();
                    apparatusWnd.hideWnd();
                    astrologyTreeWnd.hideWnd();
                    hospitalWnd.hideWnd();
                    barrackWnd.hideWnd();
                    magicBarracks.hideWnd();
                    break;
                case EnumBuildingType.Ordnance:
                    astrologyTreeWnd.hideWnd();
                    hospitalWnd.hideWnd();
                    barrackWnd.hideWnd();
                    scienceWnd.hideWnd();
                    apparatusWnd.showWnd();
                    magicBarracks.hideWnd();
                    break;
            }
        }

        /// <summary>
        /// Every subscribed callback type lands here and reloads the grid items; the message
        /// payload is ignored.
        /// </summary>
        private void RefreshBuildingItem(object _objs)
        {
            if (buildGird ==  null)
            {
                return;
            }
            buildGird.RefreshItem();
        }

        /// <summary>
        /// The default -1 is stored unchanged and passed to the grid's InitData when the window
        /// shows.
        /// </summary>
        public void OpenWnd(long _uid = -1)
        {
            uid = _uid;
            showWnd();
        }
    }
}
