/*
 * When the logic context's battle state becomes Over, this system stops every living hero or
 * normal actor on both the attacker and defender sides. Entitas collects changes to the
 * BattleState component, and Filter lets them through only while the state is Over. Execute then
 * drops each actor's movement and sets it to idle.
 */
using Entitas;
using System.Collections.Generic;
using SLGGame;
using UnityEngine.EventSystems;

namespace SLGBattle
{
    public class BattleOverSystem : ReactiveSystem<LogicEntity>
    {
        LogicContext _logic;

        public BattleOverSystem(Contexts contexts)
            : base(contexts.logic)
        {
            _logic = contexts.logic;
        }

        protected override void Execute(List<LogicEntity> entities)
        {
            var attakerEntities = _logic.GetEntitiesWithActorInstanceComp(Comp.Attacker);
            var defenderEntities = _logic.GetEntitiesWithActorInstanceComp(Comp.Defender);

            // Dead actors and actors of any other type keep their components. Only entities that
            // already carry an actor state are switched to IDLE.
            foreach (var entity in attakerEntities)
            {
                if (!entity.isActorDead)
                {
                    if (entity.actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.HERO
                        || entity.actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.NORMAL)
                    {
                        if (entity.hasMove)
                            entity.RemoveMove();
                        if (entity.hasMoveTarget)
                            entity.RemoveMoveTarget();
                        if (entity.hasActorState)
                            entity.ReplaceActorState(ESLGActorState.IDLE);
                    }
                }
            }

            foreach (var entity in defenderEntities)
            {
                if (!entity.isActorDead)
                {
                    if (entity.actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.HERO
                        || entity.actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.NORMAL)
                    {
                        if (entity.hasMove)
                            entity.RemoveMove();
                        if (entity.hasMoveTarget)
                            entity.RemoveMoveTarget();
                        if (entity.hasActorState)
                            entity.ReplaceActorState(ESLGActorState.IDLE);
                    }
                }
            }
        }

        /// <summary>
        /// The check reads the shared battle state, not the collected entity, so every collected
        /// entity passes once the battle is Over.
        /// </summary>
        protected override bool Filter(LogicEntity entity)
        {
            return _logic.battleState.BattleState == BattleState.Over;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            return context.CreateCollector(LogicMatcher.BattleState);
        }
    }
}
