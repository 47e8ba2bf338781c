using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// Starts the fight once loading is done (the battle state turns Doing): skills may be cast,
    /// the attackers and the defenders of the first battleground fight, and the prepare phase is
    /// over (Start).
    /// </summary>
    public class BattleBeginSystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _m_Logic;
        private bool _m_IsBegin;

        public BattleBeginSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_Logic = _contexts.logic;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.BattleState);
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return !_m_IsBegin && _m_Logic.battleState.BattleState == BattleState.Doing;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            _m_IsBegin = true;
            MarkFighting(_m_Logic, _m_Logic.GetEntitiesWithActorInstanceComp(Comp.Attacker));
            MarkFighting(_m_Logic, _m_Logic.GetEntitiesWithActorInstanceBattlegroundID(_m_Logic.battleGroundState.CurBattleGround));
            _m_Logic.ReplaceSkillReleaseSwitch(true);
            _m_Logic.ReplacePrepareState(PrepareState.Start);
        }

        /// <summary>
        /// Heroes that join the fight; only fighting heroes gain and spend rage by their AI.
        /// </summary>
        public static void MarkFighting(LogicContext _logic, HashSet<LogicEntity> _entities)
        {
            foreach (var entity in _entities)
            {
                if (!entity.isActorDead && entity.actorInstance.ActorRef.ActorType == EnumActorType.HERO)
                    entity.isFighting = true;
            }
        }
    }
}
