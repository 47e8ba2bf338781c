/*
 * Hands out one shared WaitForSeconds per distinct duration. Each is created on first request and
 * kept for the life of the program.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 协程等待对象的缓存: 相同秒数共用一个WaitForSeconds, 避免每次yield都分配
    /// </summary>
    public static class Yielders
    {
        private static readonly Dictionary<float, WaitForSeconds> _g_dicWaitForSeconds = new Dictionary<float, WaitForSeconds>();

        public static WaitForSeconds GetWaitForSeconds(float _seconds)
        {
            WaitForSeconds _wait;
            // Keys must match exactly, so 0.1f and 0.1000001f make two entries.
            if (!_g_dicWaitForSeconds.TryGetValue(_seconds, out _wait))
            {
                _wait = new WaitForSeconds(_seconds);
                _g_dicWaitForSeconds.Add(_seconds, _wait);
            }
            return _wait;
        }
    }
}
