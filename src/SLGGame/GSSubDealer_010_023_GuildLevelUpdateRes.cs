/*
 * Forwards every guild level update response straight to GuildMgr. The result code is never read
 * here, so this handler shows no error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_LevelUpdate_RES)]
    public class GSSubDealer_010_023_GuildLevelUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_023_GuildLevelUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_023_GuildLevelUpdateRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_023_GuildLevelUpdateRes(_msg);
        }
    }
}
