/*
 * Hands each title info response from the server straight to PlayerTitleMgr, which does all the
 * handling; this class reads and changes nothing.
 */
namespace SLGGame
{
    public class GSSubDealer_025_001_TitleInfoRes : WCGSubDealer<GC2GS.p025_TitleOp.GC2GS_025_001_TitleInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p025_TitleOp.GC2GS_025_001_TitleInfoRes _msg)
        {
            Singleton<PlayerTitleMgr>.instance.Recv_025_001_TitleInfoRes(_msg);
        }
    }
}
