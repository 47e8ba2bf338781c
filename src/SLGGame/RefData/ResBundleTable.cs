/*
 * Gives static, read-only access to the ResBundle rows stored as FlatBuffers data. Before the
 * first scene, Register hands an instance to CLRefDataModule, whose Init call runs LoadData.
 * LoadData wraps the file's bytes, roots them in _m_RefData and fills _DataDic by Id. Every lookup
 * depends on that load having run; until it has, lookups log errors and return the fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class ResBundleTable : IRefData
    {
        static ResBundleRefData _m_RefData;
        static ResBundle _m_FakeData;
        static bool isLoaded;
        static ResBundleTable _m_instace;
        public ResBundleTable() { }

        public static bool IsLoaded
        {
            get { return isLoaded; }
        }

        public static bool ContainsKey(int _key)
        {
            // A table that never loaded answers false without consulting the dictionary.
            if (_m_RefData.ByteBuffer == null) return false;
            return _DataDic.ContainsKey(_key);
        }

        public static ResBundle ResBundlesByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
                return _DataDic[_key];
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        public static int Count
        {
            get
            {
                var _count = 0;
                if (_m_RefData.ByteBuffer != null)
                    _count = _m_RefData.ResBundlesLength;
                return _count;
            }
        }
        public static ResBundle ResBundles(int _index)
        {
            // The index must be below ResBundlesLength; with 10 rows, index 10 logs an error and
            // returns the fallback.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ResBundlesLength)
            {
                var resBundleRefData = _m_RefData.ResBundles(_index);
                // A null entry also drops through to the logged fallback.
                if (resBundleRefData != null)
                    return resBundleRefData.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// Entry 0, cached, serves as the fallback. Without a loaded entry it is an empty row whose
        /// fields read as 0.
        /// </summary>
        private static ResBundle FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            if (_m_RefData.ByteBuffer == null || _m_RefData.ResBundlesLength == 0)
                return CLRefDataModule.EmptyRow<ResBundle>();
            var resBundleRefData = _m_RefData.ResBundles(0);
            _m_FakeData = resBundleRefData.Value;
            return resBundleRefData.Value;
        }
        /// <summary>
        /// BeforeSceneLoad makes registration happen before any scene loads, with no scene object
        /// involved.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ResBundleTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (data != null)
            {
                var bb = new ByteBuffer(data);
                _m_RefData = ResBundleRefData.GetRootAsResBundleRefData(bb);
                // Count is read after _m_RefData is set, so it reflects the new buffer rather than
                // 0.
                var _count = Count;
                for (int i = 0; i < _count; i++)
                {
                    var t = ResBundles(i);
                    // The first occurrence of an Id wins; a repeat is logged at normal level and
                    // skipped.
                    if (_DataDic.ContainsKey(t.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", t.Id);
                        continue;
                    }
                    _DataDic.Add(t.Id, t);
                }
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }

        private static string dataFile = "ResBundle.bytes";
        /// <summary>
        /// LoadData fills this and nothing here clears it, so a second load keeps the first values
        /// and logs every Id as a repeat.
        /// </summary>
        private static Dictionary<int, ResBundle> _DataDic = new Dictionary<int, ResBundle>();
    }
}
