using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    /// <summary>
    /// Runs one battle at a time in the shared contexts: its services, its systems in their order
    /// (time; the init systems while loading, after it the replay of a record; the logic; the
    /// recorder, which closes the record in the step the battle ends; the views when the battle
    /// has them) and one logic step per Update.
    /// </summary>
    public class BattleController
    {
        private readonly Contexts _m_Contexts;
        private Services _m_Services;
        private TimeSystem _m_TimeSystem;
        private InitSystems _m_InitSystems;
        private ReplaySytems _m_ReplaySystems;
        private RecorderSystems _m_RecorderSystems;
        private LogicSystems _m_LogicSystems;
        private ViewSystems _m_ViewSystems;
        private DestroyViewSystems _m_DestroyViewSystems;
        private bool _m_IsPause;

        public BattleController()
        {
            _m_Contexts = Contexts.sharedInstance;
        }

        public Contexts Contexts
        {
            get { return _m_Contexts; }
        }

        public Services Services
        {
            get { return _m_Services; }
        }

        /// <summary>
        /// A paused battle takes no steps (the pause window sets it).
        /// </summary>
        public bool IsPause
        {
            get { return _m_IsPause; }
            set { _m_IsPause = value; }
        }

        /// <summary>
        /// A skipped battle runs to its end in one Update.
        /// </summary>
        public bool IsSkip
        {
            get { return _m_LogicSystems != null && _m_Contexts.meta.isSkip; }
        }

        /// <summary>
        /// A new battle, recorded as it runs: the level, the two teams' actors and players, how
        /// many battlegrounds the defenders hold, and the seed of its random numbers.
        /// </summary>
        public void CreateBattle(int _levelId, int _teamId, int _battleType, int _maxBattleNum, int _additionInfo,
            List<ActorCreateInfo> _actorCreateInfoList, PlayrerBattleInfo _attackInfo, PlayrerBattleInfo _defenceInfo, bool _hasView, long _randSeed)
        {
            BeginBattle(_levelId, _teamId, _battleType, _maxBattleNum, _additionInfo, _actorCreateInfoList, _attackInfo, _defenceInfo, _hasView,
                _randSeed, null, false);
        }

        /// <summary>
        /// The battle of a record, again: the same actors, players and seed, with the record's
        /// commands given on their frames. A fast load puts all actors in at once. The player
        /// watches a replay; one run without a view only checks its result.
        /// </summary>
        public void CreateBattleReplay(BattleRecord _data, bool _fastLoad, bool _hasView = true)
        {
            var head = _data.Head;
            BeginBattle(head.LevelId, 0, head.BattleType, head.MaxBattleCount, head.AdditionInfo, _data.InitActors, _data.MyBattleInfo,
                _data.EnemyBattleInfo, _hasView, head.RandomSeed, _data, _fastLoad);
        }

        private void BeginBattle(int _levelId, int _teamId, int _battleType, int _maxBattleNum, int _additionInfo,
            List<ActorCreateInfo> _actorCreateInfoList, PlayrerBattleInfo _attackInfo, PlayrerBattleInfo _defenceInfo, bool _hasView,
            long _randSeed, BattleRecord _replayData, bool _fastLoad)
        {
            DestroyBattle();
            RVO.Simulator.Instance.Clear();

            _m_Services = new Services(_m_Contexts, _randSeed);
            // The systems reach the services through the meta context from their constructors on.
            _m_Services.Initialize();
            _m_Contexts.logic.SetBattle(0, _additionInfo, _hasView, _levelId, _teamId, _maxBattleNum, _battleType, _actorCreateInfoList,
                _attackInfo, _defenceInfo);
            if (_replayData != null)
            {
                _m_Contexts.meta.isReplay = true;
                _m_Contexts.meta.isFastLoad = _fastLoad;
                _m_Contexts.meta.SetReplayData(_replayData);
            }

            _m_TimeSystem = new TimeSystem(_m_Contexts);
            _m_InitSystems = new InitSystems(_m_Contexts);
            _m_LogicSystems = new LogicSystems(_m_Contexts);
            _m_InitSystems.Initialize();
            _m_LogicSystems.Initialize();
            // Made after the init systems set the battle loading, so they see it run from Doing on.
            if (_replayData != null)
            {
                _m_ReplaySystems = new ReplaySytems(_m_Contexts);
                _m_ReplaySystems.Initialize();
            }
            else
            {
                _m_RecorderSystems = new RecorderSystems(_m_Contexts);
                _m_RecorderSystems.Initialize();
            }
            if (_hasView)
            {
                _m_ViewSystems = new ViewSystems(_m_Contexts);
                _m_DestroyViewSystems = new DestroyViewSystems(_m_Contexts);
                _m_ViewSystems.Initialize();
                _m_DestroyViewSystems.Initialize();
            }
        }

        /// <summary>
        /// One step of the battle; a quick run steps on until the battle is over.
        /// </summary>
        public void Update(bool _quickRun)
        {
            if (_m_LogicSystems == null)
                return;
            Step();
            while (_quickRun && _m_Contexts.logic.battleState.BattleState == BattleState.Doing)
                Step();
        }

        private void Step()
        {
            var loading = _m_Contexts.logic.battleState.BattleState == BattleState.Loading;
            _m_TimeSystem.Execute();
            // The init systems set the battle up; once it runs they have done so.
            if (loading)
                _m_InitSystems.Execute();
            else if (_m_ReplaySystems != null)
                _m_ReplaySystems.Execute();
            _m_LogicSystems.Execute();
            if (!loading && _m_RecorderSystems != null)
                _m_RecorderSystems.Execute();
            if (_m_ViewSystems != null)
            {
                _m_ViewSystems.Execute();
                _m_DestroyViewSystems.Execute();
            }

            if (loading)
                _m_InitSystems.Cleanup();
            _m_LogicSystems.Cleanup();
            if (_m_ViewSystems != null)
            {
                _m_ViewSystems.Cleanup();
                _m_DestroyViewSystems.Cleanup();
            }
        }

        /// <summary>
        /// Tears the battle's systems and services down and empties the contexts; a battle's
        /// record stays with whoever holds it.
        /// </summary>
        public void DestroyBattle()
        {
            if (_m_LogicSystems == null)
                return;
            if (_m_ViewSystems != null)
            {
                _m_DestroyViewSystems.TearDown();
                _m_ViewSystems.TearDown();
                _m_DestroyViewSystems.DeactivateReactiveSystems();
                _m_ViewSystems.DeactivateReactiveSystems();
            }
            var recordSystems = _m_ReplaySystems != null ? (Systems)_m_ReplaySystems : _m_RecorderSystems;
            recordSystems.TearDown();
            _m_LogicSystems.TearDown();
            _m_InitSystems.TearDown();
            recordSystems.DeactivateReactiveSystems();
            _m_LogicSystems.DeactivateReactiveSystems();
            _m_InitSystems.DeactivateReactiveSystems();
            _m_Services.TearDown();
            _m_Contexts.Reset();
            RVO.Simulator.Instance.Clear();

            _m_TimeSystem = null;
            _m_InitSystems = null;
            _m_ReplaySystems = null;
            _m_RecorderSystems = null;
            _m_LogicSystems = null;
            _m_ViewSystems = null;
            _m_DestroyViewSystems = null;
        }
    }
}
