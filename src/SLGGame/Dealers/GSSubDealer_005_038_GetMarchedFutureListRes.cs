/*
 * Feeds the same march list to PlayerInvadeMgr and to BattleTeamMgr; each manager gets the entire
 * list unfiltered, and this handler does no result-code check.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 行军列表：我的行军与向我来的行军
    /// </summary>
    public class GSSubDealer_005_038_GetMarchedFutureListRes : WCGSubDealer<GC2GS_005_038_GetMarchedFutureListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_038_GetMarchedFutureListRes _msg)
        {
            Singleton<PlayerInvadeMgr>.instance.SetMarchFutureList(_msg.getMarchList());
            Singleton<BattleTeamMgr>.instance.SetMyMarchList(_msg.getMarchList());
        }
    }
}
