/*
 * Holds reference rows keyed by _refId in a dictionary: initData rebuilds it from a set's refList,
 * and getRefObj reads one row.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 参考表核心类，按_refId保存参考表数据
    /// </summary>
    /// <typeparam name="T">参考表数据对象类型</typeparam>
    public class _TALBasicRefCore<T> where T : _IALBasicRefObj
    {
        private Dictionary<long, T> _m_dRefObjDic;

        public _TALBasicRefCore()
        {
            _m_dRefObjDic = new Dictionary<long, T>();
        }

        /// <summary>
        /// 用参考表数据初始化，替换已有数据
        /// </summary>
        public void initData(_TALSOBasicRefSet<T> _refSet)
        {
            // Cleared first, so nothing from an earlier set survives, even when the new set or its
            // list is null.
            _m_dRefObjDic.Clear();
            if (null == _refSet || null == _refSet.refList)
                return;

            for (int i = 0; i < _refSet.refList.Count; i++)
            {
                T _t_refObj = _refSet.refList[i];
                if (null == _t_refObj)
                    continue;
                // A later entry with the same id replaces the earlier one.
                _m_dRefObjDic[_t_refObj._refId] = _t_refObj;
            }
        }

        /// <summary>
        /// 按id获取参考表数据，没有时返回默认值
        /// </summary>
        public T getRefObj(long _refId)
        {
            T _t_refObj;
            // For a missing id TryGetValue leaves default(T), which is null when T is a class.
            _m_dRefObjDic.TryGetValue(_refId, out _t_refObj);
            return _t_refObj;
        }
    }
}
