/*
 * A team-editing window with a team list. It keeps the chosen team id in selectTeam, and the base
 * editor reads it through _teamId. The id changes through _showTeam, or through SELECT_TEAM_CHANGE
 * messages that arrive while the window is shown. Each real change closes the hero picker,
 * refreshes the team and fires TeamSelectShow. The supply and auto-supply buttons act on the same
 * id once _isTeamFree passes, and hiding the window hands the final selectTeam to the callback
 * given to _showTeam, exactly once.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 带队伍列表的编队界面（编队、造访编队）：左侧队伍列表（SELECT_TEAM_CHANGE 切换所编队伍），补兵（打开补兵界面、
    /// 自动补兵开关）；行军中的队伍不能换技能、补兵。_showTeam 打开时带回调，关闭时以所选队伍回调。
    /// </summary>
    public abstract class _ATWCGTeamListEditWnd<T, M> : _ATWCGTeamEditWnd<T, M>
        where T : _AALBasicLoadObj, IUIController, new()
        where M : _AALBasicUIWndMono
    {
        public delegate void TeamEditorEvent();

        /// <summary>切换队伍后调用</summary>
        public TeamEditorEvent TeamSelectShow;

        private int selectTeam;
        /// <summary>
        /// Set by _showTeam and consumed in _onHideWnd; null means nobody is waiting for the chosen
        /// team.
        /// </summary>
        private Action<int> _m_CallBack;
        private List<GUIWndTeamListItem> teamListItemList = new List<GUIWndTeamListItem>();

        public int SelectTeam { get { return selectTeam; } }

        /// <summary>
        /// The base editor loads and edits whatever team this returns, so setting selectTeam and
        /// then calling RefreshTeam is all it takes to switch teams.
        /// </summary>
        protected override int _teamId { get { return selectTeam; } }

        #region 重写基类方法
        protected override void _initTeamEdit(TeamEditParts _parts)
        {
            base._initTeamEdit(_parts);
            for (int i = 0; i < _parts.teamListItemList.Count; i++)
                teamListItemList.Add(new GUIWndTeamListItem(_parts.teamListItemList[i]));
            // The supply button and the "already full" button share one handler, and
            // _onRefreshTeam shows only one of them at a time.
            ALUGUICommon.combineBtnClick(_parts.btnSupply, BtnSupplyOnClick);
            ALUGUICommon.combineBtnClick(_parts.btnSupplyComplete, BtnSupplyOnClick);
            ALUGUICommon.combineBtnClick(_parts.btnAutoSupply, BtnAutoSupplyOnClick);
        }

        protected override void _onShowWnd()
        {
            // Registered on every show and removed on every hide, so a hidden window never reacts
            // to team switches and repeated shows do not stack handlers.
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            for (int i = 0; i < teamListItemList.Count; i++)
                teamListItemList[i].showWnd();
            base._onShowWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            base._onHideWnd();

            // 关闭时以所选队伍回调一次
            Action<int> _t_callBack = _m_CallBack;
            // The field is cleared before the call, so a callback that reopens the window through
            // _showTeam keeps its new callback instead of having it wiped.
            _m_CallBack = null;
            if (null != _t_callBack)
                _t_callBack(selectTeam);
        }

        protected override void _onDiscard()
        {
            base._onDiscard();
            for (int i = 0; i < teamListItemList.Count; i++)
                teamListItemList[i].discard();
            // Emptied after discarding so the list holds no discarded items if _initTeamEdit runs
            // again.
            teamListItemList.Clear();
        }
        #endregion

        /// <summary>
        /// 打开编队，选中 _teamId；关闭时以当时所选的队伍调用 _callBack
        /// </summary>
        protected void _showTeam(int _teamId, Action<int> _callBack)
        {
            selectTeam = _teamId;
            _m_CallBack = _callBack;
            // If the window is already shown, only the content is refreshed and the pending
            // callback is replaced; otherwise the window goes through its normal open path.
            if (isShow)
                RefreshTeam();
            else
                OpenWnd();
        }

        #region 刷新
        private void SelsetTeamChg(object _objs)
        {
            int _t_teamId = (int)_objs;
            // Re-selecting the current team does nothing, so TeamSelectShow fires only on a real
            // change.
            if (_t_teamId == selectTeam)
                return;
            selectTeam = _t_teamId;
            // The hero picker belongs to the previous team, so it is closed before the new team's
            // contents are loaded.
            _closeHeroSelect();
            RefreshTeam();
            if (null != TeamSelectShow)
                TeamSelectShow();
        }

        protected override void _refreshTeamList()
        {
            for (int i = 0; i < teamListItemList.Count; i++)
                teamListItemList[i].RefreshInfo(selectTeam);
        }

        protected override void _onRefreshTeam()
        {
            ALUGUICommon.setGameObjEnable(_m_Parts.goMark, _m_Teaminfo.IsAutoBattleArmy);

            // 有英雄缺兵时补兵，否则显示已补满
            bool _t_needSupply = _m_Teaminfo.GetBattleTeamHeroCount() > 0 && !_m_Teaminfo.SearchHeroHasSoldier();
            // E.g. two battle heroes with SearchHeroHasSoldier false shows the supply button; a
            // team with zero heroes always shows the complete button.
            ALUGUICommon.setGameObjEnable(_m_Parts.btnSupply, _t_needSupply);
            ALUGUICommon.setGameObjEnable(_m_Parts.btnSupplyComplete, !_t_needSupply);
        }
        #endregion

        #region 按钮
        /// <summary>
        /// 行军中的队伍不能换技能、补兵
        /// </summary>
        protected override bool _isTeamFree()
        {
            // With no team loaded the team counts as busy, so the button handlers stop without a
            // tip.
            if (null == _m_Teaminfo)
                return false;
            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return false;
            }
            return true;
        }

        private void BtnSupplyOnClick(GameObject _go)
        {
            if (!_isTeamFree())
                return;
            SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.ShowWnd(selectTeam);
        }

        /// <summary>
        /// 自动补兵开关：请求与当前相反的设置，服务器确认后才切换勾选
        /// </summary>
        private void BtnAutoSupplyOnClick(GameObject _go)
        {
            if (null == _m_Teaminfo)
                return;
            // Auto supply needs a barracks building; without one a tip is shown and no request is
            // sent.
            var _t_barracks = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
            if (_t_barracks == null)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TeamAllocateNoSBarracksTip"));
                return;
            }
            if (!_isTeamFree())
                return;
            // Requests the opposite of what the mark shows now; the mark itself changes only in
            // BtnAutoSupplyCallBack.
            Singleton<BattleTeamMgr>.instance.RequestTeamAutoAllocation(selectTeam, !_m_Parts.goMark.activeSelf, BtnAutoSupplyCallBack);
        }

        private void BtnAutoSupplyCallBack()
        {
            // The tip is chosen from the mark's state before it is flipped, and then the mark is
            // toggled to match the requested setting.
            var _t_language = _m_Parts.goMark.activeSelf ? "AutoSetFail" : "AutoSetSucceed";
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_t_language));
            ALUGUICommon.setGameObjEnable(_m_Parts.goMark, !_m_Parts.goMark.activeSelf);
        }
        #endregion
    }
}
