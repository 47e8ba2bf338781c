/*
 * Ticks a DrawCardFMS's state machine once per frame by re-queuing itself for the next frame. It
 * stops when no machine was given.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class FSMFrameTickTask : _IALBaseMonoTask
    {
        private DrawCardFMS fsm;
        
        public FSMFrameTickTask(DrawCardFMS _fsm)
        {
            this.fsm = _fsm;
        }
        
        public void deal()
        {
            if(this.fsm == null)
            {
                return;
            }
            this.fsm.stateMachine.Tick();
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
