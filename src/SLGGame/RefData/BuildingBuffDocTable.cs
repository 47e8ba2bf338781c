/*
 * Loads the building buff rows into a static cache and serves them by Id or by index. When a
 * lookup misses, it logs an error and returns a fallback row. Register runs before the first scene
 * loads and hands an instance to CLRefDataModule. Init calls LoadData, which reads
 * BuildingBuffDoc.bytes, roots a BuildingBuffDocRefData on the bytes and fills the Id dictionary.
 * All state is static, and a null ByteBuffer on _m_RefData marks that nothing has been loaded.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class BuildingBuffDocTable: IRefData
    {
        static private BuildingBuffDocRefData _m_RefData;
        static private BuildingBuffDoc _m_FakeData;
        /// <summary>
        /// Filled only by LoadData. Lookups by Id go through this dictionary instead of the
        /// vector's binary search, so they do not depend on the file's sort order.
        /// </summary>
        static private Dictionary<int, BuildingBuffDoc> _DataDic = new Dictionary<int, BuildingBuffDoc>();
		static private string dataFile = "BuildingBuffDoc.bytes";
        static private bool isLoaded = false;
        static public bool IsLoaded {get { return isLoaded; }}

        static private BuildingBuffDocTable _m_instace;
        static public bool ContainsKey(int _key)
        {
            // Before a load, this answers false even for Ids that exist in the file.
            if (_m_RefData.ByteBuffer == null)
                return false;

            return _DataDic.ContainsKey(_key)? true : false;;
        }
        static public BuildingBuffDoc BuildingBuffDocsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
            {
                Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
                return FakeData();
            }

            // A miss returns the fallback row rather than null, so callers that must detect a miss
            // should call ContainsKey first.
            if (!_DataDic.ContainsKey(_key))
            {
                Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
                return FakeData();
            }
            return _DataDic[_key];
        }
        static public int Count
        {
            get {
                int count = 0;
                if(_m_RefData.ByteBuffer != null ){
                    // Reads 0 when the file has no vector field.
                    count = (int)_m_RefData.BuildingBuffDocsLength;
                }
                return count;
            }
        }
        static public BuildingBuffDoc BuildingBuffDocs(int _index){
            if (_m_RefData.ByteBuffer == null) {
                Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
                return FakeData();
            }
            if(_index >= _m_RefData.BuildingBuffDocsLength) {
                Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
                return FakeData();
            }
            var v = _m_RefData.BuildingBuffDocs(_index);
            if( !v.HasValue) {
                Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
                return FakeData();
            }
            return (BuildingBuffDoc)v;
        }


        /// <summary>
        /// The first row is cached as the fallback on first use.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        static private BuildingBuffDoc FakeData()
        {
            // Once a row is cached, later calls skip the buffer checks.
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            if (_m_RefData.ByteBuffer == null)
                return CLRefDataModule.EmptyRow<BuildingBuffDoc>();

            var data = _m_RefData.BuildingBuffDocs(0);
            _m_FakeData = (BuildingBuffDoc)data;

            return _m_FakeData;
        }
        
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static public void Register()
        {
            _m_instace = new BuildingBuffDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }
        static private void LoadData()
        {

            byte[] data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (data != null)
            {
                ByteBuffer _bf = new ByteBuffer(data);
                _m_RefData = BuildingBuffDocRefData.GetRootAsBuildingBuffDocRefData(_bf);

                // Rows are keyed by their Id. When two rows share an Id, the earlier row stays and
                // the later one is logged and skipped.
                for (int index = 0, max = Count; index < max; index++ )
                {
                    BuildingBuffDoc value = BuildingBuffDocs(index);
                    if(_DataDic.ContainsKey(value.Id))
                    {
                        Debug.LogFormat("{0} Key重复!", value.Id);
                        continue;
                    }
                    _DataDic.Add(value.Id, value);

                }
                // Stays false when the module returns no bytes, which leaves every lookup on the
                // fallback path.
                isLoaded = true;
            }
        }
		public void Init()
		{
			LoadData();
		}
    }

}
