/*
 * Replaces team data through BattleTeamMgr.SetTeams with the teams in the update, whereas the team
 * operation replies carry only a result and a team id.
 */
using ALBasicProtocolPack;
using GC2GS.p008_TeamOp;

namespace SLGGame
{
    /// <summary>
    /// 队伍信息更新
    /// </summary>
    public class GSSubDealer_008_009_TeamInfoUpdate : WCGSubDealer<GC2GS_008_009_TeamInfoUpdate>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_008_009_TeamInfoUpdate _msg)
        {
            Singleton<BattleTeamMgr>.instance.SetTeams(_msg.getTeams());
        }
    }
}
