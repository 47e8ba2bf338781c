/*
 * Passes each guild help update response to GuildMgr unconditionally. This dealer inspects no
 * result code and shows no tip.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_HELP_UPDATE_RES)]
    public class GSSubDealer_010_036_GuildHelpUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_036_GuildHelpUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_036_GuildHelpUpdateRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_036_GuildHelpUpdateRes(_msg);
        }
    }
}
