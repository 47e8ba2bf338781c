/*
 * Recycles byte arrays through one shared cache that keeps a separate pool for each exact array
 * length. Get and Push take the same lock, fetch or create the pool for that length, and add to
 * running totals of bytes and calls.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    public sealed class ByteArrayCache
    {
        private ByteArrayCache()
        {
            o = new object();
            _m_Cache = new Dictionary<int, ByteArrayPool>();
        }
        /// <summary>
        /// Runs only under the lock in Get and Push. The first request for a length creates and
        /// registers its pool.
        /// </summary>
        private ByteArrayPool GetByteArrayPool(int _length)
        {
            ByteArrayPool pool = null;
            if (!_m_Cache.TryGetValue(_length, out pool))
            {
                pool = new ByteArrayPool(_length);
                _m_Cache.Add(_length, pool);
            }
            return pool;
        }
        public byte[] Get(int _length)
        {
            lock(o)
            {
                // Zero or negative lengths return null and leave the counters unchanged.
                if(_length <= 0)
                {
                    return null;
                }
                byte[] pBA = GetByteArrayPool(_length).Get();
                // Two Get(256) calls give an allocate length of 512 and a count of 2.
                _m_allocateLength += _length;
                _m_allocateCount++;
                return pBA;
            }
        }
        public void Push(byte[] _ba)
        {
            lock(o)
            {
                // Null and empty arrays are ignored, because Get never hands them out.
                if (_ba == null)
                    return;
                if (_ba.Length == 0)
                    return;
                var pool = GetByteArrayPool(_ba.Length);
                if(pool != null)
                {
                    pool.Push(_ba);
                    _m_deallocateLength += _ba.Length;
                    _m_deallocateCount++;
                }
            }
        }
        public void Reset()
        {
            // Clearing the pools and dropping the singleton makes the next Instance access build a
            // fresh cache with zeroed counters.
            _m_Cache.Clear();
            __instance = null;
        }

        private readonly Dictionary<int, ByteArrayPool> _m_Cache;
        private object o;
        private int _m_allocateLength = 0;
        private int _m_deallocateLength = 0;
        private int _m_allocateCount = 0;
        private int _m_deallocateCount = 0;

        // instance
        public static ByteArrayCache Instance
        {
            get
            {
                if (__instance == null)
                {
                    __instance = new ByteArrayCache();
                }
                return __instance;
            }
        }
        private static ByteArrayCache __instance = null;
    }
}
