/*
 * Handles the guild flag info update response. A zero result code hands the message to GuildMgr;
 * every other code shows the localized guild error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_FlagInfoUpdate_RES)]
    public class GSSubDealer_010_019_GuildFlagInfoUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdateRes _msg) {
            // Zero is the single success value. Every other result code, including negative ones,
            // falls to the error branch.
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_019_GuildFlagInfoUpdateRes(_msg);
            } else {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
