/*
 * Destroys entities in two steps. Execute counts down each NeedDestroy delay by the frame's
 * DeltaTime and, once it reaches zero or below, swaps that component for the DestroyComplete flag.
 * Cleanup then destroys every flagged entity that is still enabled. A zero delay, as BulletSystem
 * uses, is flagged and destroyed within the same frame.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{

    public class DestroySystem : IExecuteSystem, ICleanupSystem
    {
        LogicContext _logicContext;
        IGroup<LogicEntity> _destroyEntities;
        IGroup<LogicEntity> _destroyTimeEntitis;

        List<LogicEntity> _m_TempList = new List<LogicEntity>();

        public DestroySystem(Contexts _contexts)
        {
            _logicContext = _contexts.logic;
            _destroyEntities = _logicContext.GetGroup(LogicMatcher.NeedDestroy);
            _destroyTimeEntitis = _logicContext.GetGroup(LogicMatcher.DestroyComplete);
        }

        public void Cleanup()
        {
            _m_TempList = _destroyTimeEntitis.GetEntities(_m_TempList);
            foreach(LogicEntity _entity in _m_TempList)
            {
                if(_entity.isEnabled)
                    _entity.Destroy();

            }
            _m_TempList.Clear();
        }

        public void Execute()
        {
            // The group is copied into the reused list because removing NeedDestroy drops the
            // entity from that group during the loop.
            _m_TempList = _destroyEntities.GetEntities(_m_TempList);
            foreach(LogicEntity _entity in _m_TempList)
            {
                _entity.needDestroy.DelayTime -= _logicContext.time.DeltaTime;
                if (_entity.needDestroy.DelayTime > 0)
                    continue;
                _entity.RemoveNeedDestroy();
                _entity.isDestroyComplete = true;
            }
            _m_TempList.Clear();
        }
    }
}
