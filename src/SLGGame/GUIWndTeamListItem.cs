/*
 * One entry in a team selection row, bound to the fixed team index wnd.index. It stays locked
 * until the player's level reaches the unlock level that GeneralTable gives for that index.
 * Entries coordinate through SlgMsgSend: a click broadcasts SELECT_TEAM_CHANGE with the index, and
 * every listening entry moves its highlight. March-stage and garrison-refresh messages update the
 * status text. The handlers are registered on show and removed on hide.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndTeamListItem : _ATALBasicUISubWnd<GUIMonoTeamListItem>
    {
        private int _m_LimitLevel;
        private int _m_SelectTeam;

        public GameObject go { get { return getGameObj(); } }

        public GUIWndTeamListItem(GUIMonoTeamListItem _wnd) : base(_wnd)
        {
            // The unlock level is read once per instance, at construction.
            _m_LimitLevel = GeneralTable.Instance.ArrayUnlockLevel(wnd.index);
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnTeam, BtnTeamOnClick);
        }

        protected override void _onShowWnd()
        {
            // Registered on show and removed in matching pairs on hide, so a hidden entry does not
            // react to broadcasts.
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, StageChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_REFRESHMYGARRISON, UpdateRefreshMyGarrison);

        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, StageChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_REFRESHMYGARRISON, UpdateRefreshMyGarrison);
        }

        /// <summary>
        /// The payload is unboxed as an int team index. The highlight is redrawn even when the
        /// value is unchanged.
        /// </summary>
        private void SelsetTeamChg(object _objs)
        {
            if (_m_SelectTeam != (int)_objs)
            {
                _m_SelectTeam = (int)_objs;

            }
            ShowSelect();
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onReset()
        {
        }

        public void RefreshInfo(int _teamID)
        {
            _m_SelectTeam = _teamID;
            InitInfo();
            ShowRedPoint();
        }

        private void BtnTeamOnClick(GameObject _go)
        {
            // A locked entry shows the unlock-level tip and does not broadcast a selection.
            if(Singleton<CharacterMgr>.instance.PlayerLevel < _m_LimitLevel)
            {
                GUIWndTipMessage.instance.showTextInfo(
                    string.Format(SLGLanguageSqlite.instance.GetLanguage("ArrayUnlockTips"), _m_LimitLevel));
                return;
            }
            SlgMsgSend.SendMsg(SlgMsgType.SELECT_TEAM_CHANGE, wnd.index);

        }
      
        private void ShowSelect()
        {
            // Both highlight objects turn on only for the entry whose index equals the selected
            // team.
            ALUGUICommon.setGameObjEnable(wnd.goSelected, _m_SelectTeam == wnd.index);
            ALUGUICommon.setGameObjEnable(wnd.goSelectedPart2, _m_SelectTeam == wnd.index);
        }

        private void ShowRedPoint()
        {
            // The red point is optional in the prefab; when it is absent, nothing is done.
            if (wnd.goRedPoint != null)
            {
                var isShow = Singleton<BattleTeamMgr>.instance.GetTeamRedpoint(wnd.index);
                ALUGUICommon.setGameObjEnable(wnd.goRedPoint, isShow);
            }
               
        }

        private void InitInfo()
        {
            // For example, with an unlock level of 10 a level-9 player sees the lock and the level
            // text, while info stays hidden.
            var isOpen = Singleton<CharacterMgr>.instance.PlayerLevel >= _m_LimitLevel;
            ALUGUICommon.setGameObjEnable(wnd.goLock, !isOpen);
            if (isOpen)
            {
                var _teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(wnd.index);
                var teamHeroCount = _teamInfo.GetBattleTeamHeroCount();
                
                // An empty team shows the add button in place of the power and info widgets.
                ALUGUICommon.setGameObjEnable(wnd.goPower, teamHeroCount != 0);
                ALUGUICommon.setGameObjEnable(wnd.btnAdd, teamHeroCount == 0);
                ALUGUICommon.setGameObjEnable(wnd.goInfo, teamHeroCount != 0);
                ALUGUICommon.setLabelTxt(wnd.txtStatus, _teamInfo.GetMarchingStatusString());
                if (teamHeroCount != 0)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtPowerNum, _teamInfo.FightingPower);
                }
                ShowSelect();
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtLockLvl, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _m_LimitLevel));
                ALUGUICommon.setGameObjEnable(wnd.goInfo, false);
            }
        }

        /// <summary>
        /// The payload is ignored, and the entry's own team status is reread.
        /// </summary>
        private void UpdateRefreshMyGarrison(object _objs)
        {
            var _teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(wnd.index);
            ALUGUICommon.setLabelTxt(wnd.txtStatus, _teamInfo.GetMarchingStatusString());
        }

        private void StageChange(object _objs)
        {
            // The payload must be a SlgMsgMarchMyStageChg. Only the entry whose index matches
            // teamId updates its status and red point.
            var _objGerner = (SlgMsgMarchMyStageChg)_objs;
            var _teamId = _objGerner.teamId;
            if (wnd.index == _teamId)
            { 
                var _teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(wnd.index);
                ALUGUICommon.setLabelTxt(wnd.txtStatus, _teamInfo.GetMarchingStatusString());
                ShowRedPoint();
            }
        }
    }
}
