/*
 * Hosts an ApparatusQueuePanel inside a sub window. When the mono object is ready, the panel is
 * built from its widgets and initialised, and show, hide, reset and discard are forwarded to it
 * one to one. If the mono object is missing, no panel is made and every hook does nothing.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面（GuiWndSoliderManage）里兵器工厂的页：与兵器工厂界面相同的武备与升级队列，多一个免费完成按钮
    /// </summary>
    public class GUIWndSoliderSubApparatus : _ATALBasicUISubWnd<GUIMonoSoliderSubApparatus>
    {
        private ApparatusQueuePanel _m_panel;

        public GUIWndSoliderSubApparatus(GUIMonoSoliderSubApparatus _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_panel = new ApparatusQueuePanel
            {
                itemlist = wnd.itemlist,
                speedBtn = wnd.speedBtn,
                cancelBtn = wnd.cancelBtn,
                freeBtn = wnd.freeBtn,
                timeSld = wnd.timeSld,
                nameTxt = wnd.nameTxt,
                timeTxt = wnd.timeTxt,
                nullGo = wnd.nullGo,
            };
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
            if (null != _m_panel)
                _m_panel.Reset();
        }

        protected override void _onDiscard()
        {
            if (null != _m_panel)
                _m_panel.Discard();
            // Cleared after Discard so later hooks skip the discarded panel.
            _m_panel = null;
        }
    }
}
