/*
 * Hands every response about a refused membership application to GuildMgr. The result code is
 * never read, so this handler shows no error message.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_MemberApplyRefused_RES)]
    public class GSSubDealer_010_039_GuildMemberApplyRefusedRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_039_GuildMemberApplyRefusedRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_039_GuildMemberApplyRefusedRes _msg) {
            Singleton<GuildMgr>.instance.Recv_010_039_GuildMemberApplyRefusedRes(_msg);
        }
    }
}
