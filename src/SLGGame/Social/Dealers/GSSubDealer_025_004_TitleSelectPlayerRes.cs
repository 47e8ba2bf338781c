/*
 * Routes each TitleSelectPlayerRes message unchanged to PlayerTitleMgr, whose Recv method reads
 * it; this class only binds the message type to that handler.
 */
namespace SLGGame
{
    public class GSSubDealer_025_004_TitleSelectPlayerRes : WCGSubDealer<GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayerRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayerRes _msg)
        {
            Singleton<PlayerTitleMgr>.instance.Recv_025_004_TitleSelectPlayerRes(_msg);
        }
    }
}
