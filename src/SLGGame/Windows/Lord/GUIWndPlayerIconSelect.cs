/*
 * Lets the player pick a new head icon from a grid. The grid wrapper is built once the view
 * exists, and InitWnd seeds its selection with the current head id and fills it. The confirm
 * button sends a change request only for a real, different choice, then closes the window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    //更换头像：已解锁的头像中选一个，确认后发送更换请求（成功后玩家信息界面刷新头像）
    public class GUIWndPlayerIconSelect : SLGBasicUIWnd<GUIWndPlayerIconSelect, GUIMonoPlayerIconSelect>
    {
        /// <summary>
        /// Created in _onWndInitDone and cleared on discard. Every method checks it for null, so
        /// calls made before init or after discard do nothing.
        /// </summary>
        GuiWndPlayerIconSelectGird gird;

        public GUIWndPlayerIconSelect() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerIconSelect.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerIconSelect.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // The grid wraps the view's grid object and handles its own hide, reset and discard,
            // which this window forwards to it.
            gird = new GuiWndPlayerIconSelectGird(wnd.gird);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.comfirmBtn, _onClickComfirmBtn);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            if (gird != null)
            {
                gird.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (gird != null)
            {
                gird.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (gird != null)
            {
                gird.discard();
            }
            gird = null;
        }

        //初始化界面：当前头像为选中项
        public void InitWnd()
        {
            if (gird == null)
            {
                return;
            }
            // The selection is set before the list is filled so that the current icon shows as
            // chosen.
            gird.selId = Singleton<CharacterMgr>.instance.HeadId;
            gird.showWnd();
            gird.RefreshListData();
        }

        void _onClickCloseBtn(GameObject go)
        {
            hideWnd();
        }

        //确认：选了与当前不同的已解锁头像才发请求
        void _onClickComfirmBtn(GameObject go)
        {
            // A selId of 0 counts as no choice.
            if (gird != null && gird.selId != 0 && gird.selId != Singleton<CharacterMgr>.instance.HeadId)
            {
                WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_005_ChangeIcon(gird.selId));
            }
            // The window closes whether or not a request went out.
            hideWnd();
        }
    }
}
