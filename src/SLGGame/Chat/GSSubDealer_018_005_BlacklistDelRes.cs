/*
 * Passes a blacklist removal result to ChatMgr, which removes the player only when the result code
 * is 0.
 */
namespace SLGGame {
    public class GSSubDealer_018_005_BlacklistDelRes : WCGSubDealer<GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDelRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDelRes _msg) {
            Singleton<ChatMgr>.instance.Recv_018_005_BlacklistDelRes(_msg);
        }
    }
}
