/*
 * OpenWnd stores the building view and either moves the window if it is already open or shows it.
 * Showing places the window at once and registers an UPDATE handler that keeps moving it to the
 * building's bubble point until hiding unregisters the handler. Both buttons report through
 * CITYBUILD_FIXBUILDING with the building's ref id.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 摆放新建筑时在它上方的确认：确认即建造（CITYBUILD_FIXBUILDING FixOk），取消即放弃（Cancle）；每帧跟随建筑在屏幕上的位置
    /// </summary>
    public class CityBuildGuiWndBuildingCreate : SLGBasicUIWnd<CityBuildGuiWndBuildingCreate, CityBuildGuiMonoBuildingCreate>
    {
        private CityBuildingView _m_vView;

        public CityBuildGuiWndBuildingCreate() : base(EALUIWndLayer.GAME_WORLD_UI) { }

        protected override string _monoAssetPath
        {
            get { return CityBuildGuiMonoBuildingCreate.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return CityBuildGuiMonoBuildingCreate.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            ALUGUICommon.combineBtnClick(wnd.confirmBtn, _onClickConfirm);
            ALUGUICommon.combineBtnClick(wnd.cancleMenu, _onClickCancel);
        }

        protected override void _onShowWnd()
        {
            // Positions the window once so it is in place before the first UPDATE arrives.
            _followBuilding(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _followBuilding);
        }

        protected override void _onHideWnd()
        {
            // Without this, the handler would keep moving a hidden window on every update.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _followBuilding);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_vView = null;
        }

        /// <summary>
        /// 为摆放中的建筑打开确认
        /// </summary>
        public void OpenWnd(CityBuildingView _view)
        {
            _m_vView = _view;
            // An already shown window only needs moving to the new building; otherwise showWnd
            // reaches _onShowWnd, which does the positioning.
            if (isLoaded && IsShow)
                _followBuilding(null);
            else
                showWnd();
        }

        private void _followBuilding(object _obj)
        {
            // Skips until the window, a building and the world camera all exist.
            if (null == wnd || null == _m_vView || null == WCGCameraController.instance.controlCamera)
                return;
            // Projects the bubble point through the world camera into UI camera space, then keeps
            // the window's own z so that only x and y move.
            Vector3 _t_pos = TransitionUtil.TdPositionToUiPosition(_m_vView.GetBubblePoint(), WCGCameraController.instance.controlCamera,
                Singleton<WCGGame>.instance.mainCamera.uiCamera);
            wnd.transform.position = new Vector3(_t_pos.x, _t_pos.y, wnd.transform.position.z);
        }

        private void _onClickConfirm(GameObject _go)
        {
            SlgMsgSend.SendMsg(SlgMsgType.CITYBUILD_FIXBUILDING, new FixBuildingMsgModel(CityBuildingState.FixOk, _refId()));
        }

        private void _onClickCancel(GameObject _go)
        {
            SlgMsgSend.SendMsg(SlgMsgType.CITYBUILD_FIXBUILDING, new FixBuildingMsgModel(CityBuildingState.Cancle, _refId()));
        }

        private int _refId()
        {
            // Without a view, the message carries ref id 0.
            return null == _m_vView ? 0 : _m_vView.Model.RefData.Id;
        }
    }
}
