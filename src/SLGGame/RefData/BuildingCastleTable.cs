/*
 * Loads the castle building rows into a static cache and serves them by Id or by index. When a
 * lookup misses, it logs an error and returns a fallback row instead of null. Register runs before
 * the first scene loads and hands an instance to CLRefDataModule. Init calls LoadData, which reads
 * BuildingCastle.bytes, roots a BuildingCastleRefData on the bytes and copies each row into a
 * dictionary keyed by Id. All state is static, and a null ByteBuffer on _m_RefData stands for "not
 * loaded".
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class BuildingCastleTable: IRefData
    {
        static private BuildingCastleRefData _m_RefData;
        static private BuildingCastle _m_FakeData;
        /// <summary>
        /// Filled only by LoadData. Keyed lookups use this dictionary rather than the vector's
        /// binary search, so they work whatever order the file's rows are in.
        /// </summary>
        static private Dictionary<int, BuildingCastle> _DataDic = new Dictionary<int, BuildingCastle>();
		static private string dataFile = "BuildingCastle.bytes";
        static private bool isLoaded = false;
        static public bool IsLoaded {get { return isLoaded; }}

        static private BuildingCastleTable _m_instace;
        static public bool ContainsKey(int _key)
        {
            // Before a load, this answers false even for Ids that exist in the file.
            if (_m_RefData.ByteBuffer == null)
                return false;

            return _DataDic.ContainsKey(_key)? true : false;;
        }
        static public BuildingCastle BuildingCastlesByKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
            {
                Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
                return FakeData();
            }

            // A miss is logged and answered with the fallback row, so callers that must detect a
            // miss should call ContainsKey first.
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
                    count = (int)_m_RefData.BuildingCastlesLength;
                }
                return count;
            }
        }
        static public BuildingCastle BuildingCastles(int _index){
            if (_m_RefData.ByteBuffer == null) {
                Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
                return FakeData();
            }
            // Indexes at or beyond the vector length get the fallback row instead of reading past
            // the vector.
            if(_index >= _m_RefData.BuildingCastlesLength) {
                Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
                return FakeData();
            }
            var v = _m_RefData.BuildingCastles(_index);
            if( !v.HasValue) {
                Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
                return FakeData();
            }
            return (BuildingCastle)v;
        }


        /// <summary>
        /// The fallback is the first row, fetched once and then cached.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        static private BuildingCastle FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;

            // Covers both an unloaded table and a loaded file with no rows, so row 0 is only read
            // when it exists.
            if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingCastlesLength == 0)
                return CLRefDataModule.EmptyRow<BuildingCastle>();

            var data = _m_RefData.BuildingCastles(0);
            // A missing vector field yields no value, and the empty row is returned without being
            // cached.
            if (!data.HasValue)
                return CLRefDataModule.EmptyRow<BuildingCastle>();
            _m_FakeData = (BuildingCastle)data;

            return _m_FakeData;
        }
        
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static public void Register()
        {
            _m_instace = new BuildingCastleTable();
            CLRefDataModule.AddRefData(_m_instace);
        }
        static private void LoadData()
        {

            byte[] data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (data != null)
            {
                ByteBuffer _bf = new ByteBuffer(data);
                _m_RefData = BuildingCastleRefData.GetRootAsBuildingCastleRefData(_bf);

                // Rows are keyed by their Id. When two rows share an Id, the earlier row stays and
                // the later one is logged and skipped.
                for (int index = 0, max = Count; index < max; index++ )
                {
                    BuildingCastle value = BuildingCastles(index);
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
