using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 通用工具函数
    /// </summary>
    public static class ALCommon
    {
        /// <summary>
        /// 合并两个int为一个long，高32位为_high，低32位为_low
        /// </summary>
        public static long mergeInt(int _high, int _low)
        {
            // The low half is taken unsigned, so a negative _low does not spill into the high
            // half.
            return ((long)_high << 32) | (uint)_low;
        }

        /// <summary>
        /// 释放场景中的对象
        /// </summary>
        public static void releaseGameObj(GameObject _go)
        {
            if (null == _go)
                return;

            UnityEngine.Object.Destroy(_go);
        }

        /// <summary>
        /// 释放组件所在的对象
        /// </summary>
        public static void releaseGameObj(Component _comp)
        {
            if (null == _comp)
                return;

            releaseGameObj(_comp.gameObject);
        }

        /// <summary>
        /// 按名称查找场景中的对象
        /// </summary>
        public static GameObject GetObjectByName(string _name)
        {
            return GameObject.Find(_name);
        }

        /// <summary>
        /// 枚举值的数量
        /// </summary>
        public static int getEnumCount(Type _enumType)
        {
            return Enum.GetValues(_enumType).Length;
        }
    }
}
