/*
 * Holds the BlockedWords rows of BlockedWords.bytes in static, shared state and serves them by Id
 * or by index. Register, run before the first scene loads, gives CLRefDataModule an instance, and
 * its Init loads the buffer and indexes rows by Id in a dictionary. Until that succeeds, lookups
 * log an error and return a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class BlockedWordsTable : IRefData
    {
 

        private static string dataFile = "BlockedWords.bytes";

        static Dictionary<int, BlockedWords> _DataDic = new Dictionary<int, BlockedWords>();

        static BlockedWordsRefData _m_RefData;

        static BlockedWords _m_FakeData;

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
            // The null buffer of the default struct is the not-loaded signal, so nothing is
            // contained before LoadData succeeds.
            if (_m_RefData.ByteBuffer == null)
                return false;

            return _DataDic.ContainsKey(_key);
        }

        public static BlockedWords BlockedWordssByKey(int _key)
        {
            // Answered from the dictionary. A miss yields row 0 or an empty row whatever the key,
            // so only ContainsKey tells a real hit apart.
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
                    _count = _m_RefData.BlockedWordssLength;

                return _count;
            }
        }

        public static BlockedWords BlockedWordss(int _index)
        {
            // Any index at or beyond the vector length goes to the logged fallback.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BlockedWordssLength)
            {
                var _data = _m_RefData.BlockedWordss(_index);
                if (_data != null)
                    return _data.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);

            return FakeData();
        }

        /// <summary>
        /// Row 0 is read once and kept. Its non-null ByteBuffer shows the cache is filled.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static BlockedWords FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            // Both a missing buffer and an empty vector lead here. The empty row is not kept in
            // _m_FakeData, so this test runs again next time.
            if (_m_RefData.ByteBuffer == null || _m_RefData.BlockedWordssLength == 0)
                return CLRefDataModule.EmptyRow<BlockedWords>();
            var _data = _m_RefData.BlockedWordss(0);
            _m_FakeData = _data.Value;
            return _data.Value;
        }
        static BlockedWordsTable _m_instace;

        public BlockedWordsTable()
        {
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BlockedWordsTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        static void LoadData()
        {
            byte[] _buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null result skips loading and leaves isLoaded false.
            if (_buffer != null)
            {
                var _bb = new ByteBuffer(_buffer);
                _m_RefData = BlockedWordsRefData.GetRootAsBlockedWordsRefData(_bb);
                for (int i = 0,_count = Count; i < _count ; ++i)
                {
                    var _data = BlockedWordss(i);
                    // Duplicates keep the first row and are logged at normal level. Because the
                    // dictionary is not cleared, a repeated Init logs every Id as a duplicate and
                    // keeps the earlier rows.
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
