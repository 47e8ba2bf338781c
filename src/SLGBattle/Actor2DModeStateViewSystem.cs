/*
 * Each time the system runs, it asks the meta context's game view service to update the 2D
 * animation state of actors.
 */
namespace SLGBattle
{
    //Unity2D动画的切换系统
    public class Actor2DModeStateViewSystem : Entitas.IExecuteSystem
    {
        private MetaContext _meta;
        public Actor2DModeStateViewSystem(Contexts _contexts)
        {
            _meta = _contexts.meta;
        }
        public void Execute()
        {
            _meta.service.I.gameViewService.Actor2DModeStateUpdate();
        }
    }
}
