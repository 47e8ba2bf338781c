/*
 * Top-layer notice window that pages through the sub-contents of one NoticeInfo. refreshWindow
 * sets the notice and starts at page 0, and the close button either advances to the next page or
 * quits the before-notice scene. Actions registered through regHideDelegate run once on the next
 * hide and are then dropped.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
    public class WCGPGUIWndNotice : SLGBasicUIWnd<WCGPGUIWndNotice, WCGPGUIMonoNotice>
    {
        private WCGGGUIWndNoticeInfo _m_wNoticeInfoWnd;
        /// <summary>
        /// One-shot multicast callback, run and cleared in _onHideWnd.
        /// </summary>
        private Action _m_dOnWndHide;
        private NoticeInfo _m_niNotice;
        /// <summary>
        /// Index of the sub-content currently displayed. refreshWindow resets it to 0 and
        /// showNextNotice increments it.
        /// </summary>
        private int _m_iNoticeSubContentIdx;

        public WCGPGUIWndNotice()
            :
            base(EALUIWndLayer.TOP)
        {
        }

        #region override function

        protected override string _monoAssetPath {
            get {
                return WCGPGUIMonoNotice.assetPath;
            }
        }

        protected override string _monoObjName {
            get {
                return WCGPGUIMonoNotice.objName;
            }
        }

        protected override ALResourceCore _resourceCore {
            get {
                return WCGPlatResCore.instance;
            }
        }

        protected override void _onShowWnd()
        {
            if (null != _m_wNoticeInfoWnd)
            {
                _m_wNoticeInfoWnd.showWnd();
            }
        }

        protected override void _onHideWnd()
        {
            if(null != _m_dOnWndHide)
            {
                // Cleared right after the call, so each registered action fires on one hide only.
                _m_dOnWndHide();
                _m_dOnWndHide = null;
            }
        }

        protected override void _onReset()
        {
            if (null != _m_wNoticeInfoWnd)
            {
                _m_wNoticeInfoWnd.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wNoticeInfoWnd)
            {
                _m_wNoticeInfoWnd.discard();
            }
            _m_wNoticeInfoWnd = null;
            _m_dOnWndHide = null;
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd) {
                return;
            }

            if (null != wnd.monoNoticeInfo)
            {
                _m_wNoticeInfoWnd = new WCGGGUIWndNoticeInfo(wnd.monoNoticeInfo);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        }
        #endregion

        public void refreshWindow(NoticeInfo _notice)
        {
            _m_niNotice = _notice;
            // Starts a new notice from its first sub-content.
            _m_iNoticeSubContentIdx = 0;
            _refreshNotice();
        }

        public void showNextNotice()
        {
            // With no notice or content there is nothing to page through, so the whole notice
            // scene is closed.
            if(null == _m_niNotice || null == _m_niNotice.content)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.quitScene();
                return;
            }

            _m_iNoticeSubContentIdx ++;
            _refreshNotice();
        }

        protected void _refreshNotice()
        {
            if(null != _m_wNoticeInfoWnd)
            {
                _m_wNoticeInfoWnd.setNoticeSubject(_m_niNotice.content.subject);
                _m_wNoticeInfoWnd.setNoticeContent(
                    _m_niNotice.content.getSubContent(_m_iNoticeSubContentIdx));
            }
        }

        public void regHideDelegate(Action _action)
        {
            // Null is ignored. Any other action is combined with the ones already registered.
            if (null == _action)
            {
                return;
            }

            if (null == _m_dOnWndHide)
            {
                _m_dOnWndHide = _action;
            }
            else
            {
                _m_dOnWndHide += _action;
            }
        }
        #region private function

        protected void _onClickCloseBtn(GameObject _go)
        {
            if(null == _m_niNotice || null == _m_niNotice.content)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.quitScene();
                return;
            }

            // Looks one page ahead. When no further sub-content exists, closing ends the notice
            // scene instead of paging.
            NoticeSubContent _nextContent =
                _m_niNotice.content.getSubContent(_m_iNoticeSubContentIdx + 1);
            
            if(null == _nextContent)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.quitScene();
            }
            else
            {
                // The window hides and then re-shows from the hide callback, advancing one page
                // after showing.
                hideWnd( () => {
                    showWnd();
                    showNextNotice();
                });
            }
        }

        #endregion
    }
}
