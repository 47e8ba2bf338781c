/*
 * Handles the one-key refuse response. When the result code is zero, GuildMgr receives the
 * message; every nonzero code produces a localized guild error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_PresidentOneKeyRefuse_RES)]
    public class GSSubDealer_010_031_GuildPresidentOneKeyRefuseRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuseRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuseRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_031_GuildPresidentOneKeyRefuseRes(_msg);
            } else {
                // Here GuildMgr is skipped and the player sees the GuildError_ text for the code,
                // or its digits if the enum has no member for it.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
