/*
 * Passes each incoming chat message to ChatMgr, which stores it unless the sender is blocked.
 */
namespace SLGGame {
    public class GSSubDealer_018_002_ChatNotice : WCGSubDealer<GC2GS.p018_ChatOp.GC2GS_018_002_ChatNotice> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p018_ChatOp.GC2GS_018_002_ChatNotice _msg) {
            Singleton<ChatMgr>.instance.Recv_018_002_ChatNotice(_msg);
        }
    }
}
