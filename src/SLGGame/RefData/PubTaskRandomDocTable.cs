/*
 * Loads a FlatBuffers data file into static state and serves its rows by Id or by position.
 * Register runs after assemblies load and hands a new instance to CLRefDataModule, and Init calls
 * LoadData. LoadData parses the root table and copies each row into a dictionary keyed by Id,
 * keeping the first row for any repeated Id. It then sets IsLoaded. Every lookup first checks that
 * the root buffer exists; a miss logs an error and returns a fallback row (row 0, cached after
 * first use, or CLRefDataModule.EmptyRow when there are no rows) rather than null.
 */
using System.Collections.Generic;

namespace SLGGame.RefData
{
    public class PubTaskRandomDocTable : IRefData
    {
        /// <summary>
        /// Default struct with a null ByteBuffer until LoadData succeeds; every accessor uses that
        /// null as its "not loaded" test.
        /// </summary>
        private static PubTaskRandomDocRefData _m_RefData;
        /// <summary>
        /// Fallback row; a null ByteBuffer means it has not been cached yet.
        /// </summary>
        private static PubTaskRandomDoc        _m_FakeData;

        /// <summary>
        /// Stays false if GetFlatBuffersData returned null.
        /// </summary>
        private static bool isLoaded = false;
        public static bool IsLoaded { get { return isLoaded; } }

        private static PubTaskRandomDocTable _m_instace;

        static string dataFile = "PubTaskRandomDoc.bytes";

        public PubTaskRandomDocTable()
        {
        }

        /// <summary>
        /// Static Id-to-row index shared by all callers; filled only by LoadData.
        /// </summary>
        private static Dictionary<int, PubTaskRandomDoc> _DataDic = new Dictionary<int, PubTaskRandomDoc>();

        /// <summary>
        /// 是否存在指定key的数据
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null) return false;
            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
		/// 根据指定key获取数据
		/// </summary>
		/// <param name="_key"></param>
		public static PubTaskRandomDoc PubTaskRandomDocsByKey(int _key)
        {
            // Needs both a loaded buffer and the Id, otherwise the caller silently gets the
            // fallback row, not the requested one.
            if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
            {
                return _DataDic[_key];
            }

            UnityEngine.Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        /// <summary>
        /// 获取数据集合长度
        /// </summary>
        public static int Count
        {
            get
            {
                int nRet = 0;
                // Length of the root vector, not the dictionary size: rows with Ids 3, 5, 3 give
                // Count 3 but only two keys.
                if (_m_RefData.ByteBuffer != null) nRet = _m_RefData.PubTaskRandomDocsLength;
                return nRet;
            }
        }

        /// <summary>
        /// 根据下标获取数据
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        public static PubTaskRandomDoc PubTaskRandomDocs(int _index)
        {
            // With 4 rows, indexes 0 to 3 pass; -1 or 4 log and fall back.
            if (_m_RefData.ByteBuffer != null && _index >= 0 && _index < _m_RefData.PubTaskRandomDocsLength)
            {
                var item = _m_RefData.PubTaskRandomDocs(_index);
                if (item != null) return item.Value;
            }

            UnityEngine.Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        static PubTaskRandomDoc FakeData()
        {
            // An empty row is never cached, so a later successful load can still supply row 0.
            if (_m_FakeData.ByteBuffer == null)
            {
                if (_m_RefData.ByteBuffer == null || _m_RefData.PubTaskRandomDocsLength == 0) return CLRefDataModule.EmptyRow<PubTaskRandomDoc>();
                var item = _m_RefData.PubTaskRandomDocs(0);
                if (item == null) return CLRefDataModule.EmptyRow<PubTaskRandomDoc>();
                _m_FakeData = item.Value;
                return item.Value;
            }
            else
            {
                return _m_FakeData;
            }
        }

        /// <summary>
        /// Unity calls this before any scene loads; it only registers, and data is read later
        /// through Init.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        public static void Register()
        {
            _m_instace = new PubTaskRandomDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        static void LoadData()
        {
            // Null when the file is unavailable, leaving the table unloaded.
            byte[] bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (bytes != null)
            {
                Google.FlatBuffers.ByteBuffer _buffer = new Google.FlatBuffers.ByteBuffer(bytes);
                _m_RefData = PubTaskRandomDocRefData.GetRootAsPubTaskRandomDocRefData(_buffer);

                // Read after _m_RefData is assigned, so the count comes from the new buffer.
                int _cnt = Count;
                for (int i = 0; i < _cnt; i++)
                {
                    // The index is always in range here, so this yields the real row, not the
                    // fallback.
                    PubTaskRandomDoc _itemData = PubTaskRandomDocs(i);
                    if (_DataDic.ContainsKey(_itemData.Id))
                    {
                        // A repeated Id is logged as information, not an error, and the earlier
                        // row is kept.
                        UnityEngine.Debug.LogFormat("{0} Key重复!", _itemData.Id);
                        continue;
                    }

                    _DataDic.Add(_itemData.Id, _itemData);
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
