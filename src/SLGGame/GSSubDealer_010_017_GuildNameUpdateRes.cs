/*
 * Handles the guild name update response. A successful result (code zero) is forwarded to
 * GuildMgr, and any nonzero code becomes a localized error message.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_NameUpdate_RES)]
    public class GSSubDealer_010_017_GuildNameUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdateRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_017_GuildNameUpdateRes(_msg);
            } else {
                // Casting to GuildResEnum before concatenating turns a defined code into its
                // member name. A code with no matching member keeps its number, for example
                // GuildError_99.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
