/*
 * Runs the astrology tree window: when the window is created it wraps each mono item in a
 * GUIWndAstrologyItem, hooks up the close button and subscribes to the astrology refresh message.
 * Showing the window and each refresh message both re-run InitWnd over all items. Discard releases
 * the items and unsubscribes.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndAstrologyTree : SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>
    {
        /// <summary>
        /// Holds one wrapper per entry of wnd.monoItemlist, in the same order.
        /// </summary>
        private List<GUIWndAstrologyItem> winItemList; 

        public GUIWndAstrologyTree() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            winItemList = new List<GUIWndAstrologyItem>();
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoAstrologyTree.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoAstrologyTree.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            // With no mono window, no items are built and neither the close handler nor the
            // refresh message is registered.
            if (null == wnd)
            {
                return;
            }

            for (int i = 0; i < wnd.monoItemlist.Count; i++)
            {
                var item = new GUIWndAstrologyItem(wnd.monoItemlist[i]);
                winItemList.Add(item);
            }

            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            // Paired with UnregisterMsg in _onDiscard, so the callback stops once the window is
            // discarded.
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, _RefreshCallBack);
        }

        protected override void _onShowWnd()
        {
            InitWnd();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < winItemList.Count; i++)
            {
                var item = winItemList[i];
                item.discard();
            }
            winItemList.Clear();
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, _RefreshCallBack);
        }

        private void InitWnd()
        {
            // Each item is shown before it is initialised, and this runs again on every show and
            // refresh.
            for (int i=0; i < winItemList.Count; i++)
            {
                var item = winItemList[i];
                item.showWnd();
                item.Init();
            }
        }

        #region UI点击

        private void _onClickCloseBtn(UnityEngine.GameObject go)
        {
            hideWnd();
        }

        private void _RefreshCallBack(object _objs)
        {
            InitWnd();
        }

        #endregion
    }
}
