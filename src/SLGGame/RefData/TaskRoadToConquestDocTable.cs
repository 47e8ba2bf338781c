/*
 * Loads TaskRoadToConquestDoc.bytes into a static FlatBuffers view and a dictionary keyed by Id,
 * and serves rows by key or by index. Register runs before the first scene loads and passes a new
 * instance to CLRefDataModule.AddRefData. The IRefData Init call then runs LoadData, and that call
 * must happen before any lookup can return a real row. All state is static and shared by every
 * caller. A failed lookup logs an error and returns a fallback row instead of failing, so callers
 * use ContainsKey to tell a miss apart from a hit.
 */
namespace SLGGame.RefData
{
    using System.Collections.Generic;
    using UnityEngine;
    using Google.FlatBuffers;
    public class TaskRoadToConquestDocTable : IRefData
    {
        private static string dataFile = "TaskRoadToConquestDoc.bytes";
        /// <summary>
        /// Only LoadData fills this dictionary, which is added to and never cleared. Each stored
        /// value still reads its fields from the loaded ByteBuffer.
        /// </summary>
        static Dictionary<int, TaskRoadToConquestDoc> _DataDic = new Dictionary<int, TaskRoadToConquestDoc>();
    
        /// <summary>
        /// This stays a default struct, with a null ByteBuffer, until LoadData succeeds. Every
        /// accessor treats that null as meaning the table is not loaded.
        /// </summary>
        private static TaskRoadToConquestDocRefData _m_RefData;
        /// <summary>
        /// Holds the first row once FakeData has found it, so later misses reuse it without another
        /// read.
        /// </summary>
        private static TaskRoadToConquestDoc _m_FakeData;
        private static bool isLoaded = false;
        private static TaskRoadToConquestDocTable _m_instace = null;
    
        public TaskRoadToConquestDocTable() { }
        public static bool IsLoaded { get { return isLoaded; } }
    
        /// <summary>
        /// 是否存在此 key 的数据
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static bool ContainsKey(int _key)
        {
            // Returns false for every key until a buffer has been loaded.
            if (_m_RefData.ByteBuffer == null)
            {
                return false;
            }
    
            return _DataDic.ContainsKey(_key);
        }
    
        /// <summary>
        /// 根据KEY获取数据
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static TaskRoadToConquestDoc TaskRoadToConquestDocsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
            {
            }
            else
            {
                // Both the empty branch above and a missing key fall through to the error log and
                // the fallback row. For example, with Ids 10 and 20 loaded, key 15 logs an error
                // and returns the row at index 0.
                if (_DataDic.ContainsKey(_key))
                {
                    return _DataDic[_key];
                }
            }
    
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }
    
        public static int Count
        {
            get {
                int n = 0;
                if (_m_RefData.ByteBuffer != null)
                    n = _m_RefData.TaskRoadToConquestDocsLength;
                return n;
            }
        }
    
        public static TaskRoadToConquestDoc TaskRoadToConquestDocs(int _index)
        {
            if (_m_RefData.ByteBuffer == null)
            {
            }
            else
            {
                // Indexes at or past the vector length skip the read and fall through to the error
                // log and FakeData.
                if (_index < _m_RefData.TaskRoadToConquestDocsLength)
                {
                    TaskRoadToConquestDoc? dataItem = _m_RefData.TaskRoadToConquestDocs(_index);
                    if (dataItem != null)
                    {
                        return dataItem.Value;
                    }
                }
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }
    
        private static TaskRoadToConquestDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null) {
                return _m_FakeData;
            }
    
            // Without loaded data there is no first row, so an empty row is returned.
            if (_m_RefData.ByteBuffer == null) {
                return CLRefDataModule.EmptyRow<TaskRoadToConquestDoc>();
            }

            // This line is only reached with a loaded buffer. The row at index 0 becomes the
            // cached fallback for every later miss.
            TaskRoadToConquestDoc? data = _m_RefData.TaskRoadToConquestDocs(0);
    
            _m_FakeData = data.Value;
            return data.Value;
        }
    
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TaskRoadToConquestDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }
    
        static void LoadData()
        {
            byte[] dataBytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (dataBytes != null)
            {
                ByteBuffer bb = new ByteBuffer(dataBytes);
                _m_RefData = TaskRoadToConquestDocRefData.GetRootAsTaskRoadToConquestDocRefData(bb);
                // Count is the vector length, which is 0 when the vector field is absent. Such a
                // file loads no rows but still marks the table as loaded.
                int nCount = Count;
                for(int i = 0; i < nCount; ++i)
                {
                    TaskRoadToConquestDoc dataItem = TaskRoadToConquestDocs(i);
                    // When two rows share an Id, the lower index wins. Later rows with that Id are
                    // logged and skipped.
                    if (_DataDic.ContainsKey(dataItem.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", dataItem.Id);
                        continue;
                    }
                    _DataDic.Add(dataItem.Id, dataItem);          
                }
                // This flag is set only when bytes came back. If GetFlatBuffersData returns null,
                // nothing is loaded and IsLoaded stays false.
                isLoaded = true;
            }
        }
    
        public void Init()
        {
            LoadData();
        }
    }
}
