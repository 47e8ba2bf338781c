/*
 * Forwards every president application add response straight to GuildMgr. The result code is not
 * inspected, and no tip is shown by this handler.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_PresidentApplyAdd_RES)]
    public class GSSubDealer_010_028_GuildPresidentApplyAddRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_028_GuildPresidentApplyAddRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_028_GuildPresidentApplyAddRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_028_GuildPresidentApplyAddRes(_msg);
        }
    }
}
