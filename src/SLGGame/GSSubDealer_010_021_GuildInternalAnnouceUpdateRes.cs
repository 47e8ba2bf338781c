/*
 * Handles the internal announcement update response with three outcomes. Zero is forwarded to
 * GuildMgr, code 3 shows the chat-blocking instructions text, and every other code shows the
 * generic localized guild error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_InternalAnnouceUpdate_RES)]
    public class GSSubDealer_010_021_GuildInternalAnnouceUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdateRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_021_GuildInternalAnnouceUpdateRes(_msg);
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
