/*
 * One window serves both arena attack and arena defence. ShowToFightWnd and ShowDefendWnd set the
 * opponent fields and the team type, then either refresh the open window or open it.
 * _onRefreshTeam plugs into the shared team editing of the base class: it updates the team item
 * for the current type and shows Fight only in attack mode. Fight checks the team and the
 * challenge count, sends the battle request with the stored opponent rank and uid, and closes the
 * window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 竞技场进攻编队：竞技场队伍（BattleTeamMgr.ArenaTeamIndex）的英雄格（点击打开英雄选择）、随军兵器、光环、
    /// 两个队伍技能（星术，共有的部分在 _ATWCGTeamEditWnd），战力；确认后向选中的对手（排名、uid）发起挑战。
    /// 同一支队伍也是竞技场的防守队伍：按防守队伍打开时没有对手，不显示挑战。编队的改动都随即存到服务器。
    /// </summary>
    public class GUIWndArenaTeamEdit : _ATWCGTeamEditWnd<GUIWndArenaTeamEdit, GUIMonoArenaTeamEdit>
    {
        /// <summary>
        /// Handed to the base class through _teamId in both modes, so attack and defence always
        /// edit this same index.
        /// </summary>
        private const int TEAM_ID = BattleTeamMgr.ArenaTeamIndex;

        /// <summary>
        /// Opponent rank and uid that Fight sends; both are zero in defence mode, where Fight is
        /// hidden.
        /// </summary>
        private int _m_EnemyRank;
        private long _m_EnemyUid;
        /// <summary>
        /// Attack is the mode until the first Show call changes it.
        /// </summary>
        private TeamType _m_TeamType = TeamType.ArenaAttack;
        private GUIWndArenaTeamItem _m_TeamItem;

        protected override string _monoAssetPath { get { return GUIMonoArenaTeamEdit.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoArenaTeamEdit.objName; } }

        protected override int _teamId { get { return TEAM_ID; } }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _initTeamEdit(new TeamEditParts
            {
                btnClosed = wnd.btnBack, btnHalo = wnd.btnHalo, btnSkill1 = wnd.btnFirstSkill, btnSkill2 = wnd.btnSecondSkill,
                btnFirstSkillLock = wnd.btnFirstSkillLock, btnSecondSkillLock = wnd.btnSecondSkillLock,
                imgFirstSkill = wnd.imgFirstSkill, imgSecondSkill = wnd.imgSecondSkill, txtFirstSkill = wnd.txtFirstSkill, txtSecondSkill = wnd.txtSecondSkill,
                goAddFirstSkill = wnd.goAddFirstSkill, goAddSecondSkill = wnd.goAddSecondSkill,
                teamDetailItemList = wnd.teamDetailItemList, haloItemList = wnd.haloItemList, teamDetailSiegeItem = wnd.teamDetailSiegeItem,
                goHeroSelect = wnd.goHeroSelect, heroSelectGrid = wnd.heroSelectGrid, goEffect = wnd.goEffect,
                goClosedSelect = wnd.goClosedSelect, goSiegeEquipmentSelect = wnd.goSiegeEquipmentSelect,
                togAll = wnd.togAll, togHistory = wnd.togHistory, togMyth = wnd.togMyth, togFantasy = wnd.togFantasy,
            });
            // The team item is optional in the prefab, so every use checks for null.
            if (null != wnd.teamItem)
                _m_TeamItem = new GUIWndArenaTeamItem(wnd.teamItem);
            ALUGUICommon.combineBtnClick(wnd.btnFight, BtnFightOnClick);
        }

        protected override void _onShowWnd()
        {
            if (null != _m_TeamItem)
                _m_TeamItem.showWnd();
            base._onShowWnd();
        }

        protected override void _onDiscard()
        {
            base._onDiscard();
            if (null != _m_TeamItem)
                _m_TeamItem.discard();
            _m_TeamItem = null;
        }
        #endregion

        /// <summary>
        /// 打开进攻编队，挑战排名 _rank 的对手 _uid
        /// </summary>
        public void ShowToFightWnd(int _rank, long _uid)
        {
            _m_EnemyRank = _rank;
            _m_EnemyUid = _uid;
            _m_TeamType = TeamType.ArenaAttack;
            // When the window is already open, only the team view is refreshed, so the new
            // opponent and mode apply without reopening.
            if (isShow)
                RefreshTeam();
            else
                OpenWnd();
        }

        /// <summary>
        /// 打开防守编队（竞技场铜牌场的编队按钮）
        /// </summary>
        public void ShowDefendWnd()
        {
            // Zeroed so that no earlier opponent stays stored while the window is in defence mode.
            _m_EnemyRank = 0;
            _m_EnemyUid = 0;
            _m_TeamType = TeamType.ArenaDefend;
            if (isShow)
                RefreshTeam();
            else
                OpenWnd();
        }

        protected override void _onRefreshTeam()
        {
            if (null != _m_TeamItem)
                _m_TeamItem.InitInfo(_m_TeamType, _m_Teaminfo);
            // Fight is hidden in defence mode, so the zeroed opponent is never sent from there.
            ALUGUICommon.setGameObjEnable(wnd.btnFight, _m_TeamType == TeamType.ArenaAttack);
        }

        #region 按钮
        /// <summary>
        /// 挑战：队伍里要有英雄，还要有挑战次数
        /// </summary>
        private void BtnFightOnClick(GameObject _go)
        {
            // A null team counts as empty and shows the same no-hero tip.
            if (null == _m_Teaminfo || _m_Teaminfo.GetBattleTeamHeroCount() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TeamNoHero"));
                return;
            }
            if (Singleton<ArenaMgr>.instance.ChallengeTimes <= 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ArenaNoChallengeTimes"));
                return;
            }
            // Sent with the rank and uid stored by ShowToFightWnd; the window hides right away
            // without waiting for the result.
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_004_DoBattle(_m_EnemyRank, _m_EnemyUid));
            hideWnd();
        }
        #endregion
    }
}
