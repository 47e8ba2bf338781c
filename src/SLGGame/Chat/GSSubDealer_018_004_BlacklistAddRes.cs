/*
 * Passes a blacklist add result to ChatMgr, which adds the player on success or otherwise shows an
 * error tip.
 */
namespace SLGGame {
    public class GSSubDealer_018_004_BlacklistAddRes : WCGSubDealer<GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAddRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAddRes _msg) {
            Singleton<ChatMgr>.instance.Recv_018_004_BlacklistAddRes(_msg);
        }
    }
}
