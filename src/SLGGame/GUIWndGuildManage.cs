/*
 * Runs the guild management panel. On each show it looks up the jurisdiction row for the player's
 * guild job, keyed by the job value plus one. It uses that row's flags to show or hide each edit
 * button, the apply-mode toggle and the recruit buttons. While visible, it listens to the
 * per-second timer to keep the recruit cooldown current. Most button handlers open other windows;
 * the exit button and the apply-mode toggle send requests through GuildMgr. refJurisdiction is
 * shared by the show path, OnButtonEnable and SetRecruitBtn, so those only work after _onShowWnd
 * has set it.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndGuildManage : SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>
    {
        /// <summary>
        /// Permission row for the player's current job, refreshed on every show and read by the
        /// button updates.
        /// </summary>
        private GuildJurisdictionDoc refJurisdiction;

        public GUIWndGuildManage() : base(EALUIWndLayer.ADDITION)
        {

        }

        #region Override
        protected override string _monoAssetPath { get { return GUIMonoGuildManage.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoGuildManage.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        #endregion

        #region implement abstract base methods

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickBtnClose);
            ALUGUICommon.combineBtnClick(wnd.btnChangeName, OnClickBtnChangeName);
            ALUGUICommon.combineBtnClick(wnd.btnChangeCode, OnClickBtnChangeCode);
            ALUGUICommon.combineBtnClick(wnd.btnChangeFlag, OnClickBtnChangeFlag);
            ALUGUICommon.combineBtnClick(wnd.btnChangeLanguage, OnClickBtnChangeLanguage);
            ALUGUICommon.combineBtnClick(wnd.btnChangePublicRep, OnClickBtnChangePublicRep);
            ALUGUICommon.combineBtnClick(wnd.btnChangeInternalRep, OnClickBtnChangeInternalRep);
            ALUGUICommon.combineBtnClick(wnd.btnChangeServer, OnClickBtnChangeServer);
            ALUGUICommon.combineBtnClick(wnd.btnGuildExit, OnClickGuildExit);
            ALUGUICommon.combineBtnClick(wnd.btnRecruit, OnClickRecruit);
            // The listener exists from init on, so assigning tgMode.isOn in _onShowWnd raises
            // OnToggleClick whenever the value actually changes, and that sends an apply-mode
            // update.
            wnd.tgMode.onValueChanged.AddListener((bool value) => { OnToggleClick(value); });
            // Both mode panels start hidden; setGameObjEnable later shows exactly one of them.
            ALUGUICommon.setGameObjDisable(wnd.goApply);
            ALUGUICommon.setGameObjDisable(wnd.goFree);
        }

        protected override void _onShowWnd()
        {
            // guildJob is cast to int and offset by one, so job value 0 reads row 1.
            refJurisdiction = GuildJurisdictionDocTable.GuildJurisdictionDocsByKey((int)Singleton<GuildMgr>.instance.memberInfo.guildJob + 1);
            // Only a job allowed to audit applications gets the toggle and panels synced to the
            // guild's current applyMode; for other jobs they keep their previous state.
            if (refJurisdiction.AuditApplication)
            {
                wnd.tgMode.isOn = Singleton<GuildMgr>.instance.guildInfo.applyMode == GuildApplyMode.Free;
                setGameObjEnable(Singleton<GuildMgr>.instance.guildInfo.applyMode == GuildApplyMode.Free);
            }
            OnButtonEnable();
            // Registered here and removed in _onHideWnd, so the timer only drives SetRecruitBtn
            // while the panel is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnUpdateTime);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnUpdateTime);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }
        #endregion
        #region Events

        #region Click Button Event
        void OnClickBtnClose(GameObject _go)
        {
            hideWnd();
        }
        void OnClickBtnChangeName(GameObject _go)
        {
            GUIWndGeneralTextInput.instance.OpenGeneralInput(CreateNameType.GuildName, null);
        }
        void OnClickBtnChangeCode(GameObject _go)
        {
            GUIWndGeneralTextInput.instance.OpenGeneralInput(CreateNameType.GuildCode, null);
        }
        void OnClickBtnChangeFlag(GameObject _go)
        {
            GUIWndGuildFlag.instance.OpenFlagWnd();
        }
        void OnClickBtnChangeLanguage(GameObject _go)
        {
            GUIWndGuildLanguageSelection.instance.showWnd(null);
        }
        void OnClickBtnChangePublicRep(GameObject _go)
        {
            GUIWndGuildBaseInfo.instance.OpenGuildMemberWnd(Singleton<GuildMgr>.instance.guildInfo, Singleton<GuildMgr>.instance.memberInfo, true);
            GUIWndGuildBaseInfo.instance.OpenEditAnn();
        }
        void OnClickBtnChangeInternalRep(GameObject _go)
        {
            // The guild window is shown before its info sub-window is asked to open the editor.
            GUIWndGuild.instance.showWnd(null);
            GUIWndGuild.instance.WndSubGuildInfo.OpenEditAnn();
        }
        void OnClickBtnChangeServer(GameObject _go)
        {

        }
        void OnClickGuildExit(GameObject _go)
        {
            // The punishment length comes from the row for the player's level and is formatted
            // once for both confirm texts.
            PlayerExp refExp = PlayerExpTable.PlayerExpsByKey(Singleton<CharacterMgr>.instance.PlayerLevel);
            string time = TimeUtil.ConvertSecondsToStringByActivity(refExp.QuitGuildPunishment, false);
            if (Singleton<GuildMgr>.instance.IsPresident())
            {
                // A president may leave only when the member list holds a single entry. Otherwise
                // only a tip is shown and nothing is sent.
                if (Singleton<GuildMgr>.instance.memberList.Count == 1)
                    GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("GuildQuitLeaderTip", time), () => { Singleton<GuildMgr>.instance.Send_GCWriter_010_014_GuildMemberLeave(); }, null, true);
                else
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildLeaderQuitTip"));
            }
            else
                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("GuildQuitNormalTip", time), () => { Singleton<GuildMgr>.instance.Send_GCWriter_010_014_GuildMemberLeave(); }, null, true);
        }
        void OnClickRecruit(GameObject _go)
        {
            GUIWndGuildRecruit.instance.showWnd(null);
        }
        /// <summary>
        /// Checked sends mode value 0 and shows goFree; unchecked sends 1 and shows goApply. The
        /// panels switch immediately, without waiting for a reply.
        /// </summary>
        void OnToggleClick(bool _value)
        {
            if (_value)
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_016_GuildApplyModeUpdate(0);
                setGameObjEnable(true);
            }
            else
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_016_GuildApplyModeUpdate(1);
                setGameObjEnable(false);
            }
        }
        /// <summary>
        /// The two panels are always opposite: true shows goFree and hides goApply, false does the
        /// reverse.
        /// </summary>
        void setGameObjEnable(bool _isEnable)
        {
            ALUGUICommon.setGameObjEnable(wnd.goApply, !_isEnable);
            ALUGUICommon.setGameObjEnable(wnd.goFree, _isEnable);
        }
        #endregion
        #region Public Method

        public void OpenManageWnd()
        {
            showWnd();
        }
        #endregion
        #endregion

        void OnButtonEnable()
        {
            ALUGUICommon.setGameObjEnable(wnd.btnChangeName, refJurisdiction.ChangeName);
            ALUGUICommon.setGameObjEnable(wnd.btnChangeCode, refJurisdiction.ChangeCode);
            ALUGUICommon.setGameObjEnable(wnd.btnChangeFlag, refJurisdiction.ChangeFlag);
            ALUGUICommon.setGameObjEnable(wnd.btnChangeLanguage, refJurisdiction.ChangeLanguage);
            ALUGUICommon.setGameObjEnable(wnd.btnChangePublicRep, refJurisdiction.ChangePublicRep);
            ALUGUICommon.setGameObjEnable(wnd.btnChangeInternalRep, refJurisdiction.ChangeInternalRep);
            // The apply-mode toggle is visible only to jobs with AuditApplication.
            ALUGUICommon.setGameObjEnable(wnd.tgMode.gameObject, refJurisdiction.AuditApplication);

            SetRecruitBtn();
        }

        void SetRecruitBtn()
        {
            // With ReleaseRecruit, a guildRecruitTime of 0 shows btnRecruit and any positive value
            // shows btnRecruitCD instead; without ReleaseRecruit both stay hidden. The countdown
            // label is rewritten on every call regardless.
            ALUGUICommon.setGameObjEnable(wnd.btnRecruit, refJurisdiction.ReleaseRecruit && Singleton<GuildMgr>.instance.guildRecruitTime == 0);
            ALUGUICommon.setGameObjEnable(wnd.btnRecruitCD, refJurisdiction.ReleaseRecruit && Singleton<GuildMgr>.instance.guildRecruitTime > 0);
            ALUGUICommon.setLabelTxt(wnd.txtRecruitCD, TimeUtil.ConvertSecondsToFormatStringMS(Singleton<GuildMgr>.instance.guildRecruitTime));
        }

        /// <summary>
        /// Per-second tick that recomputes the recruit buttons from the latest guildRecruitTime,
        /// reusing the permission row read at show time.
        /// </summary>
        void OnUpdateTime(object _obj)
        {
            SetRecruitBtn();
        }
    }
}
