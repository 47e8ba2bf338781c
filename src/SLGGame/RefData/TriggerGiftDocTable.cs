/*
 * Loads the trigger gift table from TriggerGiftDoc.bytes, a FlatBuffers file, and serves its rows
 * by Id or by position. Register runs before the first scene loads and hands an instance to
 * CLRefDataModule. Init then calls LoadData, which reads the root table and copies each row into a
 * static dictionary keyed by Id. All of the state is static and shared by every caller. On a miss,
 * each lookup logs an error and returns a fallback row instead of throwing.
 */
namespace SLGGame.RefData
{
    using System.Collections.Generic;
    using UnityEngine;
    using Google.FlatBuffers;
    using SLGGame;

    public class TriggerGiftDocTable : IRefData
    {
        /// <summary>
        /// Root of the loaded buffer. Its ByteBuffer stays null until LoadData succeeds, and each
        /// accessor tests that to tell loaded from unloaded.
        /// </summary>
        static TriggerGiftDocRefData _m_RefData;
        static TriggerGiftDoc _m_FakeData;
        private static string dataFile = "TriggerGiftDoc.bytes";

        private static bool isLoaded = false;
        public static bool IsLoaded
        { 
            get { return isLoaded;} 
        }
        /// <summary>
        /// Id-to-row index filled by LoadData. When two rows share an Id, the earlier row is kept.
        /// </summary>
        static Dictionary<int, TriggerGiftDoc> _DataDic = new Dictionary<int,TriggerGiftDoc>();
        
        
        static TriggerGiftDocTable _m_instace;
        public TriggerGiftDocTable()
        {

        }
        
        
        
        public static bool ContainsKey(int _key)
        {
            // Before loading, the root is a default struct, so any key reports false.
            if(_m_RefData.ByteBuffer == null)
            {
                return false;
            }
            return _DataDic.ContainsKey(_key);
        }
        
        public static TriggerGiftDoc TriggerGiftDocsByKey(int _key)
        {
            // This misses for an unknown key and also for every key before loading. In both cases
            // the caller gets the FakeData row.
            if(_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
            {
                return _DataDic[_key];
            }
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }
        public static int Count
        {
            get
            {
                int count = 0;
                // Counts the rows in the buffer, duplicates included, so it can exceed the number
                // of dictionary entries.
                if(_m_RefData.ByteBuffer != null)
                {
                    count = _m_RefData.TriggerGiftDocsLength;
                }
                return count;
            }
        }
        
        public static TriggerGiftDoc TriggerGiftDocs(int _index)
        {
            // Reads the buffer directly rather than the dictionary, so positions follow the file's
            // row order.
            if(_m_RefData.ByteBuffer != null && _index < _m_RefData.TriggerGiftDocsLength)
            {
                TriggerGiftDoc? triggerGiftDoc = _m_RefData.TriggerGiftDocs(_index);
                if(null != triggerGiftDoc)
                {
                    return triggerGiftDoc.Value;
                }
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }
        /// <summary>
        /// Reads row 0 once and caches it. A null ByteBuffer on the default struct means nothing is
        /// cached yet.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static TriggerGiftDoc FakeData()
        {
            if(_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }
            if(_m_RefData.ByteBuffer == null || _m_RefData.TriggerGiftDocsLength == 0)
            {
                return CLRefDataModule.EmptyRow<TriggerGiftDoc>();
            }
            TriggerGiftDoc ? triggerGiftDoc = _m_RefData.TriggerGiftDocs(0);
            // If row 0 is null, the default struct is returned. It has a null ByteBuffer, so it is
            // not treated as cached, and the next miss reads row 0 again.
            _m_FakeData = triggerGiftDoc.GetValueOrDefault();
            return _m_FakeData;
            
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            // Held in a static field so the registered instance stays referenced.
            _m_instace = new TriggerGiftDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }
        
        private static void LoadData()
        {
            byte[] fbBaseBuf = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer leaves the root, the dictionary and IsLoaded untouched.
            if(fbBaseBuf != null)
            {
                ByteBuffer bb = new ByteBuffer(fbBaseBuf);
                _m_RefData = TriggerGiftDocRefData.GetRootAsTriggerGiftDocRefData(bb);
                int dataCount = Count;
                for (int i = 0; i < dataCount; ++i)
                {
                    TriggerGiftDoc tableData = TriggerGiftDocs(i);
                    // Example: rows with Ids 5, 7, 5 give a Count of 3 but only two entries. The
                    // third row is logged and skipped.
                    if (_DataDic.ContainsKey(tableData.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", tableData.Id);
                        continue;
                    }
                    _DataDic.Add(tableData.Id, tableData);
                }
                // Set only after every row has been indexed.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
       
    }
}
