/*
 * Passes each guild member invite response directly to GuildMgr. No result code is checked and no
 * tip is shown by this dealer.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_MemberInviteAdd_RES)]
    public class GSSubDealer_010_024_GuildMemberInviteAddRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_024_GuildMemberInviteAddRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_024_GuildMemberInviteAddRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_024_GuildMemberInviteAddRes(_msg);
        }
    }
}
