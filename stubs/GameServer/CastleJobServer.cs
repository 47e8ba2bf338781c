// Stand-in for the game server's castle jobs: each player's heroes in the castle's jobs (a job is a
// CastleAppointDoc row, open from its castle level): a hero of the player joins an open job (004_011, taking the
// place of the hero there), leaves it (004_012), or moves to another open job, the hero there taking its place
// (004_014). Each is answered with its result; a refusal changes nothing.
using System.Collections.Generic;
using GC2GS.p004_ActorOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Each player's castle jobs (job index to hero id), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<int, int>> castleJobs = new Dictionary<long, Dictionary<int, int>>();

        public Dictionary<int, int> castleJobsOf(Account _a)
        {
            Dictionary<int, int> _jobs;
            if (!castleJobs.TryGetValue(_a.uid, out _jobs))
                castleJobs[_a.uid] = _jobs = new Dictionary<int, int>();
            return _jobs;
        }

        /// <summary>The job exists and the player's castle stands at its level.</summary>
        private bool _jobOpen(Account _a, int _index)
        {
            if (_index < 0 || _index >= CastleAppointDocTable.Count)
                return false;
            CityBuilding _castle = cityOf(_a).buildings.Find(x => _buildingType(x) == EnumBuildingType.Castle);
            return _castle != null && _castle.level >= CastleAppointDocTable.CastleAppointDocs(_index).CastleLevel;
        }

        /// <summary>The job the hero holds, or -1.</summary>
        private static int _jobOf(Dictionary<int, int> _jobs, int _heroId)
        {
            foreach (KeyValuePair<int, int> _p in _jobs)
                if (_p.Value == _heroId)
                    return _p.Key;
            return -1;
        }

        private void registerCastleJobs()
        {
            on<GC2GS_004_011_ActorCastleJobJoin>((s, m) =>
            {
                // 1 not the player's hero or already in a job, 2 the job closed
                Dictionary<int, int> _jobs = castleJobsOf(s.account);
                int _code = !heroesOf(s.account).ContainsKey(m.getActorId()) || _jobOf(_jobs, m.getActorId()) != -1 ? 1
                    : !_jobOpen(s.account, m.getIndex()) ? 2 : 0;
                if (_code == 0)
                    _jobs[m.getIndex()] = m.getActorId();
                GC2GS_004_011_ActorCastleJobJoinRes _r = new GC2GS_004_011_ActorCastleJobJoinRes();
                _r.setResultCode(_code);
                _r.setActorId(m.getActorId());
                _r.setIndex(m.getIndex());
                s.sendMes(_r);
            });
            on<GC2GS_004_012_ActorCastleJobRemove>((s, m) =>
            {
                Dictionary<int, int> _jobs = castleJobsOf(s.account);
                int _held;
                int _code = _jobs.TryGetValue(m.getIndex(), out _held) && _held == m.getActorId() ? 0 : 1;
                if (_code == 0)
                    _jobs.Remove(m.getIndex());
                GC2GS_004_012_ActorCastleJobRemoveRes _r = new GC2GS_004_012_ActorCastleJobRemoveRes();
                _r.setResultCode(_code);
                _r.setActorId(m.getActorId());
                _r.setIndex(m.getIndex());
                s.sendMes(_r);
            });
            on<GC2GS_004_014_ActorCastleJobExchange>((s, m) =>
            {
                Dictionary<int, int> _jobs = castleJobsOf(s.account);
                int _from = _jobOf(_jobs, m.getActorId());
                int _code = _from == -1 ? 1 : !_jobOpen(s.account, m.getIndex()) ? 2 : 0;
                if (_code == 0 && _from != m.getIndex())
                {
                    int _other;
                    if (_jobs.TryGetValue(m.getIndex(), out _other))
                        _jobs[_from] = _other;
                    else
                        _jobs.Remove(_from);
                    _jobs[m.getIndex()] = m.getActorId();
                }
                GC2GS_004_014_ActorCastleJobExchangeRes _r = new GC2GS_004_014_ActorCastleJobExchangeRes();
                _r.setResultCode(_code);
                _r.setActorId(m.getActorId());
                _r.setFromIndex(_from);
                _r.setToIndex(m.getIndex());
                s.sendMes(_r);
            });
        }
    }
}
