/*
 * Positions a single level label over one city building. InitWnd binds the building view and
 * model, shows or hides the window, adds one item and sets its level. Update projects the
 * building's level point to UI space and applies the building bubble scale. The window subscribes
 * to level-change messages once initialisation is done, unsubscribes on discard, and refreshes
 * only for the bound building's uid.
 */
using UnityEngine;
using GarvaFen;
namespace SLGGame
{
    public class GuiWndBuildingLevelGrid : _ATALUGUISubWndBasicContainer<GuiMonoBuildingLevelItem, GuiMonoBuildingLevelGrid, GuiWndBuildingLevelItem>
    {
        private CityBuildingView selfView;
        private BaseBuildingModel selfInfo;
        private GuiWndBuildingLevelItem selfItem;
        public GuiWndBuildingLevelGrid(GuiMonoBuildingLevelGrid _containerMono) : base(_containerMono)
        {

        }
        protected override GuiWndBuildingLevelItem _createItemWnd(GuiMonoBuildingLevelItem _itemMono)
        {
            return new GuiWndBuildingLevelItem(_itemMono);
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
            SlgMsgSend.UnregisterMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _onBuildingLevelChange);
        }
        /// <summary>
        /// If wnd is null the subscription is skipped; the unsubscribe in _onDiscard still runs.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            SlgMsgSend.RegisterMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _onBuildingLevelChange);
        }
        /// <summary>
        /// A null view returns before any field is set, which leaves Update and the level handler
        /// inactive. Otherwise each call adds an item through addItemWnd, and only the latest item
        /// is kept in selfItem.
        /// </summary>
        public void InitWnd( CityBuildingView view,BaseBuildingModel model,bool isvisible)
        {
            if (view == null)
            {
                return;
            }
            selfView = view;
            selfInfo = model;
            if (isvisible)
            {
                showWnd();
            }
            else
            {
                hideWnd();
            }
            selfItem = addItemWnd();
            selfItem.SetBuildingLevel(model.Level);

        }
        public void Update()
        {
            if (selfView!=null)
            {
               
                // The world point goes to screen space through the control camera, and
                // swapUIVector then converts it to UI coordinates before positioning.
                var pos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(selfView.GetLevelPoint());
                pos = GarvaFen._AALMonoMain.instance.swapUIVector(pos);
                SetPosition(pos);
                ALUGUICommon.setUIObjScale(getGameObj(), Singleton<CityBuildCameraControl>.instance.GetBuildingBubbleScale());
            }
        }
        public void SetPosition(Vector3 _pos)
        {
            if (null != wnd)
            {
                ALUGUICommon.setUIPos(getGameObj(), _pos);
            }
        }
        private void _onBuildingLevelChange(System.Object objs)
        {
            var model = (BaseBuildingModel)objs;
            // Level-change messages for other buildings are ignored; a match also shows the
            // window, even if InitWnd hid it.
            if (model != null && selfInfo != null && selfView != null && model.BuildingUid == selfInfo.BuildingUid)
            {
                showWnd();
                selfItem.SetBuildingLevel(model.Level);

            }
        }
    }
}
