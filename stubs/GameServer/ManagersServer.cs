// Stand-in for the game server's answers to the managers' requests (part managers): the allied
// teams garrisoned on each player's city wall, kept per player.
using System.Collections.Generic;
using GC2GS;
using GC2GS.p012_GarrisonTeamOp;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Allied teams garrisoned on each player's wall, by the wall owner's uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, List<GC2GS_GarrisonUserInfo>> wallGarrisons = new Dictionary<long, List<GC2GS_GarrisonUserInfo>>();

        private List<GC2GS_GarrisonUserInfo> _garrisonsOf(long _uid)
        {
            List<GC2GS_GarrisonUserInfo> _list;
            if (!wallGarrisons.TryGetValue(_uid, out _list))
                wallGarrisons[_uid] = _list = new List<GC2GS_GarrisonUserInfo>();
            return _list;
        }

        private void registerManagers()
        {
            on<GC2GS_012_001_GetGarrisonList>((s, m) =>
            {
                GC2GS_012_001_GetGarrisonListRes _r = new GC2GS_012_001_GetGarrisonListRes();
                _r.setGarrisonList(new List<GC2GS_GarrisonUserInfo>(_garrisonsOf(s.account.uid)));
                s.sendMes(_r);
            });
            on<GC2GS_012_003_TeamRepatriated>((s, m) =>
            {
                // the team goes home; a team no longer on the wall answers 1
                GC2GS_012_003_TeamRepatriatedRes _r = new GC2GS_012_003_TeamRepatriatedRes();
                int _n = _garrisonsOf(s.account.uid).RemoveAll(g => g.getUid() == m.getUid() && g.getTeamId() == m.getTeamId());
                _r.setResultCode(_n > 0 ? 0 : 1);
                s.sendMes(_r);
            });
        }
    }
}
