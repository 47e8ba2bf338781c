/*
 * Completes the logic side of level loading at once: when a LoadLevel component appears, loading
 * progress jumps to 0.5, the point at which BattleInitSystem starts building the actor roster.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    public class LoadLevelSystem : ReactiveSystem<LogicEntity>, ICleanupSystem
    {
        readonly LogicContext _logic;

        public LoadLevelSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _logic = _contexts.logic;
        }

        public void Cleanup()
        {
        }

        /// <summary>
        /// Sets the field in place rather than through ReplaceLoading, so the IsDone flag keeps its
        /// value.
        /// </summary>
        protected override void Execute(List<LogicEntity> entities)
        {
            // 0.5 must stay exact, because BattleInitSystem.NeedLoadActors compares against it with
            // Equal (LoadActorsSystem takes 0.5 or more).
            _logic.loadingEntity.loading.Progress = 0.5f;
        }

        protected override bool Filter(LogicEntity entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            return context.CreateCollector(LogicMatcher.LoadLevel);
        }
    }
}
