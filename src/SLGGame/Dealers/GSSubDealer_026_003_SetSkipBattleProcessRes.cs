/*
 * Forwards the skip-battle setting reply unchanged to the arena manager, which reads any result
 * code and stores the setting; nothing is checked in this dealer.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 设置跳过战斗过程
    /// </summary>
    public class GSSubDealer_026_003_SetSkipBattleProcessRes : WCGSubDealer<GC2GS_026_003_SetSkipBattleProcessRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_003_SetSkipBattleProcessRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_003_SetSkipBattleProcessRes(_msg);
        }
    }
}
