/*
 * Holds Terrain.bytes as static state, with a FlatBuffers view for index access and a dictionary
 * for Id access. Register is run by Unity before the first scene and passes a new instance to
 * CLRefDataModule.AddRefData. Data appears only after the IRefData Init call reaches LoadData.
 * Missed lookups log an error and fall back to the first row, or to an empty row when there is
 * none, so callers check ContainsKey when a miss matters.
 */
namespace SLGGame.RefData
{
    using System.Collections.Generic;
    using UnityEngine;
    using Google.FlatBuffers;
    public class TerrainTable : IRefData
    {
        private static string dataFile = "Terrain.bytes";
        /// <summary>
        /// Built once by LoadData in vector order and never cleared. Values are struct views into
        /// the loaded ByteBuffer.
        /// </summary>
        static Dictionary<int, Terrain> _DataDic = new Dictionary<int, Terrain>();
    
        /// <summary>
        /// Remains the default struct, with a null ByteBuffer, until a file is loaded, and all
        /// members test that null.
        /// </summary>
        private static TerrainRefData _m_RefData;
        /// <summary>
        /// The fallback row, cached after the first successful FakeData call.
        /// </summary>
        private static Terrain _m_FakeData;
        private static bool isLoaded = false;
        private static TerrainTable _m_instace = null;
    
        public TerrainTable() { }
        public static bool IsLoaded { get { return isLoaded; } }
    
        /// <summary>
        /// 是否存在此 key 的数据
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static bool ContainsKey(int _key)
        {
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
        public static Terrain TerrainsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
            {
            }
            else
            {
                // A key that is absent, or any key before loading, ends in the error log and the
                // fallback row. For example, key 42 on a table without it returns the row at index
                // 0.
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
                    n = _m_RefData.TerrainsLength;
                return n;
            }
        }
    
        public static Terrain Terrains(int _index)
        {
            if (_m_RefData.ByteBuffer == null)
            {
            }
            else
            {
                // An index at or past TerrainsLength drops through to the error log and FakeData.
                if (_index < _m_RefData.TerrainsLength)
                {
                    Terrain? dataItem = _m_RefData.Terrains(_index);
                    if (dataItem != null)
                    {
                        return dataItem.Value;
                    }
                }
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }
    
        private static Terrain FakeData()
        {
            if (_m_FakeData.ByteBuffer != null) {
                return _m_FakeData;
            }
    
            // Without a buffer there is no row 0 to read, so an uncached empty row is returned.
            if (_m_RefData.ByteBuffer == null) {
                return CLRefDataModule.EmptyRow<Terrain>();
            }
            Terrain? data = _m_RefData.Terrains(0);
            // Terrains(0) returns null only when the vector field is absent. In that case the
            // empty row comes back and nothing is cached.
            if (data == null) {
                return CLRefDataModule.EmptyRow<Terrain>();
            }
    
            _m_FakeData = data.Value;
            return data.Value;
        }
    
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TerrainTable();
            CLRefDataModule.AddRefData(_m_instace);
        }
    
        static void LoadData()
        {
            byte[] dataBytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (dataBytes != null)
            {
                ByteBuffer bb = new ByteBuffer(dataBytes);
                _m_RefData = TerrainRefData.GetRootAsTerrainRefData(bb);
                // Count reads the length from the new buffer, so the loop visits exactly the
                // stored rows, and each Terrains(i) call is in range.
                int nCount = Count;
                for(int i = 0; i < nCount; ++i)
                {
                    Terrain dataItem = Terrains(i);
                    // A repeated Id keeps its first row. The later rows are logged and left out of
                    // the dictionary.
                    if (_DataDic.ContainsKey(dataItem.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", dataItem.Id);
                        continue;
                    }
                    _DataDic.Add(dataItem.Id, dataItem);          
                }
                // Reached only when GetFlatBuffersData returned bytes. Otherwise IsLoaded stays
                // false and every lookup uses the fallback path.
                isLoaded = true;
            }
        }
    
        public void Init()
        {
            LoadData();
        }
    }
}
