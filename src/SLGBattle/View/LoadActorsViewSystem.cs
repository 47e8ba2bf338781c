/*
 * Runs the second half of battle loading. Once the level scene is loaded and the record data is
 * present, it preloads shared and player skill effects, then queues a task that issues a create
 * command for each actor in the record. Execute runs every frame before the battle starts and
 * publishes a loading progress that begins at 0.5 and rises with the number of actor views the
 * game view service reports. Progress reaches 1 when that count matches the expected combat count.
 */
using System;
using Entitas;
using GarvaFen;
using SLGGame;
using UnityEngine;

namespace SLGBattle.View
{
    public class LoadActorsViewSystem : IExecuteSystem
    {
        /// <summary>
        /// ALMonoTaskMgr re-runs this task on later frames. Its index persists across those runs
        /// and is never reset, so one instance works through the list only once.
        /// </summary>
        class LoadActorTask : _IALBaseMonoTask
        {
            readonly Contexts _m_Contexts;
            int _m_Index;

            public LoadActorTask(Contexts _contexts)
            {
                _m_Contexts = _contexts;
                _m_Index = 0;
            }

            /// <summary> 执行加载图 </summary>
            public void deal()
            {
                // Fast load issues every create command in a single call. Otherwise one command is
                // issued per frame, and the task queues itself again while actors remain.
                if (_m_Contexts.meta.isFastLoad)
                {
                    for (var i = 0; i < _m_Contexts.logic.recordRealNumber.ActorCreateInfoList.Count; i++)
                    {
                        CreateActorCommandSystem.AddCommand(_m_Contexts,
                            _m_Contexts.logic.recordRealNumber.ActorCreateInfoList[i]);
                    }
                }
                else
                {
                    if (_m_Index < _m_Contexts.logic.recordRealNumber.ActorCreateInfoList.Count)
                    {
                        CreateActorCommandSystem.AddCommand(_m_Contexts,
                            _m_Contexts.logic.recordRealNumber.ActorCreateInfoList[_m_Index]);
                    }

                    // The index advances even when the list is empty, so an empty list finishes
                    // after a single call.
                    _m_Index++;
                    if (_m_Index < _m_Contexts.logic.recordRealNumber.ActorCreateInfoList.Count)
                    {
                        ALMonoTaskMgr.instance.addNextFrameTask(this);
                    }
                }
            }
        }

        private ViewContext _view;
        private LogicContext _logic;
        private MetaContext _metaContext;

        private LoadActorTask _m_LoadActor;
        private bool _m_IsLoad;

        public LoadActorsViewSystem(Contexts contexts)
        {
            _view = contexts.view;
            _logic = contexts.logic;
            _metaContext = contexts.meta;

            _m_LoadActor = new LoadActorTask(contexts);
            _m_IsLoad = false;
        }

        public bool LoadLevelViewComplete()
        {
            //-------------场景加载没有完成------------------
            bool complate = _view.hasLoadLevelProgressView && _view.loadLevelProgressView.IsDone;
            return complate;
        }

        void UpdateLoadActorProgress()
        {
            if (_logic.battleState.BattleState == BattleState.Doing || _logic.battleState.BattleState == BattleState.Over)
                return;
            if (!LoadLevelViewComplete())
                return;
            if (!_logic.hasRecordRealNumber)
                return;
            // This guard makes preloading and the actor task start only once per system instance,
            // while the progress below is still recalculated every frame.
            if (!_m_IsLoad)
            {
                _m_IsLoad = true;

                BattleControllerMono.Instance.PreLoadMgr.PreLoadGeneralSfx();
                BattleControllerMono.Instance.PreLoadMgr.PreLoadAllPlayerSkillSfx();
                ALMonoTaskMgr.instance.addNextFrameTask(_m_LoadActor);

            }

            float _progress = 0.5f;
            var _viewCount = _metaContext.service.I.gameViewService.ActorCount;
            var _clientCombatNumber = _logic.recordRealNumber.ClientCombatNumber;
            // An expected count of zero counts as fully loaded and also avoids dividing by zero
            // below.
            if (_clientCombatNumber == 0)
            {
                _progress = 1.0f;
            }
            else if (_clientCombatNumber == _viewCount)
            {
                _progress = 1.0f;
            }
            else
            {
                // Example: 10 expected actors with 4 views gives 0.5 + 0.4*0.5 = 0.7. A view count
                // above the expected count pushes the value past 1, which still counts as done
                // below.
                _progress = 0.5f + (_viewCount / (float)_clientCombatNumber) * 0.5f;
            }
            bool _llpackIsDone = FloatUtil.GreaterThanOrEqual(_progress, 1.0f);
            // replace
            _view.ReplaceLoadingProgressView(_progress, _llpackIsDone);
        }

        public void Execute()
        {
            UpdateLoadActorProgress();
        }


    }
}
