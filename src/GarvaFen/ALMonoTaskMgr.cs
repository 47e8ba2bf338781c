/*
 * Queues tasks for the main loop in five ways: on the next Update pass, on a later frame, or once
 * a game-time delay has passed in Update, in LateUpdate or before the interface update. The add
 * methods only append to lists. The three _deal methods pick due tasks, take them out of their
 * list before running any, and run each through _dealTask. A task added while a pass runs never
 * runs in that same pass of that list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 主循环任务管理器
    /// 任务由_AALMonoMain在每帧的Update/LateUpdate中执行
    /// </summary>
    public class ALMonoTaskMgr
    {
        /// <summary>
        /// 延迟任务信息
        /// </summary>
        private class ALDelayMonoTaskInfo
        {
            public _IALBaseMonoTask task;
            /// <summary>
            /// Absolute game time, as Time.time, at or after which the task is due.
            /// </summary>
            public float dealTime;
        }

        /// <summary>
        /// 下一帧任务信息
        /// </summary>
        private class ALNextFrameMonoTaskInfo
        {
            public _IALBaseMonoTask task;
            /// <summary>
            /// Time.frameCount when the task was added; the task waits until the frame count is
            /// higher.
            /// </summary>
            public int addFrame;
        }

        /// <summary>
        /// One shared instance is created eagerly. The protected constructor keeps other classes
        /// from making another.
        /// </summary>
        private static ALMonoTaskMgr _g_instance = new ALMonoTaskMgr();

        public static ALMonoTaskMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALMonoTaskMgr();
                }
                return _g_instance;
            }
        }

        //下一次处理时执行的任务
        private List<_IALBaseMonoTask> _m_lMonoTaskList;
        //下一帧执行的任务
        private List<ALNextFrameMonoTaskInfo> _m_lNextFrameTaskList;
        //延迟执行的任务，Update中处理
        private List<ALDelayMonoTaskInfo> _m_lDelayTaskList;
        //延迟执行的任务，LateUpdate中处理
        private List<ALDelayMonoTaskInfo> _m_lLaterTaskList;
        //延迟执行的界面任务，界面更新前处理
        private List<ALDelayMonoTaskInfo> _m_lGuiTaskList;

        protected ALMonoTaskMgr()
        {
            _m_lMonoTaskList = new List<_IALBaseMonoTask>();
            _m_lNextFrameTaskList = new List<ALNextFrameMonoTaskInfo>();
            _m_lDelayTaskList = new List<ALDelayMonoTaskInfo>();
            _m_lLaterTaskList = new List<ALDelayMonoTaskInfo>();
            _m_lGuiTaskList = new List<ALDelayMonoTaskInfo>();
        }

        /// <summary>
        /// 添加在下一次任务处理时执行的任务
        /// </summary>
        public void addMonoTask(_IALBaseMonoTask _task)
        {
            if (null == _task)
                return;

            // Runs on the next _dealMonoTask pass. A task added twice is kept twice and runs
            // twice.
            _m_lMonoTaskList.Add(_task);
        }

        /// <summary>
        /// 添加延迟指定时间(秒，游戏时间)后执行的任务
        /// </summary>
        public void addMonoTask(_IALBaseMonoTask _task, float _delayTime)
        {
            // The delay is in seconds of scaled game time, so it stretches when Time.timeScale is
            // lowered.
            _addDelayTask(_m_lDelayTaskList, _task, _delayTime);
        }

        /// <summary>
        /// 添加延迟指定时间后在LateUpdate中执行的任务
        /// </summary>
        public void addLaterMonoTask(_IALBaseMonoTask _task, float _delayTime)
        {
            _addDelayTask(_m_lLaterTaskList, _task, _delayTime);
        }

        /// <summary>
        /// 添加延迟指定时间后在界面更新前执行的任务
        /// </summary>
        public void addGuiMonoTask(_IALBaseMonoTask _task, float _delayTime)
        {
            _addDelayTask(_m_lGuiTaskList, _task, _delayTime);
        }

        /// <summary>
        /// 添加下一帧执行的任务
        /// </summary>
        public void addNextFrameTask(_IALBaseMonoTask _task)
        {
            if (null == _task)
                return;

            ALNextFrameMonoTaskInfo _t_info = new ALNextFrameMonoTaskInfo();
            _t_info.task = _task;
            // Example: a task added in frame 10 is skipped by frame 10's pass and runs in frame
            // 11's pass.
            _t_info.addFrame = Time.frameCount;
            _m_lNextFrameTaskList.Add(_t_info);
        }

        /// <summary>
        /// 每帧Update中的任务处理
        /// </summary>
        public void _dealMonoTask()
        {
            // Tasks added while dealing wait for the next pass, so a task that re-adds itself
            // runs once per frame.
            if (_m_lMonoTaskList.Count > 0)
            {
                List<_IALBaseMonoTask> _t_dealList = _m_lMonoTaskList;
                _m_lMonoTaskList = new List<_IALBaseMonoTask>();
                for (int i = 0; i < _t_dealList.Count; i++)
                {
                    _dealTask(_t_dealList[i]);
                }
            }

            // Only tasks added in an earlier frame run, whether they were added before or after
            // this frame's pass.
            if (_m_lNextFrameTaskList.Count > 0)
            {
                int _t_curFrame = Time.frameCount;
                List<ALNextFrameMonoTaskInfo> _t_dealList = new List<ALNextFrameMonoTaskInfo>();
                for (int i = 0; i < _m_lNextFrameTaskList.Count; i++)
                {
                    if (_m_lNextFrameTaskList[i].addFrame < _t_curFrame)
                        _t_dealList.Add(_m_lNextFrameTaskList[i]);
                }
                // Due tasks are taken out before any of them runs. A task queued by one of them
                // stays in the list, stamped with the current frame, until the next frame.
                _m_lNextFrameTaskList.RemoveAll(_t_dealList.Contains);
                for (int i = 0; i < _t_dealList.Count; i++)
                {
                    _dealTask(_t_dealList[i].task);
                }
            }

            // Delayed Update tasks run last, after the immediate and next-frame tasks.
            _dealDelayTaskList(_m_lDelayTaskList);
        }

        /// <summary>
        /// 界面更新前的任务处理
        /// </summary>
        public void _dealGuiMonoTask()
        {
            _dealDelayTaskList(_m_lGuiTaskList);
        }

        /// <summary>
        /// LateUpdate中的任务处理
        /// </summary>
        public void _dealLaterMonoTask()
        {
            _dealDelayTaskList(_m_lLaterTaskList);
        }

        private void _addDelayTask(List<ALDelayMonoTaskInfo> _list, _IALBaseMonoTask _task, float _delayTime)
        {
            if (null == _task)
                return;

            ALDelayMonoTaskInfo _t_info = new ALDelayMonoTaskInfo();
            _t_info.task = _task;
            // Example: added at Time.time 5.0 with delay 2, dealTime is 7.0, so the task runs in
            // the first pass where Time.time reaches 7.0. A delay of 0 or less is due in the next
            // pass of that list, which can be later in the same frame.
            _t_info.dealTime = Time.time + _delayTime;
            _list.Add(_t_info);
        }

        private void _dealDelayTaskList(List<ALDelayMonoTaskInfo> _list)
        {
            if (_list.Count <= 0)
                return;

            float _t_curTime = Time.time;
            // The due list is allocated only when something is due, so frames with nothing due
            // allocate nothing.
            List<ALDelayMonoTaskInfo> _t_dealList = null;
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].dealTime > _t_curTime)
                    continue;

                if (null == _t_dealList)
                    _t_dealList = new List<ALDelayMonoTaskInfo>();
                _t_dealList.Add(_list[i]);
            }
            if (null == _t_dealList)
                return;

            // RemoveAll matches entries by reference against the due list. Removing before running
            // keeps tasks added during the run in the list for a later pass.
            _list.RemoveAll(_t_dealList.Contains);
            for (int i = 0; i < _t_dealList.Count; i++)
            {
                _dealTask(_t_dealList[i].task);
            }
        }

        private void _dealTask(_IALBaseMonoTask _task)
        {
            // One failing task is logged and does not stop the others of the same pass.
            try
            {
                _task.deal();
            }
            catch (System.Exception _ex)
            {
                Debug.LogException(_ex);
            }
        }
    }
}
