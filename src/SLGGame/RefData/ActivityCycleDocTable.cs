/*
 * Reads the ActivityCycleDoc rows from one FlatBuffers file into static state and serves them by
 * Id or by position. Unity calls Register before the first scene loads, and it hands an instance
 * to CLRefDataModule. Init then parses the bytes and indexes each row by Id. A failed lookup logs
 * an error and returns a fallback row instead of throwing, so callers should check ContainsKey
 * first when a missing row matters.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SLGGame.RefData
{
    public class ActivityCycleDocTable : IRefData
    {
        static string dataFile = "ActivityCycleDoc.bytes";
        /// <summary>
        /// Its ByteBuffer is null until LoadData parses the file, and every accessor treats a null
        /// ByteBuffer as "not loaded".
        /// </summary>
        static ActivityCycleDocRefData _m_RefData;
        static ActivityCycleDoc _m_FakeData;
        static Dictionary<int, ActivityCycleDoc> _DataDic = new Dictionary<int, ActivityCycleDoc>();
        static bool isLoaded = false;
        static ActivityCycleDocTable _m_instace;

        public static bool IsLoaded
        {
            get
            {
                return isLoaded;
            }
        }

        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
            {
                return false;
            }

            return _DataDic.ContainsKey(_key);
        }

        public static ActivityCycleDoc ActivityCycleDocsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                if (_DataDic.ContainsKey(_key))
                {
                    return _DataDic[_key];
                }
            }

            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        public static int Count
        {
            get
            {
                int _count = 0;

                if (_m_RefData.ByteBuffer != null)
                {
                    _count = _m_RefData.ActivityCycleDocsLength;
                }

                return _count;
            }
        }

        public static ActivityCycleDoc ActivityCycleDocs(int _index)
        {
            // An index at or past ActivityCycleDocsLength falls through to the logged fallback
            // row.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivityCycleDocsLength)
            {
                ActivityCycleDoc ? _struct = _m_RefData.ActivityCycleDocs(_index);
                if (_struct.HasValue)
                { 
                return _struct.Value;
                }
            }

            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        static ActivityCycleDoc FakeData()
        {
            // ActivityCycleDoc is a value type, so a non-null ByteBuffer is the only sign that a
            // fallback has already been cached.
            if (_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }

            // With no data or zero rows there is no first row to reuse, so the module's empty row
            // is returned uncached and a later call tries again.
            if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityCycleDocsLength == 0)
                return CLRefDataModule.EmptyRow<ActivityCycleDoc>();
            ActivityCycleDoc ? _struct = _m_RefData.ActivityCycleDocs(0);
            // From now on, row 0 is the answer to every failed lookup.
            _m_FakeData = _struct.Value;
            return _struct.Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActivityCycleDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);

            if (_data != null)
            {
                Google.FlatBuffers.ByteBuffer _unpack = new Google.FlatBuffers.ByteBuffer(_data);
                _m_RefData = ActivityCycleDocRefData.GetRootAsActivityCycleDocRefData(_unpack);

                int _count = Count;
                for (int i = 0; i < _count; i++)
                {
                    ActivityCycleDoc _doc = ActivityCycleDocs(i);
                    // The first row with a given Id wins. For rows with Ids 5, 7 and 5, the
                    // dictionary holds the first 5 and the 7, and the third row is only logged.
                    if (_DataDic.ContainsKey(_doc.Id))
                    {
                        UnityEngine.Debug.LogFormat("{0} Key重复!", _doc.Id);
                        continue;
                    }

                    _DataDic.Add(_doc.Id, _doc);
                }

                // This stays false when GetFlatBuffersData returns null, which leaves every lookup
                // on the fallback path.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
