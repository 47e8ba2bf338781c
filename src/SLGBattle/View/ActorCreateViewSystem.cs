/*
 * Reacts to logic entities that gain an ActorInstance component. For each one, it asks the game
 * view service to build a view, identified by the component's InstanceId. The meta context
 * captured in the constructor supplies that service.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;

namespace SLGBattle.View
{
    public class ActorCreateViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly MetaContext _metaContext;

        public ActorCreateViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _metaContext = _contexts.meta;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                LogicEntity entity = _entities[i];
                var heroInstanceComponent = entity.actorInstance;//HeroInstance实例组件
                //根据HeroInstance的数据 实例化英雄View
                _metaContext.service.I.gameViewService.CreateActorView(heroInstanceComponent.InstanceId);
            }
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return true;
        }
        
        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            // Entities are collected when ActorInstance is added. Because Filter accepts every
            // entity, all of them reach Execute as one batch.
            return _context.CreateCollector(LogicMatcher.ActorInstance.Added());
        }
    }
}
