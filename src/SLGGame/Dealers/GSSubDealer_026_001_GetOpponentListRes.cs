/*
 * Forwards the arena opponent list reply unchanged to the arena manager. No field is read here, so
 * empty or failed lists are handled there.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 竞技场对手列表
    /// </summary>
    public class GSSubDealer_026_001_GetOpponentListRes : WCGSubDealer<GC2GS_026_001_GetOpponentListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_001_GetOpponentListRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_001_GetOpponentListRes(_msg);
        }
    }
}
