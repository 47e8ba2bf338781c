using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 魔法兵营界面：招募魔法士兵（招募页见 BarracksRecruitPanel）。DoChangeSolider 选中一种士兵（界面未打开时打开它），
    /// IsSoliderID 为选中的是否是这种士兵（新手引导的条件）。
    /// </summary>
    public class GUIWndMagicBarracks : SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>
    {
        private BarracksRecruitPanel _m_panel;
        /// <summary>打开前选中的士兵（0 为没有指定）</summary>
        private int _m_selectId;

        public GUIWndMagicBarracks() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoMagicBarracks.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoMagicBarracks.objName; } }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_panel = new BarracksRecruitPanel
            {
                barracksType = EnumBarracksType.MagicBarracks,
                barrackItemList = wnd.barrackItemList,
                soliderNameTxt_0 = wnd.soliderNameTxt_0,
                soliderNameTxt_1 = wnd.soliderNameTxt_1,
                num = wnd.num,
                starsList = wnd.starsList,
                loadTxt = wnd.loadTxt,
                capacityTxt = wnd.capacityTxt,
                managingGo = wnd.managingInfo.parentGo,
                desTxt = wnd.managingInfo.DesTxt,
                timeTxt = wnd.managingInfo.timeTxt,
                progressSilder = wnd.managingInfo.progressSilder,
                cancelBtn = wnd.managingInfo.cancelBtn,
                speedBtn = wnd.managingInfo.speedBtn,
                readyGo = wnd.readyManageInfo.parentGo,
                inputField = wnd.readyManageInfo.inputField,
                totalTxt = wnd.readyManageInfo.totalTxt,
                timeGo = wnd.readyManageInfo.timeGo,
                resouceItemList = wnd.readyManageInfo.resouceItemList,
                manageSilder = wnd.readyManageInfo.manageSilder,
                completeImmediatelyBtn = wnd.readyManageInfo.completeImmediatelyBtn,
                doneBtn = wnd.readyManageInfo.doneBtn,
                immediatelyGold = wnd.readyManageInfo.immediatelyGold,
                nullGo = wnd.nullGo,
                goToBtn = wnd.goToBtn,
            };
            _m_panel.Init();
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
        }

        protected override void _onShowWnd()
        {
            (SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance).showWnd();
            if (null == _m_panel)
                return;
            _m_panel.Show();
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
            return null != _m_panel && _m_panel.SelectId == _id;
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }
    }
}
