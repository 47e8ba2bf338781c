/*
 * Loads MasterSkillDoc rows from the FlatBuffers file MasterSkillDoc.bytes and indexes them by Id
 * in a static dictionary, for lookup by key or by position. Register runs before the first scene
 * loads and hands an instance to CLRefDataModule; Init then calls LoadData, which reads the root
 * table and fills the dictionary. Until loading succeeds, the buffer is null, so lookups return
 * zero, false or a fallback row.
 */
using UnityEngine;
using System.Collections.Generic;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
   public class MasterSkillDocTable : IRefData
   {
		private static MasterSkillDocRefData _m_RefData;

		private static MasterSkillDoc _m_FakeData;

		static string dataFile = "MasterSkillDoc.bytes";

		static bool isLoaded = false;

		private static Dictionary<int, MasterSkillDoc> _DataDic = new Dictionary<int, MasterSkillDoc>();

		public static bool IsLoaded
        {
            get {  return isLoaded; }
        }

        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
            {
                return false;
            }
            return _DataDic.ContainsKey(_key);
        }

        public static MasterSkillDoc MasterSkillDocsByKey(int _key)
        {
			if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
			{
				return _DataDic[_key];
			}

			// A missing key, or a table that is not loaded, logs an error and returns a
			// placeholder row instead of throwing.
			Debug.LogErrorFormat($" key = {_key} 的数据不存在");
            return FakeData();
        }

		public static int Count
        {
            get {
                int amount = 0;
                if (_m_RefData.ByteBuffer != null)
                {
                    amount = _m_RefData.MasterSkillDocsLength;
                    
                }

               return  amount;
            }
        }

        public static MasterSkillDoc MasterSkillDocs(int _index)
	    {
		    if(_m_RefData.ByteBuffer != null && _index < _m_RefData.MasterSkillDocsLength)
		    {
				MasterSkillDoc? val = _m_RefData.MasterSkillDocs(_index);
				if (val != null)
                {
					return val.Value;
                }
            }
			Debug.LogErrorFormat($" 下标 = {_index} 的数据不存在");
            return FakeData();
        }

        static private MasterSkillDoc FakeData()
        {
            // The first placeholder taken from the loaded table is cached, so later misses all
            // return that same first row.
            if (_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }
			// With nothing loaded or no rows, there is no first row to copy, so the shared empty
			// row is returned and nothing is cached.
			if (_m_RefData.ByteBuffer == null || _m_RefData.MasterSkillDocsLength == 0)
				return CLRefDataModule.EmptyRow<MasterSkillDoc>();
			MasterSkillDoc? val = _m_RefData.MasterSkillDocs(0);
			_m_FakeData = val.Value;
			return val.Value;
        }

		static MasterSkillDocTable _m_instace;

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
			_m_instace = new MasterSkillDocTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

		static void LoadData()
        {
			byte[] cfgData = CLRefDataModule.GetFlatBuffersData(dataFile);
			if (cfgData != null)
			{
				ByteBuffer bb = new ByteBuffer(cfgData);
				_m_RefData = MasterSkillDocRefData.GetRootAsMasterSkillDocRefData(bb);
				int count = Count;
				for (int i = 0; i < count; i++)
				{
					MasterSkillDoc mData = MasterSkillDocs(i);
					// Only the first row for each Id is kept: rows with Ids 5, 7, 5 leave two
					// entries, and the second 5 is logged and skipped.
					if (_DataDic.ContainsKey(mData.Id))
                    {
                        Debug.LogFormat("{0} Key重复!",mData.Id);
						continue;
                    }
					_DataDic.Add(mData.Id, mData);
				}
				// Set only when the bytes were found; a null from GetFlatBuffersData leaves the
				// dictionary empty and IsLoaded false.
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
