/*
 * Loads the fight-loading hero rows from a FlatBuffers byte file and serves them by position or by
 * Id. Register runs before the first scene loads and hands an instance to CLRefDataModule; Init on
 * that instance runs LoadData, and until that succeeds every lookup treats the table as empty.
 * Failed lookups log an error and fall back to FakeData rather than throwing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame.RefData
{
    public class FightloadingHeroTable : IRefData
    {
        private static string dataFile = "FightloadingHero.bytes";

        private static FightloadingHeroRefData _m_RefData;

        private static FightloadingHero _m_FakeData;

        private static bool isLoaded = false;
        public static bool IsLoaded
        {
            get { return isLoaded; }
        }

        private static Dictionary<int, FightloadingHero> _DataDic = new Dictionary<int, FightloadingHero>();
        /// <summary>
        /// Checks the root buffer first, so it answers false until LoadData has parsed the file.
        /// </summary>
        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
                return false;
            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
        /// A missing key never throws. The error is logged and the fallback row is returned, so
        /// callers that must tell missing from present should call ContainsKey first.
        /// </summary>
        public static FightloadingHero FightloadingHerosByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
                return _DataDic[_key];
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        /// <summary>
        /// Reads the length straight from the buffer, so rows with duplicate Ids are counted and
        /// this can exceed the dictionary size.
        /// </summary>
        public static int Count
        {
            get
            {
                int _outcount = 0;
                if (_m_RefData.ByteBuffer != null)
                    _outcount = _m_RefData.FightloadingHerosLength;
                return _outcount;
            }
        }

        public static FightloadingHero FightloadingHeros(int _index)
        {
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.FightloadingHerosLength)
            {
                FightloadingHero? temPro = _m_RefData.FightloadingHeros(_index);
                if (temPro != null)
                    return temPro.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }
        /// <summary>
        /// Caches row 0 the first time it is needed. With no loaded rows it returns an empty row
        /// and caches nothing.
        /// </summary>
        private static FightloadingHero FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            if (_m_RefData.ByteBuffer == null || _m_RefData.FightloadingHerosLength == 0)
                return CLRefDataModule.EmptyRow<FightloadingHero>();
            var tempData = _m_RefData.FightloadingHeros(0);
            _m_FakeData = tempData.Value;
            return tempData.Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register() {
            _m_instace = new FightloadingHeroTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        static void LoadData()
        {
            var temData = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (temData != null)
            {
                var bytesbuf = new Google.FlatBuffers.ByteBuffer(temData);
                _m_RefData = FightloadingHeroRefData.GetRootAsFightloadingHeroRefData(bytesbuf);
                int _count = Count;
                for (int idx = 0; idx < _count; ++idx)
                {
                    // Rows are read through FightloadingHeros. For Ids 5, 7, 5 the dictionary
                    // keeps the first 5 and logs the second.
                    FightloadingHero _data = FightloadingHeros(idx);
                    if (_DataDic.ContainsKey(_data.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", _data.Id);
                    }
                    else
                    {
                        _DataDic.Add(_data.Id, _data);
                    }
                }
                // Set only after the dictionary is filled, so true means keyed lookups are ready.
                isLoaded = true;
            }
        }
        private static FightloadingHeroTable _m_instace;
        public void Init()
        {
            LoadData();
        }
    }
}
