/*
 * Base for the barracks windows: the subclass builds a BarracksRecruitPanel from its own view, and
 * this class drives that panel through the window's init, show, hide, reset and discard steps. The
 * shared resource bar opens and closes with the window. A unit chosen before the window is visible
 * is held in _m_selectId and applied after the panel is shown.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 兵营类界面（兵营 GUIWndBarracks、魔法兵营 GUIWndMagicBarracks）：一页招募页（BarracksRecruitPanel）与资源栏。
    /// 子类以 _createPanel 把自己视图里的控件交给招募页。DoChangeSolider 选中一种士兵（界面未打开时打开它），
    /// IsSoliderID 为选中的是否是这种士兵（新手引导的条件）。
    /// </summary>
    public abstract class _ATWCGBarracksWnd<T, M> : SLGBasicUIWnd<T, M>
        where T : _AALBasicLoadObj, IUIController, new()
        where M : _AALBasicUIWndMono
    {
        private BarracksRecruitPanel _m_panel;
        /// <summary>打开前选中的士兵（0 为没有指定）</summary>
        private int _m_selectId;

        protected _ATWCGBarracksWnd() : base(EALUIWndLayer.NORMAL)
        {
        }

        /// <summary>以视图（wnd）里的控件建招募页</summary>
        protected abstract BarracksRecruitPanel _createPanel();

        /// <summary>视图里的关闭按钮</summary>
        protected abstract GameObject _closeBtn { get; }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            // Runs once after the view loads; every later step checks _m_panel for null in case
            // the view was missing.
            _m_panel = _createPanel();
            _m_panel.Init();
            ALUGUICommon.combineBtnClick(_closeBtn, _onClickCloseBtn);
        }

        protected override void _onShowWnd()
        {
            (SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance).showWnd();
            if (null == _m_panel)
                return;
            _m_panel.Show();
            // Select after Show so the chosen unit replaces the panel's default selection;
            // clearing it keeps the next plain open from reselecting.
            if (_m_selectId != 0)
                _m_panel.SelectSolider(_m_selectId);
            _m_selectId = 0;
        }

        protected override void _onHideWnd()
        {
            if (null != _m_panel)
                _m_panel.Hide();
            (SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance).hideWnd();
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
            _m_panel = null;
        }

        /// <summary>
        /// 选中士兵 _id；界面没有显示时打开界面并选中它
        /// </summary>
        public void DoChangeSolider(int _id)
        {
            // If the window is already visible the panel switches at once; otherwise the id waits
            // for _onShowWnd.
            if (IsShow && null != _m_panel)
            {
                _m_panel.SelectSolider(_id);
                return;
            }
            _m_selectId = _id;
            showWnd();
        }

        /// <summary>
        /// 选中的是否是士兵 _id
        /// </summary>
        public bool IsSoliderID(int _id)
        {
            // False before the panel exists or after discard.
            return null != _m_panel && _m_panel.SelectId == _id;
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }
    }
}
