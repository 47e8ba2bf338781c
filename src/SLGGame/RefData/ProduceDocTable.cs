/*
 * Holds the ProduceDoc rows of one FlatBuffers data file in static state and answers lookups by Id
 * or by index. Register runs before the first scene loads and adds an instance to CLRefDataModule.
 * Init then loads the bytes, parses the root and copies each row into a dictionary keyed by Id.
 * Until loading succeeds, ContainsKey reports false, Count reports 0, and every lookup logs an
 * error and returns the fallback row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
    public class ProduceDocTable : IRefData
    {
        private static string dataFile = "ProduceDoc.bytes";
        /// <summary>
        /// Stays a default struct until LoadData parses the file, so its null ByteBuffer is the
        /// not-loaded test every accessor uses.
        /// </summary>
        private static ProduceDocRefData _m_RefData;
        private static Dictionary<int, ProduceDoc> _DataDic = new Dictionary<int, ProduceDoc>();
        private static ProduceDoc _m_FakeData;
        private static bool isLoaded = false;
        private static ProduceDocTable _m_instace;
        public static bool IsLoaded { get { return isLoaded; } }

        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
                 return false;
            return _DataDic.ContainsKey(_key);
        }

        public static ProduceDoc ProduceDocsByKey(int _key)
        {
            // Lookup goes through the dictionary rather than the buffer, so it does not depend on
            // how rows are ordered in the file.
            if (_m_RefData.ByteBuffer != null)
            {
                if (_DataDic.ContainsKey(_key))
                {
                    return _DataDic[_key];
                }
            }
            // A miss is only logged and the caller still gets a real row back, so use ContainsKey
            // when a missing Id must be told apart from a found one.
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        public static Int32 Count {
            get 
            {
                if (_m_RefData.ByteBuffer == null)
                {
                    return 0;
                }
                return _m_RefData.ProduceDocsLength;
            }
        }

        public static ProduceDoc ProduceDocs(int _index)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                if (_index < _m_RefData.ProduceDocsLength)
                {
                    var _refData = _m_RefData.ProduceDocs(_index);
                    if (_refData!=null)
                    {
                        return _refData.Value;
                    }
                }
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// The first row is read once and cached, and later misses reuse it.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static ProduceDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            if (_m_RefData.ByteBuffer == null)
                return CLRefDataModule.EmptyRow<ProduceDoc>();
            var _refData = _m_RefData.ProduceDocs(0);
            _m_FakeData = _refData.Value;
            return _m_FakeData;
        }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ProduceDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            byte[] bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (bytes != null)
            {
                ByteBuffer bb = new ByteBuffer(bytes);
                _m_RefData = ProduceDocRefData.GetRootAsProduceDocRefData(bb);
                // Count is read once, and because i stays below it, ProduceDocs(i) always takes
                // its in-range path here.
                int c = Count;
                for (int i = 0; i < c; i++)
                {
                    var _data = ProduceDocs(i);
                    //为什么要判断Key重复，因为有可能数据表有重复数据，会导致异常
                    if (_DataDic.ContainsKey(_data.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", _data.Id);
                        continue;
                    }
                    // With duplicates, the first row for an Id wins. The dictionary is never
                    // cleared, so a second Init keeps the earlier entries and logs every Id as
                    // repeated.
                    _DataDic.Add(_data.Id, _data);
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
