/*
 * Loads BattleReport.bytes into static state and serves BattleReport rows by Id or by index.
 * Register gives CLRefDataModule an instance before the first scene loads, and Init, the IRefData
 * entry point, runs LoadData. Rows are kept in a dictionary built from the vector, and misses log
 * an error and return a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class BattleReportTable : IRefData
    {
 

        private static string dataFile = "BattleReport.bytes";

        static Dictionary<int, BattleReport> _DataDic = new Dictionary<int, BattleReport>();

        static BattleReportRefData _m_RefData;

        static BattleReport _m_FakeData;

        static bool isLoaded = false;

        public static bool IsLoaded
        {
            get
            {
                return isLoaded;
            }
        }

        public static bool ContainsKey(int _key)
        {
            // Before a load the default struct's buffer is null, so no key is reported.
            if (_m_RefData.ByteBuffer == null)
                return false;

            return _DataDic.ContainsKey(_key);
        }

        public static BattleReport BattleReportsByKey(int _key)
        {
            // The dictionary, not BattleReport's binary search, answers this. On a miss the result
            // is row 0 or an empty row whatever the key, so test ContainsKey when that matters.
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
                    _count = _m_RefData.BattleReportsLength;

                return _count;
            }
        }

        public static BattleReport BattleReports(int _index)
        {
            // Indices at or past the row count drop through to the logged fallback.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BattleReportsLength)
            {
                var _data = _m_RefData.BattleReports(_index);
                if (_data != null)
                    return _data.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);

            return FakeData();
        }

        /// <summary>
        /// Caches row 0 on first call. A non-null ByteBuffer on the cached struct means it is
        /// already set.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static BattleReport FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            // Count is 0 both when no buffer is loaded and when the vector is empty, so one test
            // covers both. The empty row is not stored in _m_FakeData, so this check repeats on
            // later calls.
            if (Count == 0)
                return CLRefDataModule.EmptyRow<BattleReport>();
            var _data = _m_RefData.BattleReports(0);
            _m_FakeData = _data.Value;
            return _data.Value;
        }
        static BattleReportTable _m_instace;

        public BattleReportTable()
        {
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BattleReportTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        static void LoadData()
        {
            byte[] _buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // If the module returns no bytes, isLoaded stays false and the dictionary stays empty.
            if (_buffer != null)
            {
                var _bb = new ByteBuffer(_buffer);
                _m_RefData = BattleReportRefData.GetRootAsBattleReportRefData(_bb);
                for (int i = 0,_count = Count; i < _count ; ++i)
                {
                    var _data = BattleReports(i);
                    // The first row with an Id wins, and later ones are logged rather than raised
                    // as errors. A second Init does not clear the dictionary, so all Ids then log
                    // as duplicates and the first load's rows remain.
                    if (_DataDic.ContainsKey(_data.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", _data.Id);
                    }
                    else
                    {
                        _DataDic.Add(_data.Id, _data);
                    }
                }
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }

    }
}
