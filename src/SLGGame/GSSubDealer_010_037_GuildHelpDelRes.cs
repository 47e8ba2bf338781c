/*
 * Forwards every guild help removal response straight to GuildMgr. The result code is not checked
 * by this handler.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_HELP_DEL_RES)]
    public class GSSubDealer_010_037_GuildHelpDelRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_037_GuildHelpDelRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_037_GuildHelpDelRes _msg) {
                Singleton<GuildMgr>.instance.Recv_010_037_GuildHelpDelRes(_msg);
        }
    }
}
