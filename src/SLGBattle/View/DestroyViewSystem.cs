/*
 * Reacts to logic entities that gain DestroyComplete and removes the matching bullet view through
 * the game view service, keyed by the bullet's instance id. Entities without a bullet instance,
 * such as actors, are passed over here.
 */
using Entitas;
using System.Collections.Generic;
using GarvaFen;

namespace SLGBattle.View
{
    public class DestroyViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly ViewContext _viewContext;
        private readonly MetaContext _metaContext;

        public DestroyViewSystem(Contexts _contexts)
            : base(_contexts.logic)
        {
            _viewContext = _contexts.view;
            _metaContext = _contexts.meta;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                var _logicEntity = _entities[i];

                if (_logicEntity.hasBulletInstance)
                {
                    int _instanceId = _logicEntity.bulletInstance.InstanceId;
                    DestroyBulletView(_instanceId);
                }
            }
        }

        protected override bool Filter(LogicEntity _entity)
        {
            // There is no re-check, so every collected entity reaches Execute even if
            // DestroyComplete has been removed since it was collected.
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            // The collector gathers entities when DestroyComplete is added, which is the Entitas
            // default group event.
            return _context.CreateCollector(
                LogicMatcher.DestroyComplete
                );

        }

        void DestroyBulletView(int _bulletInstanceId)
        {
            _metaContext.service.I.gameViewService.DestroyBulletView(_bulletInstanceId);
        }
    }


}
