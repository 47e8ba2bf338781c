/*
 * Handles the external announcement update response with three outcomes. Zero updates GuildMgr,
 * code 3 shows the chat-blocking instructions text, and any other code shows the generic localized
 * guild error.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_ExternalAnnouceUpdate_RES)]
    public class GSSubDealer_010_020_GuildExternalAnnouceUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdateRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_020_GuildExternalAnnouceUpdateRes(_msg);
            }else if (_msg.getResultCode() == 3)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("Chatblockinginstructions"));
            }
            else {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
