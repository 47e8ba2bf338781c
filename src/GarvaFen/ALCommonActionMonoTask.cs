/*
 * Wraps an Action so it can be queued as a task; the action runs each time deal is called.
 */
using System;

namespace GarvaFen
{
    /// <summary>
    /// 执行一个回调的通用任务
    /// </summary>
    public class ALCommonActionMonoTask : _IALBaseMonoTask
    {
        private Action _m_dAction;

        public ALCommonActionMonoTask(Action _action)
        {
            _m_dAction = _action;
        }

        public void deal()
        {
            // A null action makes deal do nothing rather than throw.
            if (null != _m_dAction)
            {
                _m_dAction();
            }
        }
    }
}
