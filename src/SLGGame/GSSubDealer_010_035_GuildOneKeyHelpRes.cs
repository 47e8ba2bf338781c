/*
 * Handles the one-key help response. On result code zero GuildMgr receives the message; any other
 * code shows the localized guild error text.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_ONEKEY_HELP_RES)]
    public class GSSubDealer_010_035_GuildOneKeyHelpRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelpRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelpRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_035_GuildOneKeyHelpRes(_msg);
            } else {
                // A nonzero code is cast to GuildResEnum so the lookup key uses its member name,
                // or its digits when no member matches.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
