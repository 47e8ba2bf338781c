/*
 * Handles the guild info response. A result code of zero passes the message to the shared GuildMgr
 * singleton; any other code shows a localized error tip instead.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_INFO_RES)]
    public class GSSubDealer_010_015_GuildInfoRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_015_GuildInfoRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_015_GuildInfoRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_015_GuildInfoRes(_msg);
            } else {
                // The lookup key is GuildError_ plus the GuildResEnum member name. If no member
                // has that value, the raw digits are used instead, so a code of 99 looks up
                // GuildError_99.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
