/*
 * Handles the response to sending a guild help request purely as player feedback. Success shows
 * the help-sent tip, and failure shows the localized guild error for the code.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_REQUEST_HELP_RES)]
    public class GSSubDealer_010_038_GuildRequestHelpRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelpRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelpRes _msg) {
            // Neither branch calls GuildMgr, so this response changes no guild help data here. It
            // only picks which message the tip window displays.
            if (_msg.getResultCode() == 0) {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildHelpSendOk"));
            } else {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
