/*
 * Handles the guild member info update response. A zero result code passes the message to
 * GuildMgr's member-info receiver; any other code shows a localized guild error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_MemberInfoUpdate_RES)]
    public class GSSubDealer_010_022_GuildJobUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdateRes _msg) {
            if (_msg.getResultCode() == 0) {
                Singleton<GuildMgr>.instance.Recv_010_022_GuildMemberInfoUpdateRes(_msg);
            } else {
                // The tip text comes from the language table using GuildError_ plus the enum name
                // or number, so each failure code needs its own entry.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
