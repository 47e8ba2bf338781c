/*
 * Loads the tutorial chapter task table from TutorialChapterTask.bytes and exposes its rows
 * through static lookups by Id or by index. A Unity hook registers an instance with
 * CLRefDataModule before the first scene. Init then parses the FlatBuffers root and builds an Id
 * dictionary from it. Lookups guard on the root's ByteBuffer, so calls made before Init succeeds
 * miss. Misses are logged as errors and answered with a fallback row, which is the first row once
 * data exists.
 */
namespace SLGGame.RefData
{
    using System.Collections.Generic;
    using UnityEngine;
    using Google.FlatBuffers;
    using SLGGame;

    public class TutorialChapterTaskTable : IRefData
    {
        /// <summary>
        /// Default struct until loading. A null ByteBuffer here is the "not loaded" signal that
        /// every accessor checks.
        /// </summary>
        static TutorialChapterTaskRefData _m_RefData;
        static TutorialChapterTask _m_FakeData;
        private static string dataFile = "TutorialChapterTask.bytes";

        private static bool isLoaded = false;
        public static bool IsLoaded
        { 
            get { return isLoaded;} 
        }
        /// <summary>
        /// Static and never cleared. It is built once per LoadData pass, with the first occurrence
        /// of an Id winning.
        /// </summary>
        static Dictionary<int, TutorialChapterTask> _DataDic = new Dictionary<int,TutorialChapterTask>();
        
        
        static TutorialChapterTaskTable _m_instace;
        public TutorialChapterTaskTable()
        {

        }
        
        
        
        public static bool ContainsKey(int _key)
        {
            // Guards against the unloaded state. Without it, the check would still work, since the
            // dictionary is empty, but this keeps all accessors consistent.
            if(_m_RefData.ByteBuffer == null)
            {
                return false;
            }
            return _DataDic.ContainsKey(_key);
        }
        
        public static TutorialChapterTask TutorialChapterTasksByKey(int _key)
        {
            // A known Id returns the stored copy. Anything else logs the key and falls back to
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
                // Reports 0 until a buffer is loaded, which also makes the LoadData loop run zero
                // times on an empty table.
                if(_m_RefData.ByteBuffer != null)
                {
                    count = _m_RefData.TutorialChapterTasksLength;
                }
                return count;
            }
        }
        
        public static TutorialChapterTask TutorialChapterTasks(int _index)
        {
            if(_m_RefData.ByteBuffer != null && _index < _m_RefData.TutorialChapterTasksLength)
            {
                // The generated accessor returns a nullable, and a null entry drops through to the
                // fallback below.
                TutorialChapterTask? tutorialChapterTask = _m_RefData.TutorialChapterTasks(_index);
                if(null != tutorialChapterTask)
                {
                    return tutorialChapterTask.Value;
                }
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }
        /// <summary>
        /// Caches row 0 the first time it is needed and reuses it for every later miss.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static TutorialChapterTask FakeData()
        {
            if(_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }
            // Without a buffer, or with zero rows, an empty row is built on every call and never
            // cached.
            if(_m_RefData.ByteBuffer == null || _m_RefData.TutorialChapterTasksLength == 0)
            {
                return CLRefDataModule.EmptyRow<TutorialChapterTask>();
            }
            TutorialChapterTask ? tutorialChapterTask = _m_RefData.TutorialChapterTasks(0);
            // GetValueOrDefault turns a null row 0 into the default struct. That struct fails the
            // ByteBuffer check, so it is not reused on later calls.
            _m_FakeData = tutorialChapterTask.GetValueOrDefault();
            return _m_FakeData;
            
        }
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TutorialChapterTaskTable();
            // Puts this table on CLRefDataModule's list. The Init call on the instance is what
            // actually loads the data.
            CLRefDataModule.AddRefData(_m_instace);
        }
        
        private static void LoadData()
        {
            byte[] fbBaseBuf = CLRefDataModule.GetFlatBuffersData(dataFile);
            if(fbBaseBuf != null)
            {
                ByteBuffer bb = new ByteBuffer(fbBaseBuf);
                // Parses the root in place over the byte array. Rows are read from this buffer on
                // demand.
                _m_RefData = TutorialChapterTaskRefData.GetRootAsTutorialChapterTaskRefData(bb);
                int dataCount = Count;
                for (int i = 0; i < dataCount; ++i)
                {
                    // Goes through the index accessor, so a null row gets the fallback row and its
                    // Id.
                    TutorialChapterTask tableData = TutorialChapterTasks(i);
                    if (_DataDic.ContainsKey(tableData.Id))
                    {
                        // Duplicates are only logged. The dictionary keeps the row seen first, for
                        // example the row at index 0 when indices 0 and 4 share Id 12.
                        Debug.LogFormat("{0} Key重复!", tableData.Id);
                        continue;
                    }
                    _DataDic.Add(tableData.Id, tableData);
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
