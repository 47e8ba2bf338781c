/*
 * Runs path-finding requests on one background thread using two fixed-size arrays. Callers add
 * requests with Enqueue, and the worker thread runs every request in the current batch. It then
 * swaps the arrays, so requests added in the meantime become the next batch. A flag set under the
 * lock tells Enqueue which array to write, so callers never write into the array being processed.
 * The thread starts in the constructor and is stopped with Teardown.
 */
using System;
using System.Threading;
using UnityEngine;

namespace SLGBattle
{
    public class PathFindingQueueWorker
    {
        /// <summary>
        /// Lock object guarding the dequeuing flag, both counts and the array swap shared between
        /// Enqueue and the worker thread.
        /// </summary>
        private readonly object _m_gate;
        /// <summary>
        /// True while the worker is running a batch; Enqueue then writes to the waiting array
        /// instead of the current one.
        /// </summary>
        private bool _m_dequing;
        private int _m_actionListCount;
        private IPathFinding[] _m_actionList;
        private int _m_waitingListCount;
        private IPathFinding[] _m_waitingList;
        private Thread _workThread;
        private bool _exit;
        private Contexts _m_Contexts;
        private const int InitialSize = 10;

        public PathFindingQueueWorker(Contexts _contexts)
        {
            _m_gate = new object();
            // Each array holds at most InitialSize requests and never grows, so Enqueue drops a
            // request once the target array is full.
            _m_actionList = new IPathFinding[InitialSize];
            _m_waitingList = new IPathFinding[InitialSize];
            _m_Contexts = _contexts;
            // Clears the exit signal before the thread starts; ExecuteAll sets it again when its
            // loop ends, and Teardown waits on that.
            _threadExitEvent.Reset();
            _workThread = new Thread(ExecuteAll);
            _workThread.Start();
        }

        private void Clear()
        {
            if (_m_actionList != null)
                Array.Clear(_m_actionList, 0, _m_actionListCount);
            if (_m_waitingList != null)
                Array.Clear(_m_waitingList, 0, _m_waitingListCount);
        }

        public void Teardown()
        {
            // The exit flag is set first, then the worker is woken in case it is blocked waiting
            // for work, so its loop can see the flag.
            _exit = true;
            _workResetEvent.Set();
            if (_workThread != null)
            {
                try
                {
                    _workThread.Abort();
                    // Waits at most 100 ms for the worker to signal that it has left its loop.
                    _threadExitEvent.WaitOne(100);
                }
                catch (Exception e)
                {
                    Services.Debug.LogError(e.Message);
                }
            }

            Clear();
            _workThread = null;
        }

        public bool IsWorking
        {
            // Read without the lock, so the result is a snapshot that can change as soon as it is
            // returned.
            get { return _m_actionListCount != 0 || _m_waitingListCount != 0; }
        }

        /// <summary>
        /// Both events are static, so every worker instance shares them.
        /// </summary>
        private static readonly AutoResetEvent _workResetEvent = new AutoResetEvent(false);
        private static readonly AutoResetEvent _threadExitEvent = new AutoResetEvent(true);

        public void Enqueue(IPathFinding action)
        {
            lock (_m_gate)
            {
                // While a batch runs, new requests go to the waiting array; otherwise they go
                // straight into the current batch.
                if (_m_dequing)
                {
                    if (_m_waitingList.Length == _m_waitingListCount)
                        return;
                    // Scans the whole array, not just the used slots; a request already present by
                    // reference is not added twice.
                    for (int i = 0; i < _m_waitingList.Length; i++)
                    {
                        if (ReferenceEquals(_m_waitingList[i], action))
                            return;
                    }

                    _m_waitingList[_m_waitingListCount++] = action;
                }
                else
                {
                    if (_m_actionList.Length == _m_actionListCount)
                        return;
                    for (int i = 0; i < _m_actionList.Length; i++)
                    {
                        if (ReferenceEquals(_m_actionList[i], action))
                            return;
                    }

                    _m_actionList[_m_actionListCount++] = action;
                }
            }

            // Reached only when the request was added, because the early returns for a full array
            // or a duplicate skip this signal.
            _workResetEvent.Set();
        }

        private void ExecuteAll()
        {
            while (!_exit)
            {
                // Blocks only when the current batch is empty; a batch that filled up during the
                // last pass skips the wait.
                if (_m_actionListCount == 0)
                {
                    _workResetEvent.WaitOne();
                }

                lock (_m_gate)
                {
                    _m_dequing = true;
                }

                // Each Findpath runs outside the lock so callers can keep enqueuing; a failure is
                // passed to that request's Exception method and the batch continues.
                for (int i = 0; i < _m_actionListCount; i++)
                {
                    if (_exit)
                        break;
                    var item = _m_actionList[i];
                    try
                    {
                        item.Findpath(_m_Contexts);
                    }
                    catch (Exception e)
                    {
                        item.Exception(e);
                    }
                }

                // The processed array is cleared and becomes the new waiting array, and the
                // waiting requests become the next batch. For example, with 3 requests processed
                // and 2 enqueued meanwhile, the next pass runs those 2 and the waiting count is 0.
                lock (_m_gate)
                {
                    _m_dequing = false;
                    System.Array.Clear(_m_actionList, 0, _m_actionListCount);
                    var tempList = _m_actionList;
                    _m_actionListCount = _m_waitingListCount;
                    _m_actionList = _m_waitingList;
                    _m_waitingListCount = 0;
                    _m_waitingList = tempList;
                }
            }

            _threadExitEvent.Set();
        }
    }
}
