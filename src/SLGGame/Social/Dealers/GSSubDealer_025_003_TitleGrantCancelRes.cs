/*
 * Forwards the result code and title from a grant cancel reply to PlayerTitleMgr.Recv_TitleChange,
 * the handler the grant replies also use.
 */
namespace SLGGame
{
    public class GSSubDealer_025_003_TitleGrantCancelRes : WCGSubDealer<GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancelRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancelRes _msg)
        {
            Singleton<PlayerTitleMgr>.instance.Recv_TitleChange(_msg.getResultCode(), _msg.getTitle());
        }
    }
}
