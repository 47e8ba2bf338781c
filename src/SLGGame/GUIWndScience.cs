/*
 * Shows the academy window by handing the prefab's widgets to a ScienceQueuePanel, which holds all
 * the queue and entry behaviour. The window only passes its lifecycle on to that panel (init,
 * show, hide, discard) and hides itself when closed. _onWndInitDone must run before any Show call,
 * because that is the only place the panel is created and filled.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 学院界面：各类科技的入口（锁定与研究中状态），以及两个研究队列位（科技页见 ScienceQueuePanel）。
    /// 队列位有研究中的科技时显示其名字、目标等级、剩余时间与进度，以及取消、求助、免费、加速；
    /// 空闲时显示说明；第二个队列位未开放（研究队列数不足 2）时它的说明文字提示未开放。
    /// </summary>
    public class GUIWndScience : SLGBasicUIWnd<GUIWndScience, GUIMonoScience>
    {
        /// <summary>
        /// Created only once wnd exists, so it stays null if init returned early; every lifecycle
        /// handler below checks for that.
        /// </summary>
        private ScienceQueuePanel _m_panel;

        public GUIWndScience() : base(EALUIWndLayer.NORMAL) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoScience.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoScience.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            // Passes every widget reference to the panel. This window passes desGo and desGo2, the
            // idle descriptions for each slot, and no nullGo, unlike the building-management page,
            // which passes nullGo instead.
            _m_panel = new ScienceQueuePanel
            {
                subSciences = wnd.subSciences, queueNumTxt = wnd.queueNumTxt, desGo = wnd.desGo,
                desGo2 = wnd.desGo2, upgradeGo = wnd.upgradeGo, cancelBtn = wnd.cancelBtn,
                helpBtn = wnd.helpBtn, freeBtn = wnd.freeBtn, speedBtn = wnd.speedBtn,
                nameTxt = wnd.nameTxt, levelTxt = wnd.levelTxt, timeTxt = wnd.timeTxt,
                progressSlider = wnd.progressSlider, upgradeGo2 = wnd.upgradeGo2, cancelBtn2 = wnd.cancelBtn2,
                helpBtn2 = wnd.helpBtn2, freeBtn2 = wnd.freeBtn2, speedBtn2 = wnd.speedBtn2,
                nameTxt2 = wnd.nameTxt2, levelTxt2 = wnd.levelTxt2, timeTxt2 = wnd.timeTxt2,
                progressSlider2 = wnd.progressSlider2,
            };
            // Init has to run after all fields are assigned, because the panel reads them then.
            _m_panel.Init();
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
        }

        protected override void _onShowWnd()
        {
            // Show and Hide go straight to the panel, so its refresh and any message hooks follow
            // this window's visibility.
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
            // Discard lets the panel release its own resources; _onReset has nothing to clear
            // because the panel keeps all the state.
            if (null != _m_panel)
                _m_panel.Discard();
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }
    }
}
