/*
 * Forwards every guild help list response directly to GuildMgr. No result code is read, so this
 * handler shows no error tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_HelpList_RES)]
    public class GSSubDealer_010_033_GuildHelpListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpListRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpListRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_033_GuildHelpListRes(_msg);
        }
    }
}
