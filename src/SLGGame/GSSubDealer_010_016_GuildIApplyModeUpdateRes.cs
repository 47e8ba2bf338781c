/*
 * Routes the guild apply-mode update response. On result code zero, GuildMgr receives the message;
 * otherwise a tip window shows the localized text for that error code.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_ApplyModeUpdate_RES)]
    public class GSSubDealer_010_016_GuildIApplyModeUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdateRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_016_GuildApplyModeUpdateRes(_msg);
            } else {
                // This failure path never calls GuildMgr, so a rejected update leaves guild state
                // alone as far as this handler is concerned.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
