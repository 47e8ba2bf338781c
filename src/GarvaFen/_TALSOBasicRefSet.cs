using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 参考表数据ScriptableObject
    /// </summary>
    /// <typeparam name="T">参考表数据对象类型</typeparam>
    public class _TALSOBasicRefSet<T> : ScriptableObject where T : _IALBasicRefObj
    {
        /// <summary>
        /// 参考表数据
        /// </summary>
        public List<T> refList = new List<T>();
    }
}
