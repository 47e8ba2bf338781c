/*
 * Loads Item.bytes through CLRefDataModule into static state and answers item lookups by Id or by
 * row index. Register runs before the first scene loads and gives CLRefDataModule an instance.
 * Init calls LoadData, which parses the root through ItemRefData and copies every row into
 * _DataDic keyed by Id. Lookups that miss, or that run before a successful load, log an error and
 * return FakeData's row instead of throwing.
 */
namespace SLGGame.RefData
{
    using System.Collections.Generic;
    using Google.FlatBuffers;
    using UnityEngine;

    public class ItemTable : IRefData
    {
        // 预编译数据
        private static string dataFile = "Item.bytes";

        // 数据引用
        private static ItemRefData _m_RefData;
        /// <summary>
        /// Cached fallback row; it stays empty until FakeData first runs with data loaded.
        /// </summary>
        private static Item _m_FakeData;
        private static Dictionary<int, Item> _DataDic = new Dictionary<int, Item>();
        private static bool isLoaded = false;

        public static bool IsLoaded { get { return isLoaded; } }

        public static bool ContainsKey(int _key)
        {
            // Before a load the ItemRefData struct is default and its buffer is null.
            if (_m_RefData.ByteBuffer == null)
            {
                return false;
            }

            return _DataDic.ContainsKey(_key);
        }

        public static Item ItemsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                // The dictionary answers in constant time and works even when the vector was not
                // written sorted by Id.
                if (_DataDic.ContainsKey(_key))
                {
                    return _DataDic[_key];
                }
            }

            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        public static int Count { get { return _m_RefData.ByteBuffer == null ? 0 : _m_RefData.ItemsLength; } }

        public static Item Items(int _index)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                // Any index at or past ItemsLength goes to the fallback.
                if (_index < _m_RefData.ItemsLength)
                {
                    Item? data = _m_RefData.Items(_index);
                    if (data != null)
                    {
                        return (Item)data;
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
        private static Item FakeData()
        {
            if (_m_FakeData.ByteBuffer == null)
            {
                if (_m_RefData.ByteBuffer == null)
                {
                    // Nothing is cached here, so a call after a later load still picks up row 0.
                    return CLRefDataModule.EmptyRow<Item>();
                }

                Item? data = _m_RefData.Items(0);
                _m_FakeData = (Item)data;
                return (Item)data;
            }

            return _m_FakeData;
        }

        private static ItemTable _m_instace;
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ItemTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            byte[] bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (bytes != null)
            {
                ByteBuffer buf = new ByteBuffer(bytes);
                _m_RefData = ItemRefData.GetRootAsItemRefData(buf);
                int count = ItemTable.Count;
                // Every row is visited through Items, so Count and the index check use the buffer
                // assigned just above.
                for (int i = 0; i < count; i++)
                {
                    Item temp = ItemTable.Items(i);
                    // A repeated Id keeps the first row and only logs the later one.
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
