/*
 * Science page in the building-management window: it wires this page's widgets into the same
 * ScienceQueuePanel the academy window uses and passes the page lifecycle on to it. It passes
 * nullGo instead of desGo and desGo2, so the panel shows a single placeholder when both queue
 * slots are idle.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面中学院的页：各类科技的入口与两个研究队列位（与学院界面 GUIWndScience 相同，见 ScienceQueuePanel），
    /// 两个队列位都空闲时显示 nullGo。
    /// </summary>
    public class GUIWndSoliderSubScience : _ATALBasicUISubWnd<GUIMonoSoliderSubScience>
    {
        private ScienceQueuePanel _m_panel;

        public GUIWndSoliderSubScience(GUIMonoSoliderSubScience _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            // Same field set as the academy window except nullGo, which replaces the per-slot
            // description objects.
            _m_panel = new ScienceQueuePanel
            {
                subSciences = wnd.subSciences, queueNumTxt = wnd.queueNumTxt, nullGo = wnd.nullGo,
                upgradeGo = wnd.upgradeGo, cancelBtn = wnd.cancelBtn, helpBtn = wnd.helpBtn,
                freeBtn = wnd.freeBtn, speedBtn = wnd.speedBtn, nameTxt = wnd.nameTxt,
                levelTxt = wnd.levelTxt, timeTxt = wnd.timeTxt, progressSlider = wnd.progressSlider,
                upgradeGo2 = wnd.upgradeGo2, cancelBtn2 = wnd.cancelBtn2, helpBtn2 = wnd.helpBtn2,
                freeBtn2 = wnd.freeBtn2, speedBtn2 = wnd.speedBtn2, nameTxt2 = wnd.nameTxt2,
                levelTxt2 = wnd.levelTxt2, timeTxt2 = wnd.timeTxt2, progressSlider2 = wnd.progressSlider2,
            };
            // Must run after the panel's fields are assigned and before the first Show.
            _m_panel.Init();
        }

        protected override void _onShowWnd()
        {
            if (null != _m_panel)
                _m_panel.Show();
        }

        protected override void _onHideWnd()
        {
            if (null != _m_panel)
                _m_panel.Hide();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Discard is passed on to the panel; the page itself holds nothing else that needs
            // freeing.
            if (null != _m_panel)
                _m_panel.Discard();
        }
    }
}
