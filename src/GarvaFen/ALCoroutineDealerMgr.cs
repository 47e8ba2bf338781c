/*
 * Starts a dealer's coroutine on the shared main object, or parks the dealer in a waiting list
 * while that object does not exist yet. Parked dealers start only when _startWaitingCoroutine runs
 * after the main object is up, in the order they were added. Until then the waiting list only
 * grows.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 协程处理管理器
    /// 在主对象_AALMonoMain上开启协程处理对象的协程
    /// </summary>
    public class ALCoroutineDealerMgr
    {
        /// <summary>
        /// One shared instance is created eagerly. The protected constructor keeps other classes
        /// from making another.
        /// </summary>
        private static ALCoroutineDealerMgr _g_instance = new ALCoroutineDealerMgr();

        public static ALCoroutineDealerMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALCoroutineDealerMgr();
                }
                return _g_instance;
            }
        }

        //主对象尚未启动时等待开启的处理对象
        private List<_IALCoroutineDealer> _m_lWaitingDealerList;

        protected ALCoroutineDealerMgr()
        {
            _m_lWaitingDealerList = new List<_IALCoroutineDealer>();
        }

        /// <summary>
        /// 添加协程处理对象
        /// </summary>
        public void addCoroutine(_IALCoroutineDealer _dealer)
        {
            // Null dealers are dropped. The same dealer added twice gets two coroutines, since
            // dealCoroutine is called once per add.
            if (null == _dealer)
                return;

            if (null == _AALMonoMain.instance)
            {
                _m_lWaitingDealerList.Add(_dealer);
                return;
            }

            _AALMonoMain.instance.StartCoroutine(_dealer.dealCoroutine());
        }

        /// <summary>
        /// 主对象启动后开启等待中的协程
        /// </summary>
        public void _startWaitingCoroutine()
        {
            // While the main object is still missing this returns, so the parked dealers stay for
            // a later call.
            if (_m_lWaitingDealerList.Count <= 0 || null == _AALMonoMain.instance)
                return;

            // The list is swapped out before any coroutine starts, so the field never holds
            // dealers that were already started.
            List<_IALCoroutineDealer> _t_list = _m_lWaitingDealerList;
            _m_lWaitingDealerList = new List<_IALCoroutineDealer>();
            for (int i = 0; i < _t_list.Count; i++)
            {
                _AALMonoMain.instance.StartCoroutine(_t_list[i].dealCoroutine());
            }
        }
    }
}
