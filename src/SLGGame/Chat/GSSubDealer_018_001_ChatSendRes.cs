/*
 * Passes the server's chat send result to ChatMgr, which shows an error tip for non-zero codes.
 */
namespace SLGGame {
    public class GSSubDealer_018_001_ChatSendRes : WCGSubDealer<GC2GS.p018_ChatOp.GC2GS_018_001_ChatSendRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p018_ChatOp.GC2GS_018_001_ChatSendRes _msg) {
            Singleton<ChatMgr>.instance.Recv_018_001_ChatSendRes(_msg);
        }
    }
}
