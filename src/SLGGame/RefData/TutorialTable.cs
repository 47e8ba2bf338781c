/*
 * Loads the tutorial table from Tutorial.bytes and offers static lookups by Id, by index and by
 * count. Register is run by Unity before the first scene and adds an instance to CLRefDataModule.
 * Init parses the FlatBuffers root and indexes each row by Id in a shared static dictionary. Until
 * that succeeds, the root's ByteBuffer is null, and every lookup misses and logs an error. A miss
 * returns a fallback row taken from row 0 when the table has rows.
 */
namespace SLGGame.RefData
{
    using System.Collections.Generic;
    using UnityEngine;
    using Google.FlatBuffers;
    using SLGGame;

    public class TutorialTable : IRefData
    {
        /// <summary>
        /// Default until LoadData parses a buffer. Accessors use its ByteBuffer to decide whether
        /// anything is loaded.
        /// </summary>
        static TutorialRefData _m_RefData;
        static Tutorial _m_FakeData;
        private static string dataFile = "Tutorial.bytes";

        private static bool isLoaded = false;
        public static bool IsLoaded
        { 
            get { return isLoaded;} 
        }
        /// <summary>
        /// Maps Id to row. Later rows repeating an Id are left out.
        /// </summary>
        static Dictionary<int, Tutorial> _DataDic = new Dictionary<int,Tutorial>();
        
        
        static TutorialTable _m_instace;
        public TutorialTable()
        {

        }
        
        
        
        public static bool ContainsKey(int _key)
        {
            // Returns false for every key until loading succeeds.
            if(_m_RefData.ByteBuffer == null)
            {
                return false;
            }
            return _DataDic.ContainsKey(_key);
        }
        
        public static Tutorial TutorialsByKey(int _key)
        {
            // Requires both a loaded buffer and a known Id. Otherwise it logs the key and returns
            // FakeData.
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
                if(_m_RefData.ByteBuffer != null)
                {
                    count = _m_RefData.TutorialsLength;
                }
                return count;
            }
        }
        
        public static Tutorial Tutorials(int _index)
        {
            // The position is checked against the buffer's row count, so for 4 rows, indices 0 to
            // 3 pass.
            if(_m_RefData.ByteBuffer != null && _index < _m_RefData.TutorialsLength)
            {
                Tutorial? tutorial = _m_RefData.Tutorials(_index);
                if(null != tutorial)
                {
                    return tutorial.Value;
                }
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }
        /// <summary>
        /// Caches row 0 on the first call. Every later miss returns that same row.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static Tutorial FakeData()
        {
            if(_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }
            // Count is 0 both when nothing is loaded and when the table is empty, so one test
            // covers both cases.
            if(Count == 0)
            {
                return CLRefDataModule.EmptyRow<Tutorial>();
            }
            Tutorial ? tutorial = _m_RefData.Tutorials(0);
            // A null row 0 yields an empty row, and nothing is cached, so the next miss tries
            // again.
            if(null == tutorial)
            {
                return CLRefDataModule.EmptyRow<Tutorial>();
            }
            // Caching makes later misses skip the buffer read. The cached row has a non-null
            // ByteBuffer.
            _m_FakeData = (Tutorial)tutorial;
            return (Tutorial)tutorial;
            
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TutorialTable();
            CLRefDataModule.AddRefData(_m_instace);
        }
        
        private static void LoadData()
        {
            // The file name comes from dataFile and is resolved by CLRefDataModule.
            byte[] fbBaseBuf = CLRefDataModule.GetFlatBuffersData(dataFile);
            if(fbBaseBuf != null)
            {
                ByteBuffer bb = new ByteBuffer(fbBaseBuf);
                _m_RefData = TutorialRefData.GetRootAsTutorialRefData(bb);
                // Taken once before the loop, so the bound stays fixed while rows are read.
                int dataCount = Count;
                for (int i = 0; i < dataCount; ++i)
                {
                    Tutorial tableData = Tutorials(i);
                    // For rows with Ids 1, 2, 2, the dictionary holds two entries and one
                    // duplicate is logged.
                    if (_DataDic.ContainsKey(tableData.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", tableData.Id);
                        continue;
                    }
                    _DataDic.Add(tableData.Id, tableData);
                }
                // Left false if the buffer was missing, so IsLoaded reports whether the parse
                // happened.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
       
    }
}
