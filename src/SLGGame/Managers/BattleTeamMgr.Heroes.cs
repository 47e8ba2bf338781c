/*
 * Sends team soldier and war-skill requests. Each one goes through the shared _request, which
 * stores the callback under the team id so that the later team operation result can run it.
 */
using System;
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
    /// <summary>
    /// 队伍配兵：把队伍里每个英雄带的兵种和数量发给服务器；队伍将令的穿戴与卸下；应答后调用请求带的回调
    /// </summary>
    public partial class BattleTeamMgr
    {
        public void RequestAutoSetActorSoldiers(int _teamId, List<GC2GS_ActorSoldierInfo> _soldiers, Action _callBack)
        {
            // The soldier list is passed to the message as given. The callback runs only when
            // OnTeamOpRes gets a zero result code.
            _request(_teamId, _callBack, Writer_004_Actor.make_004_003_ActorSoldiers(_teamId, _soldiers));
        }

        /// <summary>
        /// 给队伍的第 _slot 个（1 或 2）将令位穿上将令 _skillId
        /// </summary>
        public void RequestTeamPutOnSkill(int _teamId, int _slot, int _skillId, Action _callBack)
        {
            // A new request for the same team replaces any callback still waiting for that team.
            _request(_teamId, _callBack, Writer_008_TeamSkill.make_008_010_TeamPutOnSkill(_teamId, _slot, _skillId));
        }

        /// <summary>
        /// 卸下队伍第 _slot 个将令位的将令
        /// </summary>
        public void RequestTeamPutDownSkill(int _teamId, int _slot, Action _callBack)
        {
            _request(_teamId, _callBack, Writer_008_TeamSkill.make_008_011_TeamPutDownSkill(_teamId, _slot));
        }
    }
}
