/*
 * Holds the activity type records in static state for game code. Register runs before the first
 * scene loads and hands an instance to CLRefDataModule. Init loads ActivityTypeDoc.bytes through
 * that module into a FlatBuffers root and a dictionary keyed by Id. Lookups by key use the
 * dictionary and lookups by index read the buffer. Both log an error and return FakeData's
 * fallback record when nothing matches, and before a successful load every query reports empty or
 * falls back.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;
namespace SLGGame.RefData
{
	public class ActivityTypeDocTable :IRefData
	{
		/// <summary>
		/// This stays a default struct until LoadData succeeds, and its null ByteBuffer is the
		/// not-loaded test used by every query.
		/// </summary>
		private static ActivityTypeDocRefData _m_RefData;
		private static ActivityTypeDoc _m_FakeData;
		private static bool isLoaded = false;
		private static ActivityTypeDocTable _m_instace;
		private static string dataFile = "ActivityTypeDoc.bytes";
		/// <summary>
		/// Filled only by LoadData; when an Id repeats, the first occurrence is kept.
		/// </summary>
		private static Dictionary<int, ActivityTypeDoc> _DataDic = new Dictionary<int, ActivityTypeDoc>();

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

		public static ActivityTypeDoc ActivityTypeDocsByKey(int _key)
		{
			if(_m_RefData.ByteBuffer == null)
			{
                Debug.LogErrorFormat(" key = {0} 的数据不存在",_key);
                return FakeData();
			}
            if (_DataDic.ContainsKey(_key))
            {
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
					_count = _m_RefData.ActivityTypeDocsLength;
				}
				return _count;
			}
		}

	public static ActivityTypeDoc ActivityTypeDocs(int _index)
		{
			if(_m_RefData.ByteBuffer == null)
			{
				Debug.LogErrorFormat(" 下标 = {0} 的数据不存在",_index);
                return FakeData();
			}
			// Indices at or past the record count skip the read and reach the error and fallback
			// below. With 3 records, index 3 returns FakeData().
			if (_index < _m_RefData.ActivityTypeDocsLength)
            {
                ActivityTypeDoc? _ActivityTypeDocs = _m_RefData.ActivityTypeDocs(_index);
				if(_ActivityTypeDocs.HasValue)
				{
					return _ActivityTypeDocs.Value;
				}	
			}
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在",_index);
            return FakeData();
        }

        /// <summary>
        /// The fallback is record 0, cached on first use. A default struct has a null ByteBuffer,
        /// which marks the cache as empty. With no records, it is an empty row whose fields read
        /// as 0.
        /// </summary>
        private static ActivityTypeDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }

			if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityTypeDocsLength == 0)
				return CLRefDataModule.EmptyRow<ActivityTypeDoc>();
			ActivityTypeDoc? _fakeData = _m_RefData.ActivityTypeDocs(0);
            _m_FakeData = _fakeData.Value;
            return _fakeData.Value;
        }


        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActivityTypeDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

  
        private static void LoadData()
        {
            byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (_data != null)
            {
                ByteBuffer _buffer = new ByteBuffer(_data);
                _m_RefData = ActivityTypeDocRefData.GetRootAsActivityTypeDocRefData(_buffer);
	
				// Count and ActivityTypeDocs(i) already see the new root because _m_RefData was
				// assigned just above.
				int count = Count;

                for (int i = 0; i < count; i++)
                {
					ActivityTypeDoc _data1 = ActivityTypeDocs(i);

                    // The dictionary is not cleared first, so on a repeat load, ids already
                    // present keep their earlier record and are logged as duplicates.
                    if (_DataDic.ContainsKey(_data1.Id))
                    {
						Debug.LogFormat("{0} Key重复!", _data1.Id);
                        continue;
                    }

					_DataDic.Add(_data1.Id, _data1);
                }
				// Set only when the module returned bytes; a null result leaves the flag and all
				// state unchanged.
				isLoaded = true;
            }
        }

		public void Init()
		{
			LoadData();
		}
	}
}
