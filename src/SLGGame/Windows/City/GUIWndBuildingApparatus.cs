/*
 * Shows the ordnance factory window by holding one ApparatusQueuePanel. The panel is built from
 * the mono's controls when the window finishes loading, and the window then forwards show, hide,
 * reset and discard to it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 兵器工厂界面：拥有的机关武备与升级队列（见 ApparatusQueuePanel）
    /// </summary>
    public class GUIWndBuildingApparatus : SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>
    {
        private ApparatusQueuePanel _m_panel;

        public GUIWndBuildingApparatus() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoBuildingApparatus.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoBuildingApparatus.objName; } }

        /// <summary>
        /// If the mono is missing, the panel stays null, and every later hook checks for that and
        /// does nothing.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_panel = new ApparatusQueuePanel
            {
                itemlist = wnd.itemlist,
                speedBtn = wnd.speedBtn,
                cancelBtn = wnd.cancelBtn,
                timeSld = wnd.timeSld,
                nameTxt = wnd.nameTxt,
                timeTxt = wnd.timeTxt,
                nullGo = wnd.nullGo,
            };
            // Init runs right after the fields are filled, because the panel binds its controls
            // from those fields.
            _m_panel.Init();
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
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

        /// <summary>
        /// After discard the panel is null, so the hooks do nothing until _onWndInitDone builds a
        /// new one.
        /// </summary>
        protected override void _onDiscard()
        {
            if (null != _m_panel)
                _m_panel.Discard();
            _m_panel = null;
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }
    }
}
