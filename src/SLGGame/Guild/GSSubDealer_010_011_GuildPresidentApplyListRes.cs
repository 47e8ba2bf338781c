/*
 * Hands each 010_011 guild apply-list response to GuildMgr unchanged; the dealer keeps no state
 * and makes no checks of its own.
 */
namespace SLGGame
{
    public class GSSubDealer_010_011_GuildPresidentApplyListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyListRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_011_GuildPresidentApplyListRes(_msg);
        }
    }
}
