/*
 * Each run of this reactive system on the logic context gets the entities whose ActorDead flag was
 * added since the last run and that still hold ActorInstance. For each one it strips movement and
 * AI, marks the skills it cast and removes its RVO agent, then sets the DEATH state. Soldiers it
 * marks dead are collected after this run's batch was taken, so the next run handles them.
 * ActorDeadEventSystem reports each death to listeners separately.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// An actor that died stops: its moves and casts end, it leaves the crowd simulation and
    /// shows its death. A hero's soldiers die with it, and the city wall's death takes the wall
    /// from the battle.
    /// </summary>
    public class ActorDeadSystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _m_Logic;
        private readonly List<LogicEntity> _m_TempList = new List<LogicEntity>();

        public ActorDeadSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_Logic = _contexts.logic;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.ActorDead.Added());
        }

        protected override bool Filter(LogicEntity _entity)
        {
            // An actor without ActorInstance has no InstanceId for the skill lookup and the RVO
            // removal, so it is skipped.
            return _entity.isActorDead && _entity.hasActorInstance;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                var entity = _entities[i];
                var instanceId = entity.actorInstance.InstanceId;
                if (entity.hasMove)
                    entity.RemoveMove();
                if (entity.hasMoveTarget)
                    entity.RemoveMoveTarget();
                if (entity.hasRVOMove)
                    entity.RemoveRVOMove();
                entity.isMoveComplete = false;
                entity.isAiEnable = false;

                _m_TempList.Clear();
                // Every skill entity whose CasterInstanceId matches is marked NeedDestroy. The
                // loop walks a copy, so entities changing while it runs cannot disturb the index's
                // set.
                _m_TempList.AddRange(_m_Logic.GetEntitiesWithSkill(instanceId));
                for (int j = 0; j < _m_TempList.Count; j++)
                    _m_TempList[j].ReplaceNeedDestroy(0);
                _m_TempList.Clear();

                RVO.Simulator.Instance.removeAgent(instanceId);
                if (entity.hasActorState)
                    entity.ReplaceActorState(ESLGActorState.DEATH);

                if (entity.hasSubordinate)
                {
                    var armySidList = entity.subordinate.ArmySidList;
                    for (int j = 0; j < armySidList.Count; j++)
                    {
                        var soldier = _m_Logic.GetEntityWithActorInstanceInstanceId(armySidList[j]);
                        // Setting the flag queues the soldier for this system's next run, where it
                        // goes through the same teardown.
                        if (soldier != null && !soldier.isActorDead)
                            soldier.isActorDead = true;
                    }
                }

                if (entity.actorInstance.ActorRef.ActorType == EnumActorType.BUILDING && _m_Logic.hasCityWall)
                    _m_Logic.RemoveCityWall();
            }
        }
    }
}
