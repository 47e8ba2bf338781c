/*
 * These classes drive the guild screens: one fills a grid row with a member's details, one is the
 * screen shown to a player who is not in a guild, and one is a tabbed window that hosts the
 * create, join, application and invitation sub-windows. The create and join buttons on the
 * no-guild screen hide that screen. They then call OpenGuildNoneBehaviorWnd with a tab type. That
 * method stores the type in a field before showWnd, and _onShowWnd reads the field to pick the
 * tab. The no-guild screen checks the join cooldown once a second while it is shown. The tabbed
 * window closes itself when a GUILD_ENTER message arrives.
 */
namespace SLGGame
{
    using GarvaFen;
    using SLGGame.RefData;
    using System;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    /// <summary>
    /// Grid row that shows one GuildMemberBasicInfo; the row is blanked on hide and reset, so the
    /// same row can be filled again for another member.
    /// </summary>
    public class GUIWndGuildMemberItem : _ATALUGUIBasicGridItemWnd<GUIMonoGuildMemberItem>
    {
        /// <summary>
        /// Holds the member passed to SetBaseMemberInfo; it stays null until that call, and
        /// OnClickCityPos reads its name and city coordinates.
        /// </summary>
        public GuildMemberBasicInfo info;

        public GUIWndGuildMemberItem(GUIMonoGuildMemberItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// Empties the text labels so a reset or hidden row does not keep the previous member's
        /// text. The job and contribution labels are null-checked before their GameObjects are
        /// disabled. goBtn is disabled here, and SetBaseMemberInfo does not enable it again.
        /// </summary>
        private void Clear()
        {
            ALUGUICommon.setLabelTxt(wnd.txtHistroyContribution, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildJob, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtlastOnlineTime, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtLevel, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtName, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtPower, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtPeakForce, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtServerName, string.Empty);
            if (null != wnd.txtGuildJob)
            {
                ALUGUICommon.setGameObjDisable(wnd.txtGuildJob.gameObject);
            }
            if (null != wnd.txtHistroyContribution)
            {
                ALUGUICommon.setGameObjDisable(wnd.txtHistroyContribution.gameObject);
            }
            ALUGUICommon.setGameObjDisable(wnd.goBtn);
        }

        /// <summary>
        /// Builds a label such as "Keep(120, 45)" from the member's name and city coordinates for
        /// the confirmation text. The confirm callback reads the info field when it runs, not when
        /// the dialog opens. On confirm it closes the guild window and moves the world map to those
        /// coordinates.
        /// </summary>
        private void OnClickCityPos(GameObject _go)
        {
            Debug.LogError("TODO:前往不同服务器城市判断");
            string cityPos = StringUtil.StringBuild(info.name, "(", info.cityPosX, ", ", info.cityPosY, ")");
            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", cityPos),
                () =>
                {
                    GUIWndGuild.instance.hideWnd(null);
                    Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(info.cityPosX, info.cityPosY), false, true, false, 1);
                },
                null,
                true);
        }

        /// <summary>
        /// Empty virtual hook, called from _onWndInitDone, where a derived row can bind its
        /// buttons.
        /// </summary>
        protected virtual void _onBtnEventInit()
        {
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
            Clear();
        }

        protected override void _onReset()
        {
            Clear();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            _onBtnEventInit();
        }

