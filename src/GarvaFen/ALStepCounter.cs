using System;

namespace GarvaFen
{
    /// <summary>
    /// 步骤计数器
    /// 完成的步骤数达到总步骤数时调用一次全部完成回调
    /// </summary>
    public class ALStepCounter
    {
        private int _m_iTotalStepCount;
        private int _m_iDoneStepCount;
        private bool _m_bIsDone;
        private Action _m_dAllDoneDelegate;

        public ALStepCounter()
        {
            resetAll();
        }

        /// <summary>
        /// 重置步骤信息，回调保留
        /// </summary>
        public void resetStepInfo()
        {
            _m_iTotalStepCount = 0;
            _m_iDoneStepCount = 0;
            _m_bIsDone = false;
        }

        /// <summary>
        /// 重置步骤信息与回调
        /// </summary>
        public void resetAll()
        {
            resetStepInfo();
            _m_dAllDoneDelegate = null;
        }

        /// <summary>
        /// 设置总步骤数
        /// </summary>
        public void chgTotalStepCount(int _totalCount)
        {
            _m_iTotalStepCount = _totalCount;
            _checkDone();
        }

        /// <summary>
        /// 设置全部完成回调，替换之前设置的回调
        /// </summary>
        public void regAllDoneDelegate(Action _delegate)
        {
            _m_dAllDoneDelegate = _delegate;
            _checkDone();
        }

        /// <summary>
        /// 完成一个步骤
        /// </summary>
        public void addDoneStepCount()
        {
            _m_iDoneStepCount++;
            _checkDone();
        }

        private void _checkDone()
        {
            // The delegate fires once per reset: steps counted past the total, or a later
            // registration, do not call it again.
            if (_m_bIsDone || null == _m_dAllDoneDelegate || _m_iDoneStepCount < _m_iTotalStepCount)
                return;

            _m_bIsDone = true;
            _m_dAllDoneDelegate();
        }
    }
}
