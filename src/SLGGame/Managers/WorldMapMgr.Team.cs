/*
 * Lets callers pass a whole team object; its index is sent as the team id for the wall garrison
 * request.
 */
using System;

namespace SLGGame
{
    public partial class WorldMapMgr
    {
        /// <summary>
        /// 请求让队伍驻防城墙
        /// </summary>
        public void RequestGarrisonWall(BattleTeamInfo _team, Action _callBack)
        {
            RequestGarrisonWall(_team.index, _callBack);
        }
    }
}
