/*
 * Wraps a HospitalCurePanel in a full window. Once the window's objects exist, the panel is built
 * from them and initialised, and each show, hide, reset and discard of the window is passed on to
 * it. The building uid set by OpenWnd is kept in a field and handed to the panel on every show, so
 * it persists across later plain showWnd calls. The shared resources bar window is shown before
 * the panel and hidden after it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 医院界面：选择要治疗的伤兵并开始治疗（或花水晶立即完成），治疗中可取消或加速。
    /// OpenWnd(uid) 打开某座医院；showWnd 打开城内的医院（或上次打开的那座）。
    /// </summary>
    public class GUIWndHospital : SLGBasicUIWnd<GUIWndHospital, GUIMonoHospital>
    {
        private HospitalCurePanel _m_panel;
        /// <summary>
        /// Stays -1 until OpenWnd is called and is never cleared, so a later showWnd without
        /// OpenWnd reuses the last uid given.
        /// </summary>
        private long _m_uid = -1;

        public GUIWndHospital() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoHospital.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoHospital.objName; } }

        protected override void _onWndInitDone()
        {
            // With no mono object nothing is built, and every later hook checks _m_panel for null,
            // so the window then does nothing.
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
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
        }

        protected override void _onShowWnd()
        {
            (SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance).showWnd();
            if (null != _m_panel)
                _m_panel.Show(_m_uid);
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
            // Cleared after Discard so the null checks in the other hooks skip the discarded
            // panel.
            _m_panel = null;
        }

        /// <summary>
        /// 打开某座医院
        /// </summary>
        public void OpenWnd(long _buildingUid)
        {
            // Stored before showWnd because _onShowWnd reads it to tell the panel which hospital
            // to show.
            _m_uid = _buildingUid;
            showWnd();
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }
    }
}
