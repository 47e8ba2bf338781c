/*
 * Pushes logic direction changes to the views. Registered as a direction listener on the battle
 * entity, OnDirection hands the changed entity to the game view service's actor or bullet
 * direction update. Execute is empty because the work is event-driven.
 */
using Entitas;

namespace SLGBattle.View
{
    public class RenderDirectionViewSystem : IExecuteSystem, IDirectionListener, ITearDownSystem, IInitializeSystem
    {
        private readonly LogicContext _logicContext;
        private readonly ViewContext _viewContext;
        private readonly MetaContext _metaContext;

        public RenderDirectionViewSystem(Contexts _contexts)
        {
            _viewContext = _contexts.view;
            _logicContext = _contexts.logic;
            _metaContext = _contexts.meta;
        }

        public void Initialize()
        {
            _logicContext.battleEntity.AddDirectionListener(this);
        }

        public void OnDirection(LogicEntity entity,TrueSync.FP x, TrueSync.FP y, TrueSync.FP z)
        {
            // Battles without a view skip all view direction updates.
            if (!_logicContext.battle.HasView)
                return;
            // Entities that are destroyed or queued for destruction are skipped so their views are
            // not touched while being removed.
            if (entity.isDestroyComplete || entity.hasNeedDestroy)
                return;
            // Actor is checked before bullet, and entities with neither are ignored. The x, y and
            // z values are not forwarded; the service receives the entity itself.
            if (entity.hasActorInstance)
            {
                _metaContext.service.I.gameViewService.UpdateActorViewDirection(entity);
            }
            else if (entity.hasBulletInstance)
            {
                _metaContext.service.I.gameViewService.UpdateBulletViewDirection(entity);
            }
        }

        public void TearDown()
        {
            if (_logicContext.battleEntity.hasDirectionListener)
            {
                _logicContext.battleEntity.RemoveDirectionListener(this, true);
            }
        }

        public void Execute()
        {
        }
    }
}
