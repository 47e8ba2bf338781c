/*
 * Adds a check on BattleTeamMgr's teams for whether any team has an ordnance assigned.
 */
namespace SLGGame
{
    public partial class ApparatusModel
    {
        /// <summary>
        /// 是否有队伍带着武备出征
        /// </summary>
        public bool GetExistEquipApparatus()
        {
            foreach (BattleTeamInfo _t_team in Singleton<BattleTeamMgr>.instance.GetAllTeams())
            {
                // Any nonzero OrdnanceID counts as equipped.
                if (_t_team.OrdnanceID != 0)
                    return true;
            }
            return false;
        }
    }
}
