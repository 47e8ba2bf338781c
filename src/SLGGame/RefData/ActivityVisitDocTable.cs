/*
 * Keeps the activity visit records from ActivityVisitDoc.bytes in static fields. Register runs
 * before the first scene loads and gives CLRefDataModule an instance whose Init reads the file
 * through that module. Init roots a FlatBuffers view on the bytes and copies each record into a
 * dictionary by Id. Queries by Id use that dictionary and queries by index read the buffer. A
 * miss, or any query before loading, logs an error and returns FakeData's fallback record, while
 * ContainsKey and Count just report false and 0.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;
namespace SLGGame.RefData
{
	public class ActivityVisitDocTable :IRefData
	{
		/// <summary>
		/// Stays a default struct with a null ByteBuffer until a load succeeds, which is how each
		/// query tells that nothing is loaded.
		/// </summary>
		private static ActivityVisitDocRefData _m_RefData;
		private static ActivityVisitDoc _m_FakeData;
		private static bool isLoaded = false;
		private static ActivityVisitDocTable _m_instace;
		private static string dataFile = "ActivityVisitDoc.bytes";
		private static Dictionary<int, ActivityVisitDoc> _DataDic = new Dictionary<int, ActivityVisitDoc>();

		public static bool IsLoaded
		{
			get
			{
				return isLoaded;
			}
		}

        public static bool ContainsKey(int _key)
		{
			if (_m_RefData.ByteBuffer == null) 
			{
				return false;
			}

			return _DataDic.ContainsKey(_key);
		}

		public static ActivityVisitDoc ActivityVisitDocsByKey(int _key)
		{
			if(_m_RefData.ByteBuffer == null)
			{
                Debug.LogErrorFormat(" key = {0} 的数据不存在",_key);
                return FakeData();
			}
            if (_DataDic.ContainsKey(_key))
            {
                // The stored records are structs copied in at load time, and they still read their
                // fields from the loaded buffer.
                return _DataDic[_key];
            }
            Debug.LogErrorFormat(" key = {0} 的数据不存在",_key);
            return FakeData();
        }

        public static int Count
		{
			get
			{
            int _count = 0;
				if(_m_RefData.ByteBuffer != null)
				{
					_count = _m_RefData.ActivityVisitDocsLength;
				}
				return _count;
			}
		}

	public static ActivityVisitDoc ActivityVisitDocs(int _index)
		{
			if(_m_RefData.ByteBuffer == null)
			{
				Debug.LogErrorFormat(" 下标 = {0} 的数据不存在",_index);
                return FakeData();
			}
			// An index equal to or above the count, for example 5 with 5 records, skips the read
			// and falls through to the error and fallback.
			if (_index < _m_RefData.ActivityVisitDocsLength)
            {
                ActivityVisitDoc? _ActivityVisitDocs = _m_RefData.ActivityVisitDocs(_index);
				if(_ActivityVisitDocs.HasValue)
				{
					return _ActivityVisitDocs.Value;
				}	
			}
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在",_index);
            return FakeData();
        }

        /// <summary>
        /// The fallback is record 0, cached once set. A null ByteBuffer means nothing is cached
        /// yet. If the file holds no records, it is an empty row whose fields read as 0.
        /// </summary>
        private static ActivityVisitDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }

			if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityVisitDocsLength == 0)
				return CLRefDataModule.EmptyRow<ActivityVisitDoc>();
			ActivityVisitDoc? _fakeData = _m_RefData.ActivityVisitDocs(0);
            _m_FakeData = _fakeData.Value;
            return _fakeData.Value;
        }


        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActivityVisitDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

  
        private static void LoadData()
        {
            byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (_data != null)
            {
                ByteBuffer _buffer = new ByteBuffer(_data);
                _m_RefData = ActivityVisitDocRefData.GetRootAsActivityVisitDocRefData(_buffer);
	
				int count = Count;

                for (int i = 0; i < count; i++)
                {
					ActivityVisitDoc _data1 = ActivityVisitDocs(i);

                    // When two records share an Id, the one at the lower index wins and the later
                    // one is only logged.
                    if (_DataDic.ContainsKey(_data1.Id))
                    {
						Debug.LogFormat("{0} Key重复!", _data1.Id);
                        continue;
                    }

					_DataDic.Add(_data1.Id, _data1);
                }
				// Reached only when the module returned bytes; with null, nothing is loaded and
				// the flag stays false.
				isLoaded = true;
            }
        }

		public void Init()
		{
			LoadData();
		}
	}
}
