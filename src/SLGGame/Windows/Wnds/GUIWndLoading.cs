/*
 * Drives the loading screen's progress bar in two modes. ShowWndInit shows it at 0% and leaves
 * progress to callers of setProcess. ShowWndInTime lets the per-frame UPDATE message advance it
 * from 0 to 100% over the given seconds. The UPDATE handler is registered only while the screen is
 * shown, and hiding clears the total time so a later show does not resume the old timer.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 加载界面：进入关卡与场景时显示的进度条，可按时间走满，下一帧隐藏
    /// </summary>
    public class GUIWndLoading : SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>
    {
        //按时间走进度：总时间与已过时间，总时间为0时不走
        private float _m_fTotalTime;
        private float _m_fPassTime;

        public GUIWndLoading()
            : base(EALUIWndLayer.TOP)
        {
            _m_fTotalTime = 0f;
            _m_fPassTime = 0f;
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoLoading.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoLoading.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            // No hero is chosen for the card, so it stays hidden.
            ALUGUICommon.setGameObjEnable(wnd.heroGo, false);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _onUpdate);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _onUpdate);
            _m_fTotalTime = 0f;
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Unregistered here too, so no handler stays registered if the window is discarded
            // without being hidden.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _onUpdate);
        }

        /// <summary>
        /// 显示加载界面，进度为0，由加载完成的一方关闭
        /// </summary>
        public void ShowWndInit(int _stageId = 0)
        {
            _m_fTotalTime = 0f;
            _m_fPassTime = 0f;
            // Progress is set in the show callback, since setProcess does nothing while wnd is
            // still null.
            showWnd(() => setProcess(0f));
        }

        /// <summary>
        /// 显示加载界面，进度在_time秒内走满
        /// </summary>
        public void ShowWndInTime(float _time, int _stageId)
        {
            _m_fTotalTime = _time;
            _m_fPassTime = 0f;
            // A zero or negative time shows the bar full at once, and _onUpdate never advances it.
            showWnd(() => setProcess(_time > 0f ? 0f : 1f));
        }

        /// <summary>
        /// 下一帧隐藏，本帧的显示先完成
        /// </summary>
        public void HideWndWatiNextFrame()
        {
            // The hide is queued as a next-frame task instead of running now.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => hideWnd()));
        }

        /// <summary>
        /// 设置进度(0~1)与百分比文字
        /// </summary>
        public void setProcess(float _process)
        {
            if (null == wnd)
                return;

            // Clamping keeps timer overshoot or an out-of-range caller value within 0..1. The
            // label floors, so 0.999 shows 99% and only exactly 1 shows 100%.
            _process = Mathf.Clamp01(_process);
            ALUGUICommon.setSliderScale(wnd.SldLoading, _process);
            ALUGUICommon.setLabelTxt(wnd.txtSldVale, Mathf.FloorToInt(_process * 100f) + "%");
        }

        private void _onUpdate(object _obj)
        {
            // Stops once elapsed time reaches the total. The last step may overshoot, which
            // setProcess clamps. For example, a 2-second total with 0.5-second frames shows 25%,
            // 50%, 75% and then 100%.
            if (_m_fTotalTime <= 0f || _m_fPassTime >= _m_fTotalTime)
                return;

            _m_fPassTime += Time.deltaTime;
            setProcess(_m_fPassTime / _m_fTotalTime);
        }
    }
}
