/*
 * Pop-up for changing another guild member's job. OpenGuildJobSet stores the target member and
 * shows the window; on show, the president and vice-president buttons appear only when the local
 * player is president. Each job button funnels into OnChangeJob, which answers a job the member
 * already holds with a tip, and otherwise asks for confirmation before sending the job update to
 * the server and closing.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndGuildJobSet : SLGBasicUIWnd<GUIWndGuildJobSet, GUIMonoGuildJobSet>
    {
        private GuildJurisdictionDoc refJurisdiction;
        /// <summary>
        /// Target member set by OpenGuildJobSet; OnChangeJob and its confirm callback read it, so
        /// the window must be opened through that method.
        /// </summary>
        private GuildMemberInfo memberInfo;
        public GUIWndGuildJobSet() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {

        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoGuildJobSet.assetPath;
            }

        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoGuildJobSet.objName;
            }

        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnPresident, OnClickPresident);
            ALUGUICommon.combineBtnClick(wnd.btnVicePresident, OnClickVicePresident);
            ALUGUICommon.combineBtnClick(wnd.btnGuardian, OnClickGuardian);
            ALUGUICommon.combineBtnClick(wnd.btnElite, OnClickElite);
            ALUGUICommon.combineBtnClick(wnd.btnMember, OnClickMember);
        }

        protected override void _onShowWnd()
        {
            // Looks up the jurisdiction row keyed by the local player's own job plus one; a job
            // whose enum value is 2 reads key 3.
            refJurisdiction = GuildJurisdictionDocTable.GuildJurisdictionDocsByKey((int)Singleton<GuildMgr>.instance.memberInfo.guildJob + 1);
            ALUGUICommon.setGameObjEnable(wnd.btnPresident, Singleton<GuildMgr>.instance.IsPresident());
            ALUGUICommon.setGameObjEnable(wnd.btnVicePresident, Singleton<GuildMgr>.instance.IsPresident());
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnChangeJob(GuildJob _job)
        {
            // Compares against the target member's job, not the local player's.
            if (memberInfo.guildJob == _job)
            {
                GUIWndTipMessage.instance.showTextInfo(string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildSameJob"), SLGLanguageSqlite.instance.GetLanguage(_job.ToString())));
                return;
            }
            // Making someone president has its own confirmation text; every other job puts its
            // localized name, keyed by the enum name, into a shared template.
            string strMsg = _job == GuildJob.President ? SLGLanguageSqlite.instance.GetLanguage("GuildJobSetLeaderConfirm") : string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildJobSetConfirm"), SLGLanguageSqlite.instance.GetLanguage(_job.ToString()));
            // The callback reads the memberInfo field when the player confirms, not when the
            // dialog opens, and closes the window only after the request is sent.
            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(strMsg, () =>
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_022_GuildJobUpdate(memberInfo.uid, (int)_job);
                hideWnd();
            });
        }

        private void OnClickPresident(GameObject _go)
        {
            OnChangeJob(GuildJob.President);
        }

        private void OnClickVicePresident(GameObject _go)
        {
            OnChangeJob(GuildJob.VicePresident);
        }
        private void OnClickGuardian(GameObject _go)
        {
            OnChangeJob(GuildJob.Guardian);
        }
        private void OnClickElite(GameObject _go)
        {
            OnChangeJob(GuildJob.Elite);
        }
        private void OnClickMember(GameObject _go)
        {
            OnChangeJob(GuildJob.Member);
        }
        public void OpenGuildJobSet(GuildMemberInfo _info)
        {
            memberInfo = _info;
            showWnd();
        }
    }
}
