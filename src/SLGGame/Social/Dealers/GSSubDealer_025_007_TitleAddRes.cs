/*
 * Passes the title from a TitleAddRes message to PlayerTitleMgr.Recv_TitleChange with a fixed
 * result code of 0, not one read from the message.
 */
namespace SLGGame
{
    public class GSSubDealer_025_007_TitleAddRes : WCGSubDealer<GC2GS.p025_TitleOp.GC2GS_025_007_TitleAddRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p025_TitleOp.GC2GS_025_007_TitleAddRes _msg)
        {
            Singleton<PlayerTitleMgr>.instance.Recv_TitleChange(0, _msg.getTitle());
        }
    }
}
