/*
 * Passes each title announcement update from the server unchanged to PlayerTitleMgr, which owns
 * the handling; this class only routes the message type.
 */
namespace SLGGame
{
    public class GSSubDealer_025_002_TitleAnnouncementUpdateRes : WCGSubDealer<GC2GS.p025_TitleOp.GC2GS_025_002_TitleAnnouncementUpdateRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p025_TitleOp.GC2GS_025_002_TitleAnnouncementUpdateRes _msg)
        {
            Singleton<PlayerTitleMgr>.instance.Recv_025_002_TitleAnnouncementUpdateRes(_msg);
        }
    }
}
