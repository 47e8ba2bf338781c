/*
 * Removes an actor's life bar once its logic entity holds both ActorInstance and ActorDead,
 * passing each such entity to the game view service's DestroyLifeBar. The collector fires when an
 * entity enters the group matching both components. So an ActorDead flag on an entity without
 * ActorInstance is ignored until ActorInstance is also present.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;

namespace SLGBattle.View
{
    /// <summary>
    /// 此类用于做英雄死亡(主动死亡、牺牲死亡、掉线死亡、等等死亡的处理。)
    /// </summary>
    public class ActorLifeBarDeadViewSystem : ReactiveSystem<LogicEntity>
    {
        private LogicContext _logicContext;
        private ViewContext _viewContext;
        private MetaContext _meta;

        public ActorLifeBarDeadViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _logicContext = _contexts.logic;
            _viewContext = _contexts.view;
            _meta = _contexts.meta;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = _entities.Count - 1; i >= 0; i--)
            {
                var entity = _entities[i];
                // Null entries in the batch are skipped rather than passed to the view service.
                if (entity == null)
                    continue;
                _meta.service.I.gameViewService.DestroyLifeBar(entity);
            }
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.AllOf(LogicMatcher.ActorInstance, LogicMatcher.ActorDead));
        }
    }
}
