/*
 * Advances loading progress from 0.5 to 1 as actors come into existence, comparing the number of
 * ActorInstance entities with the roster size BattleInitSystem stored in SeverlCombatNumber;
 * reaching 1 also sets the Loading done flag.
 */
using Entitas;

namespace SLGBattle
{
    public class LoadActorsSystem : IExecuteSystem
    {
        readonly LogicContext _logic;
        IGroup<LogicEntity> _actorInstanceGroup;

        public LoadActorsSystem(Contexts _contexts)
        {
            _logic = _contexts.logic;
            _actorInstanceGroup = _logic.GetGroup(LogicMatcher.ActorInstance);
        }

        /// <summary>
        /// 加载场景是否从0%到50%
        /// </summary>
        public bool LoadLevelViewComplete()
        {
            var loadLevelProgressComplete = _logic.loading.Progress > 0.5f || _logic.loading.Progress.Equal(0.5f);
            return loadLevelProgressComplete;
        }

        /// <summary>
        /// 将加载场景进度值从50%到100%
        /// </summary>
        public void UpdateLoadActorProgress()
        {
            if (!LoadLevelViewComplete())
            {
                return;
            }
            
            // Nothing is computed until the roster record exists.
            if (!_logic.hasRecordRealNumber)
            {
                return;
            }

            var currLoadNum = _actorInstanceGroup.count;
            var myState =_logic.recordRealNumber.SeverlCombatNumber;

            var progress = 0.5f;
            
            // An empty roster counts as fully loaded. Example: a roster of 4 with 2 instances
            // gives 0.5 + 2 / 4 × 0.5 = 0.75.
            if (myState == 0)
            {
                progress = 1f;
            }
            else if(myState == currLoadNum)
            {
                progress = 1f;
            }
            else
            {
                progress = 0.5f + (float)currLoadNum / (float)myState * 0.5f;
            }
            
            var isDone = progress.Equal(1f);
            _logic.ReplaceLoading(progress, isDone);
        }

        public void Execute()
        {
            UpdateLoadActorProgress();
        }
    }
}
