/*
 * Team-edit window built on the shared team-list editing base. _onWndInitDone hands all shared
 * widgets to _initTeamEdit in one TeamEditParts bundle and wires only the garrison and retreat
 * buttons itself. ShowWin forwards to _showTeam. Each time the base refreshes the team,
 * _onRefreshTeam adds the troop and weight labels, the march tip and the garrison/retreat
 * visibility. Both buttons send a world-map request, and their callbacks show a tip and call
 * RefreshTeam so the buttons follow the new status. Drag state is fully cleared on show, and
 * DragHeroID again on hide.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 编队界面：左侧队伍列表（SELECT_TEAM_CHANGE 切换），中间所选队伍的英雄格（拖动交换位置，点击打开英雄选择），
    /// 随军兵器、光环、两个队伍技能（星术，PetSchool 等级解锁）、兵力与负重、补兵（打开补兵界面、自动补兵开关），
    /// 驻守城墙与撤回。ShowWin 打开时带回调，关闭时以所选队伍回调（出征等界面据此重新打开）。
    /// DragHeroID / DragRefresh 给英雄格的拖放（GUITeamDetailMoveMono、GUITeamDropMeMono）传递被拖的英雄。
    /// 与造访编队共有的部分在 _ATWCGTeamListEditWnd。
    /// </summary>
    public class GUIWndTeamEdit : _ATWCGTeamListEditWnd<GUIWndTeamEdit, GUIMonoTeamEdit>
    {
        /// <summary>正在拖动的英雄（0 为没有）</summary>
        public int DragHeroID;
        /// <summary>这次拖放发出了交换请求（被拖的格子放下后隐藏，等队伍刷新）</summary>
        public bool DragRefresh;

        protected override string _monoAssetPath { get { return GUIMonoTeamEdit.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoTeamEdit.objName; } }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            // wnd is null when the view did not load, and then nothing is wired.
            if (null == wnd)
                return;
            _initTeamEdit(new TeamEditParts
            {
                btnClosed = wnd.btnClosed, btnHalo = wnd.btnHalo, btnSkill1 = wnd.btnTeamSkill1, btnSkill2 = wnd.btnTeamSkill2,
                btnFirstSkillLock = wnd.btnFirstSkillLock, btnSecondSkillLock = wnd.btnSecondSkillLock,
                imgFirstSkill = wnd.imgFirstSkill, imgSecondSkill = wnd.imgSecondSkill, txtFirstSkill = wnd.txtFirstSkill, txtSecondSkill = wnd.txtSecondSkill,
                goAddFirstSkill = wnd.goAddFirstSkill, goAddSecondSkill = wnd.goAddSecondSkill, txtSkillLock1 = wnd.txtSkillLock1, txtSkillLock2 = wnd.txtSkillLock2,
                teamDetailItemList = wnd.teamDetailItemList, haloItemList = wnd.haloItemList, teamDetailSiegeItem = wnd.teamDetailSiegeItem,
                goHeroSelect = wnd.goHeroSelect, heroSelectGrid = wnd.heroSelectGrid, btnClosedHeroSelect = wnd.btnClosedHeroSelect,
                goClosedSelect = wnd.goClosedSelect, goSiegeEquipmentSelect = wnd.goSiegeEquipmentSelect,
                togAll = wnd.togAll, togHistory = wnd.togHistory, togMyth = wnd.togMyth, togFantasy = wnd.togFantasy,
                teamListItemList = wnd.teamListItemList, goMark = wnd.goMark,
                btnSupply = wnd.btnSupply, btnSupplyComplete = wnd.btnSupplyComplete, btnAutoSupply = wnd.btnAutoSupply,
            });
            ALUGUICommon.combineBtnClick(wnd.btnGarrison, BtnGarrisonOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnRetreat, BtnRetreatOnClick);
        }

        protected override void _onShowWnd()
        {
            // Drag state is cleared before the base shows the team, so a drag left from the
            // previous opening does not affect the new one.
            DragHeroID = 0;
            DragRefresh = false;
            base._onShowWnd();
        }

        protected override void _onHideWnd()
        {
            // DragRefresh is not touched here; the next show clears it.
            DragHeroID = 0;
            base._onHideWnd();
        }
        #endregion

        /// <summary>
        /// 打开编队，选中 _teamId；关闭时以当时所选的队伍调用 _callBack
        /// </summary>
        public void ShowWin(int _teamId, Action<int> _callBack)
        {
            _showTeam(_teamId, _callBack);
        }

        /// <summary>
        /// 兵力、负重、行军状态，驻守城墙（空闲且有英雄时）与撤回（驻守中）
        /// </summary>
        protected override void _onRefreshTeam()
        {
            // The base refresh runs first, and _m_Teaminfo is read right after it, so the base
            // must have set it by then.
            base._onRefreshTeam();
            ALUGUICommon.setLabelTxt(wnd.txtTroops, _m_Teaminfo.TotalTroops);
            ALUGUICommon.setLabelTxt(wnd.txtWeight, _m_Teaminfo.TotalWeight);

            // The march tip shows whenever the team is not free.
            bool _t_free = _m_Teaminfo.IsMarchingFree();
            ALUGUICommon.setGameObjEnable(wnd.goMarchTip, !_t_free);
            ALUGUICommon.setLabelTxt(wnd.txtMarchTip, _m_Teaminfo.GetMarchingStatusString());

            bool _t_garrison = _m_Teaminfo.MarchingStatu == MarchingStatus.Garrison;
            // Garrison needs a free team with at least one hero. Retreat shows only while the
            // status is Garrison.
            ALUGUICommon.setGameObjEnable(wnd.btnGarrison, _t_free && _m_Teaminfo.GetBattleTeamHeroCount() > 0);
            ALUGUICommon.setGameObjEnable(wnd.btnRetreat, _t_garrison);
        }

        #region 按钮
        /// <summary>
        /// 驻守城墙
        /// </summary>
        private void BtnGarrisonOnClick(GameObject _go)
        {
            if (null == _m_Teaminfo)
                return;
            // The whole team info is sent. GarrisonWallCallBack shows the success tip and redraws.
            Singleton<WorldMapMgr>.instance.RequestGarrisonWall(_m_Teaminfo, GarrisonWallCallBack);
        }

        private void GarrisonWallCallBack()
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("GarrisonSucceed"));
            // RefreshTeam runs _onRefreshTeam again, so the garrison and retreat buttons follow
            // the new marching status.
            RefreshTeam();
        }

        /// <summary>
        /// 从城墙撤回
        /// </summary>
        private void BtnRetreatOnClick(GameObject _go)
        {
            if (null == _m_Teaminfo)
                return;
            // Withdrawing is keyed by the team's index, not by the team info object.
            Singleton<WorldMapMgr>.instance.RequestWithdrawGarrisonWall(_m_Teaminfo.index, WithdrawGarrisonWallCallBack);
        }

        private void WithdrawGarrisonWallCallBack()
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CancelGarrisonSucceed"));
            RefreshTeam();
        }
        #endregion
    }
}
