/*
 * Takes the result code and title from the guild grant reply and passes them to
 * PlayerTitleMgr.Recv_TitleChange, which the other title change replies share.
 */
namespace SLGGame
{
    public class GSSubDealer_025_006_TitleGrantGuildRes : WCGSubDealer<GC2GS.p025_TitleOp.GC2GS_025_006_TitleGrantGuildRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p025_TitleOp.GC2GS_025_006_TitleGrantGuildRes _msg)
        {
            Singleton<PlayerTitleMgr>.instance.Recv_TitleChange(_msg.getResultCode(), _msg.getTitle());
        }
    }
}
