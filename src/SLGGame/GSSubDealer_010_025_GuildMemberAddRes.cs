/*
 * Hands every guild member add response unconditionally to GuildMgr. This handler reads no result
 * code and raises no error message.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_MemberAdd_RES)]
    public class GSSubDealer_010_025_GuildMemberAddRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_025_GuildMemberAddRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_025_GuildMemberAddRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_025_GuildMemberAddRes(_msg);
        }
    }
}
