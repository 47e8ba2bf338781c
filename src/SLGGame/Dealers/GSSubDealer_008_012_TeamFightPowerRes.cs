/*
 * Looks the team up by id in BattleTeamMgr and overwrites its FightingPower with the value from
 * the reply.
 */
using ALBasicProtocolPack;
using GC2GS.p008_TeamOp;

namespace SLGGame
{
    /// <summary>
    /// 队伍战力变化
    /// </summary>
    public class GSSubDealer_008_012_TeamFightPowerRes : WCGSubDealer<GC2GS_008_012_TeamFightPowerRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_008_012_TeamFightPowerRes _msg)
        {
            BattleTeamInfo _t_team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_msg.getTeamId());
            // Unknown team ids are ignored without an error or log.
            if (_t_team != null)
                _t_team.FightingPower = _msg.getFightingPower();
        }
    }
}
