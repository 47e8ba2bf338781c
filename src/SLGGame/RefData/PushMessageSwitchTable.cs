/*
 * Wraps the PushMessageSwitch FlatBuffers table as a static lookup. Register runs before the first
 * scene loads and hands an instance to CLRefDataModule, whose Init call runs LoadData. LoadData
 * roots the byte buffer in _m_RefData and copies every row into _DataDic keyed by Id. Key and
 * index lookups read that shared static state. On a miss they log an error and return the fallback
 * row instead of throwing.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class PushMessageSwitchTable : IRefData
    {
        /// <summary>
        /// Stays a default struct until LoadData succeeds. Its null ByteBuffer is the not-loaded
        /// test that each accessor makes first.
        /// </summary>
        static PushMessageSwitchRefData _m_RefData;
        static PushMessageSwitch _m_FakeData;
        static bool isLoaded;
        static PushMessageSwitchTable _m_instace;
        /// <summary>
        /// The instance carries no data of its own; all table state lives in the static fields.
        /// </summary>
        public PushMessageSwitchTable() { }

        public static bool IsLoaded
        {
            get { return isLoaded; }
        }

        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null) return false;
            return _DataDic.ContainsKey(_key);
        }

        public static PushMessageSwitch PushMessageSwitchsByKey(int _key)
        {
            // An unknown key or an unloaded table still gives the caller a row, either entry 0 or
            // an empty one, so a miss shows only in the error log.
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
                    _count = _m_RefData.PushMessageSwitchsLength;
                return _count;
            }
        }
        public static PushMessageSwitch PushMessageSwitchs(int _index)
        {
            // The index is only checked against the upper bound here; with 3 rows, index 3 falls
            // through to the error and the fallback.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.PushMessageSwitchsLength)
            {
                var pushMessageSwitchRefData = _m_RefData.PushMessageSwitchs(_index);
                if (pushMessageSwitchRefData != null)
                    return pushMessageSwitchRefData.Value;
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// The fallback is entry 0, cached on first use. Without a loaded entry it is an empty row
        /// whose fields read as 0.
        /// </summary>
        private static PushMessageSwitch FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            if (_m_RefData.ByteBuffer == null || _m_RefData.PushMessageSwitchsLength == 0)
                return CLRefDataModule.EmptyRow<PushMessageSwitch>();
            var pushMessageSwitchRefData = _m_RefData.PushMessageSwitchs(0);
            _m_FakeData = pushMessageSwitchRefData.Value;
            return pushMessageSwitchRefData.Value;
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new PushMessageSwitchTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // If this returns null, isLoaded stays false and every lookup stays on its fallback
            // path.
            var data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (data != null)
            {
                var bb = new ByteBuffer(data);
                _m_RefData = PushMessageSwitchRefData.GetRootAsPushMessageSwitchRefData(bb);
                var _count = Count;
                for (int i = 0; i < _count; i++)
                {
                    var t = PushMessageSwitchs(i);
                    // The first row with a given Id wins, and a later duplicate is logged and
                    // skipped; if rows 2 and 5 both have Id 7, the dictionary keeps row 2.
                    if (_DataDic.ContainsKey(t.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", t.Id);
                        continue;
                    }
                    _DataDic.Add(t.Id, t);
                }
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }

        private static string dataFile = "PushMessageSwitch.bytes";
        private static Dictionary<int, PushMessageSwitch> _DataDic = new Dictionary<int, PushMessageSwitch>();
    }
}