        /// <summary>
        /// Stores the member first, then fills every label from it. The level label joins a
        /// localized prefix with the level number. Power, merit and peak force go through
        /// UintConversion. Military rank and server name are looked up by key in their tables and
        /// then localized.
        /// </summary>
        public void SetBaseMemberInfo(GuildMemberBasicInfo _info)
        {
            info = _info;
            ALUGUICommon.setLabelTxt(wnd.txtlastOnlineTime, TimeUtil.GetOfflineTime(_info.lastOnlineTime));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _info.level));
            // Only the local player's own row, where uid matches PlayerId, has its name wrapped in
            // the green colour start and end tags.
            ALUGUICommon.setLabelTxt(wnd.txtName, _info.uid == Singleton<CharacterMgr>.instance.PlayerId
                ? StringUtil.StringBuild(DmConstant.DmColorStringGreen, _info.name, DmConstant.DmColorEnd)
                : _info.name);
            ALUGUICommon.setLabelTxt(wnd.txtPower, StringUtil.UintConversion(_info.force));
            ALUGUICommon.setLabelTxt(wnd.txtCastleLevel, _info.castleLevel);
            ALUGUICommon.setLabelTxt(wnd.txtMerit, StringUtil.UintConversion(_info.merit));
            MilitaryRankDoc rankDoc = MilitaryRankDocTable.MilitaryRankDocsByKey(_info.militaryRank);
            ALUGUICommon.setLabelTxt(wnd.txtMilitaryRank, SLGLanguageSqlite.instance.GetLanguage(rankDoc.RankName));
            ALUGUICommon.setLabelTxt(wnd.txtPeakForce, StringUtil.UintConversion(_info.peakForce));
            ServerNameDoc serverDoc = ServerNameDocTable.ServerNameDocsByKey(_info.serverId);
            ALUGUICommon.setLabelTxt(wnd.txtServerName, SLGLanguageSqlite.instance.GetLanguage(serverDoc.ServerName));
        }
    }

    /// <summary>
    /// No-guild screen on the ADDITION layer; its create and join buttons appear only once the join
    /// cooldown has run out.
    /// </summary>
    public class GUIWndGuildNone : SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>
    {
        public GUIWndGuildNone() : base(EALUIWndLayer.ADDITION)
        {
        }

        // The main window is shown again by _onHideWnd.
        public void OpenWnd()
        {
            // Hiding the main window before showing this one pairs with _onHideWnd, which shows
            // the main window and restores the old music.
            GUIWndMain.instance.hideWnd();
            showWnd();
        }

        /// <summary>
        /// Close goes through the base class's OnReturn rather than a direct hideWnd.
        /// </summary>
        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        private void OnClickCreateGuild(GameObject _go)
        {
            // Hiding first runs _onHideWnd, so the main window and old music come back before the
            // tabbed window opens on its create tab.
            hideWnd();
            GUIWndGuildNoneBehavior.instance.OpenGuildNoneBehaviorWnd(NoneGuildTogType.CreateGuild);
        }

        private void OnClickJoinGuild(GameObject _go)
        {
            hideWnd();
            GUIWndGuildNoneBehavior.instance.OpenGuildNoneBehaviorWnd(NoneGuildTogType.JoinGuild);
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// Undoes each step of _onShowWnd: it unregisters the per-second timer so ShowRemainTime
        /// stops running while hidden, hides both the button group and the timer text, and restores
        /// the previous music.
        /// </summary>
        protected override void _onHideWnd()
        {
            GUIWndMain.instance.showWnd(null);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            ALUGUICommon.setGameObjEnable(wnd.goBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.goText, false);
            Singleton<PlayAudioMgr>.instance.playOldBackgroundMusic();
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            // The timer is registered and then run once right away, so the buttons or countdown
            // are correct before the first tick; the handler ignores its argument, so null is
            // passed.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            ShowRemainTime(null);
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(GeneralTable.Instance.BGMGuild);
        }

        protected override void _onWndInitDone()
        {
            // Both groups start hidden until ShowRemainTime decides which one to show.
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnCreateGuild, OnClickCreateGuild);
            ALUGUICommon.combineBtnClick(wnd.btnJoinGuild, OnClickJoinGuild);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.setGameObjEnable(wnd.goBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.goText, false);
        }

        /// <summary>
        /// A NextGuildJoinTime of 0 means no cooldown, so only the buttons are shown. Otherwise the
        /// delta between the stored join time and the client clock is cut to whole seconds. For
        /// example, 90 shows the countdown text and hides the buttons; 0 or a negative value shows
        /// the buttons and hides the text.
        /// </summary>
        private void ShowRemainTime(System.Object obj)
        {
            if (Singleton<CharacterMgr>.instance.NextGuildJoinTime == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.goBtn, true);
                ALUGUICommon.setGameObjEnable(wnd.goText, false);
                return;
            }
            int remainSeconds = (int)TimeUtil.GetDeltaTimeInSeconds(
                TimeUtil.GetDataTime(Singleton<CharacterMgr>.instance.NextGuildJoinTime),
                TimeUtil.GetCurrentTimeByClient());
            ALUGUICommon.setGameObjEnable(wnd.goBtn, remainSeconds <= 0);
            ALUGUICommon.setGameObjEnable(wnd.goText, remainSeconds > 0);
            if (remainSeconds > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTimeLimitJoin, TimeUtil.ConvertSecondsToFormatStringHMS(remainSeconds));
            }
        }

        /// <summary>
        /// These three overrides give the base class the prefab path, the object name and the
        /// resource module used to load this window.
        /// </summary>
        protected override string _monoAssetPath
        {
            get { return GUIMonoGuildNone.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoGuildNone.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }
    }

    public class GUIWndGuildNoneBehavior : SLGBasicUIWnd<GUIWndGuildNoneBehavior, GUIMonoGuildNoneBehavior>
    {
        /// <summary>
        /// Each sub-window is made in _onWndInitDone only when its matching mono exists on the
        /// prefab.
        /// </summary>
        private GUIWndSubGuildCreate subWndCreate;
        private GUIWndSubGuildJoin subWndJoin;
        private GUIWndSubGuildApplication subWndApp;
        private GUIWndSubGuildInvitation subWndInv;
        /// <summary>
        /// Tab to select on the next show; it defaults to JoinGuild and is replaced by
        /// OpenGuildNoneBehaviorWnd.
        /// </summary>
        private NoneGuildTogType type = NoneGuildTogType.JoinGuild;

        public GUIWndGuildNoneBehavior() : base(EALUIWndLayer.NORMAL)
        {
        }

        /// <summary>
        /// GUILD_ENTER handler; it is registered only while the window is shown and closes the
        /// window once the player has entered a guild.
        /// </summary>
        private void _onEnterGuild(System.Object _objs)
        {
            hideWnd();
        }

        /// <summary>
        /// A toggle raises onValueChanged both when it turns on and when it turns off, so each of
        /// these handlers switches tabs only on the true value.
        /// </summary>
        private void OnClickAppliction(bool _value)
        {
            if (_value)
            {
                OnClickTog(NoneGuildTogType.Application);
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickCreateGuild(bool _value)
        {
            if (_value)
            {
                OnClickTog(NoneGuildTogType.CreateGuild);
            }
        }

        private void OnClickInvitation(bool _value)
        {
            if (_value)
            {
                OnClickTog(NoneGuildTogType.Invitation);
            }
        }

        private void OnClickJoinGuild(bool _value)
        {
            if (_value)
            {
                OnClickTog(NoneGuildTogType.JoinGuild);
            }
        }

        /// <summary>
        /// All four sub-windows are hidden before the chosen one is opened, so only one is visible
        /// at a time. For the create tab, a default flag string is built from entry 0 of the frame,
        /// colour and icon tables, shaped like "1:2;3:4;5:6" (MainId:SubId pairs joined by
        /// semicolons). It is passed in with the guild language entry keyed by the current language
        /// setting's int value.
        /// </summary>
        private void OnClickTog(NoneGuildTogType _type)
        {
            subWndCreate.hideWnd();
            subWndJoin.hideWnd();
            subWndApp.hideWnd();
            subWndInv.hideWnd();
            switch (_type)
            {
                case NoneGuildTogType.CreateGuild:
                    General general = GeneralTable.Instance;
                    string flag = string.Empty;
                    flag = flag + general.GuildFlagFrame(0).Value.MainId + ":" + general.GuildFlagFrame(0).Value.SubId + ";";
                    flag = flag + general.GuildFlagColor(0).Value.MainId + ":" + general.GuildFlagColor(0).Value.SubId + ";";
                    flag = flag + general.GuildFlagIcon(0).Value.MainId + ":" + general.GuildFlagIcon(0).Value.SubId;
                    GuildLanguageIndex languageIndex = GuildLanguageIndexTable.GuildLanguageIndexsByKey((int)Singleton<SettingMgr>.instance.Language);
                    subWndCreate.RefreshWnd(flag, languageIndex.GuildLanguage);
                    break;
                case NoneGuildTogType.JoinGuild:
                    subWndJoin.OpenWnd();
                    break;
                case NoneGuildTogType.Application:
                    subWndApp.showWnd();
                    break;
                case NoneGuildTogType.Invitation:
                    subWndInv.showWnd();
                    break;
            }
        }

        /// <summary>
        /// The type is stored before showWnd because _onShowWnd reads it to choose the tab.
        /// </summary>
        public void OpenGuildNoneBehaviorWnd(NoneGuildTogType _type)
        {
            type = _type;
            showWnd();
        }

        private void RefreshInviteRed()
        {
            // The invitation red dot shows only when the cached invitation list is not empty.
            ALUGUICommon.setGameObjEnable(wnd.goInvitationRed, Singleton<GuildMgr>.instance.guildInvitList.Count > 0);
        }

        /// <summary>
        /// Discards every sub-window that was created and clears the references; OnClickTog uses
        /// them without null checks.
        /// </summary>
        protected override void _onDiscard()
        {
            if (subWndCreate != null)
            {
                subWndCreate.discard();
            }
            if (subWndJoin != null)
            {
                subWndJoin.discard();
            }
            if (subWndApp != null)
            {
                subWndApp.discard();
            }
            if (subWndInv != null)
            {
                subWndInv.discard();
            }
            subWndCreate = null;
            subWndJoin = null;
            subWndApp = null;
            subWndInv = null;
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_ENTER, _onEnterGuild);
        }

        /// <summary>
        /// Resets each sub-window that exists.
        /// </summary>
        protected override void _onReset()
        {
            if (subWndCreate != null)
            {
                subWndCreate.resetWnd();
            }
            if (subWndJoin != null)
            {
                subWndJoin.resetWnd();
            }
            if (subWndApp != null)
            {
                subWndApp.resetWnd();
            }
            if (subWndInv != null)
            {
                subWndInv.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            // Setting isOn to the value it already has does not raise onValueChanged. So when the
            // target toggle is already on, its handler is called directly; otherwise setting isOn
            // triggers the listener, which calls OnClickTog.
            switch (type)
            {
                case NoneGuildTogType.CreateGuild:
                    if (wnd.togCreateGuild.isOn)
                    {
                        OnClickCreateGuild(true);
                    }
                    else
                    {
                        wnd.togCreateGuild.isOn = true;
                    }
                    break;
                case NoneGuildTogType.JoinGuild:
                    if (wnd.togJoinGuild.isOn)
                    {
                        OnClickJoinGuild(true);
                    }
                    else
                    {
                        wnd.togJoinGuild.isOn = true;
                    }
                    break;
                case NoneGuildTogType.Application:
                    if (wnd.togApplication.isOn)
                    {
                        OnClickAppliction(true);
                    }
                    else
                    {
                        wnd.togApplication.isOn = true;
                    }
                    break;
                case NoneGuildTogType.Invitation:
                    if (wnd.togInvitation.isOn)
                    {
                        OnClickInvitation(true);
                    }
                    else
                    {
                        wnd.togInvitation.isOn = true;
                    }
                    break;
            }
            // Asks the server for the application and invitation lists each time the window is
            // shown. RefreshInviteRed then reads whatever list is cached at that moment.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_004_GuildMemberApplyList();
            Singleton<GuildMgr>.instance.Send_GCWriter_010_006_GuildMemberInvitationList();
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_ENTER, _onEnterGuild);
            RefreshInviteRed();
        }

        protected override void _onWndInitDone()
        {
            // Each sub-window wrapper is built only when its mono is assigned. The toggle
            // listeners below are added once here, not on every show.
            if (null != wnd.subMonoCreate)
            {
                subWndCreate = new GUIWndSubGuildCreate(wnd.subMonoCreate);
            }
            if (null != wnd.subMonoJoin)
            {
                subWndJoin = new GUIWndSubGuildJoin(wnd.subMonoJoin);
            }
            if (null != wnd.subMonoApp)
            {
                subWndApp = new GUIWndSubGuildApplication(wnd.subMonoApp);
            }
            if (null != wnd.subMonoInv)
            {
                subWndInv = new GUIWndSubGuildInvitation(wnd.subMonoInv);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            wnd.togCreateGuild.onValueChanged.AddListener(OnClickCreateGuild);
            wnd.togJoinGuild.onValueChanged.AddListener(OnClickJoinGuild);
            wnd.togApplication.onValueChanged.AddListener(OnClickAppliction);
            wnd.togInvitation.onValueChanged.AddListener(OnClickInvitation);
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoGuildNoneBehavior.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoGuildNoneBehavior.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// These two properties pass through the join sub-window's current search text for language
        /// and name.
        /// </summary>
        public string SubGuildJoinInputLang
        {
            get { return subWndJoin.InputSearchLang; }
        }

        public string SubGuildJoinInputName
        {
            get { return subWndJoin.InputSearchName; }
        }
    }
}
