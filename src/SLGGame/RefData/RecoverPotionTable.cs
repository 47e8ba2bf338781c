/*
 * Exposes the RecoverPotion FlatBuffers table through static methods. Register runs before the
 * first scene loads and gives CLRefDataModule an instance whose Init triggers LoadData. LoadData
 * roots the bytes in _m_RefData and indexes each row by Id in _DataDic. Lookups by key or index
 * use that state, and on a miss they log an error and fall back to a substitute row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class RecoverPotionTable : IRefData
    {
        /// <summary>
        /// Stays a default struct, with a null ByteBuffer, until a load succeeds; every accessor
        /// tests that first.
        /// </summary>
        static RecoverPotionRefData _m_RefData;
        static RecoverPotion _m_FakeData;
        static bool isLoaded;
        static RecoverPotionTable _m_instace;
        public RecoverPotionTable() { }

        public static bool IsLoaded
        {
            get { return isLoaded; }
        }

        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null) return false;
            return _DataDic.ContainsKey(_key);
        }

        public static RecoverPotion RecoverPotionsByKey(int _key)
        {
            // A miss returns a real row instead of failing, so callers cannot tell a fallback from
            // a hit except through the log.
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
                    _count = _m_RefData.RecoverPotionsLength;
                return _count;
            }
        }
        public static RecoverPotion RecoverPotions(int _index)
        {
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.RecoverPotionsLength)
            {
                var recoverPotionRefData = _m_RefData.RecoverPotions(_index);
                if (recoverPotionRefData != null)
                    return recoverPotionRefData.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// Returns entry 0, which is cached in _m_FakeData after the first call. Count is 0 both
        /// for an unloaded table and for an empty one, and in either case an empty row comes back.
        /// </summary>
        private static RecoverPotion FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            if (Count == 0)
                return CLRefDataModule.EmptyRow<RecoverPotion>();
            var recoverPotionRefData = _m_RefData.RecoverPotions(0);
            _m_FakeData = recoverPotionRefData.Value;
            return recoverPotionRefData.Value;
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new RecoverPotionTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (data != null)
            {
                var bb = new ByteBuffer(data);
                _m_RefData = RecoverPotionRefData.GetRootAsRecoverPotionRefData(bb);
                var _count = Count;
                for (int i = 0; i < _count; i++)
                {
                    var t = RecoverPotions(i);
                    // Duplicate Ids keep the first row read, and later ones are logged and
                    // dropped, so the dictionary can hold fewer entries than Count.
                    if (_DataDic.ContainsKey(t.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", t.Id);
                        continue;
                    }
                    _DataDic.Add(t.Id, t);
                }
                // Set only once the buffer exists; it stays false when GetFlatBuffersData returns
                // null.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }

        private static string dataFile = "RecoverPotion.bytes";
        private static Dictionary<int, RecoverPotion> _DataDic = new Dictionary<int, RecoverPotion>();
    }
}
