/*
 * Shows a pooled floating damage tip as text at a world position for about one second. Showing
 * resets the timer to 1 and subscribes DisableShow to UPDATE messages; each call subtracts the
 * frame time, and at zero it hands the item back to the cache given through DisableShowTip. Hiding
 * unsubscribes the handler. refreshView projects the stored world position through the control
 * camera into UI coordinates.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class WCGGGUIWndSpecialHurtTipItem : _ATALBasicUISubWnd<WCGGGUIMonoSpecialHurtTipInfo>
    {
        private float _m_DisTime;
        private Vector3 _m_vWorldPos;
        private WCGSpecialHurtTipUICache _m_HurtTipUICache;

        public WCGGGUIWndSpecialHurtTipItem(WCGGGUIMonoSpecialHurtTipInfo _wnd)
            : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, DisableShow);
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            _m_DisTime = 1f;

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, DisableShow);
        }

        private void DisableShow(object _objs)
        {
            if (_m_DisTime > 0f)
            {
                _m_DisTime -= Time.deltaTime;
                // The timer crosses zero once per show, so the item is pushed back once. The cache
                // must already have been set through DisableShowTip by then.
                if (_m_DisTime <= 0f)
                {
                    // 回滚使用
                    _m_HurtTipUICache.pushBackCacheItem(this);
                }
            }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd) return;
        }

        public void DisableShowTip(WCGSpecialHurtTipUICache _tipCache)
        {
            _m_HurtTipUICache = _tipCache;
        }

        public void setInfo(Vector3 _worldPos, string _value)
        {
            _m_vWorldPos = _worldPos;
            // The position is stored even for a null value. In that case the label keeps the text
            // from its last use.
            if (null == _value) return;

            if (wnd != null && wnd.txtSpecialHurtCount != null)
            {
                ALUGUICommon.setLabelTxt(wnd.txtSpecialHurtCount, _value);
            }
        }

        public void setScale(float _scale = 1.0f)
        {
            if (null == wnd) return;
            ALUGUICommon.setUIObjScale(wnd.transform, _scale);
        }

        public void refreshView()
        {
            // Uses the position from the last setInfo. swapUIVector turns the screen point into
            // the UI position.
            var uiPos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_m_vWorldPos);
            uiPos = _AALMonoMain.instance.swapUIVector(uiPos);

            ALUGUICommon.setUIPos(getGameObj(), uiPos);
        }
    }
}
