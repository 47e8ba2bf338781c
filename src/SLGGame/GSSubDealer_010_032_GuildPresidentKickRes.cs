/*
 * Handles the president kick response. On a zero result code GuildMgr processes the message; any
 * other code is shown as a localized guild error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_PresidentKick_RES)]
    public class GSSubDealer_010_032_GuildPresidentKickRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKickRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKickRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_032_GuildPresidentKickRes(_msg);
            } else {
                // The error key is built from the code's GuildResEnum name. For instance, an
                // undefined value such as 99 gives the key GuildError_99.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
