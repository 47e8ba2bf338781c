/*
 * Passes a translation result to ChatMgr, which broadcasts the source and translated text with
 * WAIT_FOR_TRANSLATE.
 */
namespace SLGGame {
    public class GSSubDealer_018_007_TextTranslationRes : WCGSubDealer<GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslationRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslationRes _msg) {
            Singleton<ChatMgr>.instance.Recv_018_007_TextTranslationRes(_msg);
        }
    }
}
