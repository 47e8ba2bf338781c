/*
 * Parses the function-open document rows from a FlatBuffers file once, then answers lookups by row
 * index or by Id. Register runs before the first scene loads and adds an instance to
 * CLRefDataModule. Init on that instance calls LoadData, which builds the Id dictionary that
 * FunctionOpenDocsByKey and ContainsKey read. Every miss is logged and answered with the fallback
 * row from FakeData.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame.RefData
{
    public class FunctionOpenDocTable : IRefData
    {
        private static string dataFile = "FunctionOpenDoc.bytes";

        private static FunctionOpenDocRefData _m_RefData;

        private static FunctionOpenDoc _m_FakeData;

        private static bool isLoaded = false;
        public static bool IsLoaded
        {
            get { return isLoaded; }
        }

        /// <summary>
        /// Filled only by LoadData. An Id repeated in the file keeps its first row.
        /// </summary>
        private static Dictionary<int, FunctionOpenDoc> _DataDic = new Dictionary<int, FunctionOpenDoc>();
        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
                return false;
            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
        /// Tests the buffer and the dictionary together, so before a load any key, even one the
        /// file holds, logs an error and yields the fallback.
        /// </summary>
        public static FunctionOpenDoc FunctionOpenDocsByKey(int _key)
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
                int _outcount = 0;
                if (_m_RefData.ByteBuffer != null)
                    _outcount = _m_RefData.FunctionOpenDocsLength;
                return _outcount;
            }
        }

        public static FunctionOpenDoc FunctionOpenDocs(int _index)
        {
            // For a length of 3, index 3 fails the bound check, logs an error and returns the
            // fallback row. A null row at a valid index does the same.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.FunctionOpenDocsLength)
            {
                FunctionOpenDoc? temPro = _m_RefData.FunctionOpenDocs(_index);
                if (temPro != null)
                    return temPro.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }
        /// <summary>
        /// Returns record 0 as the fallback and caches it. A null ByteBuffer on the cached struct
        /// means it has not been set yet.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static FunctionOpenDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            // The empty row is not cached, so a later successful load can still pick up record 0.
            if (_m_RefData.ByteBuffer == null || _m_RefData.FunctionOpenDocsLength == 0)
                return CLRefDataModule.EmptyRow<FunctionOpenDoc>();
            var tempData = _m_RefData.FunctionOpenDocs(0);
            _m_FakeData = tempData.Value;
            return tempData.Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register() {
            _m_instace = new FunctionOpenDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        static void LoadData()
        {
            var temData = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null result leaves the root buffer unset. Count then stays 0, lookups fall back,
            // and IsLoaded stays false.
            if (temData != null)
            {
                var bytesbuf = new Google.FlatBuffers.ByteBuffer(temData);
                _m_RefData = FunctionOpenDocRefData.GetRootAsFunctionOpenDocRefData(bytesbuf);
                // Count is read after the root is assigned, so it reflects the new buffer's
                // length.
                int _count = Count;
                for (int idx = 0; idx < _count; ++idx)
                {
                    FunctionOpenDoc _data = FunctionOpenDocs(idx);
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
        /// <summary>
        /// Holds the instance created in Register. Init is its only instance member and just runs
        /// LoadData.
        /// </summary>
        private static FunctionOpenDocTable _m_instace;
        public void Init()
        {
            LoadData();
        }
    }
}
