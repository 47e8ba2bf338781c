/*
 * Dialog that posts a recruitment message to guild chat. On show it builds the text from the
 * guild's code and name and displays it. Confirming sends that same text on the guild channel,
 * sets GuildMgr's recruit timer to the configured release interval and closes; cancelling just
 * closes.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndGuildRecruit : SLGBasicUIWnd<GUIWndGuildRecruit, GUIMonoGuildRecruit>
    {
        /// <summary>
        /// Text shown in the dialog and sent on confirm; it stays empty until the first show.
        /// </summary>
        string msg;

        public GUIWndGuildRecruit() : base(EALUIWndLayer.ADDITION)
        {
            msg = string.Empty;
        }

        protected override string _monoAssetPath { get { return GUIMonoGuildRecruit.assetPath; } }

        protected override string _monoObjName { get { return GUIMonoGuildRecruit.objName; } }

        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnCancel, OnClickCancel);
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
        }

        protected override void _onShowWnd()
        {
            // Rebuilt on every show so it follows the current guild name and code. OnClickSure
            // sends exactly this string.
            msg = SLGLanguageSqlite.instance.getLanguage("RecruitPlayerDes", TransitionUtil.GetNameWithGuildCode(Singleton<GuildMgr>.instance.guildInfo.guildCode, Singleton<GuildMgr>.instance.guildInfo.guildName));
            ALUGUICommon.setLabelTxt(wnd.txtRecruitContent, msg);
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

        void OnClickCancel(GameObject _go)
        {
            hideWnd();
        }

        void OnClickSure(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_018_001_ChatSend.make_018_001_ChatSend(EnumChatChannel.EnumChatChannel_Guild, msg, -1));
            ///默认广播间隔判断
            Singleton<GuildMgr>.instance.guildRecruitTime = GeneralTable.Instance.GuildReleaseRecruitInterval;
            hideWnd();
        }
    }
}
