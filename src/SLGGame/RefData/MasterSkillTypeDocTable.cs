/*
 * Loads MasterSkillTypeDoc rows from MasterSkillTypeDoc.bytes, a FlatBuffers file, and keeps them
 * in a static Id-keyed dictionary beside the raw table for indexed access. Before the first scene
 * loads, Register gives CLRefDataModule an instance whose Init runs LoadData. All state is static,
 * so every caller shares one table. Before a successful load, Count is 0, ContainsKey is false and
 * lookups fall back to a placeholder row.
 */
using UnityEngine;
using System.Collections.Generic;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
   public class MasterSkillTypeDocTable : IRefData
   {
		private static MasterSkillTypeDocRefData _m_RefData;

		private static MasterSkillTypeDoc _m_FakeData;

		static string dataFile = "MasterSkillTypeDoc.bytes";

		static bool isLoaded = false;

		private static Dictionary<int, MasterSkillTypeDoc> _DataDic = new Dictionary<int, MasterSkillTypeDoc>();

		public static bool IsLoaded
        {
            get {  return isLoaded; }
        }

        public static bool ContainsKey(int _key)
        {
            // Guards on the buffer rather than IsLoaded; both become set together in LoadData.
            if (_m_RefData.ByteBuffer == null)
            {
                return false;
            }
            return _DataDic.ContainsKey(_key);
        }

        public static MasterSkillTypeDoc MasterSkillTypeDocsByKey(int _key)
        {
			if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
			{
				return _DataDic[_key];
			}

			// The error is logged on every miss, and the caller still receives a usable row.
			Debug.LogErrorFormat($" key = {_key} 的数据不存在");
            return FakeData();
        }

		public static int Count
        {
            get {
                int amount = 0;
                if (_m_RefData.ByteBuffer != null)
                {
                    amount = _m_RefData.MasterSkillTypeDocsLength;
                    
                }

               return  amount;
            }
        }

        public static MasterSkillTypeDoc MasterSkillTypeDocs(int _index)
	    {
		    // Index bounds come from the FlatBuffers vector length, not from the dictionary, so
		    // rows skipped as duplicate Ids are still reachable here.
		    if(_m_RefData.ByteBuffer != null && _index < _m_RefData.MasterSkillTypeDocsLength)
		    {
				MasterSkillTypeDoc? val = _m_RefData.MasterSkillTypeDocs(_index);
				if (val != null)
                {
					return val.Value;
                }
            }
			Debug.LogErrorFormat($" 下标 = {_index} 的数据不存在");
            return FakeData();
        }

        static private MasterSkillTypeDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }
			// An empty or unloaded table has no row 0, so the module's shared empty row is
			// returned uncached.
			if (_m_RefData.ByteBuffer == null || _m_RefData.MasterSkillTypeDocsLength == 0)
				return CLRefDataModule.EmptyRow<MasterSkillTypeDoc>();
			MasterSkillTypeDoc? val = _m_RefData.MasterSkillTypeDocs(0);
			_m_FakeData = val.Value;
			return val.Value;
        }

		static MasterSkillTypeDocTable _m_instace;

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
			_m_instace = new MasterSkillTypeDocTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

		static void LoadData()
        {
			byte[] cfgData = CLRefDataModule.GetFlatBuffersData(dataFile);
			if (cfgData != null)
			{
				ByteBuffer bb = new ByteBuffer(cfgData);
				_m_RefData = MasterSkillTypeDocRefData.GetRootAsMasterSkillTypeDocRefData(bb);
				// Count is read after _m_RefData is assigned; before that it would be 0 and the
				// loop would not run.
				int count = Count;
				for (int i = 0; i < count; i++)
				{
					MasterSkillTypeDoc mData = MasterSkillTypeDocs(i);
					// A repeated Id keeps the earlier row; for Ids 3, 3 the dictionary holds one
					// entry and logs one duplicate.
					if (_DataDic.ContainsKey(mData.Id))
                    {
                        Debug.LogFormat("{0} Key重复!",mData.Id);
						continue;
                    }
					_DataDic.Add(mData.Id, mData);
				}
				// A missing file leaves this false and the dictionary empty.
				isLoaded = true;
			}
		}

		/* 初始化数据 */
		public void Init()
		{
			LoadData();
		}
   }
}
