/*
 * Passes the full blacklist from the server to ChatMgr, which replaces its stored list with it.
 */
namespace SLGGame {
    public class GSSubDealer_018_003_BlacklistRes : WCGSubDealer<GC2GS.p018_ChatOp.GC2GS_018_003_BlacklistRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p018_ChatOp.GC2GS_018_003_BlacklistRes _msg) {
            Singleton<ChatMgr>.instance.Recv_018_003_BlacklistRes(_msg);
        }
    }
}
