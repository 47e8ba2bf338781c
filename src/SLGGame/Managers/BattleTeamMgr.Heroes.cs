using System;
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
    /// <summary>
    /// 队伍配兵：把队伍里每个英雄带的兵种和数量发给服务器，应答后调用请求带的回调
    /// </summary>
    public partial class BattleTeamMgr
    {
        public void RequestAutoSetActorSoldiers(int _teamId, List<GC2GS_ActorSoldierInfo> _soldiers, Action _callBack)
        {
            _request(_teamId, _callBack, Writer_004_Actor.make_004_003_ActorSoldiers(_teamId, _soldiers));
        }
    }
}
