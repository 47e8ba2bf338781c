/*
 * Dispatches the guild code update response. Success goes to GuildMgr, and failures become a tip
 * message keyed by the error's enum name.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_CodeUpdate_RES)]
    public class GSSubDealer_010_018_GuildCodeUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdateRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_018_GuildCodeUpdateRes(_msg);
            } else {
                // The message reaches GuildMgr only when the result code is zero. On this branch
                // only the tip is shown.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
