/*
 * Passes each president application removal response to GuildMgr without reading its result code.
 * This dealer therefore displays no error message of its own.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_PresidentApplyDel_RES)]
    public class GSSubDealer_010_029_GuildPresidentApplyDelRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_029_GuildPresidentApplyDelRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_029_GuildPresidentApplyDelRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_029_GuildPresidentApplyDelRes(_msg);
        }
    }
}
