/*
 * Shares the ActorInstance-added trigger used for actor view creation. For each collected entity
 * that also has an ActorHp component, it asks the game view service to create a life bar, passing
 * the whole entity. Entities without ActorHp get no bar.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;

namespace SLGBattle.View
{
    public class ActorLifeBarCreateViewSystem : ReactiveSystem<LogicEntity>
    {
        private ViewContext _viewContext;
        private MetaContext _metaContext;

        public ActorLifeBarCreateViewSystem(Contexts contexts) : base(contexts.logic)
        {
            _viewContext = contexts.view;
            _metaContext = contexts.meta;
        }

        protected override void Execute(List<LogicEntity> entities)
        {
            for (int i = 0; i < entities.Count; i++)
            {
                LogicEntity entity = entities[i];
                // Only entities that already carry ActorHp when the batch runs get a bar. Gaining
                // ActorHp later does not trigger this system again, because the trigger watches
                // ActorInstance only.
                if (entity.hasActorHp)
                {
                    //创建View的生命值血条
                    _metaContext.service.I.gameViewService.CreateLifeBarView(entity);
                }
            }
        }

        protected override bool Filter(LogicEntity entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            return context.CreateCollector(LogicMatcher.ActorInstance.Added());
        }
    }
}
