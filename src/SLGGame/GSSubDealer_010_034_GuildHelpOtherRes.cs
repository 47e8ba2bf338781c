/*
 * Handles the response to helping another member. A zero result code passes the message to
 * GuildMgr, and every other code becomes a localized guild error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_HelpOther_REQ)]
    public class GSSubDealer_010_034_GuildHelpOtherRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOtherRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOtherRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_034_GuildHelpOtherRes(_msg);
            } else {
                // When the result code is nonzero, GuildMgr is never called, so the error tip is
                // the only effect of this branch.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
