using System;

namespace SLGBattle
{
    /// <summary>
    /// A path search that PathFindingQueueWorker runs on its thread; an exception it throws is
    /// handed back to it.
    /// </summary>
    public interface IPathFinding
    {
        void Findpath(Contexts _contexts);
        void Exception(Exception _e);
    }
}
