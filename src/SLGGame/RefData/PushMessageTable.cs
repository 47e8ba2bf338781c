/*
 * Keeps the PushMessage rows from a FlatBuffers file in static state and looks them up by Id or by
 * index. Unity invokes Register after assemblies load, which registers an instance with
 * CLRefDataModule; Init then runs LoadData. LoadData reads the bytes, takes the root table and
 * indexes every row by Id, logging and skipping repeats before setting IsLoaded. Lookups log an
 * error on a miss and return a fallback row: row 0 once cached, otherwise
 * CLRefDataModule.EmptyRow.
 */
using System.Collections.Generic;

namespace SLGGame.RefData
{
    public class PushMessageTable : IRefData
    {
        /// <summary>
        /// Its ByteBuffer stays null until a file is parsed, and the accessors treat that as "not
        /// loaded".
        /// </summary>
        private static PushMessageRefData _m_RefData;
        /// <summary>
        /// Fallback row, empty until the first miss after loading.
        /// </summary>
        private static PushMessage        _m_FakeData;

        /// <summary>
        /// False until a file is read and indexed.
        /// </summary>
        private static bool isLoaded = false;
        public static bool IsLoaded { get { return isLoaded; } }

        private static PushMessageTable _m_instace;

        /// <summary>
        /// Name handed to CLRefDataModule.GetFlatBuffersData.
        /// </summary>
        static string dataFile = "PushMessage.bytes";

        public PushMessageTable()
        {
        }

        /// <summary>
        /// Holds the first row seen for each Id; later rows with the same Id are left out.
        /// </summary>
        private static Dictionary<int, PushMessage> _DataDic = new Dictionary<int, PushMessage>();

        /// <summary>
        /// 是否存在指定key的数据
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static bool ContainsKey(int _key)
        {
            // Gives false before loading, whatever the key.
            if (_m_RefData.ByteBuffer == null) return false;
            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
		/// 根据指定key获取数据
		/// </summary>
		/// <param name="_key"></param>
		public static PushMessage PushMessagesByKey(int _key)
        {
            // A missing Id does not throw; it logs and returns the fallback, so check ContainsKey
            // first if the real row matters.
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
                // Counts rows in the buffer, including any with repeated Ids, so it can exceed the
                // number of keys.
                if (_m_RefData.ByteBuffer != null) nRet = _m_RefData.PushMessagesLength;
                return nRet;
            }
        }

        /// <summary>
        /// 根据下标获取数据
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        public static PushMessage PushMessages(int _index)
        {
            // Rejects negatives and indexes at or past the length; with 2 rows, index 2 falls
            // back.
            if (_m_RefData.ByteBuffer != null && _index >= 0 && _index < _m_RefData.PushMessagesLength)
            {
                var item = _m_RefData.PushMessages(_index);
                if (item != null) return item.Value;
            }

            UnityEngine.Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        static PushMessage FakeData()
        {
            if (_m_FakeData.ByteBuffer == null)
            {
                // Nothing loaded or no rows: return an empty row and leave the cache unset.
                if (_m_RefData.ByteBuffer == null || _m_RefData.PushMessagesLength == 0)
                    return CLRefDataModule.EmptyRow<PushMessage>();
                // Row 0 becomes the fallback for every later miss.
                var item = _m_RefData.PushMessages(0);
                _m_FakeData = item.Value;
                return item.Value;
            }
            else
            {
                return _m_FakeData;
            }
        }

        /// <summary>
        /// Runs once per startup, after assemblies load.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        public static void Register()
        {
            _m_instace = new PushMessageTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        static void LoadData()
        {
            byte[] bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Null bytes leave every accessor answering as unloaded.
            if (bytes != null)
            {
                Google.FlatBuffers.ByteBuffer _buffer = new Google.FlatBuffers.ByteBuffer(bytes);
                _m_RefData = PushMessageRefData.GetRootAsPushMessageRefData(_buffer);

                int _cnt = Count;
                for (int i = 0; i < _cnt; i++)
                {
                    // i stays below Count, so this is a real row.
                    PushMessage _itemData = PushMessages(i);
                    if (_DataDic.ContainsKey(_itemData.Id))
                    {
                        UnityEngine.Debug.LogFormat("{0} Key重复!", _itemData.Id);
                        continue;
                    }

                    _DataDic.Add(_itemData.Id, _itemData);
                }
                // Set even when some rows were skipped as repeats.
                isLoaded = true;
            }
        }

        /// <summary>
        /// Called through IRefData; reads and indexes the file.
        /// </summary>
        public void Init()
        {
            LoadData();
        }
    }
}
