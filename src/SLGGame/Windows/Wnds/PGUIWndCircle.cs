/*
 * Shows a waiting circle on the notice layer, loaded from the platform resource core. While shown
 * it listens to UPDATE messages and turns the circle a fixed angle per second. An optional tip
 * line is shown only when it has text, and the tip is cleared on init and on hide.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 转圈等待界面(平台资源): 显示时圆圈转动，可带一行提示
    /// </summary>
    public class PGUIWndCircle : SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>
    {
        //圆圈每秒转动的角度
        private const float _ROTATE_SPEED = 360f;

        public PGUIWndCircle()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath
        {
            get { return PGUIMonoCircle.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return PGUIMonoCircle.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onWndInitDone()
        {
            SetCircleTip(string.Empty);
        }

        protected override void _onShowWnd()
        {
            // Rotation runs only while the window is shown, since the UPDATE handler is removed on
            // hide.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _onUpdate);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _onUpdate);
            // Clearing the tip on hide makes the next showing start without it unless a new tip is
            // set.
            SetCircleTip(string.Empty);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Unregisters again for a window discarded while still shown.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _onUpdate);
        }

        /// <summary>
        /// 设置提示，空时隐藏提示
        /// </summary>
        public void SetCircleTip(string _tip)
        {
            // Before the mono is loaded the call does nothing, so a tip set that early is lost.
            if (null == wnd)
                return;
            bool _t_hasTip = !string.IsNullOrEmpty(_tip);
            ALUGUICommon.setGameObjEnable(wnd.goTip, _t_hasTip);
            ALUGUICommon.setLabelTxt(wnd.txtTip, _t_hasTip ? _tip : string.Empty);
        }

        private void _onUpdate(object _obj)
        {
            if (null == wnd || null == wnd.circleTrans)
                return;
            // Each update adds -360 × deltaTime degrees around z. For example, a 0.016 s frame
            // turns the circle by -5.76 degrees.
            wnd.circleTrans.localEulerAngles += new Vector3(0f, 0f, -_ROTATE_SPEED * Time.deltaTime);
        }
    }
}
