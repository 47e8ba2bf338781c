/*
 * Applies the same event pattern to positions. The system registers as a position listener on the
 * battle entity in Initialize and removes itself in TearDown. OnPosition forwards an actor or
 * bullet entity to the game view service's position update. Execute and Cleanup are empty.
 */
using Entitas;
using TrueSync;

namespace SLGBattle.View
{
    public class RenderPositionViewSystem : IInitializeSystem, ITearDownSystem, IExecuteSystem, ICleanupSystem, IPositionListener
    {
        private readonly ViewContext _viewContext;
        private readonly LogicContext _logicContext;
        private readonly MetaContext _metaContext;
        private IGroup<LogicEntity> _positionGroup;

        public RenderPositionViewSystem(Contexts _contexts)
        {
            _viewContext = _contexts.view;
            _logicContext = _contexts.logic;
            _metaContext = _contexts.meta;
            _positionGroup = _logicContext.GetGroup(LogicMatcher.Position);
        }

        public void Initialize()
        {
            _logicContext.battleEntity.AddPositionListener(this);
        }
        public void TearDown()
        {
            if (_logicContext.battleEntity.hasPositionListener)
            {
                _logicContext.battleEntity.RemovePositionListener(this, true);
            }
        }
        public void Cleanup()
        {
        }

        public void Execute()
        {
        }


        public void OnPosition(LogicEntity entity,TSVector2 value, TSVector PosV3, TSVector2 OldValue)
        {
            // Unlike the direction system there is no HasView check here; only destroyed or
            // pending-destroy entities are skipped.
            if (entity.isDestroyComplete || entity.hasNeedDestroy)
                return;
            // Actor is checked before bullet. The passed-in vectors are not forwarded; the service
            // reads from the entity.
            if (entity.hasActorInstance)
            {
                _metaContext.service.I.gameViewService.UpdateActorViewPosition(entity);
            }
            else if (entity.hasBulletInstance)
            {
                _metaContext.service.I.gameViewService.UpdateBulletViewPosition(entity);
            }
        }

    }
}
