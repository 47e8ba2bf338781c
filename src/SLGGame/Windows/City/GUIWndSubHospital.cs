/*
 * Embeds the same HospitalCurePanel as the hospital window in a sub page, built from this page's
 * widgets and initialised once the mono object exists. Show, hide, reset and discard are forwarded
 * to the panel. Unlike the full window, this page neither shows the resources bar nor has its own
 * close button, and it always shows the panel with -1 rather than a chosen building uid.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面（GuiWndSoliderManage）里医院的页：与医院界面相同的治疗页，打开城内的医院
    /// </summary>
    public class GUIWndSubHospital : _ATALBasicUISubWnd<GUIMonoSubHospital>
    {
        private HospitalCurePanel _m_panel;

        public GUIWndSubHospital(GUIMonoSubHospital _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_panel = new HospitalCurePanel
            {
                gridMono = wnd.grid,
                nullGo = wnd.nullGo,
                detailGo = wnd.detailGo,
                managingGo = wnd.managingInfo.parentGo,
                desTxt = wnd.managingInfo.DesTxt,
                timeTxt = wnd.managingInfo.timeTxt,
                progressSilder = wnd.managingInfo.progressSilder,
                managingFuncGo = wnd.managingFunction.parentGo,
                cancelBtn = wnd.managingFunction.cancelBtn,
                speedBtn = wnd.managingFunction.speedBtn,
                readyGo = wnd.readyManageInfo.parentGo,
                currentTxt = wnd.readyManageInfo.currentTxt,
                totalTxt = wnd.readyManageInfo.totalTxt,
                timeGo = wnd.readyManageInfo.timeGo,
                resouceItemList = wnd.readyManageInfo.resouceItemList,
                readyFuncGo = wnd.readyManageFunction.parentGo,
                completeImmediatelyBtn = wnd.readyManageFunction.completeImmediatelyBtn,
                doneBtn = wnd.readyManageFunction.doneBtn,
                immediatelyGold = wnd.readyManageFunction.immediatelyGold,
            };
            _m_panel.Init();
        }

        protected override void _onShowWnd()
        {
            // -1 is also what GUIWndHospital passes before OpenWnd ever sets a uid, so both show
            // the panel without a specific building.
            if (null != _m_panel)
                _m_panel.Show(-1);
        }

        protected override void _onHideWnd()
        {
            if (null != _m_panel)
                _m_panel.Hide();
        }

        protected override void _onReset()
        {
            if (null != _m_panel)
                _m_panel.Reset();
        }

        protected override void _onDiscard()
        {
            if (null != _m_panel)
                _m_panel.Discard();
            // Cleared so later hooks skip the discarded panel.
            _m_panel = null;
        }
    }
}
