/*
 * Loads InitialBuildingDoc.bytes through CLRefDataModule into static state and serves rows by
 * index or by Id. Register runs before the first scene loads and hands an instance to
 * CLRefDataModule. Init calls LoadData, which parses the root, walks every row once and fills
 * _DataDic, so key lookups skip the buffer's binary search. Until a load succeeds, _m_RefData has
 * no buffer, Count is 0 and ContainsKey is false, and both getters log an error and return the
 * fallback row.
 */
namespace SLGGame.RefData
{
    using System.Collections.Generic;
    using Google.FlatBuffers;
    using UnityEngine;

    public class InitialBuildingDocTable : IRefData
    {
        // 预编译数据
        private static string dataFile = "InitialBuildingDoc.bytes";

        // 数据引用
        private static InitialBuildingDocRefData _m_RefData;
        private static InitialBuildingDoc _m_FakeData;
        /// <summary>
        /// Maps each Id to its row and holds the first row seen for that Id.
        /// </summary>
        private static Dictionary<int, InitialBuildingDoc> _DataDic = new Dictionary<int, InitialBuildingDoc>();
        private static bool isLoaded = false;

        public static bool IsLoaded { get { return isLoaded; } }

        public static bool ContainsKey(int _key)
        {
            // _m_RefData stays a default struct with a null buffer until LoadData parses a file.
            if (_m_RefData.ByteBuffer == null)
            {
                return false;
            }

            return _DataDic.ContainsKey(_key);
        }

        public static InitialBuildingDoc InitialBuildingDocsByKey(int _key)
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

        public static int Count { get { return _m_RefData.ByteBuffer == null ? 0 : _m_RefData.InitialBuildingDocsLength; } }

        public static InitialBuildingDoc InitialBuildingDocs(int _index)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                // An index equal to or beyond the row count takes the fallback path.
                if (_index < _m_RefData.InitialBuildingDocsLength)
                {
                    InitialBuildingDoc? data = _m_RefData.InitialBuildingDocs(_index);
                    if (data != null)
                    {
                        return (InitialBuildingDoc)data;
                    }
                }
            }

            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// The fallback is the entry at index 0, cached after the first request.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static InitialBuildingDoc FakeData()
        {
            // Row 0 is read straight from the buffer; while the table has no rows, this test
            // repeats on every call and nothing is cached.
            if (_m_FakeData.ByteBuffer == null && _m_RefData.ByteBuffer != null && _m_RefData.InitialBuildingDocsLength > 0)
            {
                InitialBuildingDoc? data = _m_RefData.InitialBuildingDocs(0);
                if (data != null)
                {
                    _m_FakeData = (InitialBuildingDoc)data;
                }
            }

            return _m_FakeData.ByteBuffer != null ? _m_FakeData : CLRefDataModule.EmptyRow<InitialBuildingDoc>();
        }

        private static InitialBuildingDocTable _m_instace;
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new InitialBuildingDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            byte[] bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null byte array leaves every static field untouched, so isLoaded stays false.
            if (bytes != null)
            {
                ByteBuffer buf = new ByteBuffer(bytes);
                _m_RefData = InitialBuildingDocRefData.GetRootAsInitialBuildingDocRefData(buf);
                // Count is read after _m_RefData is set, so it already reflects the new buffer.
                int count = InitialBuildingDocTable.Count;
                for (int i = 0; i < count; i++)
                {
                    InitialBuildingDoc temp = InitialBuildingDocTable.InitialBuildingDocs(i);
                    // On a repeated Id the first row is kept; the later one is only logged, not
                    // stored.
                    if (_DataDic.ContainsKey(temp.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", temp.Id);
                    }
                    else
                    {
                        _DataDic.Add(temp.Id, temp);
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
