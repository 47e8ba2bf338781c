/*
 * Loads ActivityAltarDoc.bytes into a static FlatBuffers view and a dictionary keyed by Id, and
 * serves rows by id or by index. Register runs before the first scene loads and adds an instance
 * to CLRefDataModule. The module's Init later calls Init here, and that call reads the bytes the
 * module has already loaded. Every failed lookup logs an error and returns a fallback row, never
 * null.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;
namespace SLGGame.RefData
{
	/// <summary>
	/// Static lookup over ActivityAltarDoc.bytes. Until Init loads the file, the buffer is null:
	/// ContainsKey returns false, and lookups log an error and go to FakeData.
	/// </summary>
	public class ActivityAltarDocTable :IRefData
	{
		private static ActivityAltarDocRefData _m_RefData;
		private static ActivityAltarDoc _m_FakeData;
		private static bool isLoaded = false;
		private static ActivityAltarDocTable _m_instace;
		private static string dataFile = "ActivityAltarDoc.bytes";
		/// <summary>
		/// LoadData fills this once. When an id repeats, the first row with that id is kept.
		/// </summary>
		private static Dictionary<int, ActivityAltarDoc> _DataDic = new Dictionary<int, ActivityAltarDoc>();

		public static bool IsLoaded
		{
			get
			{
				return isLoaded;
			}
		}

        public static bool ContainsKey(int _key)
		{
			// Before LoadData succeeds, _m_RefData is a default struct with a null ByteBuffer.
			if (_m_RefData.ByteBuffer == null) 
			{
				return false;
			}

			return _DataDic.ContainsKey(_key);
		}

		public static ActivityAltarDoc ActivityAltarDocsByKey(int _key)
		{
			if(_m_RefData.ByteBuffer == null)
			{
                Debug.LogErrorFormat(" key = {0} 的数据不存在",_key);
                return FakeData();
			}
            // Lookups by id use this dictionary, not the binary search on the FlatBuffers vector.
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
					_count = _m_RefData.ActivityAltarDocsLength;
				}
				return _count;
			}
		}

	public static ActivityAltarDoc ActivityAltarDocs(int _index)
		{
			if(_m_RefData.ByteBuffer == null)
			{
				Debug.LogErrorFormat(" 下标 = {0} 的数据不存在",_index);
                return FakeData();
			}
			// An index at or past the length falls through to the fallback. For example, with 3
			// rows, index 3 logs an error and returns row 0.
			if (_index < _m_RefData.ActivityAltarDocsLength)
            {
                ActivityAltarDoc? _ActivityAltarDocs = _m_RefData.ActivityAltarDocs(_index);
				if(_ActivityAltarDocs.HasValue)
				{
					return _ActivityAltarDocs.Value;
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
        private static ActivityAltarDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
            {
                return _m_FakeData;
            }

			if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityAltarDocsLength == 0)
				return CLRefDataModule.EmptyRow<ActivityAltarDoc>();
			ActivityAltarDoc? _fakeData = _m_RefData.ActivityAltarDocs(0);
            // The row is cached so later fallbacks return the same row without another read.
            _m_FakeData = _fakeData.Value;
            return _fakeData.Value;
        }


        /// <summary>
        /// This runs before the first scene loads, so the table is registered before
        /// CLRefDataModule.Init goes over the list.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActivityAltarDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

  
        private static void LoadData()
        {
            byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
            // When the file is missing, isLoaded stays false and every lookup returns the
            // fallback.
            if (_data != null)
            {
                ByteBuffer _buffer = new ByteBuffer(_data);
                _m_RefData = ActivityAltarDocRefData.GetRootAsActivityAltarDocRefData(_buffer);
	
				// Count reads the _m_RefData that was just assigned.
				int count = Count;

                for (int i = 0; i < count; i++)
                {
					ActivityAltarDoc _data1 = ActivityAltarDocs(i);

                    if (_DataDic.ContainsKey(_data1.Id))
                    {
						// A duplicate is only logged and skipped; it does not raise an error.
						Debug.LogFormat("{0} Key重复!", _data1.Id);
                        continue;
                    }

					_DataDic.Add(_data1.Id, _data1);
                }
				// This is set whenever the file was found, even if it holds no rows.
				isLoaded = true;
            }
        }

		public void Init()
		{
			LoadData();
		}
	}
}
